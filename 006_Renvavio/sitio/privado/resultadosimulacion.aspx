<%@ Page Language="C#" AutoEventWireup="false" %>
<!DOCTYPE html>
<html lang="es">
<head><meta charset="utf-8" /><title>Clínica dental - Resultado de la simulación</title></head>
<body>
<p><a href="index.aspx">Área privada</a> | <a href="../index.aspx">Inicio</a></p>
<form id="form1" runat="server">
<h1>Resultado de la simulación</h1>
<p>Presupuesto: <%= Server.HtmlEncode(Request.QueryString["producto"]) %></p>
<p>Descripción: <%= Server.HtmlEncode(Request.QueryString["desc"]) %></p>
<p>Observaciones: <%= Server.HtmlEncode(Request.QueryString["obs"]) %></p>
<p>Incluye:</p>
<ul>
<% foreach (string parte in (Request.QueryString["detalle"] ?? "").Split('$')) if (parte != "") { %><li><%= Server.HtmlEncode(parte) %></li>
<% } %></ul>
<p>Total: <b><%= Server.HtmlEncode(Request.QueryString["total"]) %> €</b></p>
</form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="false" Inherits="WebClinica.listaCitas" %>
<!DOCTYPE html>
<html lang="es">
<head><meta charset="utf-8" /><title>Clínica dental - Mis citas</title></head>
<body>
<p><a href="index.aspx">Área privada</a> | <a href="../index.aspx">Inicio</a></p>
<form id="form1" runat="server">
<h1>Mis citas</h1>
<table border="1">
<tr><th>Fecha</th><th>Hora</th><th>Médico</th><th>Motivo</th><th>Duración</th><th>Confirmada</th><th>Realizada</th><th></th></tr>
<asp:Repeater id="RepeaterCitas" runat="server">
<ItemTemplate>
<tr><td><%# fecha(DataBinder.Eval(Container.DataItem, "fecha")) %></td>
<td><%# DataBinder.Eval(Container.DataItem, "hora") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "empleado") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "descripcion") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "duracionestimada") %></td>
<td><%# check(DataBinder.Eval(Container.DataItem, "confirmada")) %></td>
<td><%# check(DataBinder.Eval(Container.DataItem, "realizada")) %></td>
<td><a href="listaCitas.aspx?op=1&amp;id_cita=<%# DataBinder.Eval(Container.DataItem, "idcita") %>">Anular</a></td></tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>

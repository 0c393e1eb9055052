<%@ Page Language="C#" AutoEventWireup="false" Inherits="WebClinica.privado.index" %>
<!DOCTYPE html>
<html lang="es">
<head><meta charset="utf-8" /><title>Clínica dental - Área privada</title></head>
<body>
<p><a href="index.aspx">Área privada</a> | <a href="../index.aspx">Inicio</a></p>
<form id="form1" runat="server">
<h1>Área privada</h1>
<ul>
<li><a href="MiCuenta.aspx">Mi cuenta</a></li>
<li><a href="MiPass.aspx">Cambiar contraseña</a></li>
<li><a href="Historial.aspx">Historial dental</a></li>
<li><a href="listaCitas.aspx">Mis citas</a></li>
<li><a href="NuevaCita.aspx">Pedir cita</a></li>
<li><a href="simulador_presupuestos.aspx">Simulador de presupuestos</a></li>
</ul>
</form>
</body>
</html>

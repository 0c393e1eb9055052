<%@ Page Language="C#" AutoEventWireup="false" Inherits="Renvavio.Clinica.Web.Paginas.MiCuenta" %>
<!DOCTYPE html>
<html lang="es">
<head><meta charset="utf-8" /><title>Clínica dental - Mi cuenta</title></head>
<body>
<p><a href="index.aspx">Área privada</a> | <a href="../index.aspx">Inicio</a></p>
<form id="form1" runat="server">
<h1>Mi cuenta</h1>
<table>
<tr><td>Correo electrónico:</td><td><asp:TextBox id="txtEmail" runat="server" />
<asp:RequiredFieldValidator id="EmailRequerido" runat="server" ControlToValidate="txtEmail" ErrorMessage="Indique su correo." Display="Dynamic" />
<asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmail" ValidationExpression="[^@\s]+@[^@\s]+\.[^@\s]+" ErrorMessage="Correo no válido." Display="Dynamic" /></td></tr>
<tr><td>Nombre:</td><td><asp:TextBox id="txtNombre" runat="server" />
<asp:RequiredFieldValidator id="NombreRequerido" runat="server" ControlToValidate="txtNombre" ErrorMessage="Indique su nombre." Display="Dynamic" /></td></tr>
<tr><td>Dirección:</td><td><asp:TextBox id="txtDireccion" runat="server" /></td></tr>
<tr><td>Población:</td><td><asp:TextBox id="txtCiudad" runat="server" /></td></tr>
<tr><td>Código postal:</td><td><asp:TextBox id="txtCodigoPostal" runat="server" />
<asp:RegularExpressionValidator id="CodigoPostalExpReg" runat="server" ControlToValidate="txtCodigoPostal" ValidationExpression="\d{5}" ErrorMessage="Cinco cifras." Display="Dynamic" /></td></tr>
<tr><td>Provincia:</td><td><asp:TextBox id="txtProvincia" runat="server" /></td></tr>
<tr><td>Teléfono:</td><td><asp:TextBox id="txtTelefono" runat="server" />
<asp:RegularExpressionValidator id="TelefonoExpReg" runat="server" ControlToValidate="txtTelefono" ValidationExpression="\d{9}" ErrorMessage="Nueve cifras." Display="Dynamic" /></td></tr>
<tr><td>Móvil:</td><td><asp:TextBox id="txtMovil" runat="server" />
<asp:RegularExpressionValidator id="MovilExpReg" runat="server" ControlToValidate="txtMovil" ValidationExpression="\d{9}" ErrorMessage="Nueve cifras." Display="Dynamic" /></td></tr>
<tr><td>Fecha de nacimiento:</td><td><asp:TextBox id="txtFeNac" runat="server" />
<asp:RegularExpressionValidator id="FeNacExpReg" runat="server" ControlToValidate="txtFeNac" ValidationExpression="\d{2}/\d{2}/\d{4}" ErrorMessage="Formato dd/mm/aaaa." Display="Dynamic" /></td></tr>
</table>
<p><asp:Button id="btnActualizar" runat="server" Text="Actualizar" /></p>
</form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="false" Inherits="Renvavio.Clinica.Web.Paginas.MiPass" %>
<!DOCTYPE html>
<html lang="es">
<head><meta charset="utf-8" /><title>Clínica dental - Cambiar contraseña</title></head>
<body>
<p><a href="index.aspx">Área privada</a> | <a href="../index.aspx">Inicio</a></p>
<form id="form1" runat="server">
<h1>Cambiar contraseña</h1>
<p><asp:Label id="Label1" runat="server" Text="La nueva contraseña se le enviará por correo." /></p>
<p><asp:Label id="Label2" runat="server" Text="Contraseña actual:" /> <asp:TextBox id="txtPassAct" runat="server" TextMode="Password" /></p>
<p><asp:Label id="Label3" runat="server" Text="Nueva contraseña:" /> <asp:TextBox id="txtPassNew" runat="server" TextMode="Password" />
<asp:Label id="error1" runat="server" Visible="false" ForeColor="Red" Text="La nueva contraseña debe tener al menos 6 caracteres." /></p>
<p><asp:Label id="Label4" runat="server" Text="Repita la nueva contraseña:" /> <asp:TextBox id="txtPassRep" runat="server" TextMode="Password" />
<asp:Label id="error2" runat="server" Visible="false" ForeColor="Red" Text="La contraseña repetida debe tener al menos 6 caracteres." /></p>
<p><asp:Label id="Label5" runat="server" Text="Mínimo 6 caracteres." /></p>
<p><asp:Button id="btnCambiar" runat="server" Text="Cambiar" /></p>
</form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="false" Inherits="Renvavio.Clinica.Web.Paginas.Login" %>
<%@ Register TagPrefix="uc" TagName="MenuPubl" Src="~/Controles/MenuPubl.ascx" %>
<%@ Register TagPrefix="uc" TagName="MenuPriPub" Src="~/Controles/MenuPriPub.ascx" %>
<!DOCTYPE html>
<html lang="es">
<head><meta charset="utf-8" /><title>Clínica dental - Acceso de pacientes</title></head>
<body>
<form id="form1" runat="server">
<div style="float:left; width:200px;">
<uc:MenuPubl id="menuPub" runat="server" />
<uc:MenuPriPub id="menuPri" runat="server" />
</div>
<div style="margin-left:220px;">
<h1>Acceso de pacientes</h1>
<p>Correo electrónico: <asp:TextBox id="txUsuario" runat="server" /></p>
<p>Contraseña: <asp:TextBox id="txPassword" runat="server" TextMode="Password" /></p>
<p><asp:Button id="btLogin" runat="server" Text="Entrar" /></p>
</div>
</form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="false" Inherits="Renvavio.Clinica.Web.Paginas.Contacto" %>
<%@ Register TagPrefix="uc" TagName="MenuPubl" Src="~/Controles/MenuPubl.ascx" %>
<%@ Register TagPrefix="uc" TagName="MenuPriPub" Src="~/Controles/MenuPriPub.ascx" %>
<!DOCTYPE html>
<html lang="es">
<head><meta charset="utf-8" /><title>Clínica dental - Contacto</title></head>
<body>
<form id="form1" runat="server">
<div style="float:left; width:200px;">
<uc:MenuPubl id="menuPub" runat="server" />
<uc:MenuPriPub id="menuPri" runat="server" />
</div>
<div style="margin-left:220px;">
<h1>Contacto</h1>
<p>Llámenos o escríbanos para pedir información o cita.</p>
</div>
</form>
</body>
</html>

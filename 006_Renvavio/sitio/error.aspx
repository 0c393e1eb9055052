<%@ Page Language="C#" AutoEventWireup="false" Inherits="WebClinica.error" %>
<%@ Register TagPrefix="uc" TagName="MenuPubl" Src="~/Controles/MenuPubl.ascx" %>
<%@ Register TagPrefix="uc" TagName="MenuPriPub" Src="~/Controles/MenuPriPub.ascx" %>
<!DOCTYPE html>
<html lang="es">
<head><meta charset="utf-8" /><title>Clínica dental - Error</title></head>
<body>
<form id="form1" runat="server">
<div style="float:left; width:200px;">
<uc:MenuPubl id="menuPub" runat="server" />
<uc:MenuPriPub id="menuPri" runat="server" />
</div>
<div style="margin-left:220px;">
<h1>Error</h1>
<p><asp:Label id="Label1" runat="server" Text="No se ha podido realizar la operación." /></p>
<p><asp:HyperLink id="lkVolver" runat="server" NavigateUrl="~/index.aspx" Text="Volver al inicio" /></p>
</div>
</form>
</body>
</html>

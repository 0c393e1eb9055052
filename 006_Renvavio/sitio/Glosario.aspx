<%@ Page Language="C#" AutoEventWireup="false" Inherits="Renvavio.Clinica.Web.Paginas.Glosario" %>
<%@ Register TagPrefix="uc" TagName="MenuPubl" Src="~/Controles/MenuPubl.ascx" %>
<%@ Register TagPrefix="uc" TagName="MenuPriPub" Src="~/Controles/MenuPriPub.ascx" %>
<!DOCTYPE html>
<html lang="es">
<head><meta charset="utf-8" /><title>Clínica dental - Glosario</title></head>
<body>
<form id="form1" runat="server">
<div style="float:left; width:200px;">
<uc:MenuPubl id="menuPub" runat="server" />
<uc:MenuPriPub id="menuPri" runat="server" />
</div>
<div style="margin-left:220px;">
<h1>Glosario</h1>
<p>Endodoncia: tratamiento de los conductos de la raíz del diente.</p>
</div>
</form>
</body>
</html>

<%@ Page Language="C#" AutoEventWireup="false" Inherits="WebClinica.privado.simulador_presupuestos" %>
<!DOCTYPE html>
<html lang="es">
<head><meta charset="utf-8" /><title>Clínica dental - Simulador de presupuestos</title></head>
<body>
<p><a href="index.aspx">Área privada</a> | <a href="../index.aspx">Inicio</a></p>
<form id="form1" runat="server">
<h1>Simulador de presupuestos</h1>
<p><asp:Label id="Label1" runat="server" Text="Presupuesto:" /> <asp:DropDownList id="cbProductos" runat="server" AutoPostBack="true" /></p>
<p><asp:Label id="Label2" runat="server" Text="Descripción:" /><br /><asp:TextBox id="txDescripcion" runat="server" TextMode="MultiLine" Columns="50" Rows="3" /></p>
<p><asp:Label id="Label3" runat="server" Text="Observaciones:" /><br /><asp:TextBox id="txObservaciones" runat="server" TextMode="MultiLine" Columns="50" Rows="3" /></p>
<p><asp:Label id="Label4" runat="server" Text="Incluye:" /></p>
<asp:CheckBoxList id="cblDependencias" runat="server" />
<p><asp:Label id="Label5" runat="server" Text="Opcionales:" /></p>
<asp:CheckBoxList id="cblOpciones" runat="server" />
<p><asp:Button id="btCalcular" runat="server" Text="Calcular" /></p>
</form>
</body>
</html>

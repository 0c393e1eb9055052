<%@ Page Language="C#" AutoEventWireup="false" Inherits="WebClinica.privado.NuevaCita" %>
<!DOCTYPE html>
<html lang="es">
<head><meta charset="utf-8" /><title>Clínica dental - Pedir cita</title></head>
<body>
<p><a href="index.aspx">Área privada</a> | <a href="../index.aspx">Inicio</a></p>
<form id="form1" runat="server">
<h1>Pedir cita</h1>
<p><asp:Label id="Label1" runat="server" Text="Día:" /></p>
<asp:Calendar id="Calendario" runat="server" />
<p><asp:Label id="error" runat="server" Visible="false" ForeColor="Red" Text="Elija un día a partir de hoy." /></p>
<p><asp:Label id="Label2" runat="server" Text="Hora (hh:mm):" /> <asp:TextBox id="txHora" runat="server" />
<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="txHora" ErrorMessage="Indique la hora." Display="Dynamic" />
<asp:RegularExpressionValidator id="RegularExpressionValidator1" runat="server" ControlToValidate="txHora" ValidationExpression="([01]?\d|2[0-3]):[0-5]\d" ErrorMessage="Hora no válida (hh:mm)." Display="Dynamic" /></p>
<p><asp:Label id="Label3" runat="server" Text="Motivo:" /> <asp:TextBox id="txDescripcion" runat="server" />
<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="txDescripcion" ErrorMessage="Indique el motivo." Display="Dynamic" /></p>
<p><asp:Label id="Label4" runat="server" Text="Médico:" /> <asp:DropDownList id="cbMedico" runat="server" /></p>
<p><asp:Label id="Label5" runat="server" Text="Tratamientos:" /><br /><asp:ListBox id="lbTratamientos" runat="server" SelectionMode="Multiple" Rows="6" /></p>
<p><asp:Button id="btSubmit" runat="server" Text="Pedir cita" /></p>
</form>
</body>
</html>

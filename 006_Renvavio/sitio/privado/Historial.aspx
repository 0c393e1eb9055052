<%@ Page Language="C#" AutoEventWireup="false" Inherits="Renvavio.Clinica.Web.Paginas.Historial" %>
<!DOCTYPE html>
<html lang="es">
<head><meta charset="utf-8" /><title>Clínica dental - Historial dental</title></head>
<body>
<p><a href="index.aspx">Área privada</a> | <a href="../index.aspx">Inicio</a></p>
<form id="form1" runat="server">
<h1>Historial dental</h1>
<p><asp:Label id="Label1" runat="server" Text="Historia dental:" /></p>
<asp:TextBox id="txtHistorial" runat="server" TextMode="MultiLine" ReadOnly="true" Columns="70" Rows="5" />
<p><asp:Label id="Label2" runat="server" Text="Estado de cada pieza (arriba la arcada superior, abajo la inferior):" /></p>
<div>
<asp:Image id="sup1" runat="server" AlternateText="1" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="sup2" runat="server" AlternateText="2" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="sup3" runat="server" AlternateText="3" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="sup4" runat="server" AlternateText="4" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="sup5" runat="server" AlternateText="5" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="sup6" runat="server" AlternateText="6" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="sup7" runat="server" AlternateText="7" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="sup8" runat="server" AlternateText="8" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="sup9" runat="server" AlternateText="9" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="sup10" runat="server" AlternateText="10" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="sup11" runat="server" AlternateText="11" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="sup12" runat="server" AlternateText="12" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="sup13" runat="server" AlternateText="13" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="sup14" runat="server" AlternateText="14" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="sup15" runat="server" AlternateText="15" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="sup16" runat="server" AlternateText="16" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
</div>
<div>
<asp:Image id="in1" runat="server" AlternateText="1" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="in2" runat="server" AlternateText="2" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="in3" runat="server" AlternateText="3" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="in4" runat="server" AlternateText="4" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="in5" runat="server" AlternateText="5" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="in6" runat="server" AlternateText="6" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="in7" runat="server" AlternateText="7" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="in8" runat="server" AlternateText="8" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="in9" runat="server" AlternateText="9" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="in10" runat="server" AlternateText="10" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="in11" runat="server" AlternateText="11" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="in12" runat="server" AlternateText="12" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="in13" runat="server" AlternateText="13" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="in14" runat="server" AlternateText="14" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="in15" runat="server" AlternateText="15" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
<asp:Image id="in16" runat="server" AlternateText="16" Width="36" Height="48" BorderStyle="Solid" BorderWidth="4" />
</div>
<p><asp:Label id="Label3" runat="server" ForeColor="Green" Text="Verde: sana" /> ·
<asp:Label id="Label4" runat="server" ForeColor="Gold" Text="Amarillo: en observación" /> ·
<asp:Label id="Label5" runat="server" ForeColor="Red" Text="Rojo: por tratar" /> ·
<asp:Label id="Label6" runat="server" ForeColor="Blue" Text="Azul: tratada" /></p>
</form>
</body>
</html>

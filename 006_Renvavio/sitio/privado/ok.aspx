<%@ Page Language="C#" AutoEventWireup="false" %>
<!DOCTYPE html>
<html lang="es">
<head><meta charset="utf-8" /><title>Clínica dental - Operación realizada</title></head>
<body>
<p><a href="index.aspx">Área privada</a> | <a href="../index.aspx">Inicio</a></p>
<form id="form1" runat="server">
<h1>Operación realizada</h1>
<p>La operación se ha realizado correctamente.</p>
</form>
</body>
</html>

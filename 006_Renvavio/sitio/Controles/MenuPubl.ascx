<%@ Control Language="C#" AutoEventWireup="false" Inherits="Renvavio.Clinica.Web.Controles.Usuario.MenuPubl" %>
<%@ Register TagPrefix="sm" Namespace="DrameTec.SlideMenu" Assembly="DrameTec.SlideMenu" %>
<sm:SlideMenu id="smPublico" runat="server" />

<%@ Control Language="C#" AutoEventWireup="false" Inherits="Renvavio.Clinica.Web.Controles.Usuario.MenuPriPub" %>
<%@ Register TagPrefix="smb" Namespace="DrameTec.SlideMenuBasic" Assembly="DrameTec.SlideMenuBasic" %>
<smb:SlideMenu id="smPrivado" runat="server" />

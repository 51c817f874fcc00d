<%@ Page Language="C#" Inherits="PROJETO.DataPages.Processo_Enviar_Rel_BRIRIVIK" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="Telerik.Web.UI" %>
<!DOCTYPE html>
<html>
<head>
	<title>Enviar relatório</title>
</head>
<body>
	<form id="Form1" runat="server">
		<telerik:RadLabel ID="Label1" runat="server" Text="Enviar o relatório do mês" />
		<telerik:RadLabel ID="Label2" runat="server" Text="" />
		<telerik:RadLabel ID="Label3" runat="server" Text="ao escritório estadual?" />
		<telerik:RadButton ID="Button1" runat="server" Text="Cancelar" OnClick="___Button1_OnClick" />
		<telerik:RadButton ID="Button2" runat="server" Text="Confirmar" OnClick="___Button2_OnClick" />
	</form>
</body>
</html>

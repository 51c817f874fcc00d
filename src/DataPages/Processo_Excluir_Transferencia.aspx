<%@ Page Language="C#" Inherits="PROJETO.DataPages.Processo_Excluir_Transferencia" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="Telerik.Web.UI" %>
<!DOCTYPE html>
<html>
<head>
	<title>Excluir transferência</title>
</head>
<body>
	<form id="Form1" runat="server">
		<telerik:RadLabel ID="Label1" runat="server" Text="Deseja excluir esta transferência?" />
		<telerik:RadButton ID="Button1" runat="server" Text="Cancelar" OnClick="___Button1_OnClick" />
		<telerik:RadButton ID="Button2" runat="server" Text="Confirmar" OnClick="___Button2_OnClick" />
	</form>
</body>
</html>

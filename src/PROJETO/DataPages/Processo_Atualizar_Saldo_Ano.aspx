<%@ Page Language="C#" Inherits="PROJETO.DataPages.Processo_Atualizar_Saldo_Ano" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="Telerik.Web.UI" %>
<!DOCTYPE html>
<html>
<head>
	<title>Atualizar saldo do ano</title>
</head>
<body>
	<form id="Form1" runat="server">
	</form>
</body>
</html>

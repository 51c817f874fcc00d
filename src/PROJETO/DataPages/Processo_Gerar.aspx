<%@ Page Language="C#" Inherits="PROJETO.DataPages.Processo_Gerar" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="Telerik.Web.UI" %>
<!DOCTYPE html>
<html>
<head>
	<title>Gerar parcelas</title>
</head>
<body>
	<form id="Form1" runat="server">
	</form>
</body>
</html>

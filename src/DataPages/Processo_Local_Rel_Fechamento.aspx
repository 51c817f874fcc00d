<%@ Page Language="C#" Inherits="PROJETO.DataPages.Processo_Local_Rel_Fechamento" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="Telerik.Web.UI" %>
<!DOCTYPE html>
<html>
<head>
	<title>Relatório de fechamento local</title>
</head>
<body>
	<form id="Form1" runat="server">
	</form>
</body>
</html>

<%@ Page Language="C#" Inherits="PROJETO.DataPages.Processo_Excluir_Rel_Fech_Local" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="Telerik.Web.UI" %>
<!DOCTYPE html>
<html>
<head>
	<title>Excluir relatório local</title>
</head>
<body>
	<form id="Form1" runat="server">
	</form>
</body>
</html>

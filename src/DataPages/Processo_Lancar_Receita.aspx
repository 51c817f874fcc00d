<%@ Page Language="C#" Inherits="PROJETO.DataPages.Processo_Lancar_Receita" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="Telerik.Web.UI" %>
<!DOCTYPE html>
<html>
<head>
	<title>Lançar receita</title>
</head>
<body>
	<form id="Form1" runat="server">
	</form>
</body>
</html>

<%@ Page Language="C#" Inherits="PROJETO.DataPages.DeleLancIgreja" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="Telerik.Web.UI" %>
<!DOCTYPE html>
<html>
<head>
	<title>Excluir lançamentos da igreja</title>
</head>
<body>
	<form id="Form1" runat="server">
	</form>
</body>
</html>

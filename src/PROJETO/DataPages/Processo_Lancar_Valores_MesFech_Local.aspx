<%@ Page Language="C#" Inherits="PROJETO.DataPages.Processo_Lancar_Valores_MesFech_Local" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="Telerik.Web.UI" %>
<!DOCTYPE html>
<html>
<head>
	<title>Lançar valores do mês</title>
</head>
<body>
	<form id="Form1" runat="server">
	</form>
</body>
</html>

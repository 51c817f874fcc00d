<%@ Page Language="C#" Inherits="PROJETO.DataPages.Processo_Lancar_Contruibuicao_Ministerial" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="Telerik.Web.UI" %>
<!DOCTYPE html>
<html>
<head>
	<title>Lançar contribuição ministerial</title>
</head>
<body>
	<form id="Form1" runat="server">
	</form>
</body>
</html>

<%@ Page Language="C#" Inherits="PROJETO.DataPages.Processo_Lancar_Oferta_Missionaria" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="Telerik.Web.UI" %>
<!DOCTYPE html>
<html>
<head>
	<title>Lançar oferta missionária</title>
</head>
<body>
	<form id="Form1" runat="server">
	</form>
</body>
</html>

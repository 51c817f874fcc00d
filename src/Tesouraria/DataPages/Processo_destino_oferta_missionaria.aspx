<%@ Page Language="C#" Inherits="PROJETO.DataPages.Processo_destino_oferta_missionaria" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="Telerik.Web.UI" %>
<!DOCTYPE html>
<html>
<head>
	<title>Destinar oferta missionária</title>
</head>
<body>
	<form id="Form1" runat="server">
	</form>
</body>
</html>

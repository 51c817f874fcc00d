<%@ Page Language="C#" Inherits="PROJETO.DataPages.Processo_Abri_Mes_BRIRIVIK_AM" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="Telerik.Web.UI" %>
<!DOCTYPE html>
<html>
<head>
	<title>Abrir mês no escritório estadual</title>
</head>
<body>
	<form id="Form1" runat="server">
	</form>
</body>
</html>

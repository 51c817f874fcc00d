<%@ Page Language="C#" Inherits="PROJETO.DataPages.Processo_Atualizar_Valor_a_Pagar_BRIRIVIK_Sede" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.Web.UI" Assembly="Telerik.Web.UI" %>
<!DOCTYPE html>
<html>
<head>
	<title>Atualizar valor a pagar</title>
</head>
<body>
	<form id="Form1" runat="server">
	</form>
</body>
</html>

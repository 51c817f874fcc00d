// Stand-in for Telerik UI for ASP.NET AJAX (not served by any registry here):
// each control the pages declare is the plain WebForms control it stands for.
namespace Telerik.Web.UI
{
	public class RadLabel : System.Web.UI.WebControls.Label { }

	public class RadButton : System.Web.UI.WebControls.Button { }

	public class RadAjaxPanel : System.Web.UI.WebControls.Panel { }

	public class RadAjaxLoadingPanel : System.Web.UI.WebControls.Panel { }

	public class RadCodeBlock : System.Web.UI.WebControls.PlaceHolder { }

	public class RadStyleSheetManager : System.Web.UI.Control { }
}

using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI.WebControls;
using PROJETO.DataProviders;

namespace PROJETO
{
	// Base of the process pages: the page hands its parameters to its process provider and shows its errors.
	public abstract class GeneralDataProcess : System.Web.UI.Page
	{
		public Label ErrorLabel;

		// Set by ShowErrors: a window showing an error stays open, its caller not refreshed.
		public bool ErrorsShown;

		public abstract string FormID { get; }

		public abstract string PageName { get; }

		public abstract void CreateProvider();

		public abstract void ShowFormulas();

		public abstract void GetScreenFieldsValues();

		public abstract GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider);

		protected override void OnInit(EventArgs e)
		{
			// This runs inside base.OnInit, after a subclass has read its parameters, and before
			// the label exists.
			CreateProvider();
			ErrorLabel = new Label();
			ErrorLabel.ID = "ErrorLabel";
			// Appended last in the form, so errors show below the page's own controls. Form must
			// already exist here.
			Form.Controls.Add(ErrorLabel);
			base.OnInit(e);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Runs on every load, postbacks included, so a formula must give the same text when
			// applied twice.
			ShowFormulas();
			// A page with no Button2 is a process window: it runs as soon as its caller opens it.
			if (!IsPostBack && FindControl("Button2") == null)
			{
				// Found by name through reflection: a subclass without a public
				// ExecutePreDefProcess makes GetMethod return null, and Invoke then throws.
				GetType().GetMethod("ExecutePreDefProcess").Invoke(this, null);
			}
		}

		public void ShowErrors(NameValueCollection Errors)
		{
			ErrorsShown = true;
			foreach (string Key in Errors)
			{
				// Text accumulates across calls; each message is encoded on its own before the
				// line break is added.
				ErrorLabel.Text += HttpUtility.HtmlEncode(Errors[Key]) + "<br/>";
			}
		}

		public virtual void OnProcessSucceeded()
		{
		}

		public virtual void OnProcessFailed()
		{
		}
	}
}

/*
 * Resolves eight page parameters when the page initializes, taking each from the query string
 * first and then from the session, with defaults for most of them. When the process runs, the
 * resolved values are copied into the provider's alias variables and the provider validates them.
 * Only if validation reports no errors is the predefined process executed. Success or failure is
 * reported through the base page's hooks, and any exception becomes a single error message.
 * GetDataProviderItem tells the base framework which item type belongs to each named provider.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PROJETO.DataProviders;
using Telerik.Web.UI;
using System.Collections.Specialized;

namespace PROJETO.DataPages 
{
	public partial class Processo_Lancar_Receita : GeneralDataProcess
	{
		/// <summary>
		/// Stays null until CreateProvider runs; GetScreenFieldsValues and ExecutePreDefProcess
		/// both dereference it.
		/// </summary>
		private Processo_Lancar_ReceitaProcessProvider PageProvider = null;
		public override string FormID
		{
			get 
			{
				return "35221";
			}
		}

		public override string PageName
		{
			get 
			{
				return "Processo_Lancar_Receita.aspx";
			}
		}

		public override void CreateProvider()
		{
			PageProvider = new Processo_Lancar_ReceitaProcessProvider(this);
		}

		//Page Parameters
		public string ParamDes = "";
		public string ParamDataLanc = "";
		public string ParamValor = "";
		public string ParamCategoria = "";
		public string ParamConta = "";
		public string ParamCentroCusto = "";
		public string ParamForma = "";
		public string ParamRolMembro = "";


		/// <summary>
		/// Every parameter follows the same rule: a non-empty query string value wins, otherwise
		/// the session value is used. A missing session key makes ToString throw on null, and the
		/// empty catch swallows that, so the parameter keeps its null or empty query value until
		/// the default below replaces it. For example, ParamValor absent from both sources becomes
		/// "0".
		/// </summary>
		protected override void OnInit(EventArgs e)
		{					 
			ParamDes=System.Web.HttpContext.Current.Request.QueryString["ParamDes"];
			try
			{
				if (String.IsNullOrEmpty(ParamDes)) ParamDes=System.Web.HttpContext.Current.Session["ParamDes"].ToString();
			}
			catch {}
			if (String.IsNullOrEmpty(ParamDes)) ParamDes="";

			ParamDataLanc=System.Web.HttpContext.Current.Request.QueryString["ParamDataLanc"];
			try
			{
				// ParamDataLanc gets no default afterwards, so it stays null when it is absent
				// from both the query string and the session.
				if (String.IsNullOrEmpty(ParamDataLanc)) ParamDataLanc=System.Web.HttpContext.Current.Session["ParamDataLanc"].ToString();
			}
			catch {}

			ParamValor=System.Web.HttpContext.Current.Request.QueryString["ParamValor"];
			try
			{
				if (String.IsNullOrEmpty(ParamValor)) ParamValor=System.Web.HttpContext.Current.Session["ParamValor"].ToString();
			}
			catch {}
			if (String.IsNullOrEmpty(ParamValor)) ParamValor="0";

			ParamCategoria=System.Web.HttpContext.Current.Request.QueryString["ParamCategoria"];
			try
			{
				if (String.IsNullOrEmpty(ParamCategoria)) ParamCategoria=System.Web.HttpContext.Current.Session["ParamCategoria"].ToString();
			}
			catch {}
			if (String.IsNullOrEmpty(ParamCategoria)) ParamCategoria="0";

			ParamConta=System.Web.HttpContext.Current.Request.QueryString["ParamConta"];
			try
			{
				if (String.IsNullOrEmpty(ParamConta)) ParamConta=System.Web.HttpContext.Current.Session["ParamConta"].ToString();
			}
			catch {}
			if (String.IsNullOrEmpty(ParamConta)) ParamConta="0";

			ParamCentroCusto=System.Web.HttpContext.Current.Request.QueryString["ParamCentroCusto"];
			try
			{
				if (String.IsNullOrEmpty(ParamCentroCusto)) ParamCentroCusto=System.Web.HttpContext.Current.Session["ParamCentroCusto"].ToString();
			}
			catch {}
			if (String.IsNullOrEmpty(ParamCentroCusto)) ParamCentroCusto="0";

			ParamForma=System.Web.HttpContext.Current.Request.QueryString["ParamForma"];
			try
			{
				if (String.IsNullOrEmpty(ParamForma)) ParamForma=System.Web.HttpContext.Current.Session["ParamForma"].ToString();
			}
			catch {}
			if (String.IsNullOrEmpty(ParamForma)) ParamForma="";

			ParamRolMembro=System.Web.HttpContext.Current.Request.QueryString["ParamRolMembro"];
			try
			{
				if (String.IsNullOrEmpty(ParamRolMembro)) ParamRolMembro=System.Web.HttpContext.Current.Session["ParamRolMembro"].ToString();
			}
			catch {}
			if (String.IsNullOrEmpty(ParamRolMembro)) ParamRolMembro="0";


			// Base initialization runs only after all parameters are resolved, so anything it
			// triggers already sees the final values.
			base.OnInit(e);
		}


		public override void ShowFormulas()
		{
		}


		public override void GetScreenFieldsValues() 
		{
			// A fresh dictionary on every call keeps the Add calls below from failing with
			// duplicate keys if the method runs more than once.
			PageProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();

			PageProvider.AliasVariables.Add("ParamDes", ParamDes);
			PageProvider.AliasVariables.Add("ParamDataLanc", ParamDataLanc);
			PageProvider.AliasVariables.Add("ParamValor", ParamValor);
			PageProvider.AliasVariables.Add("ParamCategoria", ParamCategoria);
			PageProvider.AliasVariables.Add("ParamConta", ParamConta);
			PageProvider.AliasVariables.Add("ParamCentroCusto", ParamCentroCusto);
			PageProvider.AliasVariables.Add("ParamForma", ParamForma);
			PageProvider.AliasVariables.Add("ParamRolMembro", ParamRolMembro);
		}

		public void ExecutePreDefProcess() 
		{
			try
			{
				// The alias variables must be filled before Validate runs; the new item passed to
				// Validate only serves to collect its errors.
				GetScreenFieldsValues();
				GeneralDataProviderItem gDPItem = new GeneralDataProviderItem();
				PageProvider.Validate(gDPItem);

				if (gDPItem.Errors.Count == 0)
				{
					// The previous error text is cleared only on the path where validation passed.
					if (this.ErrorLabel != null) this.ErrorLabel.Text = "";
					
					PageProvider.ExecutePreDefinedProcess();
					OnProcessSucceeded();
				}
				else
				{
					ShowErrors(gDPItem.Errors);
				}
			}
			catch(Exception ex)
			{
				// Any exception, whether from filling the variables, validation or the process
				// itself, marks the process failed and is shown as one error entry keyed "Error".
				OnProcessFailed();

				System.Collections.Specialized.NameValueCollection Errors = new System.Collections.Specialized.NameValueCollection();
				Errors.Add("Error", ex.Message);
				ShowErrors(Errors);
			}
		}


		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// Provider names other than these two yield null.
			if (Provider.Name == "Lancar_Entrada")
			{
				//Return the Provider's Item
				return new bririvik_bravotra_TB_CATEGORIAItem("bririvik_bravotra");
			}
			if (Provider.Name == "AUX_TB_LANCAMENTO")
			{
				//Return the Provider's Item
				return new bririvik_bravotra_TB_LANCAMENTOItem("bririvik_bravotra");
			}
			else
				return null;
		}

		#region Autogenerated Code - Do not modify

		protected System.Web.Profile.DefaultProfile Profile
		{
			get { return ((System.Web.Profile.DefaultProfile)this.Context.Profile); }
		}

		protected ASP.global_asax ApplicationInstance
		{
			get { return ((ASP.global_asax)(this.Context.ApplicationInstance)); }
		}
		#endregion
	} 
}

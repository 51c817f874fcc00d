/*
 * Runs one predefined process for a page that takes thirteen parameters, including a first due
 * date, a quantity, a value and several ids. OnInit resolves each parameter from the query string,
 * then session, then a per-field default. GetScreenFieldsValues passes all thirteen to the
 * provider under their own names, and ExecutePreDefProcess validates before running the provider's
 * process. The provider created in CreateProvider is the state that ties these steps together.
 * GetDataProviderItem supplies items for one option provider and one anchor provider.
 */
namespace PROJETO.DataPages 
{
    using System;
    using System.Web;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;


    public partial class Processo_Gerar : PROJETO.GeneralDataProcess, IRequiresSessionState
    {
        /// <summary>
        /// Assigned in CreateProvider; GetScreenFieldsValues and ExecutePreDefProcess both need it
        /// set before they run.
        /// </summary>
        private PROJETO.DataProviders.Processo_GerarProcessProvider PageProvider;

        /// <summary>
        /// Every parameter is kept as a string, numeric and boolean-looking ones included. Text
        /// defaults such as "0" or "false" are set in OnInit, not parsed here.
        /// </summary>
        public string ParamDataPrimeiroVenc = "";
        public string ParamQuantidade = "";
        public string ParamDescrica = "";
        public string ParamCorrentista = "";
        public string ParamCategoria = "";
        public string ParamTipo = "";
        public string ParamConta = "";
        public string ParamValor = "";
        public string ParamCC = "";
        public string ParamRolMembro = "";
        public string ParamTipoOFertante = "";
        public string ParamCG_ID = "";
        public string ParamCatNome = "";

        public override string FormID
        {
            get { return "35611"; }
        }

        public override string PageName
        {
            get { return "Processo_Gerar.aspx"; }
        }

		/// <summary>
		/// Hides the base Profile with a DefaultProfile-typed one; a Context.Profile of another
		/// type makes the cast throw.
		/// </summary>
		public new System.Web.Profile.DefaultProfile	Profile
		{
			get { return (System.Web.Profile.DefaultProfile) Context.Profile;}
		}

		public new ASP.global_asax ApplicationInstance
		{
			get { return (ASP.global_asax) Context.ApplicationInstance;}
		}

        public override void CreateProvider()
        {
            PageProvider = new PROJETO.DataProviders.Processo_GerarProcessProvider(this);
        }

        /// <summary>
        /// Each parameter is read in a fixed pattern: the query string, then session if the query
        /// value is null or empty, then a default. A missing session key makes ToString throw on
        /// null, and the empty catch swallows it.
        /// </summary>
        protected override void OnInit(System.EventArgs e)
        {
            // Initialize Incomed Parameters
            ParamDataPrimeiroVenc = HttpContext.Current.Request.QueryString["ParamDataPrimeiroVenc"];
            try
			{
		        // ParamDataPrimeiroVenc has no default line after this block, so it stays null
		        // when neither the query string nor session supplies it. Every other parameter
		        // ends non-null.
		        if (string.IsNullOrEmpty(ParamDataPrimeiroVenc)) ParamDataPrimeiroVenc = HttpContext.Current.Session["ParamDataPrimeiroVenc"].ToString();
        	}
			catch
			{
			}
            ParamQuantidade = HttpContext.Current.Request.QueryString["ParamQuantidade"];
            try
			{
		        if (string.IsNullOrEmpty(ParamQuantidade)) ParamQuantidade = HttpContext.Current.Session["ParamQuantidade"].ToString();
        	}
			catch
			{
			}
            // Numeric-looking parameters fall back to "0". For example, with ParamQuantidade
            // absent from the query and from session, the catch is taken and this line sets "0".
            if (string.IsNullOrEmpty(ParamQuantidade)) ParamQuantidade = "0";
            ParamDescrica = HttpContext.Current.Request.QueryString["ParamDescrica"];
            try
			{
		        if (string.IsNullOrEmpty(ParamDescrica)) ParamDescrica = HttpContext.Current.Session["ParamDescrica"].ToString();
        	}
			catch
			{
			}
            // Text parameters such as this one fall back to an empty string instead of "0".
            if (string.IsNullOrEmpty(ParamDescrica)) ParamDescrica = "";
            ParamCorrentista = HttpContext.Current.Request.QueryString["ParamCorrentista"];
            try
			{
		        if (string.IsNullOrEmpty(ParamCorrentista)) ParamCorrentista = HttpContext.Current.Session["ParamCorrentista"].ToString();
        	}
			catch
			{
			}
            if (string.IsNullOrEmpty(ParamCorrentista)) ParamCorrentista = "0";
            ParamCategoria = HttpContext.Current.Request.QueryString["ParamCategoria"];
            try
			{
		        if (string.IsNullOrEmpty(ParamCategoria)) ParamCategoria = HttpContext.Current.Session["ParamCategoria"].ToString();
        	}
			catch
			{
			}
            if (string.IsNullOrEmpty(ParamCategoria)) ParamCategoria = "0";
            ParamTipo = HttpContext.Current.Request.QueryString["ParamTipo"];
            try
			{
		        if (string.IsNullOrEmpty(ParamTipo)) ParamTipo = HttpContext.Current.Session["ParamTipo"].ToString();
        	}
			catch
			{
			}
            // ParamTipo also falls back to an empty string, not "0".
            if (string.IsNullOrEmpty(ParamTipo)) ParamTipo = "";
            ParamConta = HttpContext.Current.Request.QueryString["ParamConta"];
            try
			{
		        if (string.IsNullOrEmpty(ParamConta)) ParamConta = HttpContext.Current.Session["ParamConta"].ToString();
        	}
			catch
			{
			}
            if (string.IsNullOrEmpty(ParamConta)) ParamConta = "0";
            ParamValor = HttpContext.Current.Request.QueryString["ParamValor"];
            try
			{
		        if (string.IsNullOrEmpty(ParamValor)) ParamValor = HttpContext.Current.Session["ParamValor"].ToString();
        	}
			catch
			{
			}
            if (string.IsNullOrEmpty(ParamValor)) ParamValor = "0";
            ParamCC = HttpContext.Current.Request.QueryString["ParamCC"];
            try
			{
		        if (string.IsNullOrEmpty(ParamCC)) ParamCC = HttpContext.Current.Session["ParamCC"].ToString();
        	}
			catch
			{
			}
            if (string.IsNullOrEmpty(ParamCC)) ParamCC = "0";
            ParamRolMembro = HttpContext.Current.Request.QueryString["ParamRolMembro"];
            try
			{
		        if (string.IsNullOrEmpty(ParamRolMembro)) ParamRolMembro = HttpContext.Current.Session["ParamRolMembro"].ToString();
        	}
			catch
			{
			}
            if (string.IsNullOrEmpty(ParamRolMembro)) ParamRolMembro = "0";
            ParamTipoOFertante = HttpContext.Current.Request.QueryString["ParamTipoOFertante"];
            try
			{
		        if (string.IsNullOrEmpty(ParamTipoOFertante)) ParamTipoOFertante = HttpContext.Current.Session["ParamTipoOFertante"].ToString();
        	}
			catch
			{
			}
            // This parameter alone falls back to the text "false".
            if (string.IsNullOrEmpty(ParamTipoOFertante)) ParamTipoOFertante = "false";
            ParamCG_ID = HttpContext.Current.Request.QueryString["ParamCG_ID"];
            try
			{
		        if (string.IsNullOrEmpty(ParamCG_ID)) ParamCG_ID = HttpContext.Current.Session["ParamCG_ID"].ToString();
        	}
			catch
			{
			}
            if (string.IsNullOrEmpty(ParamCG_ID)) ParamCG_ID = "0";
            ParamCatNome = HttpContext.Current.Request.QueryString["ParamCatNome"];
            try
			{
		        if (string.IsNullOrEmpty(ParamCatNome)) ParamCatNome = HttpContext.Current.Session["ParamCatNome"].ToString();
        	}
			catch
			{
			}
            // ParamCatNome falls back to an empty string, like the other text parameters.
            if (string.IsNullOrEmpty(ParamCatNome)) ParamCatNome = "";
            // Runs after all thirteen fields are resolved, so the base initialisation sees the
            // final values.
            base.OnInit(e);
        }

        public override void ShowFormulas()
        {
        }

        public override void GetScreenFieldsValues()
        {
            // Get Screen Values from Incomed Variables
            this.PageProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
            // Each key matches its query-string and session name, so the provider sees the same
            // names the page was called with. ParamDataPrimeiroVenc may be added as null here.
            this.PageProvider.AliasVariables.Add("ParamDataPrimeiroVenc", ParamDataPrimeiroVenc);
            this.PageProvider.AliasVariables.Add("ParamQuantidade", ParamQuantidade);
            this.PageProvider.AliasVariables.Add("ParamDescrica", ParamDescrica);
            this.PageProvider.AliasVariables.Add("ParamCorrentista", ParamCorrentista);
            this.PageProvider.AliasVariables.Add("ParamCategoria", ParamCategoria);
            this.PageProvider.AliasVariables.Add("ParamTipo", ParamTipo);
            this.PageProvider.AliasVariables.Add("ParamConta", ParamConta);
            this.PageProvider.AliasVariables.Add("ParamValor", ParamValor);
            this.PageProvider.AliasVariables.Add("ParamCC", ParamCC);
            this.PageProvider.AliasVariables.Add("ParamRolMembro", ParamRolMembro);
            this.PageProvider.AliasVariables.Add("ParamTipoOFertante", ParamTipoOFertante);
            this.PageProvider.AliasVariables.Add("ParamCG_ID", ParamCG_ID);
            this.PageProvider.AliasVariables.Add("ParamCatNome", ParamCatNome);
        }

        public void ExecutePreDefProcess()
        {
            try
            {
                GetScreenFieldsValues();
                PROJETO.DataProviders.GeneralDataProviderItem Item = new PROJETO.DataProviders.GeneralDataProviderItem();
                // Validate fills Item.Errors; an empty collection is the only condition that lets
                // the process run.
                PageProvider.Validate(Item);
                if (Item.Errors.Count == 0)
                {
                    // The label may be absent, so it is checked for null before an earlier message
                    // is cleared.
                    if (this.ErrorLabel != null) this.ErrorLabel.Text = "";
                    // The process runs only after the aliases are filled and validation passed; it
                    // uses the values stored by GetScreenFieldsValues.
                    this.PageProvider.ExecutePreDefinedProcess();
                    this.OnProcessSucceeded();
                }
                else ShowErrors(Item.Errors);
            }
            catch (System.Exception ex)
            {
                // Any exception thrown above, including one from the process itself, comes here.
                // OnProcessFailed fires only on this path, and the exception message is shown
                // under the key "Error".
                this.OnProcessFailed();
                System.Collections.Specialized.NameValueCollection Errors = new System.Collections.Specialized.NameValueCollection();
                Errors.Add("Error", ex.Message);
                ShowErrors(Errors);
            }
        }

        public override PROJETO.DataProviders.GeneralDataProviderItem GetDataProviderItem (PROJETO.DataProviders.GeneralDataProvider Provider)
        {
            // Options
            if (Provider.Name == "GerarParcelaLancamento")
            {
                // Both matched providers get items tied to "bririvik_bravotra".
                return new PROJETO.DataProviders.bririvik_bravotra_TB_PARAMETROItem("bririvik_bravotra");
            }
            // Anchors
            if (Provider.Name == "AUX_TB_LANCAMENTO")
            {
                return new PROJETO.DataProviders.bririvik_bravotra_TB_LANCAMENTOItem("bririvik_bravotra");
            }
            // Provider names other than the two above get null.
            return null;
        }
    }
}

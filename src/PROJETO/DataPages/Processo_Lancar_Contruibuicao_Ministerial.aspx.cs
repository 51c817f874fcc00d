/*
 * Runs one predefined process for a given month and year. OnInit resolves both values,
 * GetScreenFieldsValues places them in the provider's AliasVariables, and ExecutePreDefProcess
 * validates them and then executes the provider's process. The provider created in CreateProvider
 * carries the values between these calls. GetDataProviderItem answers for one option provider and
 * one anchor provider.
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


    public partial class Processo_Lancar_Contruibuicao_Ministerial : PROJETO.GeneralDataProcess, IRequiresSessionState
    {
        /// <summary>
        /// Only CreateProvider assigns this; both GetScreenFieldsValues and ExecutePreDefProcess
        /// rely on it already being set.
        /// </summary>
        private PROJETO.DataProviders.Processo_Lancar_Contruibuicao_MinisterialProcessProvider PageProvider;

        public string ParamMes = "";
        public string ParamAno = "";

        public override string FormID
        {
            get { return "35234"; }
        }

        public override string PageName
        {
            get { return "Processo_Lancar_Contruibuicao_Ministerial.aspx"; }
        }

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
            PageProvider = new PROJETO.DataProviders.Processo_Lancar_Contruibuicao_MinisterialProcessProvider(this);
        }

        protected override void OnInit(System.EventArgs e)
        {
            // Initialize Incomed Parameters
            ParamMes = HttpContext.Current.Request.QueryString["ParamMes"];
            try
			{
		        // An empty or missing query value falls back to session. A missing session key
		        // throws on ToString, and the empty catch leaves the value null for the default
		        // line.
		        if (string.IsNullOrEmpty(ParamMes)) ParamMes = HttpContext.Current.Session["ParamMes"].ToString();
        	}
			catch
			{
			}
            // For example, a request with no ParamMes anywhere ends with "0" here. A request with
            // ParamMes=4 in the query never consults session.
            if (string.IsNullOrEmpty(ParamMes)) ParamMes = "0";
            ParamAno = HttpContext.Current.Request.QueryString["ParamAno"];
            try
			{
		        if (string.IsNullOrEmpty(ParamAno)) ParamAno = HttpContext.Current.Session["ParamAno"].ToString();
        	}
			catch
			{
			}
            // The year falls back to "0" the same way.
            if (string.IsNullOrEmpty(ParamAno)) ParamAno = "0";
            // The fields are set before the base initialisation, so it runs with the resolved
            // values.
            base.OnInit(e);
        }

        public override void ShowFormulas()
        {
        }

        public override void GetScreenFieldsValues()
        {
            // Get Screen Values from Incomed Variables
            this.PageProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
            this.PageProvider.AliasVariables.Add("ParamMes", ParamMes);
            this.PageProvider.AliasVariables.Add("ParamAno", ParamAno);
        }

        public void ExecutePreDefProcess()
        {
            try
            {
                GetScreenFieldsValues();
                PROJETO.DataProviders.GeneralDataProviderItem Item = new PROJETO.DataProviders.GeneralDataProviderItem();
                // The process is reached only when Validate leaves Item.Errors empty; otherwise
                // those errors go to ShowErrors.
                PageProvider.Validate(Item);
                if (Item.Errors.Count == 0)
                {
                    // Leftover error text from an earlier attempt is cleared only when the label
                    // exists.
                    if (this.ErrorLabel != null) this.ErrorLabel.Text = "";
                    this.PageProvider.ExecutePreDefinedProcess();
                    this.OnProcessSucceeded();
                }
                else ShowErrors(Item.Errors);
            }
            catch (System.Exception ex)
            {
                // Thrown exceptions from any step end here; OnProcessFailed is not called when
                // validation merely reports errors.
                this.OnProcessFailed();
                System.Collections.Specialized.NameValueCollection Errors = new System.Collections.Specialized.NameValueCollection();
                Errors.Add("Error", ex.Message);
                ShowErrors(Errors);
            }
        }

        public override PROJETO.DataProviders.GeneralDataProviderItem GetDataProviderItem (PROJETO.DataProviders.GeneralDataProvider Provider)
        {
            // Options
            if (Provider.Name == "ContribuicaoMinisterial")
            {
                // This option provider and the anchor below both get items tied to
                // "bririvik_bravotra".
                return new PROJETO.DataProviders.bririvik_bravotra_VV_SOMA_RECEITAOPERACIONALItem("bririvik_bravotra");
            }
            // Anchors
            if (Provider.Name == "AUX_TB_LANCAMENTO")
            {
                return new PROJETO.DataProviders.bririvik_bravotra_TB_LANCAMENTOItem("bririvik_bravotra");
            }
            // Names other than the two above get null.
            return null;
        }
    }
}

/*
 * Runs a predefined data process on the page's provider, fed by seven parameters: a date, a value,
 * ParamRolMembro, an account, a cost centre, a form and a category. OnInit resolves each from the
 * query string, then from session state, and most from a default too, before the base
 * initialization runs. ExecutePreDefProcess loads all seven into the provider's alias dictionary,
 * validates, and executes only when validation reported no errors. Validation errors or exceptions
 * go to ShowErrors. GetDataProviderItem supplies item types for the three provider names the
 * process uses, two on one connection name and one on another.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using PROJETO.DataProviders;
using Telerik.Web.UI;
using System.Collections.Specialized;

namespace PROJETO.DataPages
{
    public class Processo_destino_oferta_missionaria:GeneralDataProcess, System.Web.SessionState.IRequiresSessionState
    {
		
        #region Properties
        /// <summary>
        /// Resolved in OnInit. Paramvalor, ParamRolMembro, ParamConta and ParamCentroCusto default
        /// to "0", ParamForma and ParamCategoria to an empty string, and Paramdata has no default.
        /// </summary>
        public String Paramdata = "";
        public String Paramvalor = "";
        public String ParamRolMembro = "";
        public String ParamConta = "";
        public String ParamCentroCusto = "";
        public String ParamForma = "";
        public String ParamCategoria = "";


        protected new System.Web.Profile.DefaultProfile Profile
        {
            get { return ((System.Web.Profile.DefaultProfile) (this.Context.Profile)); }
        }
        protected new ASP.global_asax ApplicationInstance
        {
            get { return ((ASP.global_asax) (this.Context.ApplicationInstance)); }
        }
        #endregion
        /// <summary>
        /// Set by CreateProvider; GetScreenFieldsValues and ExecutePreDefProcess require it.
        /// </summary>
        PROJETO.DataProviders.Processo_destino_oferta_missionariaProcessProvider PageProvider;        

        protected RadStyleSheetManager styleSheetManager;
        protected RadCodeBlock HeaderCodeBlock;
        protected RadCodeBlock BodyCodeBlock;
        protected System.Web.UI.ScriptManager MainScriptManager;
        protected System.Web.UI.HtmlControls.HtmlGenericControl __MainDiv;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected RadCodeBlock EndCodeBlock;
                        
        public override String FormID
        {
            get
            {
                return("35700");
            }
        }
        
        public override String PageName
        {
            get
            {
                return("Processo_destino_oferta_missionaria.aspx");
            }
        }
        
        public override void CreateProvider()
        {
            this.PageProvider = new PROJETO.DataProviders.Processo_destino_oferta_missionariaProcessProvider(this);
        }

        protected override void OnInit(EventArgs e)
        {
			
            // An absent query-string key returns null and leads to the session lookup.
            Paramdata = Context.Request.QueryString["Paramdata"];
			
                if(String.IsNullOrEmpty(Paramdata))
					try
					{
						// A missing session key makes ToString throw; the empty catch swallows it.
						// With no default after this, Paramdata can stay null or empty when
						// neither source has it.
						Paramdata = Context.Session["Paramdata"].ToString();
					}
					catch
					{
					}			
			
            // The same query-string, then session, then default order is repeated for each
            // remaining parameter.
            Paramvalor = Context.Request.QueryString["Paramvalor"];
			
                if(String.IsNullOrEmpty(Paramvalor))
					try
					{
						Paramvalor = Context.Session["Paramvalor"].ToString();
					}
					catch
					{
					}			
			
                // For example, with no "Paramvalor" in either the query string or the session, the
                // value passed to the provider is the string "0".
                if(String.IsNullOrEmpty(Paramvalor))
					Paramvalor = "0";
            ParamRolMembro = Context.Request.QueryString["ParamRolMembro"];
			
                if(String.IsNullOrEmpty(ParamRolMembro))
					try
					{
						ParamRolMembro = Context.Session["ParamRolMembro"].ToString();
					}
					catch
					{
					}			
			
                if(String.IsNullOrEmpty(ParamRolMembro))
					ParamRolMembro = "0";
            ParamConta = Context.Request.QueryString["ParamConta"];
			
                if(String.IsNullOrEmpty(ParamConta))
					try
					{
						ParamConta = Context.Session["ParamConta"].ToString();
					}
					catch
					{
					}			
			
                if(String.IsNullOrEmpty(ParamConta))
					ParamConta = "0";
            ParamCentroCusto = Context.Request.QueryString["ParamCentroCusto"];
			
                if(String.IsNullOrEmpty(ParamCentroCusto))
					try
					{
						ParamCentroCusto = Context.Session["ParamCentroCusto"].ToString();
					}
					catch
					{
					}			
			
                if(String.IsNullOrEmpty(ParamCentroCusto))
					ParamCentroCusto = "0";
            ParamForma = Context.Request.QueryString["ParamForma"];
			
                if(String.IsNullOrEmpty(ParamForma))
					try
					{
						ParamForma = Context.Session["ParamForma"].ToString();
					}
					catch
					{
					}			
			
                // ParamForma and ParamCategoria fall back to an empty string rather than "0".
                if(String.IsNullOrEmpty(ParamForma))
					ParamForma = "";
            ParamCategoria = Context.Request.QueryString["ParamCategoria"];
			
                if(String.IsNullOrEmpty(ParamCategoria))
					try
					{
						ParamCategoria = Context.Session["ParamCategoria"].ToString();
					}
					catch
					{
					}			
			
                if(String.IsNullOrEmpty(ParamCategoria))
					ParamCategoria = "";
														                                                                            
            // Base initialization runs only after all seven parameters are resolved.
            base.OnInit(e);  
        }
        
        public override void ShowFormulas()
        {

        }    
        
        public override void GetScreenFieldsValues() 
        {
            // A new dictionary on each call prevents a duplicate-key exception from Add when the
            // process runs more than once.
            this.PageProvider.AliasVariables= new System.Collections.Generic.Dictionary<string, object>();
            // Paramdata is added as is, so the provider can receive null or an empty string for
            // it.
            this.PageProvider.AliasVariables.Add("Paramdata", Paramdata);
            this.PageProvider.AliasVariables.Add("Paramvalor", Paramvalor);
            this.PageProvider.AliasVariables.Add("ParamRolMembro", ParamRolMembro);
            this.PageProvider.AliasVariables.Add("ParamConta", ParamConta);
            this.PageProvider.AliasVariables.Add("ParamCentroCusto", ParamCentroCusto);
            this.PageProvider.AliasVariables.Add("ParamForma", ParamForma);
            this.PageProvider.AliasVariables.Add("ParamCategoria", ParamCategoria);
		}
        
        public  void ExecutePreDefProcess()
        {
            try
            {
                // Aliases are loaded before validation, so the provider validates and runs with
                // the values resolved in OnInit.
                GetScreenFieldsValues();        
            
                GeneralDataProviderItem Item = new GeneralDataProviderItem();
                this.PageProvider.Validate(Item);
                                // Execution happens only when validation left the error list
                                // empty; otherwise the errors are shown and nothing runs.
                                if ((Item.Errors.Count == 0))
                                {            
                    if (this.ErrorLabel != null)                    
                        this.ErrorLabel.Text = "";
                    this.PageProvider.ExecutePreDefinedProcess();                
                    OnProcessSucceeded();
                }
                else                
                    ShowErrors(Item.Errors);

            
            }
            catch(Exception ex)
            {
                // Any exception is reported through OnProcessFailed and shown as one entry keyed
                // "Error" with its message.
                OnProcessFailed();
	            NameValueCollection ErrorList = new NameValueCollection();
	            ErrorList.Add("Error", ex.Message);	                                    
	            ShowErrors(ErrorList);                											
            }	
        }
			
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{				
			// Case-sensitive comparisons on the provider name; each match returns a new item, and
			// unmatched names return null.
			if (Provider.Name == "Destino_Oferta_Missionaria")
			{
				return new PROJETO.DataProviders.bririvik_bravotra_TB_PARAM_OFERTA_MISSAOItem("bririvik_bravotra");
			}
				if (Provider.Name == "AUX_TB_LANCAMENTO")
			{
				return new PROJETO.DataProviders.bririvik_bravotra_TB_LANCAMENTOItem("bririvik_bravotra");
			}
				// This item uses the "bririvik_AM" connection name, unlike the two items above,
				// which use "bririvik_bravotra".
				if (Provider.Name == "AUX_TB_CATEGORIA1")
			{
				return new PROJETO.DataProviders.bririvik_AM_TB_CATEGORIAItem("bririvik_AM");
			}

		return null;
		}		
        
    }
}

/*
 * Runs a predefined data process on the page's provider, with ParamAno and ParamMes as its inputs.
 * OnInit resolves both from the query string, then from session state, and defaults each to "0"
 * before the base initialization runs. ExecutePreDefProcess loads them into the provider's alias
 * dictionary, validates, and executes only when validation reported no errors. Errors from
 * validation or from an exception go to ShowErrors. GetDataProviderItem maps the one provider name
 * the process uses to its item type.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using PROJETO.DataProviders;
using Telerik.Web.UI;
using System.Collections.Specialized;

namespace PROJETO.DataPages
{
    public class Processo_Excluir_Rel_Fech_Local:GeneralDataProcess, System.Web.SessionState.IRequiresSessionState
    {
		
        #region Properties
        /// <summary>
        /// Both parameters are strings resolved in OnInit; "0" applies when neither the query
        /// string nor the session has a value.
        /// </summary>
        public String ParamAno = "";
        public String ParamMes = "";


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
        /// Set by CreateProvider; it must exist before GetScreenFieldsValues or
        /// ExecutePreDefProcess runs.
        /// </summary>
        PROJETO.DataProviders.Processo_Excluir_Rel_Fech_LocalProcessProvider PageProvider;        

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
                return("36489");
            }
        }
        
        public override String PageName
        {
            get
            {
                return("Processo_Excluir_Rel_Fech_Local.aspx");
            }
        }
        
        public override void CreateProvider()
        {
            this.PageProvider = new PROJETO.DataProviders.Processo_Excluir_Rel_Fech_LocalProcessProvider(this);
        }

        protected override void OnInit(EventArgs e)
        {
			
            // A missing query-string key yields null and falls through to the session lookup.
            ParamAno = Context.Request.QueryString["ParamAno"];
			
                if(String.IsNullOrEmpty(ParamAno))
					try
					{
						// A null session entry makes ToString throw; the empty catch leaves
						// ParamAno empty, so "0" is used.
						ParamAno = Context.Session["ParamAno"].ToString();
					}
					catch
					{
					}			
			
                if(String.IsNullOrEmpty(ParamAno))
					ParamAno = "0";
            ParamMes = Context.Request.QueryString["ParamMes"];
			
                if(String.IsNullOrEmpty(ParamMes))
					try
					{
						ParamMes = Context.Session["ParamMes"].ToString();
					}
					catch
					{
					}			
			
                if(String.IsNullOrEmpty(ParamMes))
					ParamMes = "0";
														                                                                            
            // Base initialization runs only after both parameters are resolved.
            base.OnInit(e);  
        }
        
        public override void ShowFormulas()
        {

        }    
        
        public override void GetScreenFieldsValues() 
        {
            // A new dictionary on each call prevents a duplicate-key exception from Add on
            // repeated runs.
            this.PageProvider.AliasVariables= new System.Collections.Generic.Dictionary<string, object>();
            this.PageProvider.AliasVariables.Add("ParamAno", ParamAno);
            this.PageProvider.AliasVariables.Add("ParamMes", ParamMes);
		}
        
        public  void ExecutePreDefProcess()
        {
            try
            {
                GetScreenFieldsValues();        
            
                GeneralDataProviderItem Item = new GeneralDataProviderItem();
                // Validation fills the item's error list, and a non-empty list skips execution and
                // shows the errors instead.
                this.PageProvider.Validate(Item);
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
                // An exception is reported through OnProcessFailed and shown as one entry keyed
                // "Error" with its message.
                OnProcessFailed();
	            NameValueCollection ErrorList = new NameValueCollection();
	            ErrorList.Add("Error", ex.Message);	                                    
	            ShowErrors(ErrorList);                											
            }	
        }
			
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{				
			// Case-sensitive name match; unknown provider names return null.
			if (Provider.Name == "ExcluirRelFechLocal")
			{
				return new PROJETO.DataProviders.bririvik_bravotra_TB_REL_FECHAMENTOItem("bririvik_bravotra");
			}

		return null;
		}		
        
    }
}

/*
 * Runs a predefined data process on the page's provider, with ParamMes, ParamAno and
 * ParamCodIgreja as its inputs. OnInit resolves each from the query string, then from session,
 * then from a default, and afterwards runs the base initialization. ExecutePreDefProcess copies
 * the values into the provider's alias dictionary, validates, and executes only when no validation
 * errors were found. Validation errors and exceptions are shown through ShowErrors.
 * GetDataProviderItem returns the item type for the single provider name the process uses.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using PROJETO.DataProviders;
using Telerik.Web.UI;
using System.Collections.Specialized;

namespace PROJETO.DataPages
{
    public class Processo_Excluir_Rel_Fechamento_Estadual:GeneralDataProcess, System.Web.SessionState.IRequiresSessionState
    {
		
        #region Properties
        /// <summary>
        /// Resolved in OnInit; month and year default to "0" and ParamCodIgreja to an empty string.
        /// </summary>
        public String ParamMes = "";
        public String ParamAno = "";
        public String ParamCodIgreja = "";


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
        /// Set by CreateProvider; the process methods below dereference it.
        /// </summary>
        PROJETO.DataProviders.Processo_Excluir_Rel_Fechamento_EstadualProcessProvider PageProvider;        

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
                return("35717");
            }
        }
        
        public override String PageName
        {
            get
            {
                return("Processo_Excluir_Rel_Fechamento_Estadual.aspx");
            }
        }
        
        public override void CreateProvider()
        {
            this.PageProvider = new PROJETO.DataProviders.Processo_Excluir_Rel_Fechamento_EstadualProcessProvider(this);
        }

        protected override void OnInit(EventArgs e)
        {
			
            // A missing query-string key returns null, which moves resolution on to the session.
            ParamMes = Context.Request.QueryString["ParamMes"];
			
                if(String.IsNullOrEmpty(ParamMes))
					try
					{
						// A missing session key makes ToString throw on null; the empty catch
						// leaves ParamMes empty, so "0" applies below.
						ParamMes = Context.Session["ParamMes"].ToString();
					}
					catch
					{
					}			
			
                if(String.IsNullOrEmpty(ParamMes))
					ParamMes = "0";
            ParamAno = Context.Request.QueryString["ParamAno"];
			
                if(String.IsNullOrEmpty(ParamAno))
					try
					{
						ParamAno = Context.Session["ParamAno"].ToString();
					}
					catch
					{
					}			
			
                if(String.IsNullOrEmpty(ParamAno))
					ParamAno = "0";
            ParamCodIgreja = Context.Request.QueryString["ParamCodIgreja"];
			
                if(String.IsNullOrEmpty(ParamCodIgreja))
					try
					{
						ParamCodIgreja = Context.Session["ParamCodIgreja"].ToString();
					}
					catch
					{
					}			
			
                // Unlike month and year, ParamCodIgreja falls back to an empty string.
                if(String.IsNullOrEmpty(ParamCodIgreja))
					ParamCodIgreja = "";
														                                                                            
            // Base initialization runs after every parameter is final.
            base.OnInit(e);  
        }
        
        public override void ShowFormulas()
        {

        }    
        
        public override void GetScreenFieldsValues() 
        {
            // A new dictionary on each call keeps Add from throwing on duplicate keys if the
            // process runs again.
            this.PageProvider.AliasVariables= new System.Collections.Generic.Dictionary<string, object>();
            this.PageProvider.AliasVariables.Add("ParamMes", ParamMes);
            this.PageProvider.AliasVariables.Add("ParamAno", ParamAno);
            this.PageProvider.AliasVariables.Add("ParamCodIgreja", ParamCodIgreja);
		}
        
        public  void ExecutePreDefProcess()
        {
            try
            {
                // Aliases are loaded before validation, so the provider validates the current
                // parameter values.
                GetScreenFieldsValues();        
            
                GeneralDataProviderItem Item = new GeneralDataProviderItem();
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
                // Exceptions go through OnProcessFailed and are shown as a single "Error" entry
                // holding the message.
                OnProcessFailed();
	            NameValueCollection ErrorList = new NameValueCollection();
	            ErrorList.Add("Error", ex.Message);	                                    
	            ShowErrors(ErrorList);                											
            }	
        }
			
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{				
			// Case-sensitive match; this provider's item is built with the "bririvik_AM"
			// connection name, and other names return null.
			if (Provider.Name == "Item_Rel_Fechamento")
			{
				return new PROJETO.DataProviders.bririvik_AM_TB_REL_FECHAMENTOItem("bririvik_AM");
			}

		return null;
		}		
        
    }
}

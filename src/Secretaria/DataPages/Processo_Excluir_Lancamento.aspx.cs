/*
 * Runs a predefined process for the record identified by ParamLancID, from a dialog page meant to
 * sit inside a RadWindow. OnInit resolves ParamLancID from the query string, then from session,
 * and defaults it to "0". Button2 runs ExecutePreDefProcess, which loads the parameter into the
 * provider, validates and executes. If no errors were shown, it then asks the calling page to
 * refresh and closes the window; if errors were shown, the window stays open. Button1 only closes
 * the window.
 */
using System;
using System.Data.Sql;
using System.Data.SqlClient;
using PROJETO.DataProviders;
using Telerik.Web.UI;
using System.Collections.Specialized;

namespace PROJETO.DataPages
{
    public class Processo_Excluir_Lancamento:GeneralDataProcess, System.Web.SessionState.IRequiresSessionState
    {
        /// <summary>
        /// Set by CreateProvider; the process methods below dereference it.
        /// </summary>
        PROJETO.DataProviders.Processo_Excluir_LancamentoProcessProvider PageProvider;

        protected RadStyleSheetManager styleSheetManager;
        protected RadCodeBlock HeaderCodeBlock;
        protected RadCodeBlock BodyCodeBlock;
        protected System.Web.UI.ScriptManager MainScriptManager;
        protected RadLabel Label1;
        protected RadButton Button1;
        protected RadButton Button2;
        protected System.Web.UI.HtmlControls.HtmlGenericControl LayoutContainer1;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected RadCodeBlock EndCodeBlock;

        #region Properties
            /// <summary>
            /// Resolved in OnInit and passed to the provider as a string; it falls back to "0" when
            /// neither the query string nor the session supplies a value.
            /// </summary>
            public String ParamLancID="";
        #endregion

        /// <summary>
        /// Typed view of the context profile; the cast throws InvalidCastException if the profile
        /// is of another type.
        /// </summary>
        protected new System.Web.Profile.DefaultProfile Profile
        {
            get { return ((System.Web.Profile.DefaultProfile) (this.Context.Profile)); }
        }
        protected new ASP.global_asax ApplicationInstance
        {
            get { return ((ASP.global_asax) (this.Context.ApplicationInstance)); }
        }

        public override String FormID
        {
            get
            {
                return("35226");
            }
        }
        
        public override String PageName
        {
            get
            {
                return("Processo_Excluir_Lancamento.aspx");
            }
        }
        
        public override void CreateProvider()
        {
            this.PageProvider = new PROJETO.DataProviders.Processo_Excluir_LancamentoProcessProvider(this);
        }

        protected override void OnInit(EventArgs e)
        {
			
            // An absent query-string key returns null, which sends resolution on to the session
            // lookup.
            ParamLancID = Context.Request.QueryString["ParamLancID"];
			
                if(String.IsNullOrEmpty(ParamLancID))
					try
					{
						// A null session entry makes ToString throw; the empty catch leaves
						// ParamLancID empty, so the "0" default applies.
						ParamLancID = Context.Session["ParamLancID"].ToString();
					}
					catch
					{
					}			
			
                if(String.IsNullOrEmpty(ParamLancID))
					ParamLancID = "0";
														                                                                            
            // Base initialization runs after ParamLancID is final.
            base.OnInit(e);  
        }
        
        public override void ShowFormulas()
        {
            // Escapes angle brackets so Label1 shows them literally: "a<b>" becomes "a&lt;b&gt;".
            // Because "&" is left alone, running this again does not change the text.
            Label1.Text = Label1.Text.Replace("<","&lt;");
                        Label1.Text = Label1.Text.Replace(">","&gt;");
            

        }    
        
        public override void GetScreenFieldsValues() 
        {
            // A new dictionary on each call prevents a duplicate-key exception from Add on
            // repeated runs.
            this.PageProvider.AliasVariables= new System.Collections.Generic.Dictionary<string, object>();
            this.PageProvider.AliasVariables.Add("ParamLancID", ParamLancID);
		}
        
        public  void ExecutePreDefProcess()
        {
            try
            {
                GetScreenFieldsValues();        
            
                GeneralDataProviderItem Item = new GeneralDataProviderItem();
                // The provider validates against a fresh item; only an empty error list lets the
                // process execute.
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
                // Exceptions are reported through OnProcessFailed, and the message is shown under
                // the key "Error".
                OnProcessFailed();
	            NameValueCollection ErrorList = new NameValueCollection();
	            ErrorList.Add("Error", ex.Message);	                                    
	            ShowErrors(ErrorList);                											
            }	
        }
			
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{				
			// Case-sensitive match on the provider name; any other name returns null.
			if (Provider.Name == "Deletear_Lancamento")
			{
				return new PROJETO.DataProviders.bririvik_bravotra_TB_LANCAMENTOItem("bririvik_bravotra");
			}

		return null;
		}		
        
		protected void ___Button1_OnClick(object sender, EventArgs e)
        {	
            try
            {
                // The client-side try/catch hides any script error if GetRadWindow is unavailable;
                // the server-side catch shows any registration exception.
                this.ClientScript.RegisterStartupScript(this.GetType(),"CloseWindow", "<script>try { GetRadWindow().close();} catch (e) {}</script>");
            }
            catch (Exception ex)
            {
	            NameValueCollection ErrorList = new NameValueCollection();
	            ErrorList.Add("Error", ex.Message);	                                    
	            ShowErrors(ErrorList);	                
            }
        }
	
        protected void ___Button2_OnClick(object sender, EventArgs e)
        {
		    // One error list, reassigned by whichever step below fails.
		    NameValueCollection ErrorList0 = null; 
		    
            try
            {
                // ExecutePreDefProcess catches its own exceptions, so this outer catch only sees
                // what escapes it.
                this.ExecutePreDefProcess();
            }
            catch (Exception ex)
            {
	            ErrorList0 = new NameValueCollection();
	            ErrorList0.Add("Error", ex.Message);	                                    
	            ShowErrors(ErrorList0);	                
            }

            // Stop when errors were shown, so the dialog stays open with them instead of
            // refreshing the caller and closing.
            if (ErrorsShown)
                return;

            try
            {
                // Registered before the close script, under its own key, so the refresh is
                // requested before the window closes.
                this.ClientScript.RegisterStartupScript(this.GetType(),"RefreshCallerPage", "<script>try { GetRadWindow().Caller.Refresh(); } catch (e) {}</script>");
            }
            catch (Exception ex)
            {
	            ErrorList0 = new NameValueCollection();
	            ErrorList0.Add("Error", ex.Message);	                                    
	            ShowErrors(ErrorList0);	                
            }

            try
            {
                // Same script and key as Button1's close handler.
                this.ClientScript.RegisterStartupScript(this.GetType(),"CloseWindow", "<script>try { GetRadWindow().close();} catch (e) {}</script>");
            }
            catch (Exception ex)
            {
	            ErrorList0 = new NameValueCollection();
	            ErrorList0.Add("Error", ex.Message);	                                    
	            ShowErrors(ErrorList0);	                
            }
        }


    }
}

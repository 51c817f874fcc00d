/*
 * Runs a predefined process in a pop-up RadWindow, parameterised by a month and a year. OnInit
 * reads both from the query string, else from session, else uses "0". ShowFormulas shows the month
 * as an integer in Label2 and escapes angle brackets in both labels. Button2 runs
 * ExecutePreDefProcess and, when no errors were shown, registers scripts that refresh the calling
 * page and close the window; Button1 only closes it. GetDataProviderItem maps the three provider
 * names the process uses to item types.
 */
using PROJETO.DataProviders;
using System;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace PROJETO.DataPages
{
    /// <summary>
    /// Implementing IRequiresSessionState gives the page the session access that the OnInit
    /// fallbacks need.
    /// </summary>
    public class Processo_Abrir_Mes_Vigente : GeneralDataProcess, IRequiresSessionState
    {
        private PROJETO.DataProviders.Processo_Abrir_Mes_VigenteProcessProvider PageProvider;

        protected global::Telerik.Web.UI.RadStyleSheetManager styleSheetManager;

        protected global::Telerik.Web.UI.RadCodeBlock HeaderCodeBlock;

        protected global::Telerik.Web.UI.RadCodeBlock BodyCodeBlock;

        protected global::System.Web.UI.ScriptManager MainScriptManager;

        protected global::Telerik.Web.UI.RadLabel Label1;

        protected global::Telerik.Web.UI.RadLabel Label2;

        protected global::Telerik.Web.UI.RadButton Button1;

        protected global::Telerik.Web.UI.RadButton Button2;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl LayoutContainer1;

        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        protected global::Telerik.Web.UI.RadCodeBlock EndCodeBlock;

        protected new System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        protected new ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Month and year are kept as raw strings. The month is parsed only for display, in
        /// ShowFormulas.
        /// </summary>
        public string ParamMes = "";

        public string ParamAno = "";

        public override string FormID
        {
            get
            {
                return "35210";
            }
        }

        public override string PageName
        {
            get
            {
                return "Processo_Abrir_Mes_Vigente.aspx";
            }
        }

        public override void CreateProvider()
        {
            PageProvider = new PROJETO.DataProviders.Processo_Abrir_Mes_VigenteProcessProvider(this);
        }

        /// <summary>
        /// For example, ?ParamMes=07 gives "07" without reading session. With ParamAno absent from
        /// both the query string and session, the failed Session lookup is swallowed and the value
        /// becomes "0".
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            ParamMes = System.Web.HttpContext.Current.Request.QueryString["ParamMes"];
            try
            {
                if (string.IsNullOrEmpty(ParamMes))
                    ParamMes = System.Web.HttpContext.Current.Session["ParamMes"].ToString();
            } catch {}
            if (string.IsNullOrEmpty(ParamMes))
                ParamMes = "0";
            ParamAno = System.Web.HttpContext.Current.Request.QueryString["ParamAno"];
            try
            {
                if (string.IsNullOrEmpty(ParamAno))
                    ParamAno = System.Web.HttpContext.Current.Session["ParamAno"].ToString();
            } catch {}
            if (string.IsNullOrEmpty(ParamAno))
                ParamAno = "0";

            // Base initialization runs after both parameters are resolved, so they are already set
            // when it executes.
            base.OnInit(e);
        }

        public override void ShowFormulas()
        {
            // Replacing < and > with entities makes any angle brackets in the label text display
            // literally instead of being read as HTML tags.
            Label1.Text = Label1.Text.Replace("<", "&lt;");
            Label1.Text = Label1.Text.Replace(">", "&gt;");
            try
            {
                // int.Parse normalises the month text, so "07" displays as 7. Text that is not an
                // integer, such as "abc", throws FormatException, and the catch leaves the label
                // empty.
                Label2.Text = int.Parse(ParamMes).ToString();
            }
            catch
            {
                Label2.Text = "";
            }
            Label2.Text = Label2.Text.Replace(Double.NaN.ToString(), "");
            Label2.Text = Label2.Text.Replace("<", "&lt;");
            Label2.Text = Label2.Text.Replace(">", "&gt;");
        }

        public override void GetScreenFieldsValues()
        {
            // A new dictionary on each call keeps Dictionary.Add from throwing on keys left over
            // from an earlier call.
            PageProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
            PageProvider.AliasVariables.Add("ParamMes", ParamMes);
            PageProvider.AliasVariables.Add("ParamAno", ParamAno);
        }

        /// <summary>
        /// Validates the parameters into a new item and runs the process only when that item
        /// collects no errors.
        /// </summary>
        public void ExecutePreDefProcess()
        {
            try
            {
                GetScreenFieldsValues();
                PROJETO.DataProviders.GeneralDataProviderItem item = new PROJETO.DataProviders.GeneralDataProviderItem();
                PageProvider.Validate(item);
                // A validation failure only shows its errors; OnProcessFailed is reached only
                // through the exception path below.
                if (item.Errors.Count == 0)
                {
                    if (ErrorLabel != null) ErrorLabel.Text = "";
                    PageProvider.ExecutePreDefinedProcess();
                    OnProcessSucceeded();
                }
                else
                    ShowErrors(item.Errors);
            }
            catch (Exception ex)
            {
                // Exceptions from collecting, validating or running the process are reported
                // through OnProcessFailed and displayed under the key "Error".
                OnProcessFailed();
                NameValueCollection errors = new NameValueCollection();
                errors.Add("Error", ex.Message);
                ShowErrors(errors);
            }
        }

        /// <summary>
        /// "Desabilitar_Meses" and "AUX_TB_MESES_USADOS" both get the same item type;
        /// "CadastrarMesAtual" gets a different one. Any other name gets null.
        /// </summary>
        public override PROJETO.DataProviders.GeneralDataProviderItem GetDataProviderItem(PROJETO.DataProviders.GeneralDataProvider Provider)
        {
            if (Provider.Name == "Desabilitar_Meses")
            {
                return new PROJETO.DataProviders.velvelio_TB_MESES_USADOSItem("velvelio");
            }
            if (Provider.Name == "CadastrarMesAtual")
            {
                return new PROJETO.DataProviders.velvelio_TB_MES_REFERENCIAItem("velvelio");
            }
            if (Provider.Name == "AUX_TB_MESES_USADOS")
            {
                return new PROJETO.DataProviders.velvelio_TB_MESES_USADOSItem("velvelio");
            }
            return null;
        }

        /// <summary>
        /// Closes the hosting RadWindow without running anything. The script's own try/catch
        /// ignores the error raised when the page is not inside a RadWindow.
        /// </summary>
        protected void ___Button1_OnClick(object sender, EventArgs e)
        {
            try
            {
                this.ClientScript.RegisterStartupScript(this.GetType(), "CloseWindow", "<script>try { GetRadWindow().close();} catch (e) {}</script>");
            }
            catch (Exception ex)
            {
                NameValueCollection errors = new NameValueCollection();
                errors.Add("Error", ex.Message);
                ShowErrors(errors);
            }
        }

        protected void ___Button2_OnClick(object sender, EventArgs e)
        {
            try
            {
                // ExecutePreDefProcess already catches its own exceptions, so this catch only sees
                // anything that escapes it.
                ExecutePreDefProcess();
            }
            catch (Exception ex)
            {
                NameValueCollection errors = new NameValueCollection();
                errors.Add("Error", ex.Message);
                ShowErrors(errors);
            }
            // Once errors are shown, the handler stops, so the window stays open and the caller is
            // not refreshed.
            if (ErrorsShown)
                return;
            try
            {
                // The refresh script is registered before the close script, under its own
                // "RefreshCallerPage" key.
                this.ClientScript.RegisterStartupScript(this.GetType(), "RefreshCallerPage", "<script>try { GetRadWindow().Caller.Refresh(); } catch (e) {}</script>");
            }
            catch (Exception ex)
            {
                NameValueCollection errors = new NameValueCollection();
                errors.Add("Error", ex.Message);
                ShowErrors(errors);
            }
            try
            {
                // Uses the same "CloseWindow" key as Button1. ClientScriptManager registers a
                // script only once per type and key in a response.
                this.ClientScript.RegisterStartupScript(this.GetType(), "CloseWindow", "<script>try { GetRadWindow().close();} catch (e) {}</script>");
            }
            catch (Exception ex)
            {
                NameValueCollection errors = new NameValueCollection();
                errors.Add("Error", ex.Message);
                ShowErrors(errors);
            }
        }
    }
}

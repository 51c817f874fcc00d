/*
 * Runs a predefined data process driven by eight string parameters. OnInit resolves each one from
 * the query string, then from session, and for all but ParamData from a default.
 * ExecutePreDefProcess loads the values into the provider's AliasVariables dictionary and
 * validates them. It runs the process only when validation reports no errors; otherwise it shows
 * the errors, and exceptions are shown under the key "Error". GetDataProviderItem names the item
 * type for each of two provider names. CreateProvider must run before any method that uses
 * PageProvider.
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
    /// IRequiresSessionState gives access to Session, which the parameter fallbacks in OnInit read.
    /// </summary>
    public class Processo_Lancar_Oferta_Missionaria : GeneralDataProcess, IRequiresSessionState
    {
        /// <summary>
        /// Assigned only in CreateProvider; both GetScreenFieldsValues and ExecutePreDefProcess go
        /// through it.
        /// </summary>
        private PROJETO.DataProviders.Processo_Lancar_Oferta_MissionariaProcessProvider PageProvider;

        protected global::Telerik.Web.UI.RadStyleSheetManager styleSheetManager;

        protected global::Telerik.Web.UI.RadCodeBlock HeaderCodeBlock;

        protected global::Telerik.Web.UI.RadCodeBlock BodyCodeBlock;

        protected global::System.Web.UI.ScriptManager MainScriptManager;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl __MainDiv;

        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        protected global::Telerik.Web.UI.RadCodeBlock EndCodeBlock;

        /// <summary>
        /// The fields hold raw text and are passed on unparsed. ParamValor, for instance, stays a
        /// string such as "0" or "150,00".
        /// </summary>
        public string ParamValor = "";

        public string ParamRolMembro = "";

        public string ParamData = "";

        public string ParamConta = "";

        public string ParamCentroCusto = "";

        public string ParamDesc = "";

        public string Paramforma = "";

        public string ParamCOR_ID = "";

        public override string FormID
        {
            get
            {
                return "35696";
            }
        }

        public override string PageName
        {
            get
            {
                return "Processo_Lancar_Oferta_Missionaria.aspx";
            }
        }

        public override void CreateProvider()
        {
            PageProvider = new PROJETO.DataProviders.Processo_Lancar_Oferta_MissionariaProcessProvider(this);
        }

        /// <summary>
        /// Example: with ?ParamValor=150 the value is "150" and session is skipped. With no query
        /// value and no session entry, ToString on the null session value throws, the empty catch
        /// swallows it, and the value becomes "0".
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            ParamValor = System.Web.HttpContext.Current.Request.QueryString["ParamValor"];
            try
            {
                if (string.IsNullOrEmpty(ParamValor))
                    ParamValor = System.Web.HttpContext.Current.Session["ParamValor"].ToString();
            } catch {}
            if (string.IsNullOrEmpty(ParamValor))
                ParamValor = "0";
            ParamRolMembro = System.Web.HttpContext.Current.Request.QueryString["ParamRolMembro"];
            try
            {
                if (string.IsNullOrEmpty(ParamRolMembro))
                    ParamRolMembro = System.Web.HttpContext.Current.Session["ParamRolMembro"].ToString();
            } catch {}
            if (string.IsNullOrEmpty(ParamRolMembro))
                ParamRolMembro = "0";
            // ParamData has no default, so it remains null or empty when neither source supplies
            // it.
            ParamData = System.Web.HttpContext.Current.Request.QueryString["ParamData"];
            try
            {
                if (string.IsNullOrEmpty(ParamData))
                    ParamData = System.Web.HttpContext.Current.Session["ParamData"].ToString();
            } catch {}
            ParamConta = System.Web.HttpContext.Current.Request.QueryString["ParamConta"];
            try
            {
                if (string.IsNullOrEmpty(ParamConta))
                    ParamConta = System.Web.HttpContext.Current.Session["ParamConta"].ToString();
            } catch {}
            if (string.IsNullOrEmpty(ParamConta))
                ParamConta = "0";
            ParamCentroCusto = System.Web.HttpContext.Current.Request.QueryString["ParamCentroCusto"];
            try
            {
                if (string.IsNullOrEmpty(ParamCentroCusto))
                    ParamCentroCusto = System.Web.HttpContext.Current.Session["ParamCentroCusto"].ToString();
            } catch {}
            if (string.IsNullOrEmpty(ParamCentroCusto))
                ParamCentroCusto = "0";
            ParamDesc = System.Web.HttpContext.Current.Request.QueryString["ParamDesc"];
            try
            {
                if (string.IsNullOrEmpty(ParamDesc))
                    ParamDesc = System.Web.HttpContext.Current.Session["ParamDesc"].ToString();
            } catch {}
            // The "" fallback turns a null left by the failed lookups into an empty string and
            // leaves an empty value unchanged.
            if (string.IsNullOrEmpty(ParamDesc))
                ParamDesc = "";
            Paramforma = System.Web.HttpContext.Current.Request.QueryString["Paramforma"];
            try
            {
                if (string.IsNullOrEmpty(Paramforma))
                    Paramforma = System.Web.HttpContext.Current.Session["Paramforma"].ToString();
            } catch {}
            // Paramforma uses the same empty-text fallback as ParamDesc.
            if (string.IsNullOrEmpty(Paramforma))
                Paramforma = "";
            ParamCOR_ID = System.Web.HttpContext.Current.Request.QueryString["ParamCOR_ID"];
            try
            {
                if (string.IsNullOrEmpty(ParamCOR_ID))
                    ParamCOR_ID = System.Web.HttpContext.Current.Session["ParamCOR_ID"].ToString();
            } catch {}
            if (string.IsNullOrEmpty(ParamCOR_ID))
                ParamCOR_ID = "0";

            // Base initialization runs last, so all eight values are set before it executes.
            base.OnInit(e);
        }

        /// <summary>
        /// Left empty; this page has no computed display values.
        /// </summary>
        public override void ShowFormulas()
        {
        }

        public override void GetScreenFieldsValues()
        {
            // A new dictionary is built each call, so repeated calls do not make Dictionary.Add
            // throw on duplicate keys.
            PageProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
            PageProvider.AliasVariables.Add("ParamValor", ParamValor);
            PageProvider.AliasVariables.Add("ParamRolMembro", ParamRolMembro);
            PageProvider.AliasVariables.Add("ParamData", ParamData);
            PageProvider.AliasVariables.Add("ParamConta", ParamConta);
            PageProvider.AliasVariables.Add("ParamCentroCusto", ParamCentroCusto);
            PageProvider.AliasVariables.Add("ParamDesc", ParamDesc);
            PageProvider.AliasVariables.Add("Paramforma", Paramforma);
            PageProvider.AliasVariables.Add("ParamCOR_ID", ParamCOR_ID);
        }

        /// <summary>
        /// Loads the parameters, validates them into a new item, and runs the process or reports
        /// errors.
        /// </summary>
        public void ExecutePreDefProcess()
        {
            try
            {
                GetScreenFieldsValues();
                PROJETO.DataProviders.GeneralDataProviderItem item = new PROJETO.DataProviders.GeneralDataProviderItem();
                PageProvider.Validate(item);
                // Only a validation with no errors clears ErrorLabel, when present, and runs the
                // process. Validation errors skip OnProcessFailed.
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
                // Any exception raised while loading, validating or running the process is
                // reported through OnProcessFailed and shown under the key "Error".
                OnProcessFailed();
                NameValueCollection errors = new NameValueCollection();
                errors.Add("Error", ex.Message);
                ShowErrors(errors);
            }
        }

        /// <summary>
        /// "Lancar_Oferta_Missionaria" gets the TB_PARAMETRO item type and "AUX_TB_LANCAMENTO" gets
        /// the TB_LANCAMENTO one, both built with the "velvelio" argument.
        /// </summary>
        public override PROJETO.DataProviders.GeneralDataProviderItem GetDataProviderItem(PROJETO.DataProviders.GeneralDataProvider Provider)
        {
            if (Provider.Name == "Lancar_Oferta_Missionaria")
            {
                return new PROJETO.DataProviders.velvelio_TB_PARAMETROItem("velvelio");
            }
            if (Provider.Name == "AUX_TB_LANCAMENTO")
            {
                return new PROJETO.DataProviders.velvelio_TB_LANCAMENTOItem("velvelio");
            }
            // Provider names not listed above get null.
            return null;
        }

        /// <summary>
        /// Typed view of the context profile. The explicit cast throws InvalidCastException if the
        /// profile is of another type.
        /// </summary>
        protected new System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Typed view of the application instance. It throws InvalidCastException when the running
        /// application object is not ASP.global_asax.
        /// </summary>
        protected new ASP.global_asax ApplicationInstance
        {
            get
            {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
    }
}

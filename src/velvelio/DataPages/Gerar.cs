/*
 * Runs a predefined data process driven by thirteen string parameters. OnInit resolves each
 * parameter from the query string, then from session state, and for all but ParDataPrimeiroVenc
 * from a fixed default. When ExecutePreDefProcess runs, GetScreenFieldsValues copies those values
 * into the provider's AliasVariables dictionary. The provider then validates them, and only a
 * validation with no errors goes on to ExecutePreDefinedProcess. GetDataProviderItem tells the
 * provider framework which item type to build for each of the two provider names it recognises.
 * Every method that touches PageProvider relies on CreateProvider having run first.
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
    /// Implementing IRequiresSessionState makes Session available to the page, and the OnInit
    /// fallbacks read from it.
    /// </summary>
    public class Gerar : GeneralDataProcess, IRequiresSessionState
    {
        /// <summary>
        /// Assigned only in CreateProvider; GetScreenFieldsValues and ExecutePreDefProcess both
        /// work through this instance.
        /// </summary>
        private PROJETO.DataProviders.GerarProcessProvider PageProvider;

        protected global::Telerik.Web.UI.RadStyleSheetManager styleSheetManager;

        protected global::Telerik.Web.UI.RadCodeBlock HeaderCodeBlock;

        protected global::Telerik.Web.UI.RadCodeBlock BodyCodeBlock;

        protected global::System.Web.UI.ScriptManager MainScriptManager;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl __MainDiv;

        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;

        protected global::Telerik.Web.UI.RadCodeBlock EndCodeBlock;

        /// <summary>
        /// The parameter fields hold raw text exactly as received. Nothing in this class parses or
        /// range-checks them; they reach the provider as strings.
        /// </summary>
        public string ParQuantidade = "";

        public string ParDataPrimeiroVenc = "";

        public string ParDescricao = "";

        public string ParCorrentista = "";

        public string ParCategoria = "";

        public string ParTipo = "";

        public string ParConta = "";

        public string ParValor = "";

        public string ParCC = "";

        public string ParRolMembro = "";

        public string ParTipoOfertante = "";

        public string ParamGC_ID = "";

        public string ParaCatNome = "";

        /// <summary>
        /// Constant form identifier and page file name reported to the base class; the same values
        /// are returned on every call.
        /// </summary>
        public override string FormID
        {
            get
            {
                return "30247";
            }
        }

        public override string PageName
        {
            get
            {
                return "Gerar.aspx";
            }
        }

        public override void CreateProvider()
        {
            PageProvider = new PROJETO.DataProviders.GerarProcessProvider(this);
        }

        /// <summary>
        /// Each parameter follows the same three-step lookup. For example, with ?ParQuantidade=3
        /// the value is "3" and session is never read. With no query value but
        /// Session["ParQuantidade"] holding 5, the value is "5". With neither source, the value is
        /// "0".
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            ParQuantidade = System.Web.HttpContext.Current.Request.QueryString["ParQuantidade"];
            try
            {
                // An empty query value counts as missing, so session is consulted. If the session
                // key is absent, calling ToString on null throws, and the empty catch leaves the
                // value unchanged.
                if (string.IsNullOrEmpty(ParQuantidade))
                    ParQuantidade = System.Web.HttpContext.Current.Session["ParQuantidade"].ToString();
            } catch {}
            if (string.IsNullOrEmpty(ParQuantidade))
                ParQuantidade = "0";
            // ParDataPrimeiroVenc gets no default, so it stays null or empty when neither the
            // query string nor session supplies it.
            ParDataPrimeiroVenc = System.Web.HttpContext.Current.Request.QueryString["ParDataPrimeiroVenc"];
            try
            {
                if (string.IsNullOrEmpty(ParDataPrimeiroVenc))
                    ParDataPrimeiroVenc = System.Web.HttpContext.Current.Session["ParDataPrimeiroVenc"].ToString();
            } catch {}
            ParDescricao = System.Web.HttpContext.Current.Request.QueryString["ParDescricao"];
            try
            {
                if (string.IsNullOrEmpty(ParDescricao))
                    ParDescricao = System.Web.HttpContext.Current.Session["ParDescricao"].ToString();
            } catch {}
            // Assigning "" here keeps an empty value as it is but turns a null left by the failed
            // lookups into an empty string.
            if (string.IsNullOrEmpty(ParDescricao))
                ParDescricao = "";
            ParCorrentista = System.Web.HttpContext.Current.Request.QueryString["ParCorrentista"];
            try
            {
                if (string.IsNullOrEmpty(ParCorrentista))
                    ParCorrentista = System.Web.HttpContext.Current.Session["ParCorrentista"].ToString();
            } catch {}
            if (string.IsNullOrEmpty(ParCorrentista))
                ParCorrentista = "0";
            ParCategoria = System.Web.HttpContext.Current.Request.QueryString["ParCategoria"];
            try
            {
                if (string.IsNullOrEmpty(ParCategoria))
                    ParCategoria = System.Web.HttpContext.Current.Session["ParCategoria"].ToString();
            } catch {}
            if (string.IsNullOrEmpty(ParCategoria))
                ParCategoria = "0";
            ParTipo = System.Web.HttpContext.Current.Request.QueryString["ParTipo"];
            try
            {
                if (string.IsNullOrEmpty(ParTipo))
                    ParTipo = System.Web.HttpContext.Current.Session["ParTipo"].ToString();
            } catch {}
            if (string.IsNullOrEmpty(ParTipo))
                ParTipo = "";
            ParConta = System.Web.HttpContext.Current.Request.QueryString["ParConta"];
            try
            {
                if (string.IsNullOrEmpty(ParConta))
                    ParConta = System.Web.HttpContext.Current.Session["ParConta"].ToString();
            } catch {}
            if (string.IsNullOrEmpty(ParConta))
                ParConta = "0";
            ParValor = System.Web.HttpContext.Current.Request.QueryString["ParValor"];
            try
            {
                if (string.IsNullOrEmpty(ParValor))
                    ParValor = System.Web.HttpContext.Current.Session["ParValor"].ToString();
            } catch {}
            if (string.IsNullOrEmpty(ParValor))
                ParValor = "0";
            ParCC = System.Web.HttpContext.Current.Request.QueryString["ParCC"];
            try
            {
                if (string.IsNullOrEmpty(ParCC))
                    ParCC = System.Web.HttpContext.Current.Session["ParCC"].ToString();
            } catch {}
            if (string.IsNullOrEmpty(ParCC))
                ParCC = "0";
            ParRolMembro = System.Web.HttpContext.Current.Request.QueryString["ParRolMembro"];
            try
            {
                if (string.IsNullOrEmpty(ParRolMembro))
                    ParRolMembro = System.Web.HttpContext.Current.Session["ParRolMembro"].ToString();
            } catch {}
            if (string.IsNullOrEmpty(ParRolMembro))
                ParRolMembro = "0";
            ParTipoOfertante = System.Web.HttpContext.Current.Request.QueryString["ParTipoOfertante"];
            try
            {
                if (string.IsNullOrEmpty(ParTipoOfertante))
                    ParTipoOfertante = System.Web.HttpContext.Current.Session["ParTipoOfertante"].ToString();
            } catch {}
            // Unlike the numeric-looking parameters, ParTipoOfertante falls back to the text
            // "false" rather than "0".
            if (string.IsNullOrEmpty(ParTipoOfertante))
                ParTipoOfertante = "false";
            ParamGC_ID = System.Web.HttpContext.Current.Request.QueryString["ParamGC_ID"];
            try
            {
                if (string.IsNullOrEmpty(ParamGC_ID))
                    ParamGC_ID = System.Web.HttpContext.Current.Session["ParamGC_ID"].ToString();
            } catch {}
            if (string.IsNullOrEmpty(ParamGC_ID))
                ParamGC_ID = "0";
            ParaCatNome = System.Web.HttpContext.Current.Request.QueryString["ParaCatNome"];
            try
            {
                if (string.IsNullOrEmpty(ParaCatNome))
                    ParaCatNome = System.Web.HttpContext.Current.Session["ParaCatNome"].ToString();
            } catch {}
            if (string.IsNullOrEmpty(ParaCatNome))
                ParaCatNome = "";

            // Base initialization runs only after every parameter is resolved, so the values are
            // already in place when it executes.
            base.OnInit(e);
        }

        /// <summary>
        /// Left empty; this page has no computed display values to fill in.
        /// </summary>
        public override void ShowFormulas()
        {
        }

        public override void GetScreenFieldsValues()
        {
            // A fresh dictionary is built on each call. Reusing the old one would make
            // Dictionary.Add throw ArgumentException for keys already present. The keys match the
            // field names exactly.
            PageProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
            PageProvider.AliasVariables.Add("ParQuantidade", ParQuantidade);
            PageProvider.AliasVariables.Add("ParDataPrimeiroVenc", ParDataPrimeiroVenc);
            PageProvider.AliasVariables.Add("ParDescricao", ParDescricao);
            PageProvider.AliasVariables.Add("ParCorrentista", ParCorrentista);
            PageProvider.AliasVariables.Add("ParCategoria", ParCategoria);
            PageProvider.AliasVariables.Add("ParTipo", ParTipo);
            PageProvider.AliasVariables.Add("ParConta", ParConta);
            PageProvider.AliasVariables.Add("ParValor", ParValor);
            PageProvider.AliasVariables.Add("ParCC", ParCC);
            PageProvider.AliasVariables.Add("ParRolMembro", ParRolMembro);
            PageProvider.AliasVariables.Add("ParTipoOfertante", ParTipoOfertante);
            PageProvider.AliasVariables.Add("ParamGC_ID", ParamGC_ID);
            PageProvider.AliasVariables.Add("ParaCatNome", ParaCatNome);
        }

        /// <summary>
        /// Copies the parameters into the provider, validates them into a new item, and either runs
        /// the process or shows the collected errors.
        /// </summary>
        public void ExecutePreDefProcess()
        {
            try
            {
                GetScreenFieldsValues();
                PROJETO.DataProviders.GeneralDataProviderItem item = new PROJETO.DataProviders.GeneralDataProviderItem();
                PageProvider.Validate(item);
                // Only a clean validation runs the process. Validation errors are shown without
                // calling OnProcessFailed, which this method calls only when an exception occurs.
                if (item.Errors.Count == 0)
                {
                    // ErrorLabel may be null. When it exists, it is cleared so messages from an
                    // earlier attempt do not remain beside a successful run.
                    if (ErrorLabel != null) ErrorLabel.Text = "";
                    PageProvider.ExecutePreDefinedProcess();
                    OnProcessSucceeded();
                }
                else
                    ShowErrors(item.Errors);
            }
            catch (Exception ex)
            {
                // Any exception from collecting, validating or executing ends up here, and its
                // message is shown under the single key "Error".
                OnProcessFailed();
                NameValueCollection errors = new NameValueCollection();
                errors.Add("Error", ex.Message);
                ShowErrors(errors);
            }
        }

        /// <summary>
        /// Maps provider names to the item type each one works with. Both item types are built with
        /// the same "velvelio" argument.
        /// </summary>
        public override PROJETO.DataProviders.GeneralDataProviderItem GetDataProviderItem(PROJETO.DataProviders.GeneralDataProvider Provider)
        {
            if (Provider.Name == "GerarParcela")
            {
                return new PROJETO.DataProviders.velvelio_TB_PARAMETROItem("velvelio");
            }
            if (Provider.Name == "AUX_TB_PARAMETRO_TB_LANCAMENTO")
            {
                return new PROJETO.DataProviders.velvelio_TB_LANCAMENTOItem("velvelio");
            }
            // Any other provider name gets null.
            return null;
        }

        /// <summary>
        /// Hides the inherited Profile with a typed view. The explicit cast throws
        /// InvalidCastException if the context profile is of another type.
        /// </summary>
        protected new System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Same typed view for the application instance. It throws InvalidCastException if the
        /// running application object is not ASP.global_asax.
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

/*
 * Runs a predefined process for a month and a year through a process provider. OnInit takes
 * ParamMes and ParamAno from the query string, falling back to the session and then "0", before
 * base initialisation. ExecutePreDefProcess copies the values into PageProvider's aliases,
 * validates, and executes only on a clean validation. PageProvider, set by CreateProvider, must
 * exist first.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Net.Mail;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


using DataProviders = PROJETO.DataProviders;
using PROJETO.DataProviders;

namespace PROJETO.DataPages
{
	public partial class Processo_Lancar_Valores_MesFech_Local : GeneralDataProcess, IRequiresSessionState
	{
		private PROJETO.DataProviders.Processo_Lancar_Valores_MesFech_LocalProcessProvider PageProvider;
                
		public Processo_Lancar_Valores_MesFech_Local() : base()
		{
		}
	
		public override string FormID
		{
			get
			{
				return "36481";
			}
		}

		// This page Name
		public override string PageName
		{ get { return "Processo_Lancar_Valores_MesFech_Local.aspx"; } }

		// This is used if we need a indirect instance
		public override void CreateProvider()
		{
			PageProvider = new
			PROJETO.DataProviders.Processo_Lancar_Valores_MesFech_LocalProcessProvider(this);
		}

		protected override void OnInit(EventArgs e)
		{
			// *** GENERATING VARIABLE PICKING FOR PAGE: Processo_Lancar_Valores_MesFech_Local

			// *** GENERATING VARIABLE PICKING FOR HTML CONTROL INPUT: ParamMes
			ParamMes = System.Web.HttpContext.Current.Request.QueryString["ParamMes"];
			// A missing session entry makes ToString throw, and the empty catch lets the "0"
			// default below take over.
			try{
				if(string.IsNullOrEmpty(ParamMes))
					ParamMes = (System.Web.HttpContext.Current.Session["ParamMes"]).ToString();
			}catch{}
			// Example: an empty ParamMes in the query, with session "4", yields "4"; with no
			// session value it yields "0".
			if(string.IsNullOrEmpty(ParamMes))
				ParamMes = "0";			
			// *** GENERATING VARIABLE PICKING FOR HTML CONTROL INPUT: ParamAno
			ParamAno = System.Web.HttpContext.Current.Request.QueryString["ParamAno"];
			try{
				if(string.IsNullOrEmpty(ParamAno))
					ParamAno = (System.Web.HttpContext.Current.Session["ParamAno"]).ToString();
			}catch{}
			if(string.IsNullOrEmpty(ParamAno))
				ParamAno = "0";			
			// *** GENERATING VARIABLE PICKING FOR PAGE: Processo_Lancar_Valores_MesFech_Local

			base.OnInit(e);
		}

		public override void ShowFormulas()
		{
						
		}

		public override void GetScreenFieldsValues()
		{
			// set provider aliases, based on html form elements
			PageProvider.AliasVariables = new  Dictionary<string, object>();

		
			// A new dictionary on every call keeps these Add calls from throwing on duplicate
			// keys; both values are passed as strings.
			this.PageProvider.AliasVariables.Add("ParamMes", ParamMes);
			this.PageProvider.AliasVariables.Add("ParamAno", ParamAno);

		}
		
		#region Delete/Update/Insert functions
	


	public void ExecutePreDefProcess()
	{
		try
		{
				GetScreenFieldsValues();
				GeneralDataProviderItem item = new GeneralDataProviderItem();
				// Any entry in item.Errors skips execution and goes to ShowErrors unchanged.
				PageProvider.Validate(item);
				if (item.Errors.Count == 0)
				{
					if (this.ErrorLabel != null )
						ErrorLabel.Text = "";
					PageProvider.ExecutePreDefinedProcess();
					OnProcessSucceeded();
				}
				else
					ShowErrors(item.Errors);
		}
		catch (Exception e)
		{
			// Exceptions from any step end here, skipping OnProcessSucceeded and showing the
			// message under "Error".
			OnProcessFailed();
			NameValueCollection errors = new NameValueCollection();
			errors.Add("Error", e.Message);
			ShowErrors(errors);
		}

	}
		#endregion

        #region Aux Table Providers 


		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{

		// Ordinal, case-sensitive name matching across three names; anything else returns null.
		if(Provider.Name == "ProcessoAtualizarrelLocal")
		{
			return new bririvik_bravotra_CONS_TOTAL_ENVIAR_IDPBSEDEItem("bririvik_bravotra");
		}


		if(Provider.Name == "AUX_igreja")
		{
			return new bririvik_bravotra_igrejaItem("bririvik_bravotra");
		}


		if(Provider.Name == "AUX_TB_MESES_FECHAMENTO_IGREJA")
		{
			return new bririvik_bravotra_TB_MESES_FECHAMENTO_IGREJAItem("bririvik_bravotra");
		}
		return null;
		}
       #endregion
		
		protected System.Web.Profile.DefaultProfile Profile
		{
			get { return (System.Web.Profile.DefaultProfile) this.Context.Profile;  }
		}

		protected ASP.global_asax ApplicationInstance
		{
			get { return (ASP.global_asax) this.Context.ApplicationInstance; }
		}
			
	}
}

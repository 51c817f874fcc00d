/*
 * Runs a process for a year, a month and a church code, after first running a second provider,
 * PrvDeleLancIgrejaProcessProvider, with the same values. OnInit fills ParamAno, ParamMes,
 * ParamMesExtenso and ParamCodIgreja from the query string, then the session, then a default.
 * ShowFormulas puts ParamMesExtenso into Label2 and entity-encodes angle brackets in the labels.
 * Button1 only closes the dialog, and Button2 chains the two providers, then refreshes the caller
 * and closes the window when no errors were shown.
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
	public partial class Processo_Enviar_Rel_BRIRIVIK : GeneralDataProcess, IRequiresSessionState
	{
		private PROJETO.DataProviders.Processo_Enviar_Rel_BRIRIVIKProcessProvider PageProvider;
                
		public Processo_Enviar_Rel_BRIRIVIK() : base()
		{
		}
	
		public override string FormID
		{
			get
			{
				return "36405";
			}
		}

		// This page Name
		public override string PageName
		{ get { return "Processo_Enviar_Rel_BRIRIVIK.aspx"; } }

		// This is used if we need a indirect instance
		public override void CreateProvider()
		{
			PageProvider = new
			PROJETO.DataProviders.Processo_Enviar_Rel_BRIRIVIKProcessProvider(this);
		}

		protected override void OnInit(EventArgs e)
		{
			// *** GENERATING VARIABLE PICKING FOR PAGE: Processo_Enviar_Rel_BRIRIVIK

			// *** GENERATING VARIABLE PICKING FOR HTML CONTROL INPUT: ParamAno
			ParamAno = System.Web.HttpContext.Current.Request.QueryString["ParamAno"];
			// A null session entry throws on ToString, and the empty catch turns that into the
			// fallback default below.
			try{
				if(string.IsNullOrEmpty(ParamAno))
					ParamAno = (System.Web.HttpContext.Current.Session["ParamAno"]).ToString();
			}catch{}
			// ParamAno and ParamMes fall back to "0", unlike the two text parameters below, which
			// fall back to empty; Button2 parses only these two as numbers, and "0" parses where
			// an empty string would throw.
			if(string.IsNullOrEmpty(ParamAno))
				ParamAno = "0";			
			// *** GENERATING VARIABLE PICKING FOR HTML CONTROL INPUT: ParamMes
			ParamMes = System.Web.HttpContext.Current.Request.QueryString["ParamMes"];
			try{
				if(string.IsNullOrEmpty(ParamMes))
					ParamMes = (System.Web.HttpContext.Current.Session["ParamMes"]).ToString();
			}catch{}
			if(string.IsNullOrEmpty(ParamMes))
				ParamMes = "0";			
			// *** GENERATING VARIABLE PICKING FOR HTML CONTROL INPUT: ParamMesExtenso
			ParamMesExtenso = System.Web.HttpContext.Current.Request.QueryString["ParamMesExtenso"];
			try{
				if(string.IsNullOrEmpty(ParamMesExtenso))
					ParamMesExtenso = (System.Web.HttpContext.Current.Session["ParamMesExtenso"]).ToString();
			}catch{}
			if(string.IsNullOrEmpty(ParamMesExtenso))
				ParamMesExtenso = "";			
			// *** GENERATING VARIABLE PICKING FOR HTML CONTROL INPUT: ParamCodIgreja
			ParamCodIgreja = System.Web.HttpContext.Current.Request.QueryString["ParamCodIgreja"];
			try{
				if(string.IsNullOrEmpty(ParamCodIgreja))
					ParamCodIgreja = (System.Web.HttpContext.Current.Session["ParamCodIgreja"]).ToString();
			}catch{}
			if(string.IsNullOrEmpty(ParamCodIgreja))
				ParamCodIgreja = "";			
			// *** GENERATING VARIABLE PICKING FOR PAGE: Processo_Enviar_Rel_BRIRIVIK

			base.OnInit(e);
		}

		public override void ShowFormulas()
		{
						
			// Replacing "<" and ">" with entities makes any markup in the label text show
			// literally. "<" is handled first, and its output contains no ">", so the second pass
			// leaves it alone.
			Label1.Text = (Label1.Text).Replace("<", "&lt;");
			Label1.Text = (Label1.Text).Replace(">", "&gt;");
			try{
				Label2.Text = ParamMesExtenso.ToString();
			}catch{
				Label2.Text = "";
			}
			// The current culture's text for Double.NaN is removed, so a label that would read
			// that text comes out empty.
			Label2.Text = (Label2.Text).Replace(Double.NaN.ToString(), "");
			Label2.Text = (Label2.Text).Replace("<", "&lt;");
			Label2.Text = (Label2.Text).Replace(">", "&gt;");
			Label3.Text = (Label3.Text).Replace("<", "&lt;");
			Label3.Text = (Label3.Text).Replace(">", "&gt;");
		}

		public override void GetScreenFieldsValues()
		{
			// set provider aliases, based on html form elements
			PageProvider.AliasVariables = new  Dictionary<string, object>();

		
			// The dictionary is rebuilt on each call, so these Add calls cannot collide. All four
			// values go in as strings, whereas Button2 hands the delete provider numbers.
			this.PageProvider.AliasVariables.Add("ParamAno", ParamAno);
			this.PageProvider.AliasVariables.Add("ParamMes", ParamMes);
			this.PageProvider.AliasVariables.Add("ParamMesExtenso", ParamMesExtenso);
			this.PageProvider.AliasVariables.Add("ParamCodIgreja", ParamCodIgreja);

		}
		
		#region Delete/Update/Insert functions
	


	public void ExecutePreDefProcess()
	{
		try
		{
				GetScreenFieldsValues();
				GeneralDataProviderItem item = new GeneralDataProviderItem();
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

		if(Provider.Name == "LancamentoIgrejaNCont")
		{
			return new bririvik_bravotra_TB_REL_FECHAMENTOItem("bririvik_bravotra");
		}


		if(Provider.Name == "AUX_igreja")
		{
			return new bririvik_bravotra_igrejaItem("bririvik_bravotra");
		}


		if(Provider.Name == "AUX_TB_REL_FECHAMENTO")
		{
			// The last two names share one item type built with "bririvik_AM", while the first two
			// use "bririvik_bravotra"; unmatched names give null.
			return new bririvik_AM_TB_REL_FECHAMENTOItem("bririvik_AM");
		}


		if(Provider.Name == "Excluir_Lancamento_Igreja")
		{
			return new bririvik_AM_TB_REL_FECHAMENTOItem("bririvik_AM");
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
			

	protected void ___Button1_OnClick(object sender, EventArgs e)
	{
		//Close window 
		try
		{
			// RegisterStartupScript ignores a repeat registration with the same type and key, so
			// this script is emitted once per response. The client-side try/catch keeps the page
			// running if the close call fails.
			ClientScript.RegisterStartupScript(GetType(), "CloseWindow", "<script>try { GetRadWindow().close();} catch (e) {}</script>");
		}
		catch (Exception errorn)
		{
			NameValueCollection errors = new NameValueCollection();
			errors.Add("Error", errorn.Message);
			ShowErrors(errors);

		}

	}

	protected void ___Button2_OnClick(object sender, EventArgs e)
	{
		// Only a failure in the delete step clears this flag, and it gates the main process below.
		bool No_error1 = true;

		//Delete Data
		PROJETO.DataProviders.PrvDeleLancIgrejaProcessProvider prvDeleLancIgrejaProvider; 
		{
			try
			{ 
				prvDeleLancIgrejaProvider = new PROJETO.DataProviders.PrvDeleLancIgrejaProcessProvider(this);
				prvDeleLancIgrejaProvider.AliasVariables = new  System.Collections.Generic.Dictionary<string, object>();
				prvDeleLancIgrejaProvider.AliasVariables.Add("ParamCodIgreja", ParamCodIgreja);
				prvDeleLancIgrejaProvider.AliasVariables.Add("ParamAno", System.Convert.ToDouble(ParamAno));
				prvDeleLancIgrejaProvider.AliasVariables.Add("ParamMes", System.Convert.ToDouble(ParamMes));

				prvDeleLancIgrejaProvider.ExecutePreDefinedProcess();
	
			}
			catch (Exception errorn)
			{
				No_error1 = false;
				NameValueCollection errors = new NameValueCollection();
				errors.Add("Error", errorn.Message);
				ShowErrors(errors);
			}
		}
	
		if (No_error1 == true)
		{
			try 
			{
				// Rebuilds PageProvider's aliases from the same fields and reports its own
				// validation errors and exceptions through ShowErrors.
				ExecutePreDefProcess();
			}
			catch (Exception errorn) 
			{
				NameValueCollection errors = new NameValueCollection();
				errors.Add("Error", errorn.Message);
				ShowErrors(errors);
			}
		}
	
		// Stops when any step above reported errors, so the caller is not refreshed and the dialog
		// is not closed.
		if (ErrorsShown)
			return;

		//Refresh caller page
		try
		{
				// This uses a different key from the close script, so both are emitted, and it is
				// registered first.
				ClientScript.RegisterStartupScript(GetType(), "RefreshCallerPage", "<script>try { GetRadWindow().Caller.Refresh(); } catch (e) {}</script>");
		}
		catch (Exception errorn2)
		{
			NameValueCollection errors = new NameValueCollection();
			errors.Add("Error", errorn2.Message);
			ShowErrors(errors);

		}
	
		//Close window 
		try
		{
			ClientScript.RegisterStartupScript(GetType(), "CloseWindow", "<script>try { GetRadWindow().close();} catch (e) {}</script>");
		}
		catch (Exception errorn3)
		{
			NameValueCollection errors = new NameValueCollection();
			errors.Add("Error", errorn3.Message);
			ShowErrors(errors);

		}

	}




	}
}

/*
 * Posts a month's closing figures into per-church tables. For each church from AUX_igreja, the
 * month's category or total rows are read through a query provider and inserted one by one; a
 * further process updates a church's payable amount from another query. Month and year come from
 * ParamMes and ParamAno. Every insert and update joins the process's transaction for its database,
 * so a failure on any church leaves none of the month posted.
 */
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
	// The church's monthly closing, from its local database to the state office's.
	public class Processo_Local_Rel_FechamentoProcessProvider : GeneralProcessProvider
	{
		public Processo_Local_Rel_FechamentoProcessProvider(GeneralDataProcess Page) : base(Page)
		{
		}

		protected override void ExecuteProcess()
		{
			int Mes = ParamInt("ParamMes");
			int Ano = ParamInt("ParamAno");
			GeneralDataProvider LancarRelFechamentoLocal = CreateDataProvider("LancarRelFechamentoLocal");
			GeneralDataProvider AUX_TB_REL_FECHAMENTO = CreateDataProvider("AUX_TB_REL_FECHAMENTO");
			GeneralDataProvider AUX_TB_REL_FECHAMENTO1 = CreateDataProvider("AUX_TB_REL_FECHAMENTO1");
			// The existence check and the category query both run once per church; the category
			// rows are the same for every church, and only IGR_CODIGO differs between the inserted
			// copies.
			foreach (GeneralDataProviderItem Igreja in CreateDataProvider("AUX_igreja").SelectItems(""))
			{
				// Nothing is posted while the state office already holds this church's report of the month.
				if (AUX_TB_REL_FECHAMENTO1.SelectItems("IGR_CODIGO = @p0 AND RF_MES = @p1 AND RF_ANO = @p2", Igreja.Fields["IGR_CODIGO"], Mes, Ano).Count > 0)
				{
					continue;
				}
				// A month with no category rows gives a church no rows at all; the query's VALOR
				// becomes RF_VALOR.
				foreach (GeneralDataProviderItem Categoria in LancarRelFechamentoLocal.SelectItems("MES = @p0 AND ANO = @p1", Mes, Ano))
				{
					AUX_TB_REL_FECHAMENTO.InsertItem(new Dictionary<string, object>
					{
						{ "IGR_CODIGO", Igreja.Fields["IGR_CODIGO"] },
						{ "RF_MES", Mes },
						{ "RF_ANO", Ano },
						{ "CAT_ID", Categoria.Fields["CAT_ID"] },
						{ "CAT_NOME", Categoria.Fields["CAT_NOME"] },
						{ "RF_VALOR", Categoria.Fields["VALOR"] }
					});
				}
			}
		}
	}

	public class Processo_Lancar_Valores_MesFech_LocalProcessProvider : GeneralProcessProvider
	{
		public Processo_Lancar_Valores_MesFech_LocalProcessProvider(GeneralDataProcess Page) : base(Page)
		{
		}

		protected override void ExecuteProcess()
		{
			int Mes = ParamInt("ParamMes");
			int Ano = ParamInt("ParamAno");
			GeneralDataProvider ProcessoAtualizarrelLocal = CreateDataProvider("ProcessoAtualizarrelLocal");
			GeneralDataProvider AUX_TB_MESES_FECHAMENTO_IGREJA = CreateDataProvider("AUX_TB_MESES_FECHAMENTO_IGREJA");
			// Each church gets one row per total row the query returns for the month, with
			// MFI_VALOR taken from VALOR. Rows are inserted without looking for ones already
			// there, so running it twice for a month posts them again.
			foreach (GeneralDataProviderItem Igreja in CreateDataProvider("AUX_igreja").SelectItems(""))
			{
				foreach (GeneralDataProviderItem Total in ProcessoAtualizarrelLocal.SelectItems("MES = @p0 AND ANO = @p1", Mes, Ano))
				{
					AUX_TB_MESES_FECHAMENTO_IGREJA.InsertItem(new Dictionary<string, object>
					{
						{ "IGR_CODIGO", Igreja.Fields["IGR_CODIGO"] },
						{ "MFI_MES", Mes },
						{ "MFI_ANO", Ano },
						{ "MFI_VALOR", Total.Fields["VALOR"] }
					});
				}
			}
		}
	}

	// Copies the month's local report to the state office; the page's Button2 first runs PrvDeleLancIgreja.
	public class Processo_Enviar_Rel_BRIRIVIKProcessProvider : GeneralProcessProvider
	{
		public Processo_Enviar_Rel_BRIRIVIKProcessProvider(GeneralDataProcess Page) : base(Page)
		{
		}

		protected override void ExecuteProcess()
		{
			int Mes = ParamInt("ParamMes");
			int Ano = ParamInt("ParamAno");
			GeneralDataProvider LancamentoIgrejaNCont = CreateDataProvider("LancamentoIgrejaNCont");
			GeneralDataProvider AUX_TB_REL_FECHAMENTO = CreateDataProvider("AUX_TB_REL_FECHAMENTO");
			foreach (GeneralDataProviderItem Igreja in CreateDataProvider("AUX_igreja").SelectItems(""))
			{
				// The parameters are in year-then-month order: @p0 is the year and @p1 the month,
				// matching RF_ANO then RF_MES in the condition.
				foreach (GeneralDataProviderItem Relatorio in LancamentoIgrejaNCont.SelectItems("RF_ANO = @p0 AND RF_MES = @p1", Ano, Mes))
				{
					AUX_TB_REL_FECHAMENTO.InsertItem(new Dictionary<string, object>
					{
						{ "IGR_CODIGO", Igreja.Fields["IGR_CODIGO"] },
						{ "RF_MES", Mes },
						{ "RF_ANO", Ano },
						{ "CAT_ID", Relatorio.Fields["CAT_ID"] },
						{ "CAT_NOME", Relatorio.Fields["CAT_NOME"] },
						{ "RF_VALOR", Relatorio.Fields["RF_VALOR"] }
					});
				}
			}
		}
	}

	public class Processo_Atualizar_Valor_a_Pagar_BRIRIVIK_SedeProcessProvider : GeneralProcessProvider
	{
		public Processo_Atualizar_Valor_a_Pagar_BRIRIVIK_SedeProcessProvider(GeneralDataProcess Page) : base(Page)
		{
		}

		protected override void ExecuteProcess()
		{
			int Mes = ParamInt("ParamMes");
			int Ano = ParamInt("ParamAno");
			string Igreja = ParamString("ParamIgreja");
			GeneralDataProvider AUX_TB_MESES_FECHAMENTO_IGREJA = CreateDataProvider("AUX_TB_MESES_FECHAMENTO_IGREJA");
			// Church code, month and year come from the page. When several rows match, UpdateItems
			// runs once per row and each run sets every matched target row, so the last row's
			// MFI_VALOR is the value that remains.
			foreach (GeneralDataProviderItem MesFechado in CreateDataProvider("AtualizarPagarSede").SelectItems("IGR_CODIGO = @p0 AND MFI_MES = @p1 AND MFI_ANO = @p2", Igreja, Mes, Ano))
			{
				AUX_TB_MESES_FECHAMENTO_IGREJA.UpdateItems(new Dictionary<string, object> { { "MFI_VALOR", MesFechado.Fields["MFI_VALOR"] } },
					"IGR_CODIGO = @p0 AND MFI_MES = @p1 AND MFI_ANO = @p2", Igreja, Mes, Ano);
			}
		}
	}
}

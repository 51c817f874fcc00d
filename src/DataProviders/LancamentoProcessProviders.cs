/*
 * Writes ledger entries in several shapes: installments generated month by month, single income
 * and missionary offerings, an offering split by percentage among destinations, a monthly
 * ministerial contribution, and the carried-forward balance. Each process takes its values from
 * the page's alias variables. A query provider's rows decide how many entries are written, one
 * insert per row. All inserts of a run share the process's transaction and commit or roll back
 * together.
 */
using System;
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
	// Processes that post entries into TB_LANCAMENTO.
	public class GerarProcessProvider : GeneralProcessProvider
	{
		public GerarProcessProvider(GeneralDataProcess Page) : base(Page)
		{
		}

		protected override void ExecuteProcess()
		{
			// Uses the same generation as Processo_GerarProcessProvider, but with this page's
			// provider names and its Par-prefixed aliases.
			GerarParcelas("GerarParcela", "AUX_TB_PARAMETRO_TB_LANCAMENTO", "ParQuantidade", "ParDataPrimeiroVenc", "ParDescricao", "ParCorrentista", "ParCategoria",
				"ParTipo", "ParConta", "ParValor", "ParCC", "ParRolMembro", "ParTipoOfertante", "ParamGC_ID", "ParaCatNome");
		}

		// For each parameter row, Quantidade entries, entry k dated k months after the first due date.
		protected void GerarParcelas(string ParcelaProvider, string LancamentoProvider, string Quantidade, string DataPrimeiroVenc, string Descricao, string Correntista,
			string Categoria, string Tipo, string Conta, string Valor, string CC, string RolMembro, string TipoOfertante, string GC_ID, string CatNome)
		{
			GeneralDataProvider AUX_TB_LANCAMENTO = CreateDataProvider(LancamentoProvider);
			foreach (GeneralDataProviderItem Parametro in CreateDataProvider(ParcelaProvider).SelectItems(""))
			{
				// The first due date is parsed with Convert.ToDateTime. The count is read again on
				// each pass of the loop, and a count of zero or less writes nothing for that row.
				DateTime PrimeiroVencimento = ParamDate(DataPrimeiroVenc);
				for (int Parcela = 0; Parcela < ParamInt(Quantidade); Parcela++)
				{
					// AddMonths keeps the day when it exists and otherwise clamps to the month's
					// last day, so a first due date on the 31st puts Parcela 1 on the 30th of a
					// 30-day month. Convert.ToBoolean accepts only True or False, in any case;
					// other text throws, and the whole run rolls back.
					AUX_TB_LANCAMENTO.InsertItem(new Dictionary<string, object>
					{
						{ "LAN_DATA", PrimeiroVencimento.AddMonths(Parcela) },
						{ "LAN_DESCRICAO", ParamString(Descricao) },
						{ "COR_ID", ParamInt(Correntista) },
						{ "CAT_ID", ParamInt(Categoria) },
						{ "LAN_TIPO", ParamString(Tipo) },
						{ "CON_ID", ParamInt(Conta) },
						{ "LAN_VALOR", ParamDecimal(Valor) },
						{ "CC_ID", ParamInt(CC) },
						{ "LAN_ROL_MEMBRO", ParamInt(RolMembro) },
						{ "LAN_TIPO_OFERTANTE", Convert.ToBoolean(ParamString(TipoOfertante)) },
						{ "GC_ID", ParamInt(GC_ID) },
						{ "CAT_NOME", ParamString(CatNome) }
					});
				}
			}
		}
	}

	public class Processo_GerarProcessProvider : GerarProcessProvider
	{
		public Processo_GerarProcessProvider(GeneralDataProcess Page) : base(Page)
		{
		}

		protected override void ExecuteProcess()
		{
			// The alias names are used exactly as the page declares them.
			GerarParcelas("GerarParcelaLancamento", "AUX_TB_LANCAMENTO", "ParamQuantidade", "ParamDataPrimeiroVenc", "ParamDescrica", "ParamCorrentista", "ParamCategoria",
				"ParamTipo", "ParamConta", "ParamValor", "ParamCC", "ParamRolMembro", "ParamTipoOFertante", "ParamCG_ID", "ParamCatNome");
		}
	}

	public class Processo_Lancar_Oferta_MissionariaProcessProvider : GeneralProcessProvider
	{
		public Processo_Lancar_Oferta_MissionariaProcessProvider(GeneralDataProcess Page) : base(Page)
		{
		}

		protected override void ExecuteProcess()
		{
			GeneralDataProvider AUX_TB_LANCAMENTO = CreateDataProvider("AUX_TB_LANCAMENTO");
			// Only the count of query rows matters here, since each row writes the same entry
			// built from page parameters.
			foreach (GeneralDataProviderItem Parametro in CreateDataProvider("Lancar_Oferta_Missionaria").SelectItems(""))
			{
				AUX_TB_LANCAMENTO.InsertItem(new Dictionary<string, object>
				{
					{ "LAN_DATA", ParamDate("ParamData") },
					{ "LAN_DESCRICAO", ParamString("ParamDesc") },
					{ "LAN_VALOR", ParamDecimal("ParamValor") },
					{ "LAN_TIPO", "R" },
					{ "CON_ID", ParamInt("ParamConta") },
					{ "CC_ID", ParamInt("ParamCentroCusto") },
					{ "LAN_FORMA", ParamString("Paramforma") },
					{ "LAN_ROL_MEMBRO", ParamInt("ParamRolMembro") },
					{ "COR_ID", ParamInt("ParamCOR_ID") }
				});
			}
		}
	}

	public class Processo_Lancar_ReceitaProcessProvider : GeneralProcessProvider
	{
		public Processo_Lancar_ReceitaProcessProvider(GeneralDataProcess Page) : base(Page)
		{
		}

		protected override void ExecuteProcess()
		{
			GeneralDataProvider AUX_TB_LANCAMENTO = CreateDataProvider("AUX_TB_LANCAMENTO");
			// The category chosen on the page is looked up so that its id and name come from the
			// query. A category the query doesn't return posts nothing.
			foreach (GeneralDataProviderItem Categoria in CreateDataProvider("Lancar_Entrada").SelectItems("CAT_ID = @p0", ParamInt("ParamCategoria")))
			{
				AUX_TB_LANCAMENTO.InsertItem(new Dictionary<string, object>
				{
					{ "LAN_DATA", ParamDate("ParamDataLanc") },
					{ "LAN_DESCRICAO", ParamString("ParamDes") },
					{ "LAN_VALOR", ParamDecimal("ParamValor") },
					{ "LAN_TIPO", "R" },
					{ "CAT_ID", Categoria.Fields["CAT_ID"] },
					{ "CAT_NOME", Categoria.Fields["CAT_NOME"] },
					{ "CON_ID", ParamInt("ParamConta") },
					{ "CC_ID", ParamInt("ParamCentroCusto") },
					{ "LAN_FORMA", ParamString("ParamForma") },
					{ "LAN_ROL_MEMBRO", ParamInt("ParamRolMembro") }
				});
			}
		}
	}

	// The missionary offering split among its destinations, each its percentage, named as the state office names the category.
	public class Processo_destino_oferta_missionariaProcessProvider : GeneralProcessProvider
	{
		public Processo_destino_oferta_missionariaProcessProvider(GeneralDataProcess Page) : base(Page)
		{
		}

		protected override void ExecuteProcess()
		{
			GeneralDataProvider AUX_TB_LANCAMENTO = CreateDataProvider("AUX_TB_LANCAMENTO");
			GeneralDataProvider AUX_TB_CATEGORIA1 = CreateDataProvider("AUX_TB_CATEGORIA1");
			foreach (GeneralDataProviderItem Destino in CreateDataProvider("Destino_Oferta_Missionaria").SelectItems(""))
			{
				object CatNome = null;
				// If several categories match, the last one's name is kept; if none matches,
				// CAT_NOME is sent as NULL.
				foreach (GeneralDataProviderItem Categoria in AUX_TB_CATEGORIA1.SelectItems("CAT_ID = @p0", Destino.Fields["CAT_ID"]))
				{
					CatNome = Categoria.Fields["CAT_NOME"];
				}
				// Each destination gets its share of the value: Paramvalor 1000 with
				// POM_PERCENTUAL 25 gives 1000 × 25 / 100 = 250, posted as a D entry.
				AUX_TB_LANCAMENTO.InsertItem(new Dictionary<string, object>
				{
					{ "LAN_DATA", ParamDate("Paramdata") },
					{ "LAN_DESCRICAO", ParamString("ParamCategoria") },
					{ "LAN_VALOR", ParamDecimal("Paramvalor") * Convert.ToDecimal(Destino.Fields["POM_PERCENTUAL"]) / 100 },
					{ "LAN_TIPO", "D" },
					{ "CAT_ID", Destino.Fields["CAT_ID"] },
					{ "CAT_NOME", CatNome },
					{ "CON_ID", ParamInt("ParamConta") },
					{ "CC_ID", ParamInt("ParamCentroCusto") },
					{ "LAN_FORMA", ParamString("ParamForma") },
					{ "LAN_ROL_MEMBRO", ParamInt("ParamRolMembro") }
				});
			}
		}
	}

	public class Processo_Lancar_Contruibuicao_MinisterialProcessProvider : GeneralProcessProvider
	{
		public Processo_Lancar_Contruibuicao_MinisterialProcessProvider(GeneralDataProcess Page) : base(Page)
		{
		}

		protected override void ExecuteProcess()
		{
			GeneralDataProvider AUX_TB_LANCAMENTO = CreateDataProvider("AUX_TB_LANCAMENTO");
			foreach (GeneralDataProviderItem Receita in CreateDataProvider("ContribuicaoMinisterial").SelectItems("MES = @p0 AND ANO = @p1", ParamInt("ParamMes"), ParamInt("ParamAno")))
			{
				// The entry is dated the first day of the chosen month; a month outside 1 to 12
				// makes the DateTime constructor throw.
				AUX_TB_LANCAMENTO.InsertItem(new Dictionary<string, object>
				{
					{ "LAN_DATA", new DateTime(ParamInt("ParamAno"), ParamInt("ParamMes"), 1) },
					{ "LAN_DESCRICAO", "Contribuição Ministerial" },
					{ "LAN_VALOR", Receita.Fields["VALOR"] },
					{ "LAN_TIPO", "D" }
				});
			}
		}
	}

	// The month's closing balance carried to the first day of the next month, replacing the balance entry already there.
	public class Processo_Atualizar_Saldo_AnoProcessProvider : GeneralProcessProvider
	{
		public Processo_Atualizar_Saldo_AnoProcessProvider(GeneralDataProcess Page) : base(Page)
		{
		}

		protected override void ExecuteProcess()
		{
			GeneralDataProvider AUX_TB_LANCAMENTO = CreateDataProvider("AUX_TB_LANCAMENTO");
			foreach (GeneralDataProviderItem Saldo in CreateDataProvider("AtualizarSaldoAno").SelectItems("MES = @p0 AND ANO = @p1", ParamInt("ParamMes"), ParamInt("ParamAno")))
			{
				// AddMonths(1) rolls month 12 over to January of the following year.
				DateTime Data = new DateTime(ParamInt("ParamAno"), ParamInt("ParamMes"), 1).AddMonths(1);
				// Removing the S entry of that date first keeps a single balance entry on each
				// first-of-month when the process runs again.
				AUX_TB_LANCAMENTO.DeleteItems("LAN_TIPO = 'S' AND LAN_DATA = @p0", Data);
				AUX_TB_LANCAMENTO.InsertItem(new Dictionary<string, object>
				{
					{ "LAN_DATA", Data },
					{ "LAN_DESCRICAO", "Saldo anterior" },
					{ "LAN_VALOR", Saldo.Fields["VALOR"] },
					{ "LAN_TIPO", "S" }
				});
			}
		}
	}
}

/*
 * Sets the working month. Opening a month disables every used month, stores the new month and year
 * in the reference table, and records the month as used and enabled. Reopening re-enables a
 * recorded month and makes it the reference again. The state office variant inserts a zero-value
 * closing row per church, carrying the month's written name.
 */
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
	// The month the treasury works in, locally and at the state office.
	public class Processo_Abrir_Mes_VigenteProcessProvider : GeneralProcessProvider
	{
		public Processo_Abrir_Mes_VigenteProcessProvider(GeneralDataProcess Page) : base(Page)
		{
		}

		protected override void ExecuteProcess()
		{
			// Disabling runs before the insert, so the newly added month is left as the only
			// enabled one.
			CreateDataProvider("Desabilitar_Meses").UpdateItems(new Dictionary<string, object> { { "MU_HABILITADO", false } }, "");
			// An empty Where updates every row of the reference table.
			CreateDataProvider("CadastrarMesAtual").UpdateItems(new Dictionary<string, object> { { "MR_MES", ParamInt("ParamMes") }, { "MR_ANO", ParamInt("ParamAno") } }, "");
			CreateDataProvider("AUX_TB_MESES_USADOS").InsertItem(new Dictionary<string, object>
			{
				{ "MU_MES", ParamInt("ParamMes") },
				{ "MU_ANO", ParamInt("ParamAno") },
				{ "MU_HABILITADO", true }
			});
		}
	}

	public class Processo_Reabrer_mes_vigenteProcessProvider : GeneralProcessProvider
	{
		public Processo_Reabrer_mes_vigenteProcessProvider(GeneralDataProcess Page) : base(Page)
		{
		}

		protected override void ExecuteProcess()
		{
			GeneralDataProvider AlterarMesReferencia = CreateDataProvider("AlterarMesReferencia");
			GeneralDataProvider AUX_TB_MES_REFERENCIA = CreateDataProvider("AUX_TB_MES_REFERENCIA");
			// Nothing changes when the month was never recorded as used.
			foreach (GeneralDataProviderItem MesUsado in AlterarMesReferencia.SelectItems("MU_MES = @p0 AND MU_ANO = @p1", ParamInt("ParamMes"), ParamInt("ParamAno")))
			{
				AlterarMesReferencia.UpdateItems(new Dictionary<string, object> { { "MU_HABILITADO", true } }, "MU_ID = @p0", MesUsado.Fields["MU_ID"]);
				AUX_TB_MES_REFERENCIA.UpdateItems(new Dictionary<string, object> { { "MR_MES", MesUsado.Fields["MU_MES"] }, { "MR_ANO", MesUsado.Fields["MU_ANO"] } }, "");
			}
		}
	}

	public class Processo_Abri_Mes_BRIRIVIK_AMProcessProvider : GeneralProcessProvider
	{
		public Processo_Abri_Mes_BRIRIVIK_AMProcessProvider(GeneralDataProcess Page) : base(Page)
		{
		}

		protected override void ExecuteProcess()
		{
			GeneralDataProvider AUX_TB_MESES_FECHAMENTO_IGREJA = CreateDataProvider("AUX_TB_MESES_FECHAMENTO_IGREJA");
			GeneralDataProvider AUX_TB_MES_EXTENSO = CreateDataProvider("AUX_TB_MES_EXTENSO");
			foreach (GeneralDataProviderItem Igreja in CreateDataProvider("AbrirMesIDPBAM").SelectItems(""))
			{
				// A month number with no AUX_TB_MES_EXTENSO row inserts nothing for any church.
				foreach (GeneralDataProviderItem MesExtenso in AUX_TB_MES_EXTENSO.SelectItems("MES = @p0", ParamInt("ParamMes")))
				{
					// MFI_VALOR starts at zero; Processo_Atualizar_Valor_a_Pagar_BRIRIVIK_Sede is
					// one process that overwrites it for a church, month and year.
					AUX_TB_MESES_FECHAMENTO_IGREJA.InsertItem(new Dictionary<string, object>
					{
						{ "IGR_CODIGO", Igreja.Fields["IGR_CODIGO"] },
						{ "MFI_MES", ParamInt("ParamMes") },
						{ "MFI_ANO", ParamInt("ParamAno") },
						{ "MFI_MES_EXTENSO", MesExtenso.Fields["MES_EXTENSO"] },
						{ "MFI_VALOR", 0m }
					});
				}
			}
		}
	}
}

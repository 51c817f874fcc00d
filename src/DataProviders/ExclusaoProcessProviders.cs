/*
 * Deletes rows by key through named data providers: an entry by its id, a transfer by its id, the
 * local closing rows by month and year, and a church's report rows by church code, month and year.
 * Each ExecuteProcess reads its keys from the page's alias variables and sends a single DELETE
 * inside the process's transaction, so nothing is removed until the base class commits.
 */
namespace PROJETO.DataProviders
{
	// Deletions: an entry, a transfer, and a month's closing rows, locally or at the state office.
	public class Processo_Excluir_LancamentoProcessProvider : GeneralProcessProvider
	{
		public Processo_Excluir_LancamentoProcessProvider(GeneralDataProcess Page) : base(Page)
		{
		}

		protected override void ExecuteProcess()
		{
			CreateDataProvider("Deletear_Lancamento").DeleteItems("LAN_ID = @p0", ParamInt("ParamLancID"));
		}
	}

	public class Processo_Excluir_TransferenciaProcessProvider : GeneralProcessProvider
	{
		public Processo_Excluir_TransferenciaProcessProvider(GeneralDataProcess Page) : base(Page)
		{
		}

		protected override void ExecuteProcess()
		{
			CreateDataProvider("Excluir_Transferencia").DeleteItems("TF_ID = @p0", ParamInt("ParamTF_ID"));
		}
	}

	public class Processo_Excluir_MesEnviadoBRIRIVIK_LocalProcessProvider : GeneralProcessProvider
	{
		public Processo_Excluir_MesEnviadoBRIRIVIK_LocalProcessProvider(GeneralDataProcess Page) : base(Page)
		{
		}

		protected override void ExecuteProcess()
		{
			// The condition has no church code, so every closing row of that month and year goes,
			// whichever church it belongs to.
			CreateDataProvider("ExcluirMesesFechLocal").DeleteItems("MFI_MES = @p0 AND MFI_ANO = @p1", ParamInt("ParamMes"), ParamInt("ParamAno"));
		}
	}

	public class Processo_Excluir_Rel_Fech_LocalProcessProvider : GeneralProcessProvider
	{
		public Processo_Excluir_Rel_Fech_LocalProcessProvider(GeneralDataProcess Page) : base(Page)
		{
		}

		protected override void ExecuteProcess()
		{
			CreateDataProvider("ExcluirRelFechLocal").DeleteItems("RF_MES = @p0 AND RF_ANO = @p1", ParamInt("ParamMes"), ParamInt("ParamAno"));
		}
	}

	// A church's report of a month at the state office; Processo_Enviar_Rel_BRIRIVIK runs it before sending the report again.
	public class PrvDeleLancIgrejaProcessProvider : GeneralProcessProvider
	{
		/// <summary>
		/// Kept in a field so a subclass can run the same church, month and year deletion against
		/// another provider; the subclass sets it in its constructor, which finishes before
		/// ExecuteProcess can run.
		/// </summary>
		protected string ProviderName = "Excluir_Lancamento_Igreja";

		public PrvDeleLancIgrejaProcessProvider(GeneralDataProcess Page) : base(Page)
		{
		}

		protected override void ExecuteProcess()
		{
			CreateDataProvider(ProviderName).DeleteItems("IGR_CODIGO = @p0 AND RF_MES = @p1 AND RF_ANO = @p2", ParamString("ParamCodIgreja"), ParamInt("ParamMes"), ParamInt("ParamAno"));
		}
	}

	public class Processo_Excluir_Rel_Fechamento_EstadualProcessProvider : PrvDeleLancIgrejaProcessProvider
	{
		public Processo_Excluir_Rel_Fechamento_EstadualProcessProvider(GeneralDataProcess Page) : base(Page)
		{
			// Item_Rel_Fechamento rows are matched with the same IGR_CODIGO, RF_MES and RF_ANO
			// condition as the base class.
			ProviderName = "Item_Rel_Fechamento";
		}
	}
}

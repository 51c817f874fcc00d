/*
 * Drives the deletion process pages through Site and checks the rows left behind through Banco.
 * Pages reached with Site.Abrir run their process on the plain GET, because
 * GeneralDataProcess.OnLoad runs it on first load whenever the page has no Button2. Pages that
 * have a Button2 are driven with Site.Pressionar, which loads the page and then posts the chosen
 * button. Each test inserts its own rows, and the month tests first delete their year, so a rerun
 * starts from the same state.
 */
using Xunit;

namespace Program.Tests
{
	// The deletions; their rows are dated 2031 and 2032.
	public class ExclusaoTests
	{
		/// <summary>
		/// Database names, which Banco puts into the Database part of its connection string.
		/// </summary>
		const string Local = "bririvik_bravotra";
		const string Estadual = "bririvik_AM";

		[Fact]
		public void ExcluirLancamento_Button1NaoExclui_Button2Exclui()
		{
			// RETURNING makes ExecuteScalar hand back the new id. The cast to int holds only while
			// LAN_ID comes back as a 32-bit integer.
			int Id = (int)Banco.Valor(Local, "INSERT INTO TB_LANCAMENTO (LAN_DATA, LAN_VALOR, LAN_TIPO) VALUES ('2031-01-10', 5, 'R') RETURNING LAN_ID");
			string Pagina = "Secretaria/DataPages/Processo_Excluir_Lancamento.aspx?ParamLancID=" + Id;

			Site.Pressionar(Pagina, "Button1");
			Assert.Equal(1, Banco.Contar(Local, "TB_LANCAMENTO WHERE LAN_ID = $1", Id));

			// The GET inside Pressionar does not delete, since this page has a Button2. Only the
			// posted Button2 does, and on success its response carries FecharJanela.
			string Html = Site.Pressionar(Pagina, "Button2");
			Assert.Equal("", Site.Erro(Html));
			Assert.Contains(Site.FecharJanela, Html);
			Assert.Equal(0, Banco.Contar(Local, "TB_LANCAMENTO WHERE LAN_ID = $1", Id));
		}

		[Fact]
		public void ExcluirLancamento_ParametroInvalido_MostraOErroComAJanelaAberta()
		{
			int Id = (int)Banco.Valor(Local, "INSERT INTO TB_LANCAMENTO (LAN_DATA, LAN_VALOR, LAN_TIPO) VALUES ('2031-01-11', 5, 'R') RETURNING LAN_ID");

			// A non-numeric id fails in conversion. The test expects the message in ErrorLabel, no
			// close script (so the window stays open), and the inserted row untouched.
			string Html = Site.Pressionar("Secretaria/DataPages/Processo_Excluir_Lancamento.aspx?ParamLancID=abc", "Button2");

			Assert.Contains("format", Site.Erro(Html));
			Assert.DoesNotContain(Site.FecharJanela, Html);
			Assert.Equal(1, Banco.Contar(Local, "TB_LANCAMENTO WHERE LAN_ID = $1", Id));
		}

		[Fact]
		public void ExcluirTransferencia_Button2Exclui_ParametroInvalidoDeixaAJanelaAberta()
		{
			int Id = (int)Banco.Valor(Local, "INSERT INTO TB_TRANSFERENCIA (TF_DATA, TF_VALOR) VALUES ('2031-01-10', 7) RETURNING TF_ID");

			string Html = Site.Pressionar("DataPages/Processo_Excluir_Transferencia.aspx?ParamTF_ID=abc", "Button2");
			Assert.Contains("format", Site.Erro(Html));
			Assert.DoesNotContain(Site.FecharJanela, Html);

			Assert.Contains(Site.FecharJanela, Site.Pressionar("DataPages/Processo_Excluir_Transferencia.aspx?ParamTF_ID=" + Id, "Button2"));
			Assert.Equal(0, Banco.Contar(Local, "TB_TRANSFERENCIA WHERE TF_ID = $1", Id));
		}

		[Fact]
		public void ExcluirMesEnviadoLocal_ExcluiSoOMesPedido()
		{
			Banco.Valor(Local, "DELETE FROM TB_MESES_FECHAMENTO_IGREJA WHERE MFI_ANO = 2031");
			Banco.Valor(Local, "INSERT INTO TB_MESES_FECHAMENTO_IGREJA (IGR_CODIGO, MFI_MES, MFI_ANO, MFI_VALOR) VALUES ('001', 3, 2031, 10), ('001', 4, 2031, 20)");

			Site.Abrir("DataPages/Processo_Excluir_MesEnviadoBRIRIVIK_Local.aspx?ParamMes=3&ParamAno=2031");

			Assert.Equal(0, Banco.Contar(Local, "TB_MESES_FECHAMENTO_IGREJA WHERE MFI_ANO = 2031 AND MFI_MES = 3"));
			Assert.Equal(1, Banco.Contar(Local, "TB_MESES_FECHAMENTO_IGREJA WHERE MFI_ANO = 2031 AND MFI_MES = 4"));
		}

		[Fact]
		public void ExcluirRelFechLocal_ExcluiSoOMesPedido()
		{
			Banco.Valor(Local, "DELETE FROM TB_REL_FECHAMENTO WHERE RF_ANO = 2031");
			// Both month 3 rows (categories 1 and 2) must go while the month 4 row stays. So the
			// deletion filters by month and year, not by category.
			Banco.Valor(Local, "INSERT INTO TB_REL_FECHAMENTO (IGR_CODIGO, RF_MES, RF_ANO, CAT_ID, RF_VALOR) VALUES ('001', 3, 2031, 1, 10), ('001', 3, 2031, 2, 10), ('001', 4, 2031, 1, 20)");

			Site.Abrir("Secretaria/DataPages/Processo_Excluir_Rel_Fech_Local.aspx?ParamMes=3&ParamAno=2031");

			Assert.Equal(0, Banco.Contar(Local, "TB_REL_FECHAMENTO WHERE RF_ANO = 2031 AND RF_MES = 3"));
			Assert.Equal(1, Banco.Contar(Local, "TB_REL_FECHAMENTO WHERE RF_ANO = 2031 AND RF_MES = 4"));
		}

		[Theory]
		[InlineData("Secretaria/DataPages/Processo_Excluir_Rel_Fechamento_Estadual.aspx")]
		[InlineData("PROJETO/DataPages/DeleLancIgreja.aspx")]
		public void ExcluirRelatorioEstadual_ExcluiSoAIgrejaEOMesPedidos(string Pagina)
		{
			Banco.Valor(Estadual, "DELETE FROM TB_REL_FECHAMENTO WHERE RF_ANO = 2032");
			Banco.Valor(Estadual, "INSERT INTO TB_REL_FECHAMENTO (IGR_CODIGO, RF_MES, RF_ANO, CAT_ID, RF_VALOR) VALUES ('A', 5, 2032, 1, 10), ('B', 5, 2032, 1, 10), ('A', 6, 2032, 1, 10)");

			// From rows A/5, B/5 and A/6, deleting church A in month 5 leaves B/5 and A/6. The
			// query lists these by month and then church, giving "B 5,A 6".
			Site.Abrir(Pagina + "?ParamCodIgreja=A&ParamMes=5&ParamAno=2032");

			Assert.Equal("B 5,A 6", Banco.Valor(Estadual, "SELECT string_agg(IGR_CODIGO || ' ' || RF_MES, ',' ORDER BY RF_MES, IGR_CODIGO) FROM TB_REL_FECHAMENTO WHERE RF_ANO = 2032"));
		}
	}
}

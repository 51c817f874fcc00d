/*
 * Drives the pages that open and reopen the working month. It checks the reference month in
 * TB_MES_REFERENCIA and the months of a year, with their enabled flag, in TB_MESES_USADOS.
 * Preparar empties the test's year and resets the reference to 1/2026, so every expected value
 * starts from that state.
 */
using Xunit;

namespace Program.Tests
{
	// The month the treasury works in; each test has a year of its own (2040-2043).
	public class MesTests
	{
		const string Referencia = "SELECT MR_MES || '/' || MR_ANO FROM TB_MES_REFERENCIA";
		/// <summary>
		/// Ordered by MU_ID, so rows read in insertion order; the boolean prints as true or false.
		/// </summary>
		const string MesesUsados = "SELECT string_agg(MU_MES || ' ' || MU_HABILITADO, ',' ORDER BY MU_ID) FROM TB_MESES_USADOS WHERE MU_ANO = $1";

		static void Preparar(string Nome, int Ano)
		{
			Banco.Valor(Nome, "DELETE FROM TB_MESES_USADOS WHERE MU_ANO = $1", Ano);
			Banco.Valor(Nome, "UPDATE TB_MES_REFERENCIA SET MR_MES = 1, MR_ANO = 2026");
		}

		[Fact]
		public void AbrirMesVigente_Button1NaoMuda_Button2DesabilitaOsOutrosEAbreOMes_ParametroInvalidoDeixaAJanelaAberta()
		{
			Preparar("velvelio", 2040);
			Banco.Valor("velvelio", "INSERT INTO TB_MESES_USADOS (MU_MES, MU_ANO, MU_HABILITADO) VALUES (1, 2040, true)");
			string Pagina = "velvelio/DataPages/Processo_Abrir_Mes_Vigente.aspx?ParamMes=5&ParamAno=2040";

			// Button1 only shows the month in Label2 and must change neither table.
			Assert.Contains("<span id=\"Label2\">5</span>", Site.Pressionar(Pagina, "Button1"));
			Assert.Equal("1/2026", Banco.Valor("velvelio", Referencia));
			Assert.Equal("1 true", Banco.Valor("velvelio", MesesUsados, 2040));

			// A non-numeric month must fail before anything is written, leaving month 1 enabled.
			string Html = Site.Pressionar("velvelio/DataPages/Processo_Abrir_Mes_Vigente.aspx?ParamMes=abc&ParamAno=2040", "Button2");
			Assert.Contains("format", Site.Erro(Html));
			Assert.DoesNotContain(Site.FecharJanela, Html);
			Assert.Equal("1 true", Banco.Valor("velvelio", MesesUsados, 2040));

			// Button2 disables the other months and adds month 5 enabled. The count without a year
			// filter checks that exactly one enabled row is left in the whole table.
			Assert.Contains(Site.FecharJanela, Site.Pressionar(Pagina, "Button2"));
			Assert.Equal("5/2040", Banco.Valor("velvelio", Referencia));
			Assert.Equal("1 false,5 true", Banco.Valor("velvelio", MesesUsados, 2040));
			Assert.Equal(1, Banco.Contar("velvelio", "TB_MESES_USADOS WHERE MU_HABILITADO"));
		}

		[Fact]
		public void ReabrirMesVigente_HabilitaOMesEOTornaReferencia_ParametroInvalidoDeixaAJanelaAberta()
		{
			Preparar("bririvik_bravotra", 2041);
			Banco.Valor("bririvik_bravotra", "INSERT INTO TB_MESES_USADOS (MU_MES, MU_ANO, MU_HABILITADO) VALUES (4, 2041, false)");

			string Html = Site.Pressionar("PROJETO/DataPages/Processo_Reabrer_mes_vigente.aspx?ParamMes=abc&ParamAno=2041", "Button2");
			Assert.Contains("format", Site.Erro(Html));
			Assert.DoesNotContain(Site.FecharJanela, Html);

			// Reopening month 4 enables its existing row and makes it the reference.
			Assert.Contains(Site.FecharJanela, Site.Pressionar("PROJETO/DataPages/Processo_Reabrer_mes_vigente.aspx?ParamMes=4&ParamAno=2041", "Button2"));

			Assert.Equal("4/2041", Banco.Valor("bririvik_bravotra", Referencia));
			Assert.Equal("4 true", Banco.Valor("bririvik_bravotra", MesesUsados, 2041));
		}

		[Fact]
		public void ReabrirMesVigente_MesNuncaAberto_NadaMuda()
		{
			Preparar("bririvik_bravotra", 2042);

			// A month with no row in TB_MESES_USADOS gets no row created, and the reference stays
			// 1/2026.
			Site.Pressionar("PROJETO/DataPages/Processo_Reabrer_mes_vigente.aspx?ParamMes=4&ParamAno=2042", "Button2");

			Assert.Equal("1/2026", Banco.Valor("bririvik_bravotra", Referencia));
			Assert.Equal(0, Banco.Contar("bririvik_bravotra", "TB_MESES_USADOS WHERE MU_ANO = 2042"));
		}

		[Fact]
		public void AbrirMesNoEscritorioEstadual_AbreOMesDaIgrejaComSeuNome()
		{
			Banco.Valor("bririvik_AM", "DELETE FROM TB_MESES_FECHAMENTO_IGREJA WHERE MFI_ANO = 2043");

			// The expected result is church 001, month 3 named Março, with value 0.00.
			Site.Abrir("PROJETO/DataPages/Processo_Abri_Mes_BRIRIVIK_AM.aspx?ParamMes=3&ParamAno=2043");

			Assert.Equal("001|3|2043|Março|0.00", Banco.Valor("bririvik_AM",
				"SELECT string_agg(concat_ws('|', IGR_CODIGO, MFI_MES, MFI_ANO, MFI_MES_EXTENSO, MFI_VALOR), ',') FROM TB_MESES_FECHAMENTO_IGREJA WHERE MFI_ANO = 2043"));
		}
	}
}

/*
 * Runs the closing process pages against bririvik_bravotra and bririvik_AM and compares the rows
 * they leave. The Relatorio and MesFechado queries flatten those rows to one string per year.
 * Preparar clears a year in both databases and inserts five fixed entries, so each expected value
 * below can be traced back to them.
 */
using Xunit;

namespace Program.Tests
{
	// The monthly closing of the church '001' (db/local.sql), each test in a year of its own (2044-2048).
	public class FechamentoTests
	{
		const string Local = "bririvik_bravotra";
		const string Estadual = "bririvik_AM";
		/// <summary>
		/// concat_ws skips NULL columns, so a row without CAT_NOME simply has one field fewer.
		/// Numeric values come back with their two decimals, as in 150.00.
		/// </summary>
		const string Relatorio = "SELECT string_agg(concat_ws('|', IGR_CODIGO, RF_MES, RF_ANO, CAT_ID, CAT_NOME, RF_VALOR), ',' ORDER BY CAT_ID) FROM TB_REL_FECHAMENTO WHERE RF_ANO = $1";
		const string MesFechado = "SELECT string_agg(concat_ws('|', IGR_CODIGO, MFI_MES, MFI_ANO, MFI_VALOR), ',' ORDER BY IGR_CODIGO) FROM TB_MESES_FECHAMENTO_IGREJA WHERE MFI_ANO = $1";

		static void Preparar(int Ano)
		{
			Banco.Valor(Local, "DELETE FROM TB_LANCAMENTO WHERE EXTRACT(YEAR FROM LAN_DATA) = $1", Ano);
			Banco.Valor(Local, "DELETE FROM TB_REL_FECHAMENTO WHERE RF_ANO = $1", Ano);
			Banco.Valor(Local, "DELETE FROM TB_MESES_FECHAMENTO_IGREJA WHERE MFI_ANO = $1", Ano);
			Banco.Valor(Estadual, "DELETE FROM TB_REL_FECHAMENTO WHERE RF_ANO = $1", Ano);
			Banco.Valor(Estadual, "DELETE FROM TB_MESES_FECHAMENTO_IGREJA WHERE MFI_ANO = $1", Ano);
			// All entries fall on 10 March except the last, where date plus 31 gives 10 April. The
			// March receipts are 100 + 50 = 150 in category 1 and 30 in category 2. The 20 expense
			// and April's 9 must stay out of every March total.
			Banco.Valor(Local, "INSERT INTO TB_LANCAMENTO (LAN_DATA, LAN_VALOR, LAN_TIPO, CAT_ID, CAT_NOME) VALUES ($1, 100, 'R', 1, 'Dizimos'), ($1, 50, 'R', 1, 'Dizimos'), "
				+ "($1, 30, 'R', 2, 'Ofertas'), ($1, 20, 'D', 3, 'Despesas'), ($1 + 31, 9, 'R', 1, 'Dizimos')", new System.DateOnly(Ano, 3, 10));
		}

		[Fact]
		public void RelatorioLocal_UmaLinhaPorCategoriaDaReceitaDoMes()
		{
			Preparar(2044);

			Site.Abrir("DataPages/Processo_Local_Rel_Fechamento.aspx?ParamMes=3&ParamAno=2044");

			Assert.Equal("001|3|2044|1|Dizimos|150.00,001|3|2044|2|Ofertas|30.00", Banco.Valor(Local, Relatorio, 2044));
		}

		[Fact]
		public void RelatorioLocal_JaNoEscritorioEstadual_NaoERefeito()
		{
			Preparar(2045);
			// A report for church 001, March 2045, already present in bririvik_AM must stop the
			// local one from being built.
			Banco.Valor(Estadual, "INSERT INTO TB_REL_FECHAMENTO (IGR_CODIGO, RF_MES, RF_ANO, CAT_ID, RF_VALOR) VALUES ('001', 3, 2045, 1, 150)");

			Site.Abrir("DataPages/Processo_Local_Rel_Fechamento.aspx?ParamMes=3&ParamAno=2045");

			Assert.Equal(0, Banco.Contar(Local, "TB_REL_FECHAMENTO WHERE RF_ANO = 2045"));
		}

		[Fact]
		public void LancarValoresDoMes_LancaOTotalDaReceita()
		{
			Preparar(2046);

			Site.Abrir("PROJETO/DataPages/Processo_Lancar_Valores_MesFech_Local.aspx?ParamMes=3&ParamAno=2046");

			// The month's total counts only March receipts: 150 + 30 = 180, leaving out the 20
			// expense and April's 9.
			Assert.Equal("001|3|2046|180.00", Banco.Valor(Local, MesFechado, 2046));
		}

		[Fact]
		public void EnviarRelatorio_DuasVezes_UmaSoCopiaNoEscritorioEstadual_AnoInvalidoDeixaAJanelaAberta()
		{
			Preparar(2047);
			Banco.Valor(Local, "INSERT INTO TB_REL_FECHAMENTO (IGR_CODIGO, RF_MES, RF_ANO, CAT_ID, CAT_NOME, RF_VALOR) VALUES ('001', 3, 2047, 1, 'Dizimos', 150), ('001', 3, 2047, 2, 'Ofertas', 30), ('001', 4, 2047, 1, 'Dizimos', 9)");
			// A stale state-office row (category 9, value 999) for the same month must be
			// replaced, and the local April row must not be sent.
			Banco.Valor(Estadual, "INSERT INTO TB_REL_FECHAMENTO (IGR_CODIGO, RF_MES, RF_ANO, CAT_ID, RF_VALOR) VALUES ('001', 3, 2047, 9, 999)");
			string Pagina = "PROJETO/DataPages/Processo_Enviar_Rel_BRIRIVIK.aspx?ParamCodIgreja=001&ParamAno=2047&ParamMes=3&ParamMesExtenso=Mar%C3%A7o";

			// An unconvertible year must show the format error and keep the window open.
			string Html = Site.Pressionar(Pagina.Replace("ParamAno=2047", "ParamAno=abc"), "Button2");
			Assert.Contains("format", Site.Erro(Html));
			Assert.DoesNotContain(Site.FecharJanela, Html);

			Assert.Contains("<span id=\"Label2\">Março</span>", Site.Pressionar(Pagina, "Button2"));
			Assert.Contains(Site.FecharJanela, Site.Pressionar(Pagina, "Button2"));

			// After two sends there is still one copy: only March's categories 1 and 2, with their
			// local names.
			Assert.Equal("001|3|2047|1|Dizimos|150.00,001|3|2047|2|Ofertas|30.00", Banco.Valor(Estadual, Relatorio, 2047));
		}

		[Fact]
		public void AtualizarValorAPagar_OEscritorioEstadualRecebeOValorLocalDaIgreja()
		{
			Preparar(2048);
			Banco.Valor(Local, "INSERT INTO TB_MESES_FECHAMENTO_IGREJA (IGR_CODIGO, MFI_MES, MFI_ANO, MFI_VALOR) VALUES ('001', 3, 2048, 250.75)");
			Banco.Valor(Estadual, "INSERT INTO TB_MESES_FECHAMENTO_IGREJA (IGR_CODIGO, MFI_MES, MFI_ANO, MFI_VALOR) VALUES ('001', 3, 2048, 0), ('002', 3, 2048, 0)");

			Site.Abrir("Secretaria/DataPages/Processo_Atualizar_Valor_a_Pagar_BRIRIVIK_Sede.aspx?ParamMes=3&ParamAno=2048&ParamIgreja=001");

			// Only church 001 takes the local 250.75; church 002 keeps its 0.00.
			Assert.Equal("001|3|2048|250.75,002|3|2048|0.00", Banco.Valor(Estadual, MesFechado, 2048));
		}
	}
}

/*
 * Runs the process pages that post entries into TB_LANCAMENTO of velvelio and bririvik_bravotra,
 * and checks what they wrote through two summary queries. Parameters go in the query string in the
 * pages' pt-BR form (dd/MM/yyyy dates, decimal commas), under each page's own parameter names.
 * Tests that share a year clear it first, and the assembly turns off parallel runs, so one test's
 * rows cannot leak into another's.
 */
using Xunit;

namespace Program.Tests
{
	// The processes that post entries; each test's entries are dated in a year of its own (2033-2039).
	public class LancamentoTests
	{
		const string Velvelio = "velvelio";
		const string Local = "bririvik_bravotra";
		/// <summary>
		/// DISTINCT folds identical rows into one string, so three equal installments show as one.
		/// concat_ws drops NULL columns, so a page that leaves CAT_ID, CAT_NOME, LAN_TIPO_OFERTANTE
		/// or GC_ID empty yields a shorter string, as in the missionary offering test.
		/// </summary>
		const string Colunas = "SELECT string_agg(DISTINCT concat_ws('|', LAN_DESCRICAO, LAN_VALOR, LAN_TIPO, CAT_ID, CAT_NOME, COR_ID, CON_ID, CC_ID, LAN_ROL_MEMBRO, LAN_TIPO_OFERTANTE, LAN_FORMA, GC_ID), ',') FROM TB_LANCAMENTO ";
		const string Datas = "SELECT string_agg(LAN_DATA::text, ',' ORDER BY LAN_DATA) FROM TB_LANCAMENTO ";

		static void LimparAno(string Nome, int Ano)
		{
			Banco.Valor(Nome, "DELETE FROM TB_LANCAMENTO WHERE EXTRACT(YEAR FROM LAN_DATA) = $1", Ano);
		}

		[Fact]
		public void Gerar_TresParcelas_UmaPorMesDesdeOPrimeiroVencimento()
		{
			LimparAno(Velvelio, 2033);

			// From 31/01/2033 the due dates are 31 Jan, 28 Feb and 31 Mar. March is expected back
			// on the 31st, so February's clamp to the 28th must not carry into later months.
			string Html = Site.Abrir("velvelio/DataPages/Gerar.aspx?ParQuantidade=3&ParDataPrimeiroVenc=31/01/2033&ParDescricao=Aluguel&ParCorrentista=2&ParCategoria=4&ParTipo=D"
				+ "&ParConta=1&ParValor=150,50&ParCC=3&ParRolMembro=9&ParTipoOfertante=true&ParamGC_ID=5&ParaCatNome=Despesas");

			Assert.Equal("", Site.Erro(Html));
			Assert.Equal("2033-01-31,2033-02-28,2033-03-31", Banco.Valor(Velvelio, Datas + "WHERE EXTRACT(YEAR FROM LAN_DATA) = 2033"));
			// 150,50 is read as 150.50, and ParTipoOfertante=true comes out as t.
			Assert.Equal("Aluguel|150.50|D|4|Despesas|2|1|3|9|t|5", Banco.Valor(Velvelio, Colunas + "WHERE EXTRACT(YEAR FROM LAN_DATA) = 2033"));
		}

		[Fact]
		public void ProcessoGerar_LeOsParametrosComOsNomesDaSuaPagina()
		{
			LimparAno(Local, 2034);

			// This page takes Param names, including ParamDescrica and ParamCG_ID. With no
			// parameter for LAN_TIPO_OFERTANTE, the expected value is f.
			Site.Abrir("PROJETO/DataPages/Processo_Gerar.aspx?ParamQuantidade=2&ParamDataPrimeiroVenc=10/05/2034&ParamDescrica=Dizimo&ParamCorrentista=7&ParamCategoria=8&ParamTipo=R"
				+ "&ParamConta=2&ParamValor=20&ParamCC=1&ParamRolMembro=4&ParamCG_ID=6&ParamCatNome=Dizimos");

			Assert.Equal("2034-05-10,2034-06-10", Banco.Valor(Local, Datas + "WHERE EXTRACT(YEAR FROM LAN_DATA) = 2034"));
			Assert.Equal("Dizimo|20.00|R|8|Dizimos|7|2|1|4|f|6", Banco.Valor(Local, Colunas + "WHERE EXTRACT(YEAR FROM LAN_DATA) = 2034"));
		}

		[Fact]
		public void Gerar_SemPrimeiroVencimento_MostraErroENaoLancaNada()
		{
			// An empty first due date must surface an error and post no installment.
			string Html = Site.Abrir("velvelio/DataPages/Gerar.aspx?ParQuantidade=2&ParDataPrimeiroVenc=&ParDescricao=SemVencimento&ParValor=10");

			Assert.NotEqual("", Site.Erro(Html));
			Assert.Equal(0, Banco.Contar(Velvelio, "TB_LANCAMENTO WHERE LAN_DESCRICAO = 'SemVencimento'"));
		}

		[Fact]
		public void LancarOfertaMissionaria_LancaUmaReceita()
		{
			LimparAno(Velvelio, 2035);

			Site.Abrir("velvelio/DataPages/Processo_Lancar_Oferta_Missionaria.aspx?ParamValor=30,25&ParamRolMembro=12&ParamData=20/06/2035&ParamConta=1&ParamCentroCusto=2"
				+ "&ParamDesc=Oferta missionaria&Paramforma=Dinheiro&ParamCOR_ID=3");

			Assert.Equal("2035-06-20", Banco.Valor(Velvelio, Datas + "WHERE EXTRACT(YEAR FROM LAN_DATA) = 2035"));
			Assert.Equal("Oferta missionaria|30.25|R|3|1|2|12|Dinheiro", Banco.Valor(Velvelio, Colunas + "WHERE EXTRACT(YEAR FROM LAN_DATA) = 2035"));
		}

		[Fact]
		public void LancarReceita_LancaNaCategoriaComSeuNome()
		{
			LimparAno(Local, 2036);
			// The upsert pins category 36 to 'Ofertas' whatever a previous run left, since the
			// entry's CAT_NOME is expected to match it.
			Banco.Valor(Local, "INSERT INTO TB_CATEGORIA VALUES (36, 'Ofertas') ON CONFLICT (CAT_ID) DO UPDATE SET CAT_NOME = 'Ofertas'");

			Site.Abrir("DataPages/Processo_Lancar_Receita.aspx?ParamDes=Oferta&ParamDataLanc=15/03/2036&ParamValor=50,00&ParamCategoria=36&ParamConta=1&ParamCentroCusto=2&ParamForma=Pix&ParamRolMembro=5");

			Assert.Equal("2036-03-15", Banco.Valor(Local, Datas + "WHERE EXTRACT(YEAR FROM LAN_DATA) = 2036"));
			Assert.Equal("Oferta|50.00|R|36|Ofertas|1|2|5|Pix", Banco.Valor(Local, Colunas + "WHERE EXTRACT(YEAR FROM LAN_DATA) = 2036"));
		}

		[Fact]
		public void LancarReceita_CategoriaDesconhecida_NaoLancaNada()
		{
			// This test reuses 2036 and so clears the year itself. An unknown category 9999 must
			// post nothing.
			LimparAno(Local, 2036);

			Site.Abrir("DataPages/Processo_Lancar_Receita.aspx?ParamDes=Oferta&ParamDataLanc=16/03/2036&ParamValor=50,00&ParamCategoria=9999");

			Assert.Equal(0, Banco.Contar(Local, "TB_LANCAMENTO WHERE EXTRACT(YEAR FROM LAN_DATA) = 2036"));
		}

		[Fact]
		public void DestinoOfertaMissionaria_UmaDespesaPorDestinoComSeuPercentual()
		{
			LimparAno(Local, 2037);
			Banco.Valor(Local, "DELETE FROM TB_PARAM_OFERTA_MISSAO");
			// Each destination gets the value times its percentage: 200 × 60% = 120 and 200 × 40%
			// = 80, both as expenses. Their names come from bririvik_AM's TB_CATEGORIA, while the
			// entries land in bririvik_bravotra.
			Banco.Valor(Local, "INSERT INTO TB_PARAM_OFERTA_MISSAO (CAT_ID, POM_PERCENTUAL) VALUES (37, 60), (38, 40)");
			Banco.Valor("bririvik_AM", "DELETE FROM TB_CATEGORIA WHERE CAT_ID IN (37, 38)");
			Banco.Valor("bririvik_AM", "INSERT INTO TB_CATEGORIA VALUES (37, 'Missoes Nacionais'), (38, 'Missoes Mundiais')");

			Site.Abrir("Tesouraria/DataPages/Processo_destino_oferta_missionaria.aspx?Paramdata=05/07/2037&Paramvalor=200,00&ParamRolMembro=1&ParamConta=2&ParamCentroCusto=3&ParamForma=Pix&ParamCategoria=Missoes");

			Assert.Equal("Missoes|120.00|D|37|Missoes Nacionais|2|3|1|Pix,Missoes|80.00|D|38|Missoes Mundiais|2|3|1|Pix",
				Banco.Valor(Local, Colunas + "WHERE LAN_DATA = '2037-07-05'"));
		}

		[Fact]
		public void DestinoOfertaMissionaria_ErroNoSegundoDestino_DesfazOPrimeiro()
		{
			Banco.Valor(Local, "DELETE FROM TB_PARAM_OFERTA_MISSAO");
			Banco.Valor(Local, "INSERT INTO TB_PARAM_OFERTA_MISSAO (CAT_ID, POM_PERCENTUAL) VALUES (37, 1), (38, 999)");

			// The second destination (999% of 5000000000000000) is expected to overflow.
			// GeneralProcessProvider commits only after the whole process returns, so the first
			// destination's insert must be undone too.
			string Html = Site.Abrir("Tesouraria/DataPages/Processo_destino_oferta_missionaria.aspx?Paramdata=06/07/2037&Paramvalor=5000000000000000&ParamCategoria=Estouro");

			Assert.Contains("overflow", Site.Erro(Html));
			Assert.Equal(0, Banco.Contar(Local, "TB_LANCAMENTO WHERE LAN_DESCRICAO = 'Estouro'"));
		}

		[Fact]
		public void ContribuicaoMinisterial_DespesaDaReceitaDoMes()
		{
			LimparAno(Local, 2038);
			// March receipts are 100 + 50.5 = 150.50, and the 40 expense and April's 7 stay out.
			// The result is posted as an expense dated the first of the month.
			Banco.Valor(Local, "INSERT INTO TB_LANCAMENTO (LAN_DATA, LAN_VALOR, LAN_TIPO) VALUES ('2038-03-05', 100, 'R'), ('2038-03-20', 50.5, 'R'), ('2038-03-21', 40, 'D'), ('2038-04-01', 7, 'R')");

			Site.Abrir("PROJETO/DataPages/Processo_Lancar_Contruibuicao_Ministerial.aspx?ParamMes=3&ParamAno=2038");

			Assert.Equal("Contribuição Ministerial|150.50|D", Banco.Valor(Local, Colunas + "WHERE LAN_DATA = '2038-03-01'"));
		}

		[Fact]
		public void AtualizarSaldoAno_DuasVezes_UmSoSaldoNoPrimeiroDiaDoMesSeguinte()
		{
			LimparAno(Local, 2039);
			// The balance up to February is 100 − 30 = 70, posted as type S on 1 March, and the
			// March entry is not counted. After another 10 receipt in February, the rerun must
			// give 80 and still leave one S row on that day.
			Banco.Valor(Local, "INSERT INTO TB_LANCAMENTO (LAN_DATA, LAN_VALOR, LAN_TIPO) VALUES ('2039-01-05', 100, 'R'), ('2039-02-10', 30, 'D'), ('2039-03-10', 5, 'R')");
			string Pagina = "PROJETO/DataPages/Processo_Atualizar_Saldo_Ano.aspx?ParamMes=2&ParamAno=2039";

			Site.Abrir(Pagina);
			Assert.Equal("Saldo anterior|70.00|S", Banco.Valor(Local, Colunas + "WHERE LAN_DATA = '2039-03-01'"));

			Banco.Valor(Local, "INSERT INTO TB_LANCAMENTO (LAN_DATA, LAN_VALOR, LAN_TIPO) VALUES ('2039-02-11', 10, 'R')");
			Site.Abrir(Pagina);
			Assert.Equal("Saldo anterior|80.00|S", Banco.Valor(Local, Colunas + "WHERE LAN_DATA = '2039-03-01'"));
			Assert.Equal(1, Banco.Contar(Local, "TB_LANCAMENTO WHERE LAN_TIPO = 'S' AND LAN_DATA = '2039-03-01'"));
		}
	}
}

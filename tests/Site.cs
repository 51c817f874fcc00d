using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Npgsql;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Program.Tests
{
	// The site that host/start-site runs, called as a browser would.
	public static class Site
	{
		/// <summary>
		/// The tests share fixed databases, which is why parallel runs are disabled for the
		/// assembly.
		/// </summary>
		static readonly HttpClient Cliente = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/") };

		public static string Abrir(string Caminho)
		{
			return Cliente.GetStringAsync(Caminho).Result;
		}

		// Opens the page, then posts it back with its __VIEWSTATE and __EVENTVALIDATION as the button would.
		public static string Pressionar(string Caminho, string Botao)
		{
			// Takes the hidden fields whose names start with "__". The markup must put name, id
			// and value in that order. Values are HTML-decoded before being posted back.
			var Campos = Regex.Matches(Abrir(Caminho), "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"")
				.ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
			// The button's name posted as a field is what makes the postback run its click.
			Campos[Botao] = Botao;
			return Cliente.PostAsync(Caminho, new FormUrlEncodedContent(Campos)).Result.Content.ReadAsStringAsync().Result;
		}

		// What Button2 registers to close its window once the process has run.
		public const string FecharJanela = "GetRadWindow().close()";

		public static string Erro(string Html)
		{
			// Empty when the page has no ErrorLabel or the label is empty.
			return Regex.Match(Html, "<span id=\"ErrorLabel\">(.*?)</span>").Groups[1].Value;
		}
	}

	// The site's databases; values are $1, $2, ... in the SQL.
	public static class Banco
	{
		public static object Valor(string Nome, string Sql, params object[] Valores)
		{
			using var Conexao = new NpgsqlConnection("Host=127.0.0.1;Username=tesouraria;Password=tesouraria;Database=" + Nome);
			Conexao.Open();
			using var Comando = new NpgsqlCommand(Sql, Conexao);
			foreach (object Valor in Valores)
			{
				// Unnamed parameters bind positionally to $1, $2, ... in order.
				Comando.Parameters.Add(new NpgsqlParameter { Value = Valor });
			}
			// The first column of the first row. A statement that returns no rows gives null.
			return Comando.ExecuteScalar();
		}

		public static long Contar(string Nome, string TabelaOndeSql, params object[] Valores)
		{
			// count(*) is bigint, hence long. TabelaOndeSql is pasted in as it stands.
			return (long)Valor(Nome, "SELECT count(*) FROM " + TabelaOndeSql, Valores);
		}
	}
}

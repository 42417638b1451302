/*
 * Gives the tests one way to reach the database, store settings, sign in and send requests to a
 * page. Each Exec or Scalar opens its own connection from the DEFAULT connection string. Reset
 * empties tables that all test classes share, which is why the assembly turns off parallel runs.
 */
using System;
using System.Configuration;
using System.IO;
using GeneXus.Application;
using GeneXus.Http;
using Newtonsoft.Json.Linq;
using Npgsql;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PlanLicencia.Tests
{
	/// <summary>The site folder, the database and the request entry, as the tests use them.</summary>
	static class Site
	{
		public static readonly string WebFolder = FindWebFolder();

		static string FindWebFolder()
		{
			var folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
			// Climbs from the test binaries' folder until a parent holds web/web.config.
			while ( ! File.Exists(Path.Combine(folder.FullName, "web", "web.config")) )
				folder = folder.Parent;
			return Path.Combine(folder.FullName, "web");
		}

		public static void Exec(string sql, params object[] values)
		{
			using ( var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["DEFAULT"].ConnectionString) )
			using ( var command = new NpgsqlCommand(sql, connection) )
			{
				connection.Open();
				for ( int i = 0; i < values.Length; i++ )
					command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
				command.ExecuteNonQuery();
			}
		}

		public static object Scalar(string sql)
		{
			using ( var connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["DEFAULT"].ConnectionString) )
			using ( var command = new NpgsqlCommand(sql, connection) )
			{
				connection.Open();
				return command.ExecuteScalar();
			}
		}

		/// <summary>Empty tables but for leave types A (no acceptance needed) and B (needs it).</summary>
		public static void Reset()
		{
			Exec("TRUNCATE Parametro, Funcionario, TipLicencia, FunAgrupacion, Supervisor, Auditoria");
			// Type B needs acceptance (S) and type A does not (N); cargatiplic filters on this
			// flag.
			Exec("INSERT INTO TipLicencia VALUES (:p0, :p1, :p2), (:p3, :p4, :p5)", "B", "Especial", "S", "A", "Anual", "N");
		}

		/// <summary>Stores a parameter's number, text, date or bytes (with the extension given).</summary>
		public static void Param(string group, string key, short index, object value, string extension = null)
		{
			// The column follows the value's type: short, string, DateTime, and anything else as
			// bytes. A long value can be spread over several indexes, as with pwdEnc.
			string column = value is short ? "ParNumero" : value is string ? "ParTexto" : value is DateTime ? "ParFecha" : "ParBinario";
			Exec("INSERT INTO Parametro (ParGrupo, ParClave, ParIndice, " + column + ", ParExtension) VALUES (:p0, :p1, :p2, :p3, :p4)", group, key, index, value, extension);
		}

		public static GxContext SignIn(int funId = 7, string name = "Perez, Ana", string company = "Acme")
		{
			var context = new GxContext { BasePath = WebFolder };
			// The session gets the SdtsdtGlobal JSON that the pages read as the signed-in user.
			signin.SignIn(context, new JObject { ["Funid"] = funId, ["Funnomape"] = name, ["Empresa"] = company }.ToString());
			return context;
		}

		public static JObject Post(GXDataArea page, string eventName, JObject parms)
		{
			return page.Respond("POST", "", new JObject { ["event"] = eventName, ["parms"] = parms }.ToString());
		}

		public static string Wire(DateTime date) => date.ToString("yyyy-MM-dd");

		/// <summary>
		/// The quoted slashes keep '/' whatever the culture's date separator, matching the pages'
		/// dd/mm/yy output.
		/// </summary>
		public static string DToC(DateTime date) => date.ToString("dd'/'MM'/'yy");
	}
}

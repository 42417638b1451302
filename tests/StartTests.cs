/*
 * Checks how the leave form opens and the procedures it draws its settings from. The constructor
 * stores the enabled-year date, the group and the mail switch. Each test then either opens
 * tplanlicencia with a mode and supervisor flag and reads the combos, attributes, control
 * properties, hidden hashes and state it answers, or calls cargatiplic, pparln40, pparlf and
 * leegenteini directly with missing keys and folders.
 */
using System;
using System.IO;
using System.Linq;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.Utils;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PlanLicencia.Tests
{
	public class StartTests
	{
		static readonly DateTime Enabled = new DateTime(2026, 3, 1);

		public StartTests()
		{
			Site.Reset();
			Site.Param("PLANLICEN", "ANIOHABAG", 0, Enabled);
			Site.Param("PLANLICEN", "FunAId", 0, (short)3);
			Site.Param("GENTEAG", "NOTILICE", 0, (short)1);
		}

		[Fact]
		public void Opening_a_new_leave_for_a_non_supervisor()
		{
			JObject page = new tplanlicencia(Site.SignIn()).Respond("GET", "INS,N", "");

			// A non-supervisor creating a leave sees only type A, which needs no acceptance.
			Assert.Equal(new[] { "A" }, page["combos"]["TLICID"].Select(item => (string)item[0]));
			Assert.Equal("SO", (string)page["attributes"]["AV25PLiEstadoDefault"]);
			Assert.Equal("0", (string)page["properties"]["PLIFECMODI"]["Visible"]);
			Assert.Null(page["properties"]["PLIFECREIN"]);
			Assert.Equal("1", (string)page["attributes"]["AV28puedeModificarSolicitud"]);
			Assert.Equal("01/03/26", (string)page["attributes"]["AV24FecAnioHabilitadoAg"]);
			Assert.Equal("3", (string)page["attributes"]["AV31FunAId"]);
			Assert.Equal("1", (string)page["attributes"]["AV42HabilitaCorreo"]);
			Assert.Equal("PLIFECINIC", (string)page["focus"]);
			// The log file is created empty under PublicTempStorage when the form opens, and its
			// path is repeated in the state.
			string log = (string)page["attributes"]["AV61ArchivoDetalleEnvio"];
			Assert.StartsWith(Path.Combine(Site.WebFolder, "PublicTempStorage") + Path.DirectorySeparatorChar, log);
			Assert.Equal("", File.ReadAllText(log));
			foreach ( string hidden in new[] { "gxhash_vFUNAID", "gxhash_vHABILITACORREO", "gxhash_vARCHIVODETALLEENVIO" } )
				Assert.Matches("^[0-9A-F]{64}$", (string)page["hidden"][hidden]);
			JObject state = (JObject)page["state"];
			Assert.Equal("INS", (string)state["vMODE"]);
			Assert.Equal("N", (string)state["vSUPERVISA"]);
			Assert.Equal(3, (int)state["vFUNAID"]);
			Assert.Equal(1, (int)state["vHABILITACORREO"]);
			Assert.Equal(log, (string)state["vARCHIVODETALLEENVIO"]);
			Assert.Equal(7, (int)state["vSDTGLOBAL"]["Funid"]);
			Assert.Equal("Perez, Ana", (string)state["vSDTGLOBAL"]["Funnomape"]);
		}

		[Fact]
		public void Opening_a_leave_to_modify_as_supervisor_with_the_return_date_hidden()
		{
			Site.Param("PLANLICEN", "MODSOLICIT", 0, (short)0);
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			// A gente.ini with ocultafechareintegro=S hides the return-date controls; leegenteini
			// looks for it under the context's BasePath.
			File.WriteAllText(Path.Combine(folder, "gente.ini"), "otra=1\nocultafechareintegro=S\n");
			GxContext context = Site.SignIn();
			// BasePath is set after SignIn, because SignIn points it at the web folder.
			context.BasePath = folder;

			JObject page = new tplanlicencia(context).Respond("GET", "UPD,S", "");

			Assert.Equal(new[] { "A", "B" }, page["combos"]["TLICID"].Select(item => (string)item[0]));
			Assert.Equal("N", (string)page["attributes"]["AV25PLiEstadoDefault"]);
			Assert.Equal("0", (string)page["attributes"]["AV28puedeModificarSolicitud"]);
			Assert.Null(page["properties"]["PLIFECMODI"]);
			foreach ( string control in new[] { "TEXTBLOCK7", "vDIAFECREINTEGRO", "PLIFECREIN" } )
				Assert.Equal("0", (string)page["properties"][control]["Visible"]);
		}

		[Fact]
		public void Leave_types_leave_out_those_needing_acceptance_only_for_a_new_leave_of_a_non_supervisor()
		{
			string[] Types(string mode, string supervisa)
			{
				new cargatiplic(new GxContext()).execute(mode, supervisa, out GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> items);
				return Enumerable.Range(1, items.Count).Select(i => items.Item(i).gxTpr_Tlicid).ToArray();
			}
			// Type B is left out only for INS with supervisor flag N.
			Assert.Equal(new[] { "A" }, Types("INS", "N"));
			Assert.Equal(new[] { "A", "B" }, Types("INS", "S"));
			Assert.Equal(new[] { "A", "B" }, Types("UPD", "N"));
		}

		[Fact]
		public void A_missing_setting_keeps_the_value_passed_or_reports_it()
		{
			var context = new GxContext { BasePath = Site.WebFolder };
			string group = "PLANLICEN", key = "NOHAY";
			short index = 0, number = 42;
			DateTime date = new DateTime(2020, 5, 6);
			// A key with no parameter row leaves the ref values as they were passed.
			new pparln40(context).execute(ref group, ref key, ref index, ref number);
			new pparlf(context).execute(ref group, ref key, ref index, ref date);
			Assert.Equal(42, number);
			Assert.Equal(new DateTime(2020, 5, 6), date);

			// leegenteini returns an empty value and 1 for a missing key, the stored value and 0
			// for a found one, and 1 when the folder has no gente.ini.
			new leegenteini(context).execute("nohay", out string value, out short ret);
			Assert.Equal(("", 1), (value, (int)ret));
			new leegenteini(context).execute("ocultafechareintegro", out value, out ret);
			Assert.Equal(("N", 0), (value, (int)ret));
			context.BasePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			new leegenteini(context).execute("ocultafechareintegro", out value, out ret);
			Assert.Equal(1, ret);
		}
	}
}

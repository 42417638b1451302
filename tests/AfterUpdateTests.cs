/*
 * Checks the audit text written when an existing leave is saved. Modify opens the form in UPD
 * mode, fills each field and its O-prefixed old value with the same value, lets the test change
 * some fields and posts AFTER TRN. It then reads the audit description for employee 7.
 */
using System;
using GeneXus.Application;
using GeneXus.Programs;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PlanLicencia.Tests
{
	public class AfterUpdateTests
	{
		static readonly DateTime Start = DateTime.Today.AddDays(20), End = DateTime.Today.AddDays(24);

		public AfterUpdateTests()
		{
			Site.Reset();
		}

		/// <summary>Opens the form in UPD, then posts AFTER TRN with a leave's old values and its new ones.</summary>
		static string Modify(Action<JObject> change)
		{
			GxContext context = Site.SignIn();
			JObject parms = (JObject)new tplanlicencia(context).Respond("GET", "UPD,N", "")["state"];
			parms["FUNID"] = 7;
			parms["FUNAPENOM"] = "Perez, Ana";
			parms["TLICDES"] = parms["O1309TLicDes"] = "Anual";
			parms["PLIDIAS"] = parms["O1301PLiDias"] = 5;
			parms["PLIFECINIC"] = parms["O1302PLiFecInic"] = Site.Wire(Start);
			parms["PLIFECFIN"] = parms["O1303PLiFecFin"] = Site.Wire(End);
			parms["PLIESTADO"] = parms["O1305PLiEstado"] = "SO";
			parms["PLIOBSFUN"] = parms["O1307PLiObsFun"] = "Viaje";
			// Only fields changed here differ from their old values, so only they appear in the
			// audit text.
			change(parms);
			Site.Post(new tplanlicencia(context), "AFTER TRN", parms);
			return (string)Site.Scalar("SELECT AudDescripcion FROM Auditoria WHERE AudCodigo = 14 AND FunId = 7");
		}

		[Fact]
		public void A_modified_leave_is_audited_with_its_changed_fields()
		{
			string audit = Modify(parms =>
			{
				parms["PLIDIAS"] = 6;
				parms["PLIESTADO"] = "A";
			});

			Assert.Equal("Modifica licencia al funcionario 7 - Perez, Ana. Días =      6, Estado = A", audit);
		}

		[Fact]
		public void Nothing_changed_or_only_a_time_changed_leaves_the_audit_text_empty()
		{
			// An unchanged leave still writes an audit row, with empty text. TRUNCATE removes it
			// so the next Scalar reads only the new row.
			Assert.Equal("", Modify(parms => { }));
			Site.Exec("TRUNCATE Auditoria");
			// A time added to the same start date does not count as a change.
			Assert.Equal("", Modify(parms => parms["PLIFECINIC"] = Site.Wire(Start) + "T10:30:00"));
		}
	}
}

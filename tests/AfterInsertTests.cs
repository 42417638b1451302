/*
 * Checks what saving a new leave triggers after the transaction: the audit row, the request mail
 * to supervisors, the per-recipient log file, and the counts and messages answered. The
 * constructor rebuilds the data with one employee in group 3 and three supervisors of that group,
 * then starts a local SMTP server. Settings switches mailing on or off and points it at that
 * server. SaveNewLeave opens the form and posts AFTER TRN with the state the form returned, so
 * each call writes its own log file.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Programs;
using netDumbster.smtp;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PlanLicencia.Tests
{
	public class AfterInsertTests : IDisposable
	{
		static readonly DateTime Start = DateTime.Today.AddDays(20), End = DateTime.Today.AddDays(24);
		/// <summary>
		/// The port is picked per test instance, before the server starts in the constructor, and
		/// kept as a short because the mail port is stored as a number parameter.
		/// </summary>
		readonly short port = FreePort();
		readonly SimpleSmtpServer smtp;

		public AfterInsertTests()
		{
			Site.Reset();
			Site.Exec("INSERT INTO Funcionario VALUES (7, 'Perez, Ana', NULL), (8, 'Sosa, Luis', 'luis@example.com'), (9, 'Vera, Eva', NULL), (10, 'Rios, Teo', 'teo@example.com')");
			Site.Exec("INSERT INTO FunAgrupacion VALUES (7, 3, 'G1')");
			// Only supervisor 8 (flag S, with an address) gets mail. Supervisor 9 (flag S, no
			// address) is logged as not sent, and supervisor 10 (flag N) is skipped, giving one
			// sent and one not sent.
			Site.Exec("INSERT INTO Supervisor VALUES (3, 'G1', 10, 'N'), (3, 'G1', 9, 'S'), (3, 'G1', 8, 'S')");
			Site.Param("PLANLICEN", "FunAId", 0, (short)3);
			Site.Param("AGSMTP", "direccion", 0, "licencias@example.com");
			smtp = SimpleSmtpServer.Start(port);
		}

		public void Dispose() => smtp.Dispose();

		/// <summary>A port below 32768 (the stored port is a SMALLINT) that nothing listens on.</summary>
		static short FreePort()
		{
			// Tries ports upward from 25025 and returns the first one a loopback listener can
			// bind; a SocketException moves on to the next candidate.
			for ( short candidate = 25025; ; candidate++ )
			{
				var listener = new TcpListener(IPAddress.Loopback, candidate);
				try
				{
					listener.Start();
					listener.Stop();
					return candidate;
				}
				catch ( SocketException ) { }
			}
		}

		void Settings(short notilice, bool host = true)
		{
			Site.Param("GENTEAG", "NOTILICE", 0, notilice);
			if ( host )
			{
				Site.Param("AGSMTP", "host", 0, "127.0.0.1");
				Site.Param("AGSMTP", "PUERTOSMTP", 0, port);
			}
		}

		/// <summary>Opens the form in INS, then posts AFTER TRN with its state and a new leave.</summary>
		static (JObject response, string log) SaveNewLeave()
		{
			GxContext context = Site.SignIn();
			// The GET in INS mode for a non-supervisor answers the state, including vMODE and the
			// log path, which the post sends back.
			JObject state = (JObject)new tplanlicencia(context).Respond("GET", "INS,N", "")["state"];
			state["FUNID"] = 7;
			state["FUNAPENOM"] = "Perez, Ana";
			state["TLICID"] = "A";
			state["TLICDES"] = "Anual";
			state["PLIDIAS"] = 5;
			state["PLIFECINIC"] = Site.Wire(Start);
			state["PLIFECFIN"] = Site.Wire(End);
			state["PLIESTADO"] = "SO";
			state["PLIOBSFUN"] = "Viaje";
			return (Site.Post(new tplanlicencia(context), "AFTER TRN", state), (string)state["vARCHIVODETALLEENVIO"]);
		}

		/// <summary>
		/// Takes the first part's body with CRLF turned into LF and trailing blanks trimmed, so
		/// expected texts can be written with plain newlines.
		/// </summary>
		static string Body(SmtpMessage mail) => mail.MessageParts[0].BodyData.Replace("\r\n", "\n").TrimEnd();

		static string Audit() => (string)Site.Scalar("SELECT AudDescripcion FROM Auditoria WHERE AudCodigo = 14 AND FunId = 7");

		[Fact]
		public void A_new_leave_is_audited_and_mailed_to_each_supervisor_who_allows_it()
		{
			Settings(1);
			// The encrypted password is stored split over indexes 0 and 1 of pwdEnc, as a text
			// spread over two parameter rows.
			string password = Crypto.Encrypt64("S3cretPw!", Crypto.GetServerKey());
			Site.Param("AGSMTP", "usuario", 0, "mailer-user");
			Site.Param("AGSMTP", "pwdEnc", 0, password.Substring(0, 10));
			Site.Param("AGSMTP", "pwdEnc", 1, password.Substring(10));

			(JObject response, string log) = SaveNewLeave();

			Assert.Equal(1L, Site.Scalar("SELECT COUNT(*) FROM Auditoria"));
			Assert.Equal("Agrega licencia al funcionario 7 - Perez, Ana, Tipo de licencia = Anual, Días =      5, Fecha inicio = "
				+ Site.DToC(Start) + ", Fecha fin = " + Site.DToC(End) + ", Estado = SO, Obs. func. = Viaje", Audit());
			SmtpMessage mail = Assert.Single(smtp.ReceivedEmail);
			Assert.Equal("luis@example.com", mail.ToAddresses.Single().Address);
			Assert.Equal("Solicitud de Licencia", mail.Subject);
			// The return date is empty, so it shows as blanks around the separators, '  /  /  '.
			Assert.Equal("Estimado/a Sosa, Luis,\n\nEl funcionario/a Perez, Ana ha solicitado licencia de tipo ANUAL con comienzo el "
				+ Site.DToC(Start) + " y finalizacion " + Site.DToC(End) + ".\nReintegrandose el   /  /  .\n\nObservaciones: \nViaje\nAtentamente,\nAcme",
				Body(mail));
			string[] lines = File.ReadAllLines(log);
			// There is one line per supervisor flagged S: a sent line with a dd/mm/yy hh:mm stamp
			// and a line for the one with no address. The supervisor flagged N leaves no line.
			Assert.Equal(2, lines.Length);
			Assert.Matches(@"^luis@example\.com - enviado \d\d/\d\d/\d\d \d\d:\d\d$", lines[0]);
			Assert.Equal("Correo no enviado por no tener correo", lines[1]);
			JObject oparms = (JObject)response["oparms"];
			Assert.Equal(19, oparms.Count);
			Assert.Equal(1m, (decimal)oparms["vMENSAJESENVIADOS"]);
			Assert.Equal(1m, (decimal)oparms["vMENSAJESNOENVIADOS"]);
			// Neither the mail credentials, the second half of the stored password nor the host
			// may appear in the JSON answered.
			foreach ( string secret in new[] { "S3cretPw!", "mailer-user", password.Substring(10), "127.0.0.1" } )
				Assert.DoesNotContain(secret, response.ToString());
		}

		[Fact]
		public void A_stored_template_becomes_the_html_body()
		{
			Settings(1);
			// The placeholders become the company, employee, leave type, dates, return date,
			// observations and supervisor name. The expected body also drops the empty line and
			// the indentation before the second paragraph.
			Site.Param("PlanEnvSol", "PlantSoliH", 0, Encoding.UTF8.GetBytes("<p>EMP</p>\n\n  <p>NOMFUN: TIPLIC FCHINI-FCHFIN FCHREIN OBSSOL</p>\n<p>SUPNOM</p>\n"), "html");

			SaveNewLeave();

			SmtpMessage mail = Assert.Single(smtp.ReceivedEmail);
			Assert.Contains("Content-Type: text/html", mail.Data);
			Assert.Equal("<p>Acme</p>\n<p>Perez, Ana: ANUAL " + Site.DToC(Start) + "-" + Site.DToC(End) + "   /  /   Viaje</p>\n<p>Sosa, Luis</p>", Body(mail));
		}

		[Fact]
		public void Mail_failures_and_settings_are_logged_reported_or_skipped()
		{
			Settings(1);
			// With the server stopped the send fails, so the log line carries a nonzero error
			// number and both supervisors flagged S count as not sent.
			smtp.Stop();
			(JObject response, string log) = SaveNewLeave();
			string[] lines = File.ReadAllLines(log);
			Assert.Matches(@"^luis@example\.com - error al enviar: +[1-9]\d* \d\d/\d\d/\d\d \d\d:\d\d$", lines[0]);
			Assert.Equal(2m, (decimal)response["oparms"]["vMENSAJESNOENVIADOS"]);
			Assert.Equal(0m, (decimal)response["oparms"]["vMENSAJESENVIADOS"]);

			// Without the host setting the page answers one configuration message and return 1,
			// yet the audit row is still written and nothing is logged.
			Site.Exec("DELETE FROM Parametro WHERE ParGrupo = 'AGSMTP' AND ParClave = 'host'");
			(response, log) = SaveNewLeave();
			Assert.Equal("Falta configurar el correo electrónico en Configuración|Remitente", (string)response["messages"].Single());
			Assert.Equal(1, (int)response["return"]);
			Assert.Equal(2L, Site.Scalar("SELECT COUNT(*) FROM Auditoria"));
			Assert.Empty(File.ReadAllLines(log));

			Site.Exec("DELETE FROM Parametro WHERE ParGrupo = 'GENTEAG'");
			Settings(0, host: false);
			(response, log) = SaveNewLeave();
			Assert.Empty(response["messages"]);
			Assert.Empty(File.ReadAllLines(log));
			Assert.Equal(3L, Site.Scalar("SELECT COUNT(*) FROM Auditoria"));
		}
	}
}

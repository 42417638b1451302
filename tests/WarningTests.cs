/*
 * Checks the warning popup raised when a leave's start date is not after today. Save posts AFTER
 * TRN in DSP mode with only a start date. The popup link then opens showmsg in the same context,
 * so the session values it set are present. An altered query makes showmsg answer an error instead
 * of the message.
 */
using System;
using GeneXus.Application;
using GeneXus.Programs;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PlanLicencia.Tests
{
	public class WarningTests
	{
		public WarningTests()
		{
			Site.Reset();
		}

		static JObject Save(GxContext context, string startDate)
		{
			return Site.Post(new tplanlicencia(context), "AFTER TRN", new JObject { ["vMODE"] = "DSP", ["PLIFECINIC"] = startDate });
		}

		[Fact]
		public void A_start_date_of_today_opens_the_warning_popup_and_its_page_shows_it()
		{
			GxContext context = Site.SignIn();

			string popup = (string)Save(context, Site.Wire(DateTime.Today))["popup"];

			Assert.StartsWith("showmsg.aspx?", popup);
			Assert.NotEqual("", context.GetCookie("GX_SESSION_ID"));
			Assert.Equal("S", context.GetSession().Get("ShowMsgHab"));
			JObject page = new showmsg(context).Respond("GET", popup.Substring(popup.IndexOf('?') + 1), "");
			Assert.Equal("Aviso: La fecha inicio es anterior a la de hoy", (string)page["attributes"]["AV8Mensaje"]);
			Assert.Equal("Plan de licencias", (string)page["attributes"]["AV9Titulo"]);
			Assert.Empty(page["messages"]);

			// A future or empty start date answers an empty popup.
			Assert.Equal("", (string)Save(context, Site.Wire(DateTime.Today.AddDays(1)))["popup"]);
			Assert.Equal("", (string)Save(context, "")["popup"]);
		}

		[Fact]
		public void An_altered_link_shows_an_error_and_no_message()
		{
			GxContext context = Site.SignIn();
			string query = ((string)Save(context, Site.Wire(DateTime.Today.AddDays(-3)))["popup"]).Split('?')[1];
			char[] altered = query.ToCharArray();
			// Swapping A and B makes character 10 of the query always differ from the link as
			// answered.
			altered[10] = altered[10] == 'A' ? 'B' : 'A';

			JObject page = new showmsg(context).Respond("GET", new string(altered), "");

			Assert.Single(page["messages"]);
			Assert.Null(page["attributes"]["AV8Mensaje"]);
		}
	}
}

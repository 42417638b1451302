/*
 * Checks the event tables of the two pages and what happens when an event with no handler code is
 * posted. Each page is made without a context. Every table entry must name a handler, list its
 * inputs as an array and have outputs.
 */
using System.Collections.Generic;
using System.Linq;
using GeneXus.Http;
using GeneXus.Programs;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PlanLicencia.Tests
{
	public class EventTableTests
	{
		[Theory]
		[InlineData(typeof(tplanlicencia), 15)]
		[InlineData(typeof(planlicenciasupervis), 23)]
		public void Each_event_is_read_whole_with_its_handler_inputs_and_outputs(System.Type page, int events)
		{
			Dictionary<string, JObject> table = ((GXDataArea)System.Activator.CreateInstance(page)).GetEventTable();

			Assert.Equal(events, table.Count);
			foreach ( JObject ev in table.Values )
			{
				Assert.NotEmpty((string)ev["handler"]);
				Assert.IsType<JArray>(ev["iparms"]);
				Assert.NotEmpty(ev["oparms"]);
			}
			if ( page == typeof(tplanlicencia) )
			{
				Assert.Equal("E123I2", (string)table["AFTER TRN"]["handler"]);
				Assert.Equal(19, table["AFTER TRN"]["oparms"].Count());
			}
		}

		[Fact]
		public void An_event_whose_handler_has_no_code_is_named_and_nothing_runs()
		{
			JObject panel = Site.Post(new planlicenciasupervis(), "'EXCELEXPORTA'", new JObject());
			JObject form = Site.Post(new tplanlicencia(), "VALID_TLICID", new JObject { ["PLIACEPTAD"] = "S" });

			// The answer to an empty handler names it, the panel by handler code and the form by
			// event name. Nothing is set in outputs or attributes.
			Assert.Contains("E144S2", (string)panel["messages"].Single());
			Assert.Contains("Valid_Tlicid", (string)form["messages"].Single());
			Assert.Empty(form["oparms"]);
			Assert.Empty(form["attributes"]);
		}
	}
}

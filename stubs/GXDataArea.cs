// Stand-in for the runtime library's web page base class: the one request entry that the HTTP
// handler and the tests share, the client event tables that the pages register, their dispatch,
// and the page helpers that the generated code calls (attributes, properties, signed tokens,
// encrypted links).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Utils;
using GeneXus.WebControls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GeneXus.Http
{
	public abstract class GXDataArea : IHttpHandler
	{
		protected GxContext context;
		protected msglist GX_msglist = new msglist();
		private readonly Dictionary<string, string> eventMetadata = new Dictionary<string, string>();
		private string[] webParms = new string[0];
		private int webParmIndex;

		protected GXDataArea( )
		{
			context = new GxContext();
		}

		public bool IsReusable => false;

		public virtual void InitializeDynEvents( )
		{
		}

		public virtual void webExecute( )
		{
		}

		public void ProcessRequest( HttpContext httpContext )
		{
			string body = new StreamReader(httpContext.Request.InputStream, Encoding.UTF8).ReadToEnd();
			JObject response = Respond(httpContext.Request.HttpMethod, httpContext.Request.Url.Query.TrimStart('?'), body);
			httpContext.Response.ContentType = "application/json";
			httpContext.Response.Write(response.ToString(Formatting.None));
		}

		/// <summary>
		/// The request entry: a GET runs webExecute and answers the state the client posts back; a
		/// POST {"event":..., "parms":{...}} runs that event's handler.
		/// </summary>
		public JObject Respond( string method, string query, string body )
		{
			context.httpAjaxContext = new HttpAjaxContext();
			context.nUserReturn = 0;
			GX_msglist = new msglist();
			webParms = query.Split(',');
			webParmIndex = 0;
			JObject oparms = new JObject();
			JObject state = null;
			if ( string.Equals(method, "POST", StringComparison.OrdinalIgnoreCase) )
			{
				var reader = new JsonTextReader(new StringReader(body)) { DateParseHandling = DateParseHandling.None };
				oparms = DispatchEvent(JObject.Load(reader));
			}
			else
			{
				webExecute();
				state = State();
			}
			var combos = new JObject();
			foreach ( FieldInfo field in GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) )
			{
				if ( field.GetValue(this) is GXCombobox combo )
					combos[combo.Name] = combo.ToJArray();
			}
			var response = new JObject
			{
				["attributes"] = context.httpAjaxContext.attributes,
				["properties"] = context.httpAjaxContext.properties,
				["hidden"] = context.httpAjaxContext.hidden,
				["combos"] = combos,
				["focus"] = context.httpAjaxContext.focus,
				["messages"] = new JArray(GX_msglist.Items.ToArray()),
				["popup"] = context.httpAjaxContext.popup,
				["return"] = context.nUserReturn,
				["oparms"] = oparms,
			};
			if ( state != null )
				response["state"] = state;
			return response;
		}

		/// <summary>
		/// The client event table: each event's two registered halves joined and read.
		/// </summary>
		public Dictionary<string, JObject> GetEventTable( )
		{
			if ( eventMetadata.Count == 0 )
				InitializeDynEvents();
			var table = new Dictionary<string, JObject>();
			foreach ( KeyValuePair<string, string> entry in eventMetadata )
				table[entry.Key] = JObject.Parse(entry.Value);
			return table;
		}

		protected void setEventMetadata( string eventName, string metadata )
		{
			eventMetadata.TryGetValue(eventName, out string joined);
			eventMetadata[eventName] = joined + metadata;
		}

		private JObject DispatchEvent( JObject post )
		{
			string eventName = (string)post["event"];
			JObject parms = post["parms"] as JObject ?? new JObject();
			JObject oparms = new JObject();
			if ( ! GetEventTable().TryGetValue(eventName, out JObject ev) )
			{
				GX_msglist.addItem("El evento " + eventName + " no existe en esta página");
				return oparms;
			}
			string handler = (string)ev["handler"];
			MethodInfo method = GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if ( method == null )
			{
				GX_msglist.addItem("El evento " + eventName + " no tiene su manejador " + handler);
				return oparms;
			}
			foreach ( JObject parm in ev["iparms"] )
			{
				FieldInfo field = Member((string)parm["av"]);
				JToken value = field == null ? null : parms[(string)parm["fld"] ?? (string)parm["av"]];
				if ( value != null )
					field.SetValue(this, FromWire(value, field.FieldType));
			}
			try
			{
				method.Invoke(this, null);
			}
			catch ( TargetInvocationException e )
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			foreach ( JObject parm in ev["oparms"] )
			{
				FieldInfo field = Member((string)parm["av"]);
				if ( field != null )
					oparms[(string)parm["fld"] ?? (string)parm["av"]] = ToWire(field.GetValue(this));
			}
			return oparms;
		}

		/// <summary>
		/// After a GET: the value of every member that an event takes as input with a field name,
		/// under that name, which is what the client posts back.
		/// </summary>
		private JObject State( )
		{
			var state = new JObject();
			foreach ( JObject ev in GetEventTable().Values )
			{
				foreach ( JObject parm in ev["iparms"] )
				{
					FieldInfo field = Member((string)parm["av"]);
					if ( field != null && parm["fld"] != null )
						state[(string)parm["fld"]] = ToWire(field.GetValue(this));
				}
			}
			return state;
		}

		private FieldInfo Member( string name )
		{
			return name == null ? null : GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
		}

		private static object FromWire( JToken value, Type type )
		{
			if ( typeof(GxUserType).IsAssignableFrom(type) )
			{
				var sdt = (GxUserType)Activator.CreateInstance(type);
				sdt.FromJObject((JObject)value);
				return sdt;
			}
			if ( type == typeof(DateTime) )
			{
				string text = (string)value;
				return string.IsNullOrEmpty(text) ? DateTime.MinValue : DateTime.Parse(text, CultureInfo.InvariantCulture);
			}
			return value.ToObject(type);
		}

		/// <summary>
		/// Wire form of a value: numbers as numbers, dates as yyyy-MM-dd (an empty date as ""), an
		/// SDT as an object, a collection or array as an array.
		/// </summary>
		public static JToken ToWire( object value )
		{
			switch ( value )
			{
				case null:
					return JValue.CreateNull();
				case string text:
					return text;
				case DateTime date:
					return date == DateTime.MinValue ? "" : date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
				case GxUserType sdt:
					return sdt.ToJObject();
				case IEnumerable items:
					var array = new JArray();
					foreach ( object item in items )
						array.Add(ToWire(item));
					return array;
				default:
					return JToken.FromObject(value);
			}
		}

		/// <summary>The next comma-separated parameter of the page's query, URL-decoded.</summary>
		protected string GetNextPar( )
		{
			return webParmIndex < webParms.Length ? WebUtility.UrlDecode(webParms[webParmIndex++]) : "";
		}

		protected void AssignAttri( string pgmName, bool sendAjax, string name, string value )
		{
			context.httpAjaxContext.attributes[name] = value;
		}

		protected void AssignProp( string pgmName, bool sendAjax, string control, string property, string value, bool sendCallback )
		{
			if ( ! (context.httpAjaxContext.properties[control] is JObject properties) )
				context.httpAjaxContext.properties[control] = properties = new JObject();
			properties[property] = value;
		}

		/// <summary>HMAC-SHA256 of the program name and value under the server key, in hex.</summary>
		protected string GetSecureSignedToken( string pgmName, string value, GxContext context )
		{
			using ( var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(Crypto.GetServerKey())) )
				return Crypto.ToHex(hmac.ComputeHash(Encoding.UTF8.GetBytes(pgmName + value)));
		}

		protected string Encrypt64( string value, string key )
		{
			return Crypto.Encrypt64(value, key);
		}

		protected string Decrypt64( string value, string key )
		{
			return Crypto.Decrypt64(value, key);
		}

		/// <summary>Encrypt64 in the URL-safe base64 alphabet, with no padding.</summary>
		protected string UriEncrypt64( string value, string key )
		{
			return Crypto.Encrypt64(value, key).Replace('+', '-').Replace('/', '_').TrimEnd('=');
		}

		protected string UriDecrypt64( string value, string key )
		{
			string base64 = value.Replace('-', '+').Replace('_', '/');
			return Crypto.Decrypt64(base64.PadRight(base64.Length + (4 - base64.Length % 4) % 4, '='), key);
		}

		protected string UrlEncode( string value )
		{
			return WebUtility.UrlEncode(value);
		}

		protected string formatLink( string link )
		{
			return link;
		}
	}
}

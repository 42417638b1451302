// Stand-in for the runtime library's request context: local formats, the session, the cookies of
// the request and the response, the popup and focus of an ajax answer and the site folder. Under
// an HTTP request they wrap System.Web's; without one (tests) the session and cookies live here.
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.SessionState;
using GeneXus.Http;
using GeneXus.Utils;
using Newtonsoft.Json.Linq;

namespace GeneXus.Application
{
	public class GxContext
	{
		public LocalUtil localUtil = new LocalUtil();
		public HttpAjaxContext httpAjaxContext = new HttpAjaxContext();
		public short nUserReturn;
		public short wjLocDisableFrm;
		public object[] webReturnParms = new object[0];
		public object[] webReturnParmsMetadata = new object[0];
		/// <summary>The site folder: the application's own under a host, the program's folder without one.</summary>
		public string BasePath;
		private readonly HttpContext http;
		private readonly Dictionary<string, string> cookies = new Dictionary<string, string>();
		private readonly Dictionary<string, string> session = new Dictionary<string, string>();

		public GxContext( ) : this(HttpContext.Current)
		{
		}

		public GxContext( HttpContext http )
		{
			this.http = http;
			BasePath = http == null ? AppDomain.CurrentDomain.BaseDirectory : HttpRuntime.AppDomainAppPath;
			if ( http != null )
			{
				foreach ( string name in http.Request.Cookies.AllKeys )
					cookies[name] = http.Request.Cookies[name].Value;
			}
		}

		public string GetPhysicalPath( )
		{
			return BasePath;
		}

		public IGxSession GetSession( )
		{
			return new GxWebSession(http?.Session, session);
		}

		public string GetCookie( string name )
		{
			return cookies.TryGetValue(name, out string value) ? value : "";
		}

		/// <summary>Sets a response cookie; it is read back by GetCookie in the same request.</summary>
		public short SetCookie( string name, string value, string path, DateTime expires, string domain, int secure )
		{
			cookies[name] = value;
			if ( http != null )
			{
				var cookie = new HttpCookie(name, value) { Path = string.IsNullOrEmpty(path) ? "/" : path, Secure = secure == 1 };
				if ( expires != DateTime.MinValue )
					cookie.Expires = expires;
				if ( ! string.IsNullOrEmpty(domain) )
					cookie.Domain = domain;
				http.Response.Cookies.Set(cookie);
			}
			return 0;
		}

		public short GetHttpSecure( )
		{
			return (short)(http != null && http.Request.IsSecureConnection ? 1 : 0);
		}

		public void PopUp( string url, object[] parms )
		{
			httpAjaxContext.popup = url;
		}

		public void DoAjaxSetFocus( string controlName )
		{
			httpAjaxContext.focus = controlName;
		}

		public void setWebReturnParms( object[] parms )
		{
			webReturnParms = parms;
		}

		public void setWebReturnParmsMetadata( object[] parms )
		{
			webReturnParmsMetadata = parms;
		}
	}

	/// <summary>What one ajax answer carries besides the event's outputs.</summary>
	public class HttpAjaxContext
	{
		public JObject attributes = new JObject();
		public JObject properties = new JObject();
		public JObject hidden = new JObject();
		public string focus = "";
		public string popup = "";

		public void ajax_rsp_assign_sdt_attri( string pgmName, bool sendAjax, string name, object sdt )
		{
			attributes[name] = GXDataArea.ToWire(sdt);
		}
	}

	/// <summary>The web session: System.Web's under a request, else the context's own values.</summary>
	public class GxWebSession : IGxSession
	{
		private readonly HttpSessionState httpSession;
		private readonly Dictionary<string, string> values;

		public GxWebSession( HttpSessionState httpSession, Dictionary<string, string> values )
		{
			this.httpSession = httpSession;
			this.values = values;
		}

		public void Set( string key, string value )
		{
			if ( httpSession != null )
				httpSession[key] = value;
			else
				values[key] = value;
		}

		public string Get( string key )
		{
			if ( httpSession != null )
				return (string)httpSession[key] ?? "";
			return values.TryGetValue(key, out string value) ? value : "";
		}
	}
}

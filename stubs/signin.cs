// Stand-in for the sign-in service: POST signin.aspx with the user's SdtsdtGlobal JSON
// (Funid, Funnomape, Empresa) keeps it in the session, where get_sdtglobal reads it.
using System.IO;
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GeneXus.Programs;

namespace GeneXus.Http
{
	public class signin : IHttpHandler, IRequiresSessionState
	{
		public bool IsReusable => false;

		public void ProcessRequest( HttpContext http )
		{
			if ( http.Request.HttpMethod != "POST" )
			{
				http.Response.StatusCode = 405;
				return;
			}
			SignIn(new GxContext(http), new StreamReader(http.Request.InputStream).ReadToEnd());
			http.Response.ContentType = "application/json";
			http.Response.Write("{}");
		}

		public static void SignIn( GxContext context, string sdtGlobalJson )
		{
			var sdtGlobal = new SdtsdtGlobal();
			sdtGlobal.FromJSonString(sdtGlobalJson);
			context.GetSession().Set("sdtGlobal", sdtGlobal.ToJSonString());
		}
	}
}

using System;
using System.Net;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Http;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// Popup that shows a message and its title. Its link is encrypted with the key kept in the
	/// GX_SESSION_ID cookie and ends with a 6-digit checksum of the plain text, so an altered link
	/// shows no message.
	/// </summary>
	public class showmsg : GXDataArea, System.Web.SessionState.IRequiresSessionState
	{
		public showmsg( )
		{
			initialize();
		}

		public showmsg( GxContext context )
		{
			this.context = context;
			initialize();
		}

		public override void webExecute( )
		{
			GXKey = Decrypt64( context.GetCookie( "GX_SESSION_ID"), Crypto.GetServerKey( ));
			GXDecQS = UriDecrypt64( GetNextPar( ), GXKey);
			if ( ( GXDecQS.Length > 6 ) && ( StringUtil.StrCmp(GXDecQS.Substring( GXDecQS.Length - 6), Crypto.CheckSum( GXDecQS.Substring( 0, GXDecQS.Length - 6), 6)) == 0 ) && GXDecQS.StartsWith( "showmsg.aspx") )
			{
				GXParms = GXDecQS.Substring( 12, GXDecQS.Length - 18).Split(',');
				AV8Mensaje = WebUtility.UrlDecode( GXParms[0]);
				AssignAttri("", false, "AV8Mensaje", AV8Mensaje);
				AV9Titulo = ( GXParms.Length > 1 ) ? WebUtility.UrlDecode( GXParms[1]) : "";
				AssignAttri("", false, "AV9Titulo", AV9Titulo);
			}
			else
			{
				GX_msglist.addItem("Enlace no válido");
			}
		}

		public void initialize( )
		{
			GXKey = "";
			GXDecQS = "";
			AV8Mensaje = "";
			AV9Titulo = "";
		}

		private string GXKey ;
		private string GXDecQS ;
		private string AV8Mensaje ;
		private string AV9Titulo ;
		private string[] GXParms ;
	}
}

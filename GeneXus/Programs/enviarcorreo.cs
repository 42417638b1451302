using System;
using System.Net;
using System.Net.Mail;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// Sends one mail through the SMTP server given (host and port, SSL/TLS when the flag is 1, the
	/// user and password only when authentication is 1). A non-blank HTML body is sent as HTML,
	/// otherwise the plain body is sent as text, both in UTF-8. The error is 0 when the mail was
	/// sent, the server's status code when it refused it, and 1 for any other failure (bad address,
	/// no connection).
	/// </summary>
	public class enviarcorreo : GXProcedure
	{
		public enviarcorreo( GxContext context )
		{
			this.context = context;
		}

		public void executeSubmit( string aP0_Para ,
		                           string aP1_De ,
		                           string aP2_Usuario ,
		                           string aP3_Pwd ,
		                           string aP4_Host ,
		                           short aP5_Autentica ,
		                           string aP6_Asunto ,
		                           string aP7_Cuerpo ,
		                           string aP8_CuerpoHTML ,
		                           short aP9_Puerto ,
		                           short aP10_SSL_TLS ,
		                           out long aP11_Error )
		{
			this.AV8Para = aP0_Para;
			this.AV9De = aP1_De;
			this.AV10Usuario = aP2_Usuario;
			this.AV11Pwd = aP3_Pwd;
			this.AV12Host = aP4_Host;
			this.AV13Autentica = aP5_Autentica;
			this.AV14Asunto = aP6_Asunto;
			this.AV15Cuerpo = aP7_Cuerpo;
			this.AV16CuerpoHTML = aP8_CuerpoHTML;
			this.AV17Puerto = aP9_Puerto;
			this.AV18SSL_TLS = aP10_SSL_TLS;
			this.AV19Error = 0 ;
			initialize();
			executePrivate();
			aP11_Error=this.AV19Error;
		}

		void executePrivate( )
		{
			AV19Error = 0;
			try
			{
				AV20Client = new SmtpClient(AV12Host, AV17Puerto);
				AV20Client.Timeout = 20000;
				AV20Client.EnableSsl = (AV18SSL_TLS == 1);
				if ( AV13Autentica == 1 )
				{
					AV20Client.Credentials = new NetworkCredential(AV10Usuario, AV11Pwd);
				}
				if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV16CuerpoHTML)) )
				{
					AV21Message = new MailMessage(AV9De, AV8Para, AV14Asunto, AV16CuerpoHTML);
					AV21Message.IsBodyHtml = true;
				}
				else
				{
					AV21Message = new MailMessage(AV9De, AV8Para, AV14Asunto, AV15Cuerpo);
					AV21Message.IsBodyHtml = false;
				}
				AV21Message.SubjectEncoding = Encoding.UTF8;
				AV21Message.BodyEncoding = Encoding.UTF8;
				AV21Message.HeadersEncoding = Encoding.UTF8;
				AV20Client.Send(AV21Message);
				AV19Error = 0;
			}
			catch ( SmtpException e )
			{
				AV19Error = ( (int)(e.StatusCode) > 0 ) ? (int)(e.StatusCode) : 1;
			}
			catch ( Exception )
			{
				AV19Error = 1;
			}
			finally
			{
				AV21Message?.Dispose();
				AV21Message = null;
				AV20Client?.Dispose();
				AV20Client = null;
			}
		}

		public override void initialize( )
		{
			AV19Error = 0;
			AV20Client = null;
			AV21Message = null;
		}

		private short AV13Autentica ;
		private short AV17Puerto ;
		private short AV18SSL_TLS ;
		private long AV19Error ;
		private string AV8Para ;
		private string AV9De ;
		private string AV10Usuario ;
		private string AV11Pwd ;
		private string AV12Host ;
		private string AV14Asunto ;
		private string AV15Cuerpo ;
		private string AV16CuerpoHTML ;
		private SmtpClient AV20Client ;
		private MailMessage AV21Message ;
	}
}

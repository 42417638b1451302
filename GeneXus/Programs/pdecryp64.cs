using System;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	/// <summary>
	/// Decrypts a text that was encrypted and base64-encoded under the site's server key. An empty
	/// text, or one that the key does not open, gives "".
	/// </summary>
	public class pdecryp64 : GXProcedure
	{
		public pdecryp64( GxContext context )
		{
			this.context = context;
		}

		public void execute( string aP0_TextoEnc ,
		                     out string aP1_Texto )
		{
			this.AV8TextoEnc = aP0_TextoEnc;
			this.AV9Texto = "" ;
			initialize();
			executePrivate();
			aP1_Texto=this.AV9Texto;
		}

		void executePrivate( )
		{
			if ( String.IsNullOrEmpty(AV8TextoEnc) )
			{
				AV9Texto = "";
				return;
			}
			AV9Texto = Crypto.Decrypt64( AV8TextoEnc, Crypto.GetServerKey( ));
		}

		public override void initialize( )
		{
			AV9Texto = "";
		}

		private string AV8TextoEnc ;
		private string AV9Texto ;
	}
}

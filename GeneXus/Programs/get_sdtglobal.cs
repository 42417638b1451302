using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The signed-in user's SDT, kept in the session by the sign-in; an empty SDT when nobody is
	/// signed in.
	/// </summary>
	public class get_sdtglobal : GXProcedure
	{
		public get_sdtglobal( GxContext context )
		{
			this.context = context;
		}

		public void execute( out SdtsdtGlobal aP0_sdtGlobal )
		{
			initialize();
			executePrivate();
			aP0_sdtGlobal=this.AV8sdtGlobal;
		}

		void executePrivate( )
		{
			AV10json = AV9WebSession.Get("sdtGlobal");
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV10json)) )
			{
				AV8sdtGlobal.FromJSonString(AV10json);
			}
		}

		public override void initialize( )
		{
			AV8sdtGlobal = new SdtsdtGlobal();
			AV9WebSession = context.GetSession();
			AV10json = "";
		}

		private string AV10json ;
		private IGxSession AV9WebSession ;
		private SdtsdtGlobal AV8sdtGlobal ;
	}
}

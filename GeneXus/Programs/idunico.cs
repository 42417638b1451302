using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	/// <summary>
	/// Returns a new unique id: a new Guid as 32 hex digits without separators.
	/// </summary>
	public class idunico : GXProcedure
	{
		public idunico( GxContext context )
		{
			this.context = context;
		}

		public void execute( out string aP0_id )
		{
			initialize();
			executePrivate();
			aP0_id=this.AV8id;
		}

		void executePrivate( )
		{
			AV8id = Guid.NewGuid().ToString("N");
		}

		public override void initialize( )
		{
			AV8id = "";
		}

		private string AV8id ;
	}
}

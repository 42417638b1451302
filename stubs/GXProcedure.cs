// Stand-in for the runtime library's procedure base: the context a procedure runs in, and the
// initialize() that creates its objects and data stores.
using GeneXus.Application;

namespace GeneXus.Procedure
{
	public abstract class GXProcedure
	{
		protected GxContext context;

		public abstract void initialize( );
	}
}

/*
 * Looks up ParFecha in the Parametro table for one group, key and index, and returns it through
 * the fourth ref argument. execute copies its arguments into fields and calls initialize, which
 * creates the provider over pparlf__default's single cursor together with a one-slot date buffer.
 * executePrivate then runs, and the fields are copied back. Per row, getResults fills the buffer
 * and executePrivate copies the date out, while group, key and index return as they came.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	/// <summary>
	/// Reads the date of the parameter (group, key, index). A missing parameter leaves the date as
	/// it came.
	/// </summary>
	public class pparlf : GXProcedure
	{
		public pparlf( GxContext context )
		{
			this.context = context;
		}

		public void execute( ref string aP0_ParGrupo ,
		                     ref string aP1_ParClave ,
		                     ref short aP2_ParIndice ,
		                     ref DateTime aP3_ParFecha )
		{
			this.AV8ParGrupo = aP0_ParGrupo;
			this.AV9ParClave = aP1_ParClave;
			this.AV10ParIndice = aP2_ParIndice;
			this.AV11ParFecha = aP3_ParFecha;
			initialize();
			executePrivate();
			aP0_ParGrupo=this.AV8ParGrupo;
			aP1_ParClave=this.AV9ParClave;
			aP2_ParIndice=this.AV10ParIndice;
			aP3_ParFecha=this.AV11ParFecha;
		}

		void executePrivate( )
		{
			/* Using cursor P00012 */
			pr_default.execute(0, new Object[] {AV8ParGrupo, AV9ParClave, AV10ParIndice});
			// Status is 101 right after execute when no row matches, so the loop is skipped and
			// the caller's date stays. When several rows match, each one overwrites the date.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1005ParFecha = P00012_A1005ParFecha[0];
				AV11ParFecha = A1005ParFecha;
				pr_default.readNext(0);
			}
			pr_default.close(0);
		}

		public override void initialize( )
		{
			P00012_A1005ParFecha = new DateTime[] {DateTime.MinValue} ;
			A1005ParFecha = DateTime.MinValue;
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.pparlf__default(),
				new Object[][] {
				    new Object[] {
				   P00012_A1005ParFecha
				   }
				}
			);
		}

		private short AV10ParIndice ;
		private string AV8ParGrupo ;
		private string AV9ParClave ;
		private DateTime AV11ParFecha ;
		private DateTime A1005ParFecha ;
		private IDataStoreProvider pr_default ;
		private DateTime[] P00012_A1005ParFecha ;
	}

	public class pparlf__default : DataStoreHelperBase, IDataStoreHelper
	{
		static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
		  };
		}

		private void cursorDefinitions( )
		{
			// The definitions are static and made once, on first use. The parameter names follow
			// the order of the values given in executePrivate.
			if ( def == null )
			{
				def = new CursorDef[] {
					new CursorDef("P00012", "SELECT ParFecha FROM Parametro WHERE ParGrupo = :AV8ParGrupo AND ParClave = :AV9ParClave AND ParIndice = :AV10ParIndice", "AV8ParGrupo", "AV9ParClave", "AV10ParIndice")
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Column 1 is ParFecha. A null reads as DateTime.MinValue and then overwrites the
				// caller's date.
				case 0 :
					((DateTime[]) buf[0])[0] = rslt.getGXDate(1);
					return;
			}
		}

		public override string getDataStoreName( )
		{
			return "DEFAULT";
		}
	}
}

/*
 * Reads the supervision area an employee has in one grouping, keyed on FunId and FunAId in
 * FunAgrupacion. execute copies the keys and sets the output to "", initialize binds the buffer,
 * and executePrivate copies the area of any row found. SupA is also the key that getsupfunid and
 * checkpermitenotificaciones use to filter Supervisor, together with FunAId.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	/// <summary>
	/// Reads the supervision area (SupA) that the employee belongs to within the grouping given,
	/// from FunAgrupacion. The result is "" when the employee has no row for that grouping.
	/// </summary>
	public class getsupafunc : GXProcedure
	{
		public getsupafunc( GxContext context )
		{
			this.context = context;
		}

		public void execute( int aP0_FunId ,
		                     short aP1_FunAId ,
		                     out string aP2_SupA )
		{
			this.AV8FunId = aP0_FunId;
			this.AV9FunAId = aP1_FunAId;
			// The output starts as "", which is what the caller gets when the employee has no row
			// for that grouping.
			this.AV10SupA = "" ;
			initialize();
			executePrivate();
			aP2_SupA=this.AV10SupA;
		}

		void executePrivate( )
		{
			/* Using cursor P00032 */
			pr_default.execute(0, new Object[] {AV8FunId, AV9FunAId});
			// With no rows the loop never runs; if several rows matched, the last one read would
			// decide the result.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A2011SupA = P00032_A2011SupA[0];
				// The area is returned as stored, without trimming.
				AV10SupA = A2011SupA;
				pr_default.readNext(0);
			}
			pr_default.close(0);
		}

		public override void initialize( )
		{
			AV10SupA = "";
			P00032_A2011SupA = new string[] {""} ;
			A2011SupA = "";
			// This binds the single SupA buffer, which getResults fills for each row.
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.getsupafunc__default(),
				new Object[][] {
				    new Object[] {
				   P00032_A2011SupA
				   }
				}
			);
		}

		private short AV9FunAId ;
		private int AV8FunId ;
		private string AV10SupA ;
		private string A2011SupA ;
		private IDataStoreProvider pr_default ;
		private string[] P00032_A2011SupA ;
	}

	public class getsupafunc__default : DataStoreHelperBase, IDataStoreHelper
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
			if ( def == null )
			{
				// The values are bound in the order FunId then FunAId, the same order as the
				// Object[] in executePrivate.
				def = new CursorDef[] {
					new CursorDef("P00032", "SELECT SupA FROM FunAgrupacion WHERE FunId = :AV8FunId AND FunAId = :AV9FunAId", "AV8FunId", "AV9FunAId")
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Column 1, SupA, goes into the single buffer.
				case 0 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
					return;
			}
		}

		public override string getDataStoreName( )
		{
			return "DEFAULT";
		}
	}
}

/*
 * Collects the ids of every Supervisor row for one area and grouping. execute creates an output
 * collection, then initialize replaces it with a new one along with the int buffer and the data
 * store, and that second collection is the one filled and returned. executePrivate adds one id per
 * row in ascending SupId order.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// Lists the ids of the supervisors of a supervision area (SupA) within a grouping, read from
	/// Supervisor in id order. The collection is empty when the area has no supervisors.
	/// </summary>
	public class getsupfunid : GXProcedure
	{
		public getsupfunid( GxContext context )
		{
			this.context = context;
		}

		public void execute( string aP0_SupA ,
		                     short aP1_FunAId ,
		                     out GxSimpleCollection<long> aP2_SupIds )
		{
			this.AV8SupA = aP0_SupA;
			this.AV9FunAId = aP1_FunAId;
			this.AV10SupIds = new GxSimpleCollection<long>() ;
			initialize();
			executePrivate();
			aP2_SupIds=this.AV10SupIds;
		}

		void executePrivate( )
		{
			/* Using cursor P00042 */
			pr_default.execute(0, new Object[] {AV9FunAId, AV8SupA});
			// Each pass adds one id and reads the next row; with no rows, the collection stays
			// empty but is never null.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A2022SupId = P00042_A2022SupId[0];
				// Each int id widens to long when added, and duplicate ids are kept.
				AV10SupIds.Add(A2022SupId);
				pr_default.readNext(0);
			}
			pr_default.close(0);
		}

		public override void initialize( )
		{
			AV10SupIds = new GxSimpleCollection<long>();
			// The buffer is int, to match getInt in getResults, even though the output collection
			// holds long values.
			P00042_A2022SupId = new int[] {0} ;
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.getsupfunid__default(),
				new Object[][] {
				    new Object[] {
				   P00042_A2022SupId
				   }
				}
			);
		}

		private short AV9FunAId ;
		private int A2022SupId ;
		private string AV8SupA ;
		private IDataStoreProvider pr_default ;
		private int[] P00042_A2022SupId ;
		private GxSimpleCollection<long> AV10SupIds ;
	}

	public class getsupfunid__default : DataStoreHelperBase, IDataStoreHelper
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
				// Here FunAId is bound before SupA, the reverse of execute's argument order, to
				// match the Object[] in executePrivate. ORDER BY SupId puts the ids in ascending
				// order.
				def = new CursorDef[] {
					new CursorDef("P00042", "SELECT SupId FROM Supervisor WHERE FunAId = :AV9FunAId AND SupA = :AV8SupA ORDER BY SupId", "AV9FunAId", "AV8SupA")
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Column 1, SupId, is read as an int into the single buffer.
				case 0 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					return;
			}
		}

		public override string getDataStoreName( )
		{
			return "DEFAULT";
		}
	}
}

/*
 * Looks up a single Supervisor row by grouping, area and supervisor id, and turns its
 * SupPermiteNotif into a bool. execute copies the three keys, initialize binds a one-column buffer
 * to the data store, and executePrivate runs the query and reads every row that matches. The
 * answer starts as false, so a missing row and any value other than "S" give the same result.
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
	/// Tells whether a supervisor accepts notifications for a supervision area (SupA) within a
	/// grouping: true only when that Supervisor row exists and its SupPermiteNotif is "S"; false
	/// when there is no such row or it holds any other value.
	/// </summary>
	public class checkpermitenotificaciones : GXProcedure
	{
		public checkpermitenotificaciones( GxContext context )
		{
			this.context = context;
		}

		public void execute( int aP0_SupId ,
		                     short aP1_FunAId ,
		                     string aP2_SupA ,
		                     out bool aP3_PermiteNotif )
		{
			this.AV8SupId = aP0_SupId;
			this.AV9FunAId = aP1_FunAId;
			this.AV10SupA = aP2_SupA;
			this.AV11PermiteNotif = false ;
			initialize();
			executePrivate();
			aP3_PermiteNotif=this.AV11PermiteNotif;
		}

		void executePrivate( )
		{
			// The answer is reset here as well as in execute, so whatever an earlier run set never
			// carries over.
			AV11PermiteNotif = false;
			/* Using cursor P00052 */
			pr_default.execute(0, new Object[] {AV9FunAId, AV10SupA, AV8SupId});
			// Each matching row overwrites the answer, so if several rows come back, the last one
			// read decides; with no rows the loop never runs.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A2033SupPermiteNotif = P00052_A2033SupPermiteNotif[0];
				// For example, "S" gives true, while "N" or "" give false.
				AV11PermiteNotif = (StringUtil.StrCmp(A2033SupPermiteNotif, "S")==0);
				pr_default.readNext(0);
			}
			pr_default.close(0);
		}

		public override void initialize( )
		{
			// This is the single buffer that getResults fills with SupPermiteNotif for each
			// fetched row.
			P00052_A2033SupPermiteNotif = new string[] {""} ;
			A2033SupPermiteNotif = "";
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.checkpermitenotificaciones__default(),
				new Object[][] {
				    new Object[] {
				   P00052_A2033SupPermiteNotif
				   }
				}
			);
		}

		private short AV9FunAId ;
		private int AV8SupId ;
		private string AV10SupA ;
		private string A2033SupPermiteNotif ;
		private bool AV11PermiteNotif ;
		private IDataStoreProvider pr_default ;
		private string[] P00052_A2033SupPermiteNotif ;
	}

	public class checkpermitenotificaciones__default : DataStoreHelperBase, IDataStoreHelper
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
				// The values are bound in the order FunAId, SupA, SupId, which matches the
				// Object[] passed by executePrivate. The query sets no ORDER BY.
				def = new CursorDef[] {
					new CursorDef("P00052", "SELECT SupPermiteNotif FROM Supervisor WHERE FunAId = :AV9FunAId AND SupA = :AV10SupA AND SupId = :AV8SupId", "AV9FunAId", "AV10SupA", "AV8SupId")
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Column 1, SupPermiteNotif, goes into the only buffer.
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

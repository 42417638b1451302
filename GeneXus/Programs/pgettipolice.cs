/*
 * Reads the description of one leave type by TLicId, from the same TipLicencia table that
 * cargatiplic lists. execute sets the output to "", initialize binds a single buffer, and
 * executePrivate copies the description of any row found.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	/// <summary>
	/// Reads the description (TLicDes) of the leave type given from TipLicencia. The result is ""
	/// when there is no such leave type.
	/// </summary>
	public class pgettipolice : GXProcedure
	{
		public pgettipolice( GxContext context )
		{
			this.context = context;
		}

		public void execute( string aP0_TLicId ,
		                     out string aP1_TLicDes )
		{
			this.AV8TLicId = aP0_TLicId;
			// The output starts as "", which the caller receives when no leave type has that id.
			this.AV9TLicDes = "" ;
			initialize();
			executePrivate();
			aP1_TLicDes=this.AV9TLicDes;
		}

		void executePrivate( )
		{
			/* Using cursor P00082 */
			pr_default.execute(0, new Object[] {AV8TLicId});
			// The loop stops at status 101; if several rows came back, the last one read would
			// decide the result.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1309TLicDes = P00082_A1309TLicDes[0];
				// Unlike the items built in cargatiplic, this description is not right-trimmed, so
				// it is returned exactly as stored.
				AV9TLicDes = A1309TLicDes;
				pr_default.readNext(0);
			}
			pr_default.close(0);
		}

		public override void initialize( )
		{
			AV9TLicDes = "";
			P00082_A1309TLicDes = new string[] {""} ;
			A1309TLicDes = "";
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.pgettipolice__default(),
				new Object[][] {
				    new Object[] {
				   P00082_A1309TLicDes
				   }
				}
			);
		}

		private string AV8TLicId ;
		private string AV9TLicDes ;
		private string A1309TLicDes ;
		private IDataStoreProvider pr_default ;
		private string[] P00082_A1309TLicDes ;
	}

	public class pgettipolice__default : DataStoreHelperBase, IDataStoreHelper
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
				// The id is bound as a string and compared for equality in the WHERE clause.
				def = new CursorDef[] {
					new CursorDef("P00082", "SELECT TLicDes FROM TipLicencia WHERE TLicId = :AV8TLicId", "AV8TLicId")
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Column 1, TLicDes, goes into the single buffer.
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

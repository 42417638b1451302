/*
 * Reads one employee's e-mail address by FunId. execute sets the output to "", initialize binds a
 * single string buffer to a keyed SELECT, and executePrivate copies any row returned into the
 * output.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	/// <summary>
	/// Reads the e-mail address (FunEmail) of the employee given from Funcionario. The result is ""
	/// when there is no such employee or the employee has no address.
	/// </summary>
	public class getfunemail : GXProcedure
	{
		public getfunemail( GxContext context )
		{
			this.context = context;
		}

		public void execute( int aP0_FunId ,
		                     out string aP1_FunEmail )
		{
			this.AV8FunId = aP0_FunId;
			// The output starts as "" so that when no row is found the caller gets an empty
			// string, not null.
			this.AV9FunEmail = "" ;
			initialize();
			executePrivate();
			aP1_FunEmail=this.AV9FunEmail;
		}

		void executePrivate( )
		{
			/* Using cursor P00072 */
			pr_default.execute(0, new Object[] {AV8FunId});
			// The loop stops at status 101; if more than one row came back, the last one read
			// would win.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A85FunEmail = P00072_A85FunEmail[0];
				// Unlike pgetfunapenom, this value is not trimmed, so it reaches the caller
				// exactly as it is stored in the column.
				AV9FunEmail = A85FunEmail;
				pr_default.readNext(0);
			}
			pr_default.close(0);
		}

		public override void initialize( )
		{
			AV9FunEmail = "";
			P00072_A85FunEmail = new string[] {""} ;
			A85FunEmail = "";
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.getfunemail__default(),
				new Object[][] {
				    new Object[] {
				   P00072_A85FunEmail
				   }
				}
			);
		}

		private int AV8FunId ;
		private string AV9FunEmail ;
		private string A85FunEmail ;
		private IDataStoreProvider pr_default ;
		private string[] P00072_A85FunEmail ;
	}

	public class getfunemail__default : DataStoreHelperBase, IDataStoreHelper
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
				// def is static and built only once, so every instance reuses this single SELECT.
				def = new CursorDef[] {
					new CursorDef("P00072", "SELECT FunEmail FROM Funcionario WHERE FunId = :AV8FunId", "AV8FunId")
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Column 1, FunEmail, goes into the single buffer.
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

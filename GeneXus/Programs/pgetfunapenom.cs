/*
 * Reads one employee's surname and name by FunId from Funcionario. execute sets the output to "",
 * initialize binds a single string buffer to the keyed SELECT, and executePrivate copies the value
 * of any row found, right-trimmed, into the output.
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
	/// Reads the surname and name (FunApeNom) of the employee given, without trailing blanks, from
	/// Funcionario. The result is "" when there is no such employee.
	/// </summary>
	public class pgetfunapenom : GXProcedure
	{
		public pgetfunapenom( GxContext context )
		{
			this.context = context;
		}

		public void execute( int aP0_FunId ,
		                     out string aP1_FunApeNom )
		{
			this.AV8FunId = aP0_FunId;
			// The output starts as "", which the caller receives when no row matches the id.
			this.AV9FunApeNom = "" ;
			initialize();
			executePrivate();
			aP1_FunApeNom=this.AV9FunApeNom;
		}

		void executePrivate( )
		{
			/* Using cursor P00062 */
			pr_default.execute(0, new Object[] {AV8FunId});
			// The loop stops at status 101; if several rows came back, the last one read would
			// win.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A84FunApeNom = P00062_A84FunApeNom[0];
				// RTrim removes only trailing blanks, so "ABC   " becomes "ABC" while leading
				// blanks stay.
				AV9FunApeNom = StringUtil.RTrim( A84FunApeNom);
				pr_default.readNext(0);
			}
			pr_default.close(0);
		}

		public override void initialize( )
		{
			AV9FunApeNom = "";
			P00062_A84FunApeNom = new string[] {""} ;
			A84FunApeNom = "";
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.pgetfunapenom__default(),
				new Object[][] {
				    new Object[] {
				   P00062_A84FunApeNom
				   }
				}
			);
		}

		private int AV8FunId ;
		private string AV9FunApeNom ;
		private string A84FunApeNom ;
		private IDataStoreProvider pr_default ;
		private string[] P00062_A84FunApeNom ;
	}

	public class pgetfunapenom__default : DataStoreHelperBase, IDataStoreHelper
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
				// def is static and built only once, so every instance shares this single-key
				// SELECT.
				def = new CursorDef[] {
					new CursorDef("P00062", "SELECT FunApeNom FROM Funcionario WHERE FunId = :AV8FunId", "AV8FunId")
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Column 1, FunApeNom, goes into the single buffer.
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

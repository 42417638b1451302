/*
 * Looks up ParTexto in the Parametro table for one group, key and index, and returns it through
 * the fourth ref argument. execute copies its arguments into fields and calls initialize, which
 * builds the provider over pparlc__default's single cursor and a one-slot buffer. It then runs
 * executePrivate and copies the fields back. getResults writes each row into that shared buffer,
 * executePrivate copies it out, and the first three arguments come back unchanged.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	/// <summary>
	/// Reads the text of the parameter (group, key, index). A missing parameter leaves the text as
	/// it came.
	/// </summary>
	public class pparlc : GXProcedure
	{
		public pparlc( GxContext context )
		{
			this.context = context;
		}

		public void execute( ref string aP0_ParGrupo ,
		                     ref string aP1_ParClave ,
		                     ref short aP2_ParIndice ,
		                     ref string aP3_ParTexto )
		{
			this.AV8ParGrupo = aP0_ParGrupo;
			this.AV9ParClave = aP1_ParClave;
			this.AV10ParIndice = aP2_ParIndice;
			this.AV11ParTexto = aP3_ParTexto;
			initialize();
			executePrivate();
			aP0_ParGrupo=this.AV8ParGrupo;
			aP1_ParClave=this.AV9ParClave;
			aP2_ParIndice=this.AV10ParIndice;
			aP3_ParTexto=this.AV11ParTexto;
		}

		void executePrivate( )
		{
			/* Using cursor P00032 */
			pr_default.execute(0, new Object[] {AV8ParGrupo, AV9ParClave, AV10ParIndice});
			// The provider's execute has already read the first row, so 101 here at once means no
			// match and the text keeps the caller's value. With several matches, the last row read
			// wins.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1003ParTexto = P00032_A1003ParTexto[0];
				AV11ParTexto = A1003ParTexto;
				pr_default.readNext(0);
			}
			pr_default.close(0);
		}

		public override void initialize( )
		{
			P00032_A1003ParTexto = new string[] {""} ;
			A1003ParTexto = "";
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.pparlc__default(),
				new Object[][] {
				    new Object[] {
				   P00032_A1003ParTexto
				   }
				}
			);
		}

		private short AV10ParIndice ;
		private string AV8ParGrupo ;
		private string AV9ParClave ;
		private string AV11ParTexto ;
		private string A1003ParTexto ;
		private IDataStoreProvider pr_default ;
		private string[] P00032_A1003ParTexto ;
	}

	public class pparlc__default : DataStoreHelperBase, IDataStoreHelper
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
			// def is static, so it is built on first use and shared by every instance. Its
			// parameter names pair, in order, with the three values that executePrivate passes.
			if ( def == null )
			{
				def = new CursorDef[] {
					new CursorDef("P00032", "SELECT ParTexto FROM Parametro WHERE ParGrupo = :AV8ParGrupo AND ParClave = :AV9ParClave AND ParIndice = :AV10ParIndice", "AV8ParGrupo", "AV9ParClave", "AV10ParIndice")
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Column 1 is ParTexto. A database null reads as "", which still replaces the
				// caller's text.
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

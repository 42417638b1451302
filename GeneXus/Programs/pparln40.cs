/*
 * Looks up the short ParNumero in the Parametro table for one group, key and index, and returns it
 * through the fourth ref argument. execute copies its arguments into fields and calls initialize,
 * which builds the provider over pparln40__default's single cursor and a one-slot short buffer. It
 * then runs executePrivate and copies the fields back. getResults fills the buffer for each row
 * and executePrivate reads it from there, while the first three arguments return unchanged.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	/// <summary>
	/// Reads the number of the parameter (group, key, index). A missing parameter leaves the number
	/// as it came.
	/// </summary>
	public class pparln40 : GXProcedure
	{
		public pparln40( GxContext context )
		{
			this.context = context;
		}

		public void execute( ref string aP0_ParGrupo ,
		                     ref string aP1_ParClave ,
		                     ref short aP2_ParIndice ,
		                     ref short aP3_ParNumero )
		{
			this.AV8ParGrupo = aP0_ParGrupo;
			this.AV9ParClave = aP1_ParClave;
			this.AV10ParIndice = aP2_ParIndice;
			this.AV11ParNumero = aP3_ParNumero;
			initialize();
			executePrivate();
			aP0_ParGrupo=this.AV8ParGrupo;
			aP1_ParClave=this.AV9ParClave;
			aP2_ParIndice=this.AV10ParIndice;
			aP3_ParNumero=this.AV11ParNumero;
		}

		void executePrivate( )
		{
			/* Using cursor P00022 */
			pr_default.execute(0, new Object[] {AV8ParGrupo, AV9ParClave, AV10ParIndice});
			// No matching row gives 101 immediately, leaving the caller's number as it was. With
			// more than one match, the last row read decides the result.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1004ParNumero = P00022_A1004ParNumero[0];
				AV11ParNumero = A1004ParNumero;
				pr_default.readNext(0);
			}
			pr_default.close(0);
		}

		public override void initialize( )
		{
			P00022_A1004ParNumero = new short[1] ;
			A1004ParNumero = 0;
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.pparln40__default(),
				new Object[][] {
				    new Object[] {
				   P00022_A1004ParNumero
				   }
				}
			);
		}

		private short AV10ParIndice ;
		private short AV11ParNumero ;
		private short A1004ParNumero ;
		private string AV8ParGrupo ;
		private string AV9ParClave ;
		private IDataStoreProvider pr_default ;
		private short[] P00022_A1004ParNumero ;
	}

	public class pparln40__default : DataStoreHelperBase, IDataStoreHelper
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
				def = new CursorDef[] {
					new CursorDef("P00022", "SELECT ParNumero FROM Parametro WHERE ParGrupo = :AV8ParGrupo AND ParClave = :AV9ParClave AND ParIndice = :AV10ParIndice", "AV8ParGrupo", "AV9ParClave", "AV10ParIndice")
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Column 1 is ParNumero. A null reads as 0, which replaces the caller's number.
				case 0 :
					((short[]) buf[0])[0] = rslt.getShort(1);
					return;
			}
		}

		public override string getDataStoreName( )
		{
			// The provider opens the connection string that carries this name.
			return "DEFAULT";
		}
	}
}

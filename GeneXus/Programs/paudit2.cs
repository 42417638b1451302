/*
 * Inserts one audit row and does nothing else. execute takes its three arguments by ref,
 * initialize builds a data store whose single cursor is an INSERT with no result buffers, and
 * executePrivate stamps the current time and runs the statement. Nothing is read back.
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
	/// Writes one audit entry: a new Auditoria row with the audit code, the user id and the
	/// description given, stamped with the current date and time. The arguments come back as they
	/// went in.
	/// </summary>
	public class paudit2 : GXProcedure
	{
		public paudit2( GxContext context )
		{
			this.context = context;
		}

		public void execute( ref short aP0_AudCodigo ,
		                     ref int aP1_FunId ,
		                     ref string aP2_AudDescripcion )
		{
			this.AV8AudCodigo = aP0_AudCodigo;
			this.AV9FunId = aP1_FunId;
			this.AV10AudDescripcion = aP2_AudDescripcion;
			initialize();
			executePrivate();
			// executePrivate never changes these fields, so the ref arguments come back exactly as
			// they went in.
			aP0_AudCodigo=this.AV8AudCodigo;
			aP1_FunId=this.AV9FunId;
			aP2_AudDescripcion=this.AV10AudDescripcion;
		}

		void executePrivate( )
		{
			// The timestamp comes from the context's clock at the moment of the call; the caller
			// does not supply it.
			AV11AudFechaHora = DateTimeUtil.Now( context);
			/* Using cursor P00022 */
			pr_default.execute(0, new Object[] {AV8AudCodigo, AV9FunId, AV10AudDescripcion, AV11AudFechaHora});
		}

		public override void initialize( )
		{
			// Reset on every run; executePrivate overwrites this value before the insert uses it.
			AV11AudFechaHora = DateTime.MinValue;
			// The inner array is empty because the INSERT returns no columns to buffer.
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.paudit2__default(),
				new Object[][] {
				    new Object[] {
				   }
				}
			);
		}

		private short AV8AudCodigo ;
		private int AV9FunId ;
		private string AV10AudDescripcion ;
		private DateTime AV11AudFechaHora ;
		private IDataStoreProvider pr_default ;
	}

	public class paudit2__default : DataStoreHelperBase, IDataStoreHelper
	{
		static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			// UpdateCursor is used instead of ForEachCursor because the statement writes a row and
			// fetches none.
			return new Cursor[] {
			 new UpdateCursor(def[0])
		  };
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				// The four values are bound in the order of the Object[] in executePrivate: code,
				// user, description, then time.
				def = new CursorDef[] {
					new CursorDef("P00022", "INSERT INTO Auditoria(AudCodigo, FunId, AudDescripcion, AudFechaHora) VALUES(:AV8AudCodigo, :AV9FunId, :AV10AudDescripcion, :AV11AudFechaHora)", "AV8AudCodigo", "AV9FunId", "AV10AudDescripcion", "AV11AudFechaHora")
				};
			}
		}

		/// <summary>
		/// Empty because the INSERT returns no result columns.
		/// </summary>
		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
		}

		public override string getDataStoreName( )
		{
			return "DEFAULT";
		}
	}
}

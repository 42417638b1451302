/*
 * Extracts one binary parameter stored in Parametro to a file on disk. execute copies the group
 * and key, initialize binds a byte buffer and a string buffer to the SELECT, and executePrivate
 * sets the not-found outputs, queries index 0, and writes a new file under PublicTempStorage for
 * each row returned. Every call that finds a row creates another file, because each name comes
 * from a fresh Guid.
 */
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// Reads the binary and its extension stored at index 0 of the parameter (group, key) and
	/// writes the bytes to a new file, with a unique name and the stored extension, in the
	/// PublicTempStorage folder of the site (created if missing). Returns the file's full path, the
	/// extension and 0; a missing parameter returns an empty path, an empty extension and 1.
	/// </summary>
	public class pparlb : GXProcedure
	{
		public pparlb( GxContext context )
		{
			this.context = context;
		}

		public void execute( string aP0_ParGrupo ,
		                     string aP1_ParClave ,
		                     out string aP2_archBinario ,
		                     out string aP3_extBin ,
		                     out short aP4_ret )
		{
			this.AV8ParGrupo = aP0_ParGrupo;
			this.AV9ParClave = aP1_ParClave;
			initialize();
			executePrivate();
			aP2_archBinario=this.AV10archBinario;
			aP3_extBin=this.AV11extBin;
			aP4_ret=this.AV12ret;
		}

		void executePrivate( )
		{
			// These defaults describe the not-found case, and they remain if the query returns no
			// rows.
			AV10archBinario = "";
			AV11extBin = "";
			AV12ret = 1;
			// Only index 0 is queried, so any other index stored under the same group and key is
			// never read.
			AV13ParIndice = 0;
			/* Using cursor P00042 */
			pr_default.execute(0, new Object[] {AV8ParGrupo, AV9ParClave, AV13ParIndice});
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1006ParBinario = P00042_A1006ParBinario[0];
				A1007ParExtension = P00042_A1007ParExtension[0];
				// Trim removes blanks at both ends, so " pdf " becomes "pdf"; an empty extension
				// gives a file name ending in ".".
				AV11extBin = StringUtil.Trim( A1007ParExtension);
				AV14Carpeta = Path.Combine(context.GetPhysicalPath(), "PublicTempStorage");
				// CreateDirectory does nothing when the folder already exists, so it can run on
				// every call.
				Directory.CreateDirectory(AV14Carpeta);
				// The "N" format yields 32 hex digits with no dashes, for example a name made of
				// 32 hex digits followed by ".pdf"; a new Guid per row keeps names from repeating.
				AV10archBinario = Path.Combine(AV14Carpeta, Guid.NewGuid().ToString("N") + "." + AV11extBin);
				File.WriteAllBytes(AV10archBinario, A1006ParBinario);
				// ret becomes 0 only after the bytes have been written.
				AV12ret = 0;
				// If several rows matched, each would get its own file, and the outputs would
				// describe only the last one.
				pr_default.readNext(0);
			}
			pr_default.close(0);
		}

		public override void initialize( )
		{
			AV10archBinario = "";
			AV11extBin = "";
			AV14Carpeta = "";
			// getResults replaces element 0 of this jagged array with each fetched blob.
			P00042_A1006ParBinario = new byte[][] {new byte[0]} ;
			P00042_A1007ParExtension = new string[] {""} ;
			A1006ParBinario = new byte[0];
			A1007ParExtension = "";
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.pparlb__default(),
				new Object[][] {
				    new Object[] {
				   P00042_A1006ParBinario, P00042_A1007ParExtension
				   }
				}
			);
		}

		private short AV12ret ;
		private short AV13ParIndice ;
		private string AV8ParGrupo ;
		private string AV9ParClave ;
		private string AV10archBinario ;
		private string AV11extBin ;
		private string AV14Carpeta ;
		private string A1007ParExtension ;
		private byte[] A1006ParBinario ;
		private IDataStoreProvider pr_default ;
		private byte[][] P00042_A1006ParBinario ;
		private string[] P00042_A1007ParExtension ;
	}

	public class pparlb__default : DataStoreHelperBase, IDataStoreHelper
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
				// The three keys are bound in the order group, key, index, matching the Object[]
				// in executePrivate.
				def = new CursorDef[] {
					new CursorDef("P00042", "SELECT ParBinario, ParExtension FROM Parametro WHERE ParGrupo = :AV8ParGrupo AND ParClave = :AV9ParClave AND ParIndice = :AV13ParIndice", "AV8ParGrupo", "AV9ParClave", "AV13ParIndice")
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Column 1 is read as bytes into the blob buffer, and column 2 as text into the
				// extension buffer.
				case 0 :
					((byte[][]) buf[0])[0] = rslt.getBytes(1);
					((string[]) buf[1])[0] = rslt.getVarchar(2);
					return;
			}
		}

		public override string getDataStoreName( )
		{
			return "DEFAULT";
		}
	}
}

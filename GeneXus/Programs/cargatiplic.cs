/*
 * Builds the list of leave types for the combo. execute stores the mode and the supervisor flag,
 * initialize creates an empty collection and a data store bound to one SELECT, and executePrivate
 * runs that query once and wraps each row in an item. The filtering decision is made in C# and
 * passed to the SQL as a single boolean, so the database does the exclusion.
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
	/// Loads the leave types, in description order, as items of id and description (trailing
	/// blanks removed). On insert by a user who does not supervise, the types that require
	/// acceptance (TLicReqAce = 'S') are left out.
	/// </summary>
	public class cargatiplic : GXProcedure
	{
		public cargatiplic( GxContext context )
		{
			this.context = context;
		}

		public void execute( string aP0_Mode ,
		                     string aP1_supervisa ,
		                     out GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> aP2_Items )
		{
			this.AV11Mode = aP0_Mode;
			this.AV12supervisa = aP1_supervisa;
			// initialize must run before executePrivate because it creates the collection and the
			// data store that the loop uses; it also gives each call a fresh collection.
			initialize();
			executePrivate();
			aP2_Items=this.AV8Items;
		}

		void executePrivate( )
		{
			// Filtering applies only when both conditions hold. For example, ("INS", "N") gives
			// true, while ("UPD", "N") or ("INS", "S") give false, so every type is listed.
			AV10Filtra = (bool)((StringUtil.StrCmp(AV11Mode, "INS")==0)&&(StringUtil.StrCmp(AV12supervisa, "S")!=0));
			/* Using cursor P00052 */
			pr_default.execute(0, new Object[] {AV10Filtra});
			// Status 101 marks the end of the rows; each readNext refills the one-slot P00052_
			// buffers with the next row.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A1300TLicId = P00052_A1300TLicId[0];
				A1309TLicDes = P00052_A1309TLicDes[0];
				AV9Item = new SdtSDTTipLicencia_SDTTipLicenciaItem();
				AV9Item.gxTpr_Tlicid = A1300TLicId;
				// Only the description is right-trimmed; the id is passed on exactly as read.
				AV9Item.gxTpr_Tlicdes = StringUtil.RTrim( A1309TLicDes);
				AV8Items.Add(AV9Item);
				pr_default.readNext(0);
			}
			pr_default.close(0);
		}

		public override void initialize( )
		{
			AV8Items = new GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem>();
			AV9Item = new SdtSDTTipLicencia_SDTTipLicenciaItem();
			// These one-element arrays are the buffers that getResults writes each fetched row
			// into, listed in the same order as the SELECT columns.
			P00052_A1300TLicId = new string[] {""} ;
			P00052_A1309TLicDes = new string[] {""} ;
			A1300TLicId = "";
			A1309TLicDes = "";
			pr_default = new DataStoreProvider(context, new GeneXus.Programs.cargatiplic__default(),
				new Object[][] {
				    new Object[] {
				   P00052_A1300TLicId, P00052_A1309TLicDes
				   }
				}
			);
		}

		private bool AV10Filtra ;
		private string AV11Mode ;
		private string AV12supervisa ;
		private string A1300TLicId ;
		private string A1309TLicDes ;
		private IDataStoreProvider pr_default ;
		private string[] P00052_A1300TLicId ;
		private string[] P00052_A1309TLicDes ;
		private GXBaseCollection<SdtSDTTipLicencia_SDTTipLicenciaItem> AV8Items ;
		private SdtSDTTipLicencia_SDTTipLicenciaItem AV9Item ;
	}

	/// <summary>
	/// Supplies the cursor definitions to the data store; def is static and built on the first
	/// getCursors call, so every instance shares it.
	/// </summary>
	public class cargatiplic__default : DataStoreHelperBase, IDataStoreHelper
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
				// When :AV10Filtra is false, NOT(...) holds for every row; when it is true, rows
				// whose TLicReqAce is 'S' are dropped. Sorting on TLicId after TLicDes keeps equal
				// descriptions in a fixed order.
				def = new CursorDef[] {
					new CursorDef("P00052", "SELECT TLicId, TLicDes FROM TipLicencia WHERE NOT (:AV10Filtra AND TLicReqAce = 'S') ORDER BY TLicDes, TLicId", "AV10Filtra")
				};
			}
		}

		public void getResults( int cursor ,
		                        IFieldGetter rslt ,
		                        Object[] buf )
		{
			switch ( cursor )
			{
				// Column 1 fills the id buffer and column 2 fills the description buffer.
				case 0 :
					((string[]) buf[0])[0] = rslt.getVarchar(1);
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

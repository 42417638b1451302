/*
 * Two data-store helper classes, identical except for the store name each returns from
 * getDataStoreName. In each, getCursors first fills a static, empty cursor-definition array on its
 * first call, then returns an empty cursor array. getResults reads nothing, and parameter setting
 * is passed through to the base class.
 */
using System;
using GeneXus.XML;
using GeneXus.Web.Security;
namespace GeneXus.Programs
{
	public class tplanlicencia__tellavio_master : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		/// <summary>
		/// Static, so one array is shared by all instances of the class; it stays null until the
		/// first getCursors call.
		/// </summary>
		static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			cursorDefinitions();
			// Returns a new, empty array on every call, whatever def holds.
			return new GeneXus.Data.NTier.ADO.Cursor[] {  };
		}
		private  void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new GeneXus.Data.NTier.ADO.CursorDef[] { };
			}
		}
		/// <summary>
		/// Empty body, so buf is left unchanged for any cursor index.
		/// </summary>
		public  void getResults( int cursor ,GeneXus.Data.NTier.IFieldGetter rslt, Object[] buf )
		{
		}
		public override String getDataStoreName( )
		{
			return "TELLAVIO_MASTER";
		}
		public tplanlicencia__tellavio_master( ) : base()
		{ 
		}
		/// <summary>
		/// Explicit interface implementation that sends IDataStoreHelper callers straight to the
		/// base setParameters.
		/// </summary>
		void GeneXus.Data.NTier.IDataStoreHelper.setParameters(int cursor, GeneXus.Data.NTier.IFieldSetter stmt, object[] parms) => base.setParameters(cursor, stmt, parms);
	}

	public class tplanlicencia__master : GeneXus.Data.NTier.DataStoreHelperBase, GeneXus.Data.NTier.IDataStoreHelper
	{
		static GeneXus.Data.NTier.ADO.CursorDef[] def;
		public GeneXus.Data.NTier.ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new GeneXus.Data.NTier.ADO.Cursor[] {  };
		}
		private  void cursorDefinitions( )
		{
			if ( def == null )
			{
				def = new GeneXus.Data.NTier.ADO.CursorDef[] { };
			}
		}
		public  void getResults( int cursor ,GeneXus.Data.NTier.IFieldGetter rslt, Object[] buf )
		{
		}
		public override String getDataStoreName( )
		{
			return "MASTER";
		}
		public tplanlicencia__master( ) : base()
		{ 
		}
		void GeneXus.Data.NTier.IDataStoreHelper.setParameters(int cursor, GeneXus.Data.NTier.IFieldSetter stmt, object[] parms) => base.setParameters(cursor, stmt, parms);
	}


}

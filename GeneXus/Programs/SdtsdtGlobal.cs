/*
 * Carries the signed-in user's id, full name and company in a GxUserType; get_sdtglobal fills it
 * from the JSON kept in the session under "sdtGlobal", or returns it untouched when nothing is
 * stored there.
 */
using System;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// The signed-in user: id, full name and company.
	/// </summary>
	public class SdtsdtGlobal : GxUserType
	{
		public SdtsdtGlobal( )
		{
			// The strings start as "" and the id stays 0, so an unfilled SDT reads as empty values
			// rather than nulls.
			gxTv_SdtsdtGlobal_Funnomape = "";
			gxTv_SdtsdtGlobal_Empresa = "";
		}

		public int gxTpr_Funid
		{
			get { return gxTv_SdtsdtGlobal_Funid; }
			set { gxTv_SdtsdtGlobal_Funid = value; }
		}

		public string gxTpr_Funnomape
		{
			get { return gxTv_SdtsdtGlobal_Funnomape; }
			set { gxTv_SdtsdtGlobal_Funnomape = value; }
		}

		public string gxTpr_Empresa
		{
			get { return gxTv_SdtsdtGlobal_Empresa; }
			set { gxTv_SdtsdtGlobal_Empresa = value; }
		}

		protected int gxTv_SdtsdtGlobal_Funid ;
		protected string gxTv_SdtsdtGlobal_Funnomape ;
		protected string gxTv_SdtsdtGlobal_Empresa ;
	}
}

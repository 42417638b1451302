/*
 * Holds one leave type as an id and a description in a GxUserType; cargatiplic builds one per
 * TipLicencia row and adds it to the collection it returns.
 */
using System;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// One leave type of the form's combo: its id and description.
	/// </summary>
	public class SdtSDTTipLicencia_SDTTipLicenciaItem : GxUserType
	{
		public SdtSDTTipLicencia_SDTTipLicenciaItem( )
		{
			// Both fields start as "" rather than null, so an item that is never filled reads as
			// two empty strings.
			gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicid = "";
			gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicdes = "";
		}

		public string gxTpr_Tlicid
		{
			get { return gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicid; }
			set { gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicid = value; }
		}

		public string gxTpr_Tlicdes
		{
			get { return gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicdes; }
			set { gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicdes = value; }
		}

		protected string gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicid ;
		protected string gxTv_SdtSDTTipLicencia_SDTTipLicenciaItem_Tlicdes ;
	}
}

using System;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// Fills a template line: for each index in order whose mark is "I", every occurrence of the key
	/// at that index is replaced in the line by the value at the same index. Empty keys are skipped.
	/// Only the line changes; the key, value and mark arrays come back as they went in.
	/// </summary>
	public class psusticlaves : GXProcedure
	{
		public psusticlaves( GxContext context )
		{
			this.context = context;
		}

		public void execute( ref string aP0_Linea ,
		                     ref string[] aP1_Pal ,
		                     ref string[] aP2_Val ,
		                     ref string[] aP3_id )
		{
			this.AV8Linea = aP0_Linea;
			this.AV9Pal = aP1_Pal;
			this.AV10Val = aP2_Val;
			this.AV11id = aP3_id;
			initialize();
			executePrivate();
			aP0_Linea=this.AV8Linea;
			aP1_Pal=this.AV9Pal;
			aP2_Val=this.AV10Val;
			aP3_id=this.AV11id;
		}

		void executePrivate( )
		{
			AV12i = 0;
			while ( ( AV12i < AV9Pal.Length ) && ( AV12i < AV10Val.Length ) && ( AV12i < AV11id.Length ) )
			{
				if ( ( StringUtil.StrCmp(AV11id[AV12i], "I") == 0 ) && ! String.IsNullOrEmpty(AV9Pal[AV12i]) )
				{
					AV8Linea = StringUtil.StringReplace( AV8Linea, AV9Pal[AV12i], AV10Val[AV12i]);
				}
				AV12i = (int)(AV12i+1);
			}
		}

		public override void initialize( )
		{
			AV12i = 0;
		}

		private int AV12i ;
		private string AV8Linea ;
		private string[] AV9Pal ;
		private string[] AV10Val ;
		private string[] AV11id ;
	}
}

using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	/// <summary>
	/// Reads the key=value lines of the file gente.ini in the site folder and returns the trimmed
	/// value of the first line whose trimmed key equals the key given, with 0. Lines without '='
	/// are skipped; a missing file or key returns an empty value and 1.
	/// </summary>
	public class leegenteini : GXProcedure
	{
		public leegenteini( GxContext context )
		{
			this.context = context;
		}

		public void execute( string aP0_clave ,
		                     out string aP1_valor ,
		                     out short aP2_ret )
		{
			this.AV8clave = aP0_clave;
			initialize();
			executePrivate();
			aP1_valor=this.AV9valor;
			aP2_ret=this.AV10ret;
		}

		void executePrivate( )
		{
			AV9valor = "";
			AV10ret = 1;
			AV11archivo = Path.Combine(context.GetPhysicalPath(), "gente.ini");
			if ( ! File.Exists(AV11archivo) )
			{
				return;
			}
			AV12Lineas = File.ReadAllLines(AV11archivo);
			AV13i = 0;
			while ( AV13i < AV12Lineas.Length )
			{
				AV14Linea = AV12Lineas[AV13i];
				AV15pos = AV14Linea.IndexOf('=');
				if ( AV15pos >= 0 )
				{
					if ( StringUtil.StrCmp(StringUtil.Trim( AV14Linea.Substring(0, AV15pos)), AV8clave) == 0 )
					{
						AV9valor = StringUtil.Trim( AV14Linea.Substring(AV15pos+1));
						AV10ret = 0;
						return;
					}
				}
				AV13i = (int)(AV13i+1);
			}
		}

		public override void initialize( )
		{
			AV9valor = "";
			AV11archivo = "";
			AV12Lineas = new string[0];
			AV14Linea = "";
		}

		private short AV10ret ;
		private int AV13i ;
		private int AV15pos ;
		private string AV8clave ;
		private string AV9valor ;
		private string AV11archivo ;
		private string AV14Linea ;
		private string[] AV12Lineas ;
	}
}

using System;
using System.IO;
using System.Text;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	/// <summary>
	/// Appends a line and a newline to the text file given, in UTF-8 without a byte order mark.
	/// </summary>
	public class vgrabatxt : GXProcedure
	{
		public vgrabatxt( GxContext context )
		{
			this.context = context;
		}

		public void execute( string aP0_archivo ,
		                     string aP1_linea )
		{
			this.AV8archivo = aP0_archivo;
			this.AV9linea = aP1_linea;
			initialize();
			executePrivate();
		}

		void executePrivate( )
		{
			File.AppendAllText(AV8archivo, AV9linea + Environment.NewLine, new UTF8Encoding(false));
		}

		public override void initialize( )
		{
		}

		private string AV8archivo ;
		private string AV9linea ;
	}
}

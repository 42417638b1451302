using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	/// <summary>
	/// Creates an empty text file, truncating any existing one, together with its folder. The path
	/// comes with backslashes as separators and is resolved against the site folder unless it is
	/// already rooted; the file's full path is returned in the same argument.
	/// </summary>
	public class vcreatxt : GXProcedure
	{
		public vcreatxt( GxContext context )
		{
			this.context = context;
		}

		public void execute( ref string aP0_archivo )
		{
			this.AV8archivo = aP0_archivo;
			initialize();
			executePrivate();
			aP0_archivo=this.AV8archivo;
		}

		void executePrivate( )
		{
			AV8archivo = AV8archivo.Replace('\\', Path.DirectorySeparatorChar);
			if ( ! Path.IsPathRooted(AV8archivo) )
			{
				AV8archivo = Path.Combine(context.GetPhysicalPath(), AV8archivo);
			}
			AV8archivo = Path.GetFullPath(AV8archivo);
			AV9carpeta = Path.GetDirectoryName(AV8archivo);
			if ( ! String.IsNullOrEmpty(AV9carpeta) )
			{
				Directory.CreateDirectory(AV9carpeta);
			}
			File.Create(AV8archivo).Dispose();
		}

		public override void initialize( )
		{
			AV9carpeta = "";
		}

		private string AV8archivo ;
		private string AV9carpeta ;
	}
}

using System.Drawing;

namespace Materias_VecesImpartidasxProfesor.Properties{
	/// <summary>
	/// The images the form's Designer reads, embedded in the assembly.
	/// </summary>
	internal static class Resources{
		internal static Bitmap RELOJ{
			get{ return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("RELOJ.png")); }
		}
	}
}

using System;
using System.Configuration;
using System.Windows.Forms;

namespace Materias_VecesImpartidasxProfesor{
	static class Program{
		/// <summary>
		/// Opens the form on the database that App.config names under "BaseDatos".
		/// </summary>
		[STAThread]
		static void Main(){
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new FormListadoProfesores(ConfigurationManager.ConnectionStrings["BaseDatos"].ConnectionString));
		}
	}
}

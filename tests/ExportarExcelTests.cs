using System;
using System.Windows.Forms;
using ClosedXML.Excel;
using MandarGridAExcel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Materias_VecesImpartidasxProfesor.Tests{
	public class ExportarExcelTests{
		/// <summary>
		/// The workbook goes to xdg-open. With no desktop files to look in, xdg-open falls back
		/// to $BROWSER, here `true`, so no spreadsheet program is opened by the tests.
		/// </summary>
		internal static void sinHojaDeCalculo(){
			Environment.SetEnvironmentVariable("XDG_DATA_HOME","/nonexistent");
			Environment.SetEnvironmentVariable("XDG_DATA_DIRS","/nonexistent");
			Environment.SetEnvironmentVariable("BROWSER","true");
		}
		[Fact]
		public void elLibroTieneTituloEncabezadosYRenglonesEnOrden(){
			sinHojaDeCalculo();
			DataGridView grid = new DataGridView();
			grid.AllowUserToAddRows = false;
			grid.Columns.Add("RPE","RPE");
			grid.Columns.Add("PROFESOR","Nombre del Profesor");
			grid.Columns.Add("VECES_IMPARTIDA","Número de veces impartida");
			grid.Rows.Add("1001","PEREZ LOPEZ ANA","3");
			grid.Rows.Add("1002","GARCIA RUIZ LUIS","1");
			string ruta = new FormMandarAExcel().ExportarDatosExcel(grid,"Profesores que han impartido la materia: CALCULO I");
			using (XLWorkbook libro = new XLWorkbook(ruta)){
				IXLWorksheet hoja = libro.Worksheet(1);
				Assert.Equal("Profesores que han impartido la materia: CALCULO I",hoja.Cell(1,1).GetString());
				Assert.Equal(new[]{"RPE","Nombre del Profesor","Número de veces impartida"},new[]{hoja.Cell(2,1).GetString(),hoja.Cell(2,2).GetString(),hoja.Cell(2,3).GetString()});
				Assert.Equal(new[]{"1001","PEREZ LOPEZ ANA","3"},new[]{hoja.Cell(3,1).GetString(),hoja.Cell(3,2).GetString(),hoja.Cell(3,3).GetString()});
				Assert.Equal(new[]{"1002","GARCIA RUIZ LUIS","1"},new[]{hoja.Cell(4,1).GetString(),hoja.Cell(4,2).GetString(),hoja.Cell(4,3).GetString()});
				Assert.True(hoja.Cell(5,1).IsEmpty());
			}
		}
	}
}

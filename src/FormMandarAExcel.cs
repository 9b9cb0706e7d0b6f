using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ClosedXML.Excel;

namespace MandarGridAExcel{
	public class FormMandarAExcel : Form{
		/// <summary>
		/// Writes the title in the first row, the grid's column headers in the second and then
		/// each of its rows to a workbook in the temp folder, opens it in the spreadsheet program
		/// and returns its path.
		/// </summary>
		public String ExportarDatosExcel(DataGridView grid,String titulo){
			String ruta = Path.Combine(Path.GetTempPath(),"Listado_"+DateTime.Now.ToString("yyyyMMdd_HHmmss_fff")+".xlsx");
			using (XLWorkbook libro = new XLWorkbook()){
				IXLWorksheet hoja = libro.Worksheets.Add("Listado");
				hoja.Cell(1,1).Value = titulo;
				for (int c = 0; c < grid.Columns.Count; c++) hoja.Cell(2,c+1).Value = grid.Columns[c].HeaderText;
				for (int r = 0; r < grid.Rows.Count; r++)
					for (int c = 0; c < grid.Columns.Count; c++) hoja.Cell(r+3,c+1).Value = grid.Rows[r].Cells[c].Value;
				hoja.Columns().AdjustToContents();
				libro.SaveAs(ruta);
			}
			// Mono on Linux cannot shell-open a document, so there the file goes to xdg-open.
			if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open","\""+ruta+"\"");
			else Process.Start(ruta);
			return ruta;
		}
	}
}

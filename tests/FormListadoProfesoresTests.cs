/*
 * Drives the professor-listing form through its controls as a user would, with one fresh form per
 * test built in the constructor and closed in Dispose. Helpers set a control's text or selection,
 * or raise a private handler by reflection, then pump messages so the form's timers run before
 * anything is asserted. Assertions read the combo items, the suggestion grid, the listing grid
 * and, for the export, the newest workbook in the temp folder. The assembly attribute runs the
 * tests one at a time, so the environment variables one test sets are process-wide while it runs.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Materias_VecesImpartidasxProfesor.Tests{
	/// <summary>
	/// The form shown under Xvfb against the SQL Server stand-in and its sample data, on the
	/// connection string that Program reads from App.config.
	/// </summary>
	public class FormListadoProfesoresTests : IDisposable{
		readonly FormListadoProfesores FORM;

		public FormListadoProfesoresTests(){
			// OpenExeConfiguration on the form assembly's location reads that assembly's own
			// config file, not the test runner's, which ConfigurationManager.ConnectionStrings
			// would read.
			String cadena = ConfigurationManager.OpenExeConfiguration(typeof(FormListadoProfesores).Assembly.Location).ConnectionStrings.ConnectionStrings["BaseDatos"].ConnectionString;
			FORM = new FormListadoProfesores(cadena);
			FORM.Show();
			// Pumping once after Show lets the load-time work fill the combo boxes before any test
			// reads them.
			espera();
		}
		public void Dispose(){
			FORM.Close();
			FORM.Dispose();
		}

		#region AYUDAS
			T control<T>(String nombre) where T : Control{
				// Controls[nombre] looks only among the form's direct children; a wrong name
				// yields null, and the later use throws NullReferenceException.
				return (T)FORM.Controls[nombre];
			}
			/// <summary>
			/// Pumps messages long enough for the form's 30 ms timers to fire.
			/// </summary>
			static void espera(){
				// Wall-clock loop of about 20 rounds of DoEvents, 10 ms apart.
				DateTime fin = DateTime.Now.AddMilliseconds(200);
				while (DateTime.Now < fin){
					Application.DoEvents();
					Thread.Sleep(10);
				}
			}
			/// <summary>
			/// Raises one of the form's private handlers, as the control would.
			/// </summary>
			void llama(String manejador,EventArgs e){
				// The sender is passed as null. A misspelled handler name makes GetMethod return
				// null, so Invoke throws NullReferenceException.
				typeof(FormListadoProfesores).GetMethod(manejador,BindingFlags.NonPublic | BindingFlags.Instance).Invoke(FORM,new object[]{null,e});
				espera();
			}
			void teclea(String texto){
				control<TextBox>("textBoxMateria").Text = texto;
				// Keys.A is an ordinary keystroke, unlike the Down, Up, Escape and Return keys
				// other tests send.
				llama("textBoxMateria_KeyDown",new KeyEventArgs(Keys.A));
			}
			void elige(String combo,String texto){
				ComboBox c = control<ComboBox>(combo);
				// A text that is not an item gives IndexOf -1, which clears the selection instead
				// of throwing.
				c.SelectedIndex = c.Items.IndexOf(texto);
				espera();
			}
			static String[] elementos(ComboBox combo){
				return combo.Items.Cast<Object>().Select(o => o.ToString()).ToArray();
			}
			String[] sugerencias(){
				DataGridView grid = control<DataGridView>("dataGridViewOpcionesBusqueda");
				// A hidden grid counts as no suggestions even if it still holds rows.
				return grid.Visible ? grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray() : new String[0];
			}
			String[] listado(){
				// Each row becomes its first three cells joined by spaces, for example key, name
				// and count.
				return control<DataGridView>("dataGridViewListado").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + " " + r.Cells[1].Value + " " + r.Cells[2].Value).ToArray();
			}
			void verProfesores(String materia){
				control<TextBox>("textBoxMateria").Text = materia;
				control<Button>("buttonVerProfesores").PerformClick();
				espera();
			}
		#endregion

		[Fact]
		public void alCargarLlenaCarrerasEnOrdenDeGradoYPlanesDelMasNuevo(){
			Assert.Equal(new[]{"TODAS","LIC.","POS.","TECNICO REDES","INDUSTRIAL","SISTEMAS","MAESTRIA COMP","DOCTORADO COMP"},elementos(control<ComboBox>("comboBoxCarreras")));
			Assert.Equal(new[]{"TODOS","2018","2016","2015","2012","2010"},elementos(control<ComboBox>("comboBoxPlanEstudios")));
			Assert.Equal("TODAS",control<TextBox>("textBoxCarrera").Text);
			Assert.Equal("TODOS",control<TextBox>("textBoxPlanEstudios").Text);
		}

		[Theory]
		[InlineData("LIC.","TODOS,2018,2010")]
		[InlineData("POS.","TODOS,2016,2015")]
		[InlineData("TECNICO REDES","TODOS,2012")]
		public void elegirCarreraRecargaSusPlanes(String carrera,String planes){
			elige("comboBoxCarreras",carrera);
			Assert.Equal(planes.Split(','),elementos(control<ComboBox>("comboBoxPlanEstudios")));
			Assert.Equal(carrera,control<TextBox>("textBoxCarrera").Text);
		}

		[Fact]
		public void elegirPlanRecargaSugerenciasYLimpiaElListado(){
			// The listing is filled first so that its clearing by the plan choice can be seen.
			verProfesores("CALCULO DIFERENCIAL");
			Assert.NotEmpty(listado());
			elige("comboBoxCarreras","SISTEMAS");
			elige("comboBoxPlanEstudios","2010");
			Assert.Empty(listado());
			Assert.False(control<Button>("buttonEnviarExcel").Visible);
			Assert.Equal("2010",control<TextBox>("textBoxPlanEstudios").Text);
			teclea("CALCULO");
			// With career SISTEMAS and plan 2010 chosen, only one name matches CALCULO.
			Assert.Equal(new[]{"CALCULO DIFERENCIAL"},sugerencias());
		}

		[Fact]
		public void sugiereNombresQueContienenElTextoOLaClaveHabitat(){
			// CALCULO DIFERENCIAL comes back for two plans and two careers but shows once.
			teclea("CALCULO");
			Assert.Equal(new[]{"CALCULO DIFERENCIAL","CALCULO INTEGRAL"},sugerencias());
			// CB02 appears in no name, so this match comes through the key.
			teclea("CB02");
			Assert.Equal(new[]{"CALCULO INTEGRAL"},sugerencias());
			// An empty box hides the suggestions.
			teclea("");
			Assert.Empty(sugerencias());
		}

		[Fact]
		public void lasSugerenciasSeRecorrenConTecladoYClic(){
			TextBox caja = control<TextBox>("textBoxMateria");
			DataGridView grid = control<DataGridView>("dataGridViewOpcionesBusqueda");
			teclea("CALCULO");
			// Down moves into the suggestions and copies the first one into the box.
			llama("textBoxMateria_KeyDown",new KeyEventArgs(Keys.Down));
			Assert.Equal("CALCULO DIFERENCIAL",caja.Text);
			// Up from the first suggestion closes the list.
			llama("dataGridViewOpcionesBusqueda_KeyDown",new KeyEventArgs(Keys.Up));
			Assert.False(grid.Visible);
			teclea("CALCULO");
			llama("textBoxMateria_KeyDown",new KeyEventArgs(Keys.Escape));
			Assert.False(grid.Visible);
			teclea("CALCULO");
			// Column 0, row 1: the second suggestion.
			llama("dataGridViewOpcionesBusqueda_CellClick",new DataGridViewCellEventArgs(0,1));
			Assert.Equal("CALCULO INTEGRAL",caja.Text);
			Assert.False(grid.Visible);
			// Enter in the box lists the professors of the name taken.
			llama("textBoxMateria_KeyDown",new KeyEventArgs(Keys.Return));
			Assert.Equal(new[]{"1002 GARCIA RUIZ LUIS 1"},listado());
		}

		[Fact]
		public void soloPasanLetrasDigitosEspacioYRetroceso(){
			// Letter, accented letter, digit, space and backspace must reach the box.
			foreach (char c in "Aé7 \b"){
				KeyPressEventArgs e = new KeyPressEventArgs(c);
				llama("textBoxMateria_KeyPress",e);
				Assert.False(e.Handled);
			}
			// Quote, percent, hyphen and period must be swallowed.
			foreach (char c in "'%-."){
				KeyPressEventArgs e = new KeyPressEventArgs(c);
				llama("textBoxMateria_KeyPress",e);
				Assert.True(e.Handled);
			}
		}

		[Fact]
		public void listaProfesoresPorVecesImpartidaYOfreceExcel(){
			verProfesores("CALCULO DIFERENCIAL");
			// Rows come ordered by times taught, highest first.
			Assert.Equal(new[]{"1001 PEREZ LOPEZ ANA 3","1002 GARCIA RUIZ LUIS 2","1003 TORRES DIAZ MARIA 2"},listado());
			Assert.True(control<Button>("buttonEnviarExcel").Visible);
			Assert.False(control<PictureBox>("pictureBoxEspera").Visible);
		}

		[Fact]
		public void unaMateriaQueNoExisteMuestraElErrorYDejaVacioElListado(){
			// Under Mono the message box is a form of its own, its text in msgbox_text; the
			// timer closes it while MessageBox.Show waits.
			String aviso = null;
			// This timer ticks on the UI thread while MessageBox.Show runs its own modal loop.
			// Every 50 ms it closes each form other than FORM; aviso keeps the title and text of
			// the last one closed.
			System.Windows.Forms.Timer cierra = new System.Windows.Forms.Timer{Interval = 50};
			cierra.Tick += (o,e) => {
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != FORM).ToArray()){
					aviso = f.Text + ": " + f.GetType().GetField("msgbox_text",BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
					f.Close();
				}
			};
			cierra.Start();
			// CALCULO alone names no subject, so the lookup fails.
			verProfesores("CALCULO");
			cierra.Stop();
			Assert.Equal("ERROR: No se pudo encontrar la materia que seleccionaste",aviso);
			Assert.Empty(listado());
			Assert.False(control<Button>("buttonEnviarExcel").Visible);
		}

		[Fact]
		public void enviarAExcelEscribeElListadoConSuTituloEnUnLibro(){
			// The workbook goes to xdg-open. With no desktop files to look in, xdg-open falls
			// back to $BROWSER, here `true`, so no spreadsheet program is opened by the tests.
			Environment.SetEnvironmentVariable("XDG_DATA_HOME","/nonexistent");
			Environment.SetEnvironmentVariable("XDG_DATA_DIRS","/nonexistent");
			Environment.SetEnvironmentVariable("BROWSER","true");
			verProfesores("CALCULO DIFERENCIAL");
			// Workbooks written up to a second before the click are accepted. Last picks the
			// newest of them, so workbooks left by earlier runs are skipped.
			DateTime antes = DateTime.Now.AddSeconds(-1);
			control<Button>("buttonEnviarExcel").PerformClick();
			String ruta = new DirectoryInfo(Path.GetTempPath()).GetFiles("Listado_*.xlsx").Where(f => f.LastWriteTime >= antes).OrderBy(f => f.LastWriteTime).Last().FullName;
			using (XLWorkbook libro = new XLWorkbook(ruta)){
				IXLWorksheet hoja = libro.Worksheet(1);
				// Rows 1 to 6 with three cells each, joined by "|". The title row's two empty
				// cells give its trailing "||". Row 6 must be empty, which shows that nothing was
				// written after the three data rows.
				String[] renglones = Enumerable.Range(1,6).Select(r => String.Join("|",Enumerable.Range(1,3).Select(c => hoja.Cell(r,c).GetString()))).ToArray();
				Assert.Equal(new[]{
					"Profesores que han impartido la materia: CALCULO DIFERENCIAL||",
					"RPE|Nombre del Profesor|Número de veces impartida",
					"1001|PEREZ LOPEZ ANA|3",
					"1002|GARCIA RUIZ LUIS|2",
					"1003|TORRES DIAZ MARIA|2",
					"||"},renglones);
			}
		}
	}
}

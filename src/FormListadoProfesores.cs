/*
 * Lets the user pick a career, or the LIC. or POS. grouping, and a study plan, then type a subject
 * name with a suggestion dropdown, and lists the professors who taught that subject and how many
 * times, with an optional Excel export. Loading runs as a chain: Load fills the career combo,
 * selecting its first item reloads the plans, and selecting the first plan reloads the subjects
 * into OPCIONES_MATERIAS. Suggestions and the final subject lookup are filtered in memory from
 * that table, and only the professor list needs a further query. Two timers defer work until the
 * current key or click event has finished. The DataTables CARRERAS and PLANES_ESTUDIOS must stay
 * index-aligned with their combo items, because handlers read rows by the combo's SelectedIndex.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;

namespace Materias_VecesImpartidasxProfesor{
	public partial class FormListadoProfesores : Form{

		/// <summary>
		/// Connection string received by the constructor; every query in consultaDatos opens its
		/// adapter with it.
		/// </summary>
		string CADENA_CONEXION = "";
		/// <summary>
		/// Stays true until Load has filled the combos; while true, the subject box's TextChanged,
		/// Leave and KeyDown handlers do nothing.
		/// </summary>
		bool CARGANDO_CONTROLES = true;
		/// <summary>
		/// Subjects for the current career and plan filters, with columns materia, clave_habitat,
		/// clave_grado and clave_materia. One subject name can appear in several rows, for example
		/// with different clave_materia or grade values.
		/// </summary>
		DataTable OPCIONES_MATERIAS = new DataTable(); 
		/// <summary>
		/// Row i matches item i of comboBoxCarreras. The first three rows are added in code: TODAS
		/// ("%"), LIC. ("L") and POS. ("P").
		/// </summary>
		DataTable CARRERAS = new DataTable();
		DataTable PLANES_ESTUDIOS = new DataTable();
		/// <summary>
		/// Subject text captured when a list is built, so the export title names the subject that
		/// the shown list belongs to.
		/// </summary>
		string NOMBRE_MATERIA = "";

		#region INICIO
			/// <summary>
			/// Only the connection string is stored here; no query runs until Load.
			/// </summary>
			public FormListadoProfesores(string cadena_conexion){
				CADENA_CONEXION = cadena_conexion;
				InitializeComponent();
			}
			/// <summary>
			/// The flag is cleared only after the whole career, plan and subject chain has run.
			/// </summary>
			private void FormListadoProfesores_Load(object sender, EventArgs e){
				cargaCarreras();
				CARGANDO_CONTROLES = false;
			}
			/// <summary>
			/// Turns the selected career row into LIKE patterns. "L" becomes carrera "%" with grade
			/// "L". "P" becomes carrera "%" with grades I, E, M, D and P. Any other key, including
			/// "%" for TODAS, is used as is, with grade "%". Unused grade slots keep "~", which in
			/// LIKE matches only the literal text "~". cargaMaterias and llenaListado repeat this
			/// same mapping, so a change must be made in all three.
			/// </summary>
			private void cargaPlanesEstudio(){
				String cve_carrera = CARRERAS.Rows[this.comboBoxCarreras.SelectedIndex]["clave_carrera"].ToString();
				String gr_1 = "~";
				String gr_2 = "~";
				String gr_3 = "~";
				String gr_4 = "~";
				String gr_5 = "~";
				if (cve_carrera == "L"){
					cve_carrera = "%";
					gr_1 = "L";
				}else if (cve_carrera == "P"){
					cve_carrera = "%";
					gr_1 = "I";
					gr_2 = "E";
					gr_3 = "M";
					gr_4 = "D";
					gr_5 = "P";
				}else gr_1 = "%";
				String txt_consulta = " SELECT TOP (100) PERCENT CONVERT(VARCHAR,dbo.PlanesEstudios.clave_plan_estudios) AS clave_plan_estudios"+
								 " FROM dbo.PlanesEstudios INNER JOIN dbo.Carreras ON dbo.PlanesEstudios.clave_carrera = dbo.Carreras.clave_carrera"+
								 " WHERE(dbo.PlanesEstudios.clave_carrera LIKE @carrera) AND("+
								 "              dbo.Carreras.clave_grado LIKE @gr1 OR"+
								 "              dbo.Carreras.clave_grado LIKE @gr2 OR"+
								 "              dbo.Carreras.clave_grado LIKE @gr3 OR"+
								 "              dbo.Carreras.clave_grado LIKE @gr4 OR"+
								 "              dbo.Carreras.clave_grado LIKE @gr5)"+
								 " GROUP BY dbo.PlanesEstudios.clave_plan_estudios"+
								 " ORDER BY dbo.PlanesEstudios.clave_plan_estudios DESC ";
				// Fill adds to the rows already in the table, so the previous career's plans are
				// cleared first.
				PLANES_ESTUDIOS.Clear();
				consultaDatos(ref PLANES_ESTUDIOS,txt_consulta,
					new SqlParameter("@carrera",cve_carrera),
					new SqlParameter("@gr1",gr_1),
					new SqlParameter("@gr2",gr_2),
					new SqlParameter("@gr3",gr_3),
					new SqlParameter("@gr4",gr_4),
					new SqlParameter("@gr5",gr_5));
				DataRow renglon_nvo = PLANES_ESTUDIOS.NewRow();
				renglon_nvo["clave_plan_estudios"] = "TODOS";
				PLANES_ESTUDIOS.Rows.InsertAt(renglon_nvo,0);
				comboBoxPlanEstudios.Items.Clear();
				for (int p = 0; p < PLANES_ESTUDIOS.Rows.Count; p++) comboBoxPlanEstudios.Items.Add(PLANES_ESTUDIOS.Rows[p]["clave_plan_estudios"].ToString());
				// Selecting the first plan runs comboBoxPlanEstudios_SelectedIndexChanged, which
				// reloads the subjects.
				comboBoxPlanEstudios.SelectedIndex = 0;
			}
		#endregion
	
		#region LLENADO DE CONTROLES
			/// <summary>
			/// Runs once from Load, so CARRERAS is not cleared. The ORDER BY maps grade letters T,
			/// L, I, E, M, D, P, N to digits 1 to 8, so careers sort in that grade order and then
			/// by key. For example, grade L ('2') sorts before grade I ('3').
			/// </summary>
			private void cargaCarreras(){
				comboBoxCarreras.Items.Clear();
				String txt_consulta = " SELECT TOP (100) PERCENT clave_carrera, nombrecorto"+
								" FROM dbo.Carreras"+
								" ORDER BY REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(clave_grado, 'T', '1'), 'L', '2'), 'I', '3'), 'E', '4'), 'M', '5'), 'D', '6'), 'P', '7'), 'N', '8'), clave_carrera ";
				consultaDatos(ref CARRERAS,txt_consulta);
				DataRow renglon_todas = CARRERAS.NewRow();
				renglon_todas["clave_carrera"] = "%";
				renglon_todas["nombrecorto"] = "TODAS";
				DataRow renglon_lic = CARRERAS.NewRow();
				renglon_lic["clave_carrera"] = "L";
				renglon_lic["nombrecorto"] = "LIC.";
				DataRow renglon_pos = CARRERAS.NewRow();
				renglon_pos["clave_carrera"] = "P";
				renglon_pos["nombrecorto"] = "POS.";
				// Each row is inserted at index 0 in reverse order (POS., then LIC., then TODAS),
				// so the final order is TODAS, LIC., POS., followed by the database rows.
				CARRERAS.Rows.InsertAt(renglon_pos,0);
				CARRERAS.Rows.InsertAt(renglon_lic,0);
				CARRERAS.Rows.InsertAt(renglon_todas,0);
				for (int p = 0; p < CARRERAS.Rows.Count; p++) comboBoxCarreras.Items.Add(CARRERAS.Rows[p]["nombrecorto"].ToString());
				// Selecting index 0 (TODAS) starts the chain: career handler, then
				// cargaPlanesEstudio, then cargaMaterias.
				comboBoxCarreras.SelectedIndex = 0;
			}
			/// <summary>
			/// Uses the same career-to-pattern mapping as cargaPlanesEstudio, plus the plan
			/// pattern. The inner join with ProfesoresMateriasHorario keeps only subjects that have
			/// rows there. GROUP BY removes repeats, and HAVING applies the filters.
			/// </summary>
			private void cargaMaterias(){
				String cve_carrera = CARRERAS.Rows[this.comboBoxCarreras.SelectedIndex]["clave_carrera"].ToString();
				String gr_1 = "~";
				String gr_2 = "~";
				String gr_3 = "~";
				String gr_4 = "~";
				String gr_5 = "~";
				if (cve_carrera == "L"){
					cve_carrera = "%";
					gr_1 = "L";
				}else if (cve_carrera == "P"){
					cve_carrera = "%";
					gr_1 = "I";
					gr_2 = "E";
					gr_3 = "M";
					gr_4 = "D";
					gr_5 = "P";
				}else gr_1 = "%";
				String pe = PLANES_ESTUDIOS.Rows[this.comboBoxPlanEstudios.SelectedIndex]["clave_plan_estudios"].ToString();
				if (pe == "TODOS") pe = "%";
				String txt_consulta = " SELECT      UPPER(dbo.Materias.nombre) AS materia, dbo.MateriasxPlanEstudio.clave_habitat, dbo.Carreras.clave_grado, dbo.Materias.clave_materia"+
									 " FROM        dbo.Materias INNER JOIN"+
									 "              dbo.ProfesoresMateriasHorario ON dbo.Materias.clave_materia = dbo.ProfesoresMateriasHorario.clave_materia INNER JOIN"+
									 "              dbo.MateriasxPlanEstudio ON dbo.Materias.clave_materia = dbo.MateriasxPlanEstudio.clave_materia AND dbo.ProfesoresMateriasHorario.clave_materia = dbo.MateriasxPlanEstudio.clave_materia INNER JOIN"+
									 "              dbo.Carreras ON dbo.MateriasxPlanEstudio.clave_carrera = dbo.Carreras.clave_carrera"+
									 " GROUP BY    UPPER(dbo.Materias.nombre), dbo.MateriasxPlanEstudio.clave_habitat, dbo.MateriasxPlanEstudio.clave_carrera, CONVERT(VARCHAR, dbo.MateriasxPlanEstudio.clave_plan_estudios), dbo.Carreras.clave_grado, dbo.Materias.clave_materia"+
									 " HAVING      (dbo.MateriasxPlanEstudio.clave_carrera LIKE @carrera) AND"+
									 "               (dbo.Carreras.clave_grado LIKE @gr1 OR"+ 
									 "               dbo.Carreras.clave_grado LIKE @gr2 OR"+ 
									 "               dbo.Carreras.clave_grado LIKE @gr3 OR"+ 
									 "               dbo.Carreras.clave_grado LIKE @gr4 OR"+ 
									 "               dbo.Carreras.clave_grado LIKE @gr5) AND"+ 
									 "               (CONVERT(VARCHAR, dbo.MateriasxPlanEstudio.clave_plan_estudios) LIKE @pe) ";
				// Cleared before Fill because Fill would otherwise add to the old subject rows.
				OPCIONES_MATERIAS.Clear();
				consultaDatos(ref OPCIONES_MATERIAS,txt_consulta,
					new SqlParameter("@carrera",cve_carrera),
					new SqlParameter("@gr1",gr_1),
					new SqlParameter("@gr2",gr_2),
					new SqlParameter("@gr3",gr_3),
					new SqlParameter("@gr4",gr_4),
					new SqlParameter("@gr5",gr_5),
					new SqlParameter("@pe",pe));
				// Any list already shown was built under the old filters, so it is removed.
				limpiaListado();
			}
		#endregion

		#region CONSULTA SQL
			/// <summary>
			/// The adapter opens its own connection from CADENA_CONEXION for Fill. Exceptions are
			/// not caught here and reach the calling handler. Calls without parameters pass an
			/// empty array; the null check covers an explicit null.
			/// </summary>
			private void consultaDatos(ref DataTable consulta,String txt_consulta,params SqlParameter[] parametros){ 
				//FUNCION PARA LA CONSULTA DE BASES DE DATOS SQL
				SqlDataAdapter adaptador = new SqlDataAdapter(txt_consulta,CADENA_CONEXION);
				if (parametros != null) adaptador.SelectCommand.Parameters.AddRange(parametros);
				adaptador.Fill(consulta);
			}
		#endregion

		#region CONTROLES
			#region CAJA DE TEXTO PARA ESCRIBIR LA MATERIA
				/// <summary>
				/// Any edit to the subject makes the shown list stale, so it is cleared and the
				/// export button is hidden.
				/// </summary>
				private void textBoxMateria_TextChanged(object sender,EventArgs e){
					if (!CARGANDO_CONTROLES){
						limpiaListado();
					}
				}
				/// <summary>
				/// The dropdown is hidden when focus leaves the box, except when focus has moved
				/// into the dropdown itself, as the Down key does.
				/// </summary>
				private void textBoxMateria_Leave(object sender,EventArgs e){
					if (!CARGANDO_CONTROLES){
						if (!dataGridViewOpcionesBusqueda.Focused) dataGridViewOpcionesBusqueda.Visible=false;
					}
				}
				/// <summary>
				/// Return builds the list, Escape hides the dropdown, and Down moves into the
				/// dropdown with its first row selected. Any other key starts the timer, because
				/// KeyDown fires before the key changes Text.
				/// </summary>
				private void textBoxMateria_KeyDown(object sender,System.Windows.Forms.KeyEventArgs e){
					if (!CARGANDO_CONTROLES){
						if (e.KeyCode == Keys.Return){ 
							dataGridViewOpcionesBusqueda.Visible=false;
							generaListado();
						}else if (e.KeyCode == Keys.Escape){ 
							dataGridViewOpcionesBusqueda.Visible=false;
						}else if (e.KeyCode == Keys.Down){ 
							if (this.dataGridViewOpcionesBusqueda.Visible){
								if (dataGridViewOpcionesBusqueda.Rows.Count > 0){
									dataGridViewOpcionesBusqueda.Rows[0].Selected = true;
									dataGridViewOpcionesBusqueda.Focus();
								}
							}
						}else{
							this.timerDibujaBusqueda.Start();
						}
					}
				}
				/// <summary>
				/// Stopped first so each Start redraws the suggestions only once.
				/// </summary>
				private void timerDibujaBusqueda_Tick(object sender,EventArgs e){
					timerDibujaBusqueda.Stop();
					dibujaBusqueda();
				}
				/// <summary>
				/// Returns 0 when the box is empty and 1 otherwise. The filter runs a
				/// DataTable.Select LIKE '%text%' on "clave_habitat materia", so typing a habitat
				/// key also finds its subjects. Single quotes are doubled to keep the filter string
				/// valid.
				/// </summary>
				private int dibujaBusqueda(){
					DataRow[] fila = null;
					String txt = textBoxMateria.Text.Trim().ToUpper();
					if (txt == ""){
						this.dataGridViewOpcionesBusqueda.Visible = false;
						return 0;
					}
					fila = OPCIONES_MATERIAS.Select(" clave_habitat + ' ' + materia LIKE '%"+txt.Replace("'","''")+"%'");
					// Places the dropdown 25 px below the text box.
					dataGridViewOpcionesBusqueda.Location = new System.Drawing.Point(textBoxMateria.Location.X,textBoxMateria.Location.Y + 25);
					if (fila.Length > 0){
						this.dataGridViewOpcionesBusqueda.Rows.Clear();
						string materia_anterior = "";
						int rn = 0;
						for (int i = 0; i < fila.Length; i++) {
							string nombre_materia = "";
							// Only a name equal to the immediately preceding row's name is
							// skipped; equal names that are not next to each other in the Select
							// result each get their own row.
							if (materia_anterior == fila[i]["materia"].ToString()){
								nombre_materia = "";
							}else{
								nombre_materia = fila[i]["materia"].ToString();
								materia_anterior=nombre_materia;
							}
							if (nombre_materia != ""){
								this.dataGridViewOpcionesBusqueda.Rows.Add();
								this.dataGridViewOpcionesBusqueda.Rows[rn].Cells[0].Value = nombre_materia;
								rn++;
							}
						}
						if (rn > 0){
							// Height is 23 px per row, so 4 matches give 92 px. From 15 rows up it
							// stays at 345 px (15 × 23), and the grid scrolls.
							if (rn < 15) dataGridViewOpcionesBusqueda.Size = new System.Drawing.Size(dataGridViewOpcionesBusqueda.Size.Width,rn*23);
							else dataGridViewOpcionesBusqueda.Size = new System.Drawing.Size(dataGridViewOpcionesBusqueda.Size.Width,345);
							this.dataGridViewOpcionesBusqueda.Visible=true;
						}else
							this.dataGridViewOpcionesBusqueda.Visible=false;
					}else this.dataGridViewOpcionesBusqueda.Visible=false;
					return 1;
				}
			#endregion
			#region GRID OPCIONES
				/// <summary>
				/// Resets the rows to the non-highlighted style once the dropdown loses focus.
				/// </summary>
				private void dataGridViewOpcionesBusqueda_Leave(object sender, EventArgs e){
					renglonSeleccionado(false);
				}
				/// <summary>
				/// One style object is shared by every cell of the column. With false, the
				/// selection colours match the grid's MintCream default, so no row looks selected.
				/// With true, the selected row shows white on RoyalBlue.
				/// </summary>
				private void renglonSeleccionado(Boolean activacion){
					DataGridViewCellStyle estilo = new DataGridViewCellStyle();
					if (activacion){
						estilo.SelectionForeColor = Color.White;
						estilo.SelectionBackColor = Color.RoyalBlue;
					}else{
						estilo.SelectionForeColor = Color.Black;
						estilo.SelectionBackColor = Color.MintCream;
					}
					for (int i= 0;i<dataGridViewOpcionesBusqueda.Rows.Count;i++) this.dataGridViewOpcionesBusqueda.Rows[i].Cells[0].Style = estilo;
				}
				/// <summary>
				/// When the dropdown gains focus, the selected row is highlighted and its name
				/// copied into the text box, which also clears the list through TextChanged.
				/// </summary>
				private void dataGridViewOpcionesBusqueda_Enter(object sender, EventArgs e){
					renglonSeleccionado(true);
					if (dataGridViewOpcionesBusqueda.SelectedRows.Count > 0){
						textBoxMateria.Text = dataGridViewOpcionesBusqueda.Rows[dataGridViewOpcionesBusqueda.SelectedRows[0].Index].Cells[0].Value.ToString();
					}					
				}
				/// <summary>
				/// Up on the first row returns focus to the text box. Return also goes back to the
				/// text box without building the list, so a second Return in the box builds it.
				/// </summary>
				private void dataGridViewOpcionesBusqueda_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e){
					if (e.KeyCode == Keys.Up){
						if (dataGridViewOpcionesBusqueda.SelectedRows.Count > 0){
							if (dataGridViewOpcionesBusqueda.SelectedRows[0].Index == 0){
								this.textBoxMateria.Focus();
								this.dataGridViewOpcionesBusqueda.Visible = false;
							}
						}
					}else if (e.KeyCode == Keys.Return){
						this.textBoxMateria.Focus();
						this.dataGridViewOpcionesBusqueda.Visible = false;
					}else if (e.KeyCode == Keys.Escape){
						this.dataGridViewOpcionesBusqueda.Visible = false;
					}
				}
				/// <summary>
				/// A click copies the name and closes the dropdown, leaving the list to be built
				/// with the button or Return.
				/// </summary>
				private void dataGridViewOpcionesBusqueda_CellClick(object sender, DataGridViewCellEventArgs e){
					this.textBoxMateria.Text = dataGridViewOpcionesBusqueda.Rows[e.RowIndex].Cells[0].Value.ToString();
					this.dataGridViewOpcionesBusqueda.Visible = false;
				}
				private void dataGridViewOpcionesBusqueda_SelectionChanged(object sender, EventArgs e){
					// This only runs while the grid is visible and has focus, so selections made
					// while it is hidden, or while dibujaBusqueda refills it as the user types, do
					// not overwrite the typed text or read a row whose value is not set yet.
					if (dataGridViewOpcionesBusqueda.Visible && dataGridViewOpcionesBusqueda.Focused){
						// Copies the row under the keyboard selection into the text box as the
						// user moves with the arrows.
						if (dataGridViewOpcionesBusqueda.SelectedRows.Count > 0){
							textBoxMateria.Text = dataGridViewOpcionesBusqueda.Rows[dataGridViewOpcionesBusqueda.SelectedRows[0].Index].Cells[0].Value.ToString();
						}
					}
				}
			#endregion
			#region COMBOS BÁSICOS
				/// <summary>
				/// The disabled text box sits over the combo and leaves its drop-down arrow
				/// uncovered, so it shows the chosen text. The plans, and through them the
				/// subjects, are then reloaded.
				/// </summary>
				private void comboBoxCarreras_SelectedIndexChanged(object sender, EventArgs e){
					textBoxCarrera.Text = comboBoxCarreras.Text;
					cargaPlanesEstudio();
				}
				/// <summary>
				/// Mirrors the plan into its overlay text box and reloads the subjects for the new
				/// plan.
				/// </summary>
				private void comboBoxPlanEstudios_SelectedIndexChanged(object sender, EventArgs e){
					this.textBoxPlanEstudios.Text = this.comboBoxPlanEstudios.Text;
					cargaMaterias();
				}
			#endregion
			#region BOTONES PARA EJECUTAR TAREAS
				private void buttonVerProfesores_Click(object sender, EventArgs e){
					generaListado();
				}
				/// <summary>
				/// Shows the waiting image and hides export, then starts a timer. The query then
				/// runs in a later tick, after the image has had a chance to be painted.
				/// </summary>
				private void generaListado(){
					pictureBoxEspera.Visible=true;
					buttonEnviarExcel.Visible=false;
					timerGeneraLista.Start();
				}
				/// <summary>
				/// Stopped first so the query runs once. Export is offered only when the grid has
				/// rows.
				/// </summary>
				private void timerGeneraLista_Tick(object sender, EventArgs e){
					timerGeneraLista.Stop();
					llenaListado();
					if (dataGridViewListado.Rows.Count >0) buttonEnviarExcel.Visible = true;
					pictureBoxEspera.Visible=false;
				}
				private void llenaListado(){
					String cve = ",";
					DataRow[] fila = OPCIONES_MATERIAS.Select(" materia = '"+textBoxMateria.Text.Replace("'","''")+"'");
					for (int i = 0; i < fila.Length; i++) if (!cve.Contains(","+fila[i]["clave_materia"].ToString()+",")) cve=cve+fila[i]["clave_materia"].ToString()+",";
					// If the text matches no loaded subject, only an error message is shown.
					if (cve != ","){
						cve=cve.Trim(',');
						String cve_carrera = CARRERAS.Rows[this.comboBoxCarreras.SelectedIndex]["clave_carrera"].ToString();
						String gr_1 = "~";
						String gr_2 = "~";
						String gr_3 = "~";
						String gr_4 = "~";
						String gr_5 = "~";
						if (cve_carrera == "L"){
							cve_carrera = "%";
							gr_1 = "L";
						}else if (cve_carrera == "P"){
							cve_carrera = "%";
							gr_1 = "I";
							gr_2 = "E";
							gr_3 = "M";
							gr_4 = "D";
							gr_5 = "P";
						}else gr_1 = "%";
						String pe = PLANES_ESTUDIOS.Rows[this.comboBoxPlanEstudios.SelectedIndex]["clave_plan_estudios"].ToString();
						if (pe == "TODOS") pe = "%";
						// Captured here so the Excel title matches this list.
						NOMBRE_MATERIA = textBoxMateria.Text;
						String[] claves = cve.Split(',');
						String lista_claves = "";
						List<SqlParameter> parametros = new List<SqlParameter>();
						// Each key gets its own parameter, so the IN list reads "@m0,@m1,..." and
						// no key text is placed in the SQL.
						for (int j = 0; j < claves.Length; j++){
							lista_claves = lista_claves + (j > 0 ? "," : "") + "@m" + j;
							parametros.Add(new SqlParameter("@m" + j,claves[j]));
						}
						parametros.Add(new SqlParameter("@carrera",cve_carrera));
						parametros.Add(new SqlParameter("@pe",pe));
						parametros.Add(new SqlParameter("@gr1",gr_1));
						parametros.Add(new SqlParameter("@gr2",gr_2));
						parametros.Add(new SqlParameter("@gr3",gr_3));
						parametros.Add(new SqlParameter("@gr4",gr_4));
						parametros.Add(new SqlParameter("@gr5",gr_5));
						// Counts rows per professor in Materias_ImpartidasPorProfesor, filtered by
						// that table's own career, plan and grade columns. Results are sorted by
						// that count in descending order, then by surnames and name.
						String txt_consulta = " SELECT     TOP(100) PERCENT dbo.Materias_ImpartidasPorProfesor.rpe_profesor, dbo.Profesores.apellido_paterno + ' ' + dbo.Profesores.apellido_materno + ' ' + dbo.Profesores.nombre AS nombre_profesor, COUNT(*) AS n_veces_impartida"+
											 " FROM       dbo.Materias_ImpartidasPorProfesor INNER JOIN"+
											 " dbo.Profesores ON dbo.Materias_ImpartidasPorProfesor.rpe_profesor = dbo.Profesores.rpe_profesor"+
											 " WHERE      (dbo.Materias_ImpartidasPorProfesor.clave_materia IN("+lista_claves+")) AND"+
											 "             (dbo.Materias_ImpartidasPorProfesor.clave_carrera_materia LIKE @carrera) AND"+
											 "             (CONVERT(VARCHAR,dbo.Materias_ImpartidasPorProfesor.clave_plan_estudios) LIKE @pe) AND"+
											 "             (dbo.Materias_ImpartidasPorProfesor.clave_grado LIKE @gr1 OR"+
											 "              dbo.Materias_ImpartidasPorProfesor.clave_grado LIKE @gr2 OR"+
											 "              dbo.Materias_ImpartidasPorProfesor.clave_grado LIKE @gr3 OR"+
											 "              dbo.Materias_ImpartidasPorProfesor.clave_grado LIKE @gr4 OR"+
											 "              dbo.Materias_ImpartidasPorProfesor.clave_grado LIKE @gr5)"+
											 " GROUP BY   dbo.Materias_ImpartidasPorProfesor.rpe_profesor, dbo.Profesores.apellido_paterno + ' ' + dbo.Profesores.apellido_materno + ' ' + dbo.Profesores.nombre, dbo.Profesores.apellido_paterno, dbo.Profesores.apellido_materno, dbo.Profesores.nombre"+
											 " ORDER BY   n_veces_impartida DESC, dbo.Profesores.apellido_paterno, dbo.Profesores.apellido_materno, dbo.Profesores.nombre ";
						DataTable profesores = new DataTable(); 
						consultaDatos(ref profesores,txt_consulta,parametros.ToArray());
						if (profesores.Rows.Count > 0){
							dataGridViewListado.Rows.Clear();
							// Grid rows are added by index in the query's order, so row i shows
							// professor i.
							for (int i = 0; i < profesores.Rows.Count; i++) {	
								dataGridViewListado.Rows.Add();
								dataGridViewListado.Rows[i].Cells["RPE"].Value = profesores.Rows[i]["rpe_profesor"].ToString();
								dataGridViewListado.Rows[i].Cells["PROFESOR"].Value = profesores.Rows[i]["nombre_profesor"].ToString();
								dataGridViewListado.Rows[i].Cells["VECES_IMPARTIDA"].Value = profesores.Rows[i]["n_veces_impartida"].ToString();
							}
						}
					}else MessageBox.Show("No se pudo encontrar la materia que seleccionaste","ERROR",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				/// <summary>
				/// Checks first so it only touches the grid and button when there is something to
				/// clear.
				/// </summary>
				private void limpiaListado(){
					if (dataGridViewListado.Rows.Count > 0) dataGridViewListado.Rows.Clear();
					if (buttonEnviarExcel.Visible) buttonEnviarExcel.Visible =false;
				}
			#endregion
			#region ENVIAR A EXCEL
				/// <summary>
				/// Passes the current grid and a title built from the captured subject name to the
				/// exporter.
				/// </summary>
				private void buttonEnviarExcel_Click(object sender, EventArgs e){
					MandarGridAExcel.FormMandarAExcel exportador = new MandarGridAExcel.FormMandarAExcel();
					exportador.ExportarDatosExcel(dataGridViewListado,"Profesores que han impartido la materia: "+NOMBRE_MATERIA);
				}
			#endregion
			#region FOCUSED A UN CONTROL
				private void buttonVerProfesores_Enter(Object sender,EventArgs e){
					labelTitulo.Focus();
				}
				private void buttonEnviarExcel_Enter(Object sender,EventArgs e){
					labelTitulo.Focus();
				}
			#endregion
			#region RESTRICCIÓN DE CARACTERES
				private void textBoxMateria_KeyPress(object sender, KeyPressEventArgs e){
					// Only letters, digits, space and backspace get through. This also
					// keeps quotes out of the Select filters.
					e.Handled = (!(Char.IsLetter(e.KeyChar)) && !(Char.IsNumber(e.KeyChar)) && !(e.KeyChar == ' ') && !(e.KeyChar == '\b'));
				}
			#endregion
		#endregion
	}//PUBLIC CLASS FIN
}//NAMESPACE FIN

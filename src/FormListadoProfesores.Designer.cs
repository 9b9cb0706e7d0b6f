using System.Windows.Forms;
namespace Materias_VecesImpartidasxProfesor{
	partial class FormListadoProfesores{
		private System.ComponentModel.IContainer components = null;
		protected override void Dispose(bool disposing){
			if (disposing && (components != null)){
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		private void InitializeComponent(){
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			this.labelTitulo = new System.Windows.Forms.Label();
			this.textBoxPlanEstudios = new System.Windows.Forms.TextBox();
			this.comboBoxPlanEstudios = new System.Windows.Forms.ComboBox();
			this.textBoxCarrera = new System.Windows.Forms.TextBox();
			this.comboBoxCarreras = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxMateria = new System.Windows.Forms.TextBox();
			this.dataGridViewOpcionesBusqueda = new System.Windows.Forms.DataGridView();
			this.busqueda = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.timerDibujaBusqueda = new System.Windows.Forms.Timer(this.components);
			this.label2 = new System.Windows.Forms.Label();
			this.buttonVerProfesores = new System.Windows.Forms.Button();
			this.dataGridViewListado = new System.Windows.Forms.DataGridView();
			this.RPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.PROFESOR = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.VECES_IMPARTIDA = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.pictureBoxEspera = new System.Windows.Forms.PictureBox();
			this.timerGeneraLista = new System.Windows.Forms.Timer(this.components);
			this.buttonEnviarExcel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewOpcionesBusqueda)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewListado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxEspera)).BeginInit();
			this.SuspendLayout();
			// 
			// labelTitulo
			// 
			this.labelTitulo.AutoSize = true;
			this.labelTitulo.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTitulo.Location = new System.Drawing.Point(199, 15);
			this.labelTitulo.Name = "labelTitulo";
			this.labelTitulo.Size = new System.Drawing.Size(693, 32);
			this.labelTitulo.TabIndex = 2;
			this.labelTitulo.Text = "PROFESORES QUE HAN IMPARTIDO UNA METERIA";
			// 
			// textBoxPlanEstudios
			// 
			this.textBoxPlanEstudios.BackColor = System.Drawing.Color.White;
			this.textBoxPlanEstudios.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBoxPlanEstudios.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.textBoxPlanEstudios.Enabled = false;
			this.textBoxPlanEstudios.ForeColor = System.Drawing.Color.Black;
			this.textBoxPlanEstudios.Location = new System.Drawing.Point(359, 70);
			this.textBoxPlanEstudios.Multiline = true;
			this.textBoxPlanEstudios.Name = "textBoxPlanEstudios";
			this.textBoxPlanEstudios.ReadOnly = true;
			this.textBoxPlanEstudios.Size = new System.Drawing.Size(78, 24);
			this.textBoxPlanEstudios.TabIndex = 64;
			this.textBoxPlanEstudios.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// comboBoxPlanEstudios
			// 
			this.comboBoxPlanEstudios.BackColor = System.Drawing.Color.White;
			this.comboBoxPlanEstudios.ForeColor = System.Drawing.Color.Black;
			this.comboBoxPlanEstudios.FormattingEnabled = true;
			this.comboBoxPlanEstudios.Location = new System.Drawing.Point(358, 69);
			this.comboBoxPlanEstudios.Name = "comboBoxPlanEstudios";
			this.comboBoxPlanEstudios.Size = new System.Drawing.Size(96, 26);
			this.comboBoxPlanEstudios.TabIndex = 68;
			this.comboBoxPlanEstudios.TabStop = false;
			this.comboBoxPlanEstudios.SelectedIndexChanged += new System.EventHandler(this.comboBoxPlanEstudios_SelectedIndexChanged);
			// 
			// textBoxCarrera
			// 
			this.textBoxCarrera.BackColor = System.Drawing.Color.White;
			this.textBoxCarrera.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBoxCarrera.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.textBoxCarrera.Enabled = false;
			this.textBoxCarrera.ForeColor = System.Drawing.Color.Black;
			this.textBoxCarrera.Location = new System.Drawing.Point(86, 70);
			this.textBoxCarrera.Multiline = true;
			this.textBoxCarrera.Name = "textBoxCarrera";
			this.textBoxCarrera.ReadOnly = true;
			this.textBoxCarrera.Size = new System.Drawing.Size(118, 24);
			this.textBoxCarrera.TabIndex = 63;
			this.textBoxCarrera.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// comboBoxCarreras
			// 
			this.comboBoxCarreras.BackColor = System.Drawing.Color.White;
			this.comboBoxCarreras.ForeColor = System.Drawing.Color.Black;
			this.comboBoxCarreras.FormattingEnabled = true;
			this.comboBoxCarreras.Location = new System.Drawing.Point(85, 69);
			this.comboBoxCarreras.Name = "comboBoxCarreras";
			this.comboBoxCarreras.Size = new System.Drawing.Size(136, 26);
			this.comboBoxCarreras.TabIndex = 67;
			this.comboBoxCarreras.TabStop = false;
			this.comboBoxCarreras.SelectedIndexChanged += new System.EventHandler(this.comboBoxCarreras_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(227, 73);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(126, 18);
			this.label4.TabIndex = 66;
			this.label4.Text = "Plan de Estudios";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(19, 73);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(62, 18);
			this.label3.TabIndex = 65;
			this.label3.Text = "Carrera";
			// 
			// textBoxMateria
			// 
			this.textBoxMateria.BackColor = System.Drawing.Color.White;
			this.textBoxMateria.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.textBoxMateria.Font = new System.Drawing.Font("Arial", 12F);
			this.textBoxMateria.ForeColor = System.Drawing.Color.Black;
			this.textBoxMateria.Location = new System.Drawing.Point(539, 69);
			this.textBoxMateria.Name = "textBoxMateria";
			this.textBoxMateria.Size = new System.Drawing.Size(530, 26);
			this.textBoxMateria.TabIndex = 69;
			this.textBoxMateria.TextChanged += new System.EventHandler(this.textBoxMateria_TextChanged);
			this.textBoxMateria.KeyDown += new KeyEventHandler(this.textBoxMateria_KeyDown);
			this.textBoxMateria.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxMateria_KeyPress);
			this.textBoxMateria.Leave += new System.EventHandler(this.textBoxMateria_Leave);
			// 
			// dataGridViewOpcionesBusqueda
			// 
			this.dataGridViewOpcionesBusqueda.AllowDrop = true;
			this.dataGridViewOpcionesBusqueda.AllowUserToAddRows = false;
			this.dataGridViewOpcionesBusqueda.AllowUserToDeleteRows = false;
			this.dataGridViewOpcionesBusqueda.AllowUserToOrderColumns = true;
			this.dataGridViewOpcionesBusqueda.AllowUserToResizeColumns = false;
			this.dataGridViewOpcionesBusqueda.AllowUserToResizeRows = false;
			this.dataGridViewOpcionesBusqueda.BackgroundColor = System.Drawing.Color.MintCream;
			this.dataGridViewOpcionesBusqueda.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dataGridViewOpcionesBusqueda.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewOpcionesBusqueda.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridViewOpcionesBusqueda.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewOpcionesBusqueda.ColumnHeadersVisible = false;
			this.dataGridViewOpcionesBusqueda.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.busqueda});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.MintCream;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.MintCream;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewOpcionesBusqueda.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewOpcionesBusqueda.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewOpcionesBusqueda.MultiSelect = false;
			this.dataGridViewOpcionesBusqueda.Name = "dataGridViewOpcionesBusqueda";
			this.dataGridViewOpcionesBusqueda.ReadOnly = true;
			this.dataGridViewOpcionesBusqueda.RowHeadersVisible = false;
			this.dataGridViewOpcionesBusqueda.Size = new System.Drawing.Size(530, 35);
			this.dataGridViewOpcionesBusqueda.TabIndex = 70;
			this.dataGridViewOpcionesBusqueda.TabStop = false;
			this.dataGridViewOpcionesBusqueda.Visible = false;
			this.dataGridViewOpcionesBusqueda.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewOpcionesBusqueda_CellClick);
			this.dataGridViewOpcionesBusqueda.SelectionChanged += new System.EventHandler(this.dataGridViewOpcionesBusqueda_SelectionChanged);
			this.dataGridViewOpcionesBusqueda.Enter += new System.EventHandler(this.dataGridViewOpcionesBusqueda_Enter);
			this.dataGridViewOpcionesBusqueda.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewOpcionesBusqueda_KeyDown);
			this.dataGridViewOpcionesBusqueda.Leave += new System.EventHandler(this.dataGridViewOpcionesBusqueda_Leave);
			// 
			// busqueda
			// 
			this.busqueda.HeaderText = "busqueda";
			this.busqueda.Name = "busqueda";
			this.busqueda.ReadOnly = true;
			this.busqueda.Width = 505;
			// 
			// timerDibujaBusqueda
			// 
			this.timerDibujaBusqueda.Interval = 30;
			this.timerDibujaBusqueda.Tick += new System.EventHandler(this.timerDibujaBusqueda_Tick);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(474, 73);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(61, 18);
			this.label2.TabIndex = 71;
			this.label2.Text = "Materia";
			// 
			// buttonVerProfesores
			// 
			this.buttonVerProfesores.Location = new System.Drawing.Point(420, 115);
			this.buttonVerProfesores.Name = "buttonVerProfesores";
			this.buttonVerProfesores.Size = new System.Drawing.Size(251, 45);
			this.buttonVerProfesores.TabIndex = 73;
			this.buttonVerProfesores.Text = "Ver Porfesores que han impartido la materia seleccionada";
			this.buttonVerProfesores.UseVisualStyleBackColor = true;
			this.buttonVerProfesores.Click += new System.EventHandler(this.buttonVerProfesores_Click);
			this.buttonVerProfesores.Enter += new System.EventHandler(this.buttonVerProfesores_Enter);
			// 
			// dataGridViewListado
			// 
			this.dataGridViewListado.AllowUserToAddRows = false;
			this.dataGridViewListado.AllowUserToDeleteRows = false;
			this.dataGridViewListado.AllowUserToResizeColumns = false;
			this.dataGridViewListado.AllowUserToResizeRows = false;
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.SteelBlue;
			this.dataGridViewListado.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewListado.BackgroundColor = System.Drawing.Color.White;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewListado.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridViewListado.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewListado.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.RPE,
			this.PROFESOR,
			this.VECES_IMPARTIDA});
			this.dataGridViewListado.Location = new System.Drawing.Point(22, 180);
			this.dataGridViewListado.Name = "dataGridViewListado";
			this.dataGridViewListado.ReadOnly = true;
			this.dataGridViewListado.RowHeadersVisible = false;
			this.dataGridViewListado.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewListado.ShowCellErrors = false;
			this.dataGridViewListado.ShowCellToolTips = false;
			this.dataGridViewListado.ShowEditingIcon = false;
			this.dataGridViewListado.ShowRowErrors = false;
			this.dataGridViewListado.Size = new System.Drawing.Size(1047, 704);
			this.dataGridViewListado.TabIndex = 74;
			// 
			// RPE
			// 
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.RPE.DefaultCellStyle = dataGridViewCellStyle5;
			this.RPE.HeaderText = "RPE";
			this.RPE.Name = "RPE";
			this.RPE.ReadOnly = true;
			this.RPE.Width = 92;
			// 
			// PROFESOR
			// 
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
			this.PROFESOR.DefaultCellStyle = dataGridViewCellStyle6;
			this.PROFESOR.HeaderText = "Nombre del Profesor";
			this.PROFESOR.Name = "PROFESOR";
			this.PROFESOR.ReadOnly = true;
			this.PROFESOR.Width = 770;
			// 
			// VECES_IMPARTIDA
			// 
			dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.VECES_IMPARTIDA.DefaultCellStyle = dataGridViewCellStyle7;
			this.VECES_IMPARTIDA.HeaderText = "Número de veces impartida";
			this.VECES_IMPARTIDA.Name = "VECES_IMPARTIDA";
			this.VECES_IMPARTIDA.ReadOnly = true;
			this.VECES_IMPARTIDA.Width = 150;
			// 
			// pictureBoxEspera
			// 
			this.pictureBoxEspera.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxEspera.Image = global::Materias_VecesImpartidasxProfesor.Properties.Resources.RELOJ;
			this.pictureBoxEspera.Location = new System.Drawing.Point(419, 382);
			this.pictureBoxEspera.Name = "pictureBoxEspera";
			this.pictureBoxEspera.Size = new System.Drawing.Size(252, 144);
			this.pictureBoxEspera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxEspera.TabIndex = 76;
			this.pictureBoxEspera.TabStop = false;
			this.pictureBoxEspera.Visible = false;
			// 
			// timerGeneraLista
			// 
			this.timerGeneraLista.Interval = 30;
			this.timerGeneraLista.Tick += new System.EventHandler(this.timerGeneraLista_Tick);
			// 
			// buttonEnviarExcel
			// 
			this.buttonEnviarExcel.Location = new System.Drawing.Point(886, 149);
			this.buttonEnviarExcel.Name = "buttonEnviarExcel";
			this.buttonEnviarExcel.Size = new System.Drawing.Size(183, 25);
			this.buttonEnviarExcel.TabIndex = 77;
			this.buttonEnviarExcel.Text = "Enviar a Excel";
			this.buttonEnviarExcel.UseVisualStyleBackColor = true;
			this.buttonEnviarExcel.Visible = false;
			this.buttonEnviarExcel.Click += new System.EventHandler(this.buttonEnviarExcel_Click);
			this.buttonEnviarExcel.Enter += new System.EventHandler(this.buttonEnviarExcel_Enter);
			// 
			// FormListadoProfesores
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(214)))), ((int)(((byte)(221)))), ((int)(((byte)(231)))));
			this.ClientSize = new System.Drawing.Size(1091, 908);
			this.Controls.Add(this.buttonEnviarExcel);
			this.Controls.Add(this.pictureBoxEspera);
			this.Controls.Add(this.dataGridViewOpcionesBusqueda);
			this.Controls.Add(this.dataGridViewListado);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.labelTitulo);
			this.Controls.Add(this.textBoxMateria);
			this.Controls.Add(this.textBoxPlanEstudios);
			this.Controls.Add(this.comboBoxPlanEstudios);
			this.Controls.Add(this.textBoxCarrera);
			this.Controls.Add(this.comboBoxCarreras);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.buttonVerProfesores);
			this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.Black;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormListadoProfesores";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " ";
			this.Load += new System.EventHandler(this.FormListadoProfesores_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewOpcionesBusqueda)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewListado)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxEspera)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		private System.Windows.Forms.Label labelTitulo;
		private System.Windows.Forms.TextBox textBoxPlanEstudios;
		private System.Windows.Forms.ComboBox comboBoxPlanEstudios;
		private System.Windows.Forms.TextBox textBoxCarrera;
		private System.Windows.Forms.ComboBox comboBoxCarreras;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox textBoxMateria;
		private System.Windows.Forms.DataGridView dataGridViewOpcionesBusqueda;
		private System.Windows.Forms.Timer timerDibujaBusqueda;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DataGridViewTextBoxColumn busqueda;
		private System.Windows.Forms.Button buttonVerProfesores;
		private System.Windows.Forms.DataGridView dataGridViewListado;
		private System.Windows.Forms.PictureBox pictureBoxEspera;
		private System.Windows.Forms.Timer timerGeneraLista;
		private System.Windows.Forms.DataGridViewTextBoxColumn RPE;
		private System.Windows.Forms.DataGridViewTextBoxColumn PROFESOR;
		private System.Windows.Forms.DataGridViewTextBoxColumn VECES_IMPARTIDA;
		private System.Windows.Forms.Button buttonEnviarExcel;
	}
}

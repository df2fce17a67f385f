namespace Building_3D
{
	partial class Form_3Dobject
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage_General = new System.Windows.Forms.TabPage();
			this.tabPage_Divisions = new System.Windows.Forms.TabPage();
			this.tabPage_Materials = new System.Windows.Forms.TabPage();
			this.tabPage_Cuboids = new System.Windows.Forms.TabPage();
			this.tabPage_Monitors = new System.Windows.Forms.TabPage();
			this.editTable_X = new MelmeLio.EditTable();
			this.editTable_Y = new MelmeLio.EditTable();
			this.editTable_Z = new MelmeLio.EditTable();
			this.editTable_Materials = new MelmeLio.EditTable();
			this.button_DBMat = new System.Windows.Forms.Button();
			this.label_Axis = new System.Windows.Forms.Label();
			this.comboBox_Axis = new System.Windows.Forms.ComboBox();
			this.label_Layer = new System.Windows.Forms.Label();
			this.numericUpDown_Layer = new System.Windows.Forms.NumericUpDown();
			this.comboBox_Assign = new System.Windows.Forms.ComboBox();
			this.button_Assign = new System.Windows.Forms.Button();
			this.button_SelectAll = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label_Cuboid = new System.Windows.Forms.Label();
			this.label_State = new System.Windows.Forms.Label();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.tabControl1.SuspendLayout();
			this.tabPage_Divisions.SuspendLayout();
			this.tabPage_Materials.SuspendLayout();
			this.tabPage_Cuboids.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage_General);
			this.tabControl1.Controls.Add(this.tabPage_Divisions);
			this.tabControl1.Controls.Add(this.tabPage_Materials);
			this.tabControl1.Controls.Add(this.tabPage_Cuboids);
			this.tabControl1.Controls.Add(this.tabPage_Monitors);
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(900, 548);
			this.tabControl1.Name = "tabControl1";
			// 
			// tabPage_General
			// 
			this.tabPage_General.Location = new System.Drawing.Point(4, 24);
			this.tabPage_General.Size = new System.Drawing.Size(892, 520);
			this.tabPage_General.Text = "General";
			this.tabPage_General.UseVisualStyleBackColor = true;
			this.tabPage_General.Name = "tabPage_General";
			// 
			// tabPage_Divisions
			// 
			this.tabPage_Divisions.Controls.Add(this.editTable_X);
			this.tabPage_Divisions.Controls.Add(this.editTable_Y);
			this.tabPage_Divisions.Controls.Add(this.editTable_Z);
			this.tabPage_Divisions.Location = new System.Drawing.Point(4, 24);
			this.tabPage_Divisions.Size = new System.Drawing.Size(892, 520);
			this.tabPage_Divisions.Text = "Divisions";
			this.tabPage_Divisions.UseVisualStyleBackColor = true;
			this.tabPage_Divisions.Name = "tabPage_Divisions";
			// 
			// tabPage_Materials
			// 
			this.tabPage_Materials.Controls.Add(this.editTable_Materials);
			this.tabPage_Materials.Controls.Add(this.button_DBMat);
			this.tabPage_Materials.Location = new System.Drawing.Point(4, 24);
			this.tabPage_Materials.Size = new System.Drawing.Size(892, 520);
			this.tabPage_Materials.Text = "Materials";
			this.tabPage_Materials.UseVisualStyleBackColor = true;
			this.tabPage_Materials.Name = "tabPage_Materials";
			// 
			// tabPage_Cuboids
			// 
			this.tabPage_Cuboids.Controls.Add(this.label_Axis);
			this.tabPage_Cuboids.Controls.Add(this.comboBox_Axis);
			this.tabPage_Cuboids.Controls.Add(this.label_Layer);
			this.tabPage_Cuboids.Controls.Add(this.numericUpDown_Layer);
			this.tabPage_Cuboids.Controls.Add(this.comboBox_Assign);
			this.tabPage_Cuboids.Controls.Add(this.button_Assign);
			this.tabPage_Cuboids.Controls.Add(this.button_SelectAll);
			this.tabPage_Cuboids.Controls.Add(this.pictureBox1);
			this.tabPage_Cuboids.Controls.Add(this.label_Cuboid);
			this.tabPage_Cuboids.Location = new System.Drawing.Point(4, 24);
			this.tabPage_Cuboids.Size = new System.Drawing.Size(892, 520);
			this.tabPage_Cuboids.Text = "Cuboids";
			this.tabPage_Cuboids.UseVisualStyleBackColor = true;
			this.tabPage_Cuboids.Name = "tabPage_Cuboids";
			// 
			// tabPage_Monitors
			// 
			this.tabPage_Monitors.Location = new System.Drawing.Point(4, 24);
			this.tabPage_Monitors.Size = new System.Drawing.Size(892, 520);
			this.tabPage_Monitors.Text = "Monitor positions";
			this.tabPage_Monitors.UseVisualStyleBackColor = true;
			this.tabPage_Monitors.Name = "tabPage_Monitors";
			// 
			// editTable_X
			// 
			this.editTable_X.AdjustHeightToCount = false;
			this.editTable_X.Button_Copy = true;
			this.editTable_X.Button_Delete = true;
			this.editTable_X.Button_Insert = true;
			this.editTable_X.Button_New = true;
			this.editTable_X.Caption = "X-division";
			this.editTable_X.Column_Titles = new string[0];
			this.editTable_X.Column_Width = new int[] {
        120,
        130};
			this.editTable_X.Count_Columns = 2;
			this.editTable_X.Count_Rows = 12;
			this.editTable_X.FirstColumn_Numbers = true;
			this.editTable_X.Location = new System.Drawing.Point(6, 6);
			this.editTable_X.Notify_Changes = true;
			this.editTable_X.Size = new System.Drawing.Size(290, 500);
			this.editTable_X.Tool_Strip = true;
			this.editTable_X.Translate_Caption = true;
			this.editTable_X.Translate_ColumnTitles = false;
			this.editTable_X.Width_Design = 290;
			this.editTable_X.Name = "editTable_X";
			this.editTable_X.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Divisions_onDataChanged);
			this.editTable_X.OnAfterButtonNewClicked += new MelmeLio.EditTable.AfterButtonNewClicked(this.editTable_Divisions_ListChanged);
			this.editTable_X.OnAfterButtonInsertClicked += new MelmeLio.EditTable.AfterButtonInsertClicked(this.editTable_Divisions_ListChanged);
			this.editTable_X.OnAfterButtonCopyClicked += new MelmeLio.EditTable.AfterButtonCopyClicked(this.editTable_Divisions_ListChanged);
			this.editTable_X.OnAfterButtonDeleteClicked += new MelmeLio.EditTable.AfterButtonDeleteClicked(this.editTable_Divisions_ListChanged);
			// 
			// editTable_Y
			// 
			this.editTable_Y.AdjustHeightToCount = false;
			this.editTable_Y.Button_Copy = true;
			this.editTable_Y.Button_Delete = true;
			this.editTable_Y.Button_Insert = true;
			this.editTable_Y.Button_New = true;
			this.editTable_Y.Caption = "Y-division";
			this.editTable_Y.Column_Titles = new string[0];
			this.editTable_Y.Column_Width = new int[] {
        120,
        130};
			this.editTable_Y.Count_Columns = 2;
			this.editTable_Y.Count_Rows = 12;
			this.editTable_Y.FirstColumn_Numbers = true;
			this.editTable_Y.Location = new System.Drawing.Point(300, 6);
			this.editTable_Y.Notify_Changes = true;
			this.editTable_Y.Size = new System.Drawing.Size(290, 500);
			this.editTable_Y.Tool_Strip = true;
			this.editTable_Y.Translate_Caption = true;
			this.editTable_Y.Translate_ColumnTitles = false;
			this.editTable_Y.Width_Design = 290;
			this.editTable_Y.Name = "editTable_Y";
			this.editTable_Y.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Divisions_onDataChanged);
			this.editTable_Y.OnAfterButtonNewClicked += new MelmeLio.EditTable.AfterButtonNewClicked(this.editTable_Divisions_ListChanged);
			this.editTable_Y.OnAfterButtonInsertClicked += new MelmeLio.EditTable.AfterButtonInsertClicked(this.editTable_Divisions_ListChanged);
			this.editTable_Y.OnAfterButtonCopyClicked += new MelmeLio.EditTable.AfterButtonCopyClicked(this.editTable_Divisions_ListChanged);
			this.editTable_Y.OnAfterButtonDeleteClicked += new MelmeLio.EditTable.AfterButtonDeleteClicked(this.editTable_Divisions_ListChanged);
			// 
			// editTable_Z
			// 
			this.editTable_Z.AdjustHeightToCount = false;
			this.editTable_Z.Button_Copy = true;
			this.editTable_Z.Button_Delete = true;
			this.editTable_Z.Button_Insert = true;
			this.editTable_Z.Button_New = true;
			this.editTable_Z.Caption = "Z-division";
			this.editTable_Z.Column_Titles = new string[0];
			this.editTable_Z.Column_Width = new int[] {
        120,
        130};
			this.editTable_Z.Count_Columns = 2;
			this.editTable_Z.Count_Rows = 12;
			this.editTable_Z.FirstColumn_Numbers = true;
			this.editTable_Z.Location = new System.Drawing.Point(594, 6);
			this.editTable_Z.Notify_Changes = true;
			this.editTable_Z.Size = new System.Drawing.Size(290, 500);
			this.editTable_Z.Tool_Strip = true;
			this.editTable_Z.Translate_Caption = true;
			this.editTable_Z.Translate_ColumnTitles = false;
			this.editTable_Z.Width_Design = 290;
			this.editTable_Z.Name = "editTable_Z";
			this.editTable_Z.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Divisions_onDataChanged);
			this.editTable_Z.OnAfterButtonNewClicked += new MelmeLio.EditTable.AfterButtonNewClicked(this.editTable_Divisions_ListChanged);
			this.editTable_Z.OnAfterButtonInsertClicked += new MelmeLio.EditTable.AfterButtonInsertClicked(this.editTable_Divisions_ListChanged);
			this.editTable_Z.OnAfterButtonCopyClicked += new MelmeLio.EditTable.AfterButtonCopyClicked(this.editTable_Divisions_ListChanged);
			this.editTable_Z.OnAfterButtonDeleteClicked += new MelmeLio.EditTable.AfterButtonDeleteClicked(this.editTable_Divisions_ListChanged);
			// 
			// editTable_Materials
			// 
			this.editTable_Materials.AdjustHeightToCount = false;
			this.editTable_Materials.Button_Copy = true;
			this.editTable_Materials.Button_Delete = true;
			this.editTable_Materials.Button_Insert = true;
			this.editTable_Materials.Button_New = true;
			this.editTable_Materials.Caption = "Materials";
			this.editTable_Materials.Column_Titles = new string[0];
			this.editTable_Materials.Column_Width = new int[] {
        60,
        220,
        100,
        100,
        100,
        100,
        80};
			this.editTable_Materials.Count_Columns = 7;
			this.editTable_Materials.Count_Rows = 12;
			this.editTable_Materials.FirstColumn_Numbers = true;
			this.editTable_Materials.Location = new System.Drawing.Point(6, 6);
			this.editTable_Materials.Notify_Changes = true;
			this.editTable_Materials.Size = new System.Drawing.Size(880, 460);
			this.editTable_Materials.Tool_Strip = true;
			this.editTable_Materials.Translate_Caption = true;
			this.editTable_Materials.Translate_ColumnTitles = false;
			this.editTable_Materials.Width_Design = 880;
			this.editTable_Materials.Name = "editTable_Materials";
			this.editTable_Materials.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Materials_onDataChanged);
			this.editTable_Materials.OnAfterButtonNewClicked += new MelmeLio.EditTable.AfterButtonNewClicked(this.editTable_Materials_ListChanged);
			this.editTable_Materials.OnAfterButtonCopyClicked += new MelmeLio.EditTable.AfterButtonCopyClicked(this.editTable_Materials_ListChanged);
			this.editTable_Materials.OnAfterButtonDeleteClicked += new MelmeLio.EditTable.AfterButtonDeleteClicked(this.editTable_Materials_ListChanged);
			this.editTable_Materials.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTable_Materials_OnGetInfoButton);
			this.editTable_Materials.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_Materials_OnGetInfoCell_ReadOnly);
			this.editTable_Materials.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTable_Materials_OnButtonClicked);
			// 
			// button_DBMat
			// 
			this.button_DBMat.Location = new System.Drawing.Point(6, 472);
			this.button_DBMat.Size = new System.Drawing.Size(202, 30);
			this.button_DBMat.Text = "Material database";
			this.button_DBMat.UseMnemonic = false;
			this.button_DBMat.UseVisualStyleBackColor = true;
			this.button_DBMat.Name = "button_DBMat";
			this.button_DBMat.Click += new System.EventHandler(this.button_DBMat_Click);
			// 
			// label_Axis
			// 
			this.label_Axis.AutoSize = true;
			this.label_Axis.Location = new System.Drawing.Point(8, 12);
			this.label_Axis.Text = "View along";
			this.label_Axis.Name = "label_Axis";
			// 
			// comboBox_Axis
			// 
			this.comboBox_Axis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Axis.Location = new System.Drawing.Point(90, 8);
			this.comboBox_Axis.Size = new System.Drawing.Size(60, 23);
			this.comboBox_Axis.Name = "comboBox_Axis";
			this.comboBox_Axis.SelectedIndexChanged += new System.EventHandler(this.comboBox_Axis_SelectedIndexChanged);
			// 
			// label_Layer
			// 
			this.label_Layer.AutoSize = true;
			this.label_Layer.Location = new System.Drawing.Point(170, 12);
			this.label_Layer.Text = "Layer";
			this.label_Layer.Name = "label_Layer";
			// 
			// numericUpDown_Layer
			// 
			this.numericUpDown_Layer.Location = new System.Drawing.Point(220, 9);
			this.numericUpDown_Layer.Size = new System.Drawing.Size(60, 21);
			this.numericUpDown_Layer.Name = "numericUpDown_Layer";
			this.numericUpDown_Layer.ValueChanged += new System.EventHandler(this.numericUpDown_Layer_ValueChanged);
			// 
			// comboBox_Assign
			// 
			this.comboBox_Assign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_Assign.Location = new System.Drawing.Point(320, 8);
			this.comboBox_Assign.Size = new System.Drawing.Size(280, 23);
			this.comboBox_Assign.Name = "comboBox_Assign";
			// 
			// button_Assign
			// 
			this.button_Assign.Location = new System.Drawing.Point(610, 6);
			this.button_Assign.Size = new System.Drawing.Size(100, 27);
			this.button_Assign.Text = "Assign";
			this.button_Assign.UseVisualStyleBackColor = true;
			this.button_Assign.Name = "button_Assign";
			this.button_Assign.Click += new System.EventHandler(this.button_Assign_Click);
			// 
			// button_SelectAll
			// 
			this.button_SelectAll.Location = new System.Drawing.Point(720, 6);
			this.button_SelectAll.Size = new System.Drawing.Size(100, 27);
			this.button_SelectAll.Text = "Select all";
			this.button_SelectAll.UseVisualStyleBackColor = true;
			this.button_SelectAll.Name = "button_SelectAll";
			this.button_SelectAll.Click += new System.EventHandler(this.button_SelectAll_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.Location = new System.Drawing.Point(8, 40);
			this.pictureBox1.Size = new System.Drawing.Size(876, 450);
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
			this.pictureBox1.Resize += new System.EventHandler(this.pictureBox1_Resize);
			// 
			// label_Cuboid
			// 
			this.label_Cuboid.AutoSize = true;
			this.label_Cuboid.Location = new System.Drawing.Point(8, 496);
			this.label_Cuboid.Text = "";
			this.label_Cuboid.Name = "label_Cuboid";
			// 
			// label_State
			// 
			this.label_State.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.label_State.Location = new System.Drawing.Point(6, 552);
			this.label_State.Size = new System.Drawing.Size(888, 18);
			this.label_State.Text = "";
			this.label_State.Name = "label_State";
			// 
			// colorDialog1
			// 
			this.colorDialog1.FullOpen = true;
			// 
			// Form_3Dobject
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(900, 574);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.label_State);
			this.Name = "Form_3Dobject";
			this.tabControl1.ResumeLayout(false);
			this.tabControl1.PerformLayout();
			this.tabPage_Divisions.ResumeLayout(false);
			this.tabPage_Divisions.PerformLayout();
			this.tabPage_Materials.ResumeLayout(false);
			this.tabPage_Materials.PerformLayout();
			this.tabPage_Cuboids.ResumeLayout(false);
			this.tabPage_Cuboids.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage_General;
		private System.Windows.Forms.TabPage tabPage_Divisions;
		private System.Windows.Forms.TabPage tabPage_Materials;
		private System.Windows.Forms.TabPage tabPage_Cuboids;
		private System.Windows.Forms.TabPage tabPage_Monitors;
		private MelmeLio.EditTable editTable_X;
		private MelmeLio.EditTable editTable_Y;
		private MelmeLio.EditTable editTable_Z;
		private MelmeLio.EditTable editTable_Materials;
		private System.Windows.Forms.Button button_DBMat;
		private System.Windows.Forms.Label label_Axis;
		private System.Windows.Forms.ComboBox comboBox_Axis;
		private System.Windows.Forms.Label label_Layer;
		private System.Windows.Forms.NumericUpDown numericUpDown_Layer;
		private System.Windows.Forms.ComboBox comboBox_Assign;
		private System.Windows.Forms.Button button_Assign;
		private System.Windows.Forms.Button button_SelectAll;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label_Cuboid;
		private System.Windows.Forms.Label label_State;
		private System.Windows.Forms.ColorDialog colorDialog1;
	}
}

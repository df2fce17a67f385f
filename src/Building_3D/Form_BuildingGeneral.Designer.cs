namespace Building_3D
{
	partial class Form_BuildingGeneral
	{
		// Required designer variable.
		private System.ComponentModel.IContainer components = null;

		#region Windows Form Designer generated code


		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_BuildingGeneral));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.editTable_AvailableElements = new MelmeLio.EditTable();
			this.button_Generate = new System.Windows.Forms.Button();
			this.button_ChangeOrientation = new System.Windows.Forms.Button();
			this.GroupBoxGeometry = new System.Windows.Forms.GroupBox();
			this.button3 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
            this.openFileDialogSKPimport = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialoggbXML = new System.Windows.Forms.OpenFileDialog();
			this.GroupBoxGeometry.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.White;
			this.imageList1.Images.SetKeyName(0, "Buildings.bmp");
			this.imageList1.Images.SetKeyName(1, "ChangeOrientations_2.bmp");
			this.imageList1.Images.SetKeyName(2, "wpss.png");
			this.imageList1.Images.SetKeyName(3, "3d.png");
			this.imageList1.Images.SetKeyName(4, "xmll.png");
			this.imageList1.Images.SetKeyName(5, "wpss.png");
			// 
			// editTable_AvailableElements
			// 
			this.editTable_AvailableElements.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.editTable_AvailableElements.AdjustHeightToCount = false;
			this.editTable_AvailableElements.Always_SelectedRow = false;
			this.editTable_AvailableElements.BackColor = System.Drawing.SystemColors.Control;
			this.editTable_AvailableElements.Button_Copy = false;
			this.editTable_AvailableElements.Button_Delete = false;
			this.editTable_AvailableElements.Button_Insert = false;
			this.editTable_AvailableElements.Button_New = false;
			this.editTable_AvailableElements.Caption = "Available elements (double click moves to chosen position)";
			this.editTable_AvailableElements.Column_Titles = new string[] {
        "xx",
        "xx"};
			this.editTable_AvailableElements.Column_Width = new int[] {
        430,
        65};
			this.editTable_AvailableElements.ComboBox_toolStrip = false;
			this.editTable_AvailableElements.Count_Columns = 1;
			this.editTable_AvailableElements.Count_Rows = 4;
			this.editTable_AvailableElements.FirstColumn_Numbers = false;
			this.editTable_AvailableElements.Fit_CountRows_ToHeight = false;
			this.editTable_AvailableElements.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_AvailableElements.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editTable_AvailableElements.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.editTable_AvailableElements.ForeColor = System.Drawing.SystemColors.ControlText;
			this.editTable_AvailableElements.Height_Heading = 0;
			this.editTable_AvailableElements.Label_toolStrip = false;
			this.editTable_AvailableElements.Location = new System.Drawing.Point(9, 6);
			this.editTable_AvailableElements.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.editTable_AvailableElements.MaxLength_EditString = 100;
			this.editTable_AvailableElements.Name = "editTable_AvailableElements";
			this.editTable_AvailableElements.Notify_Changes = true;
			this.editTable_AvailableElements.ScrollBar_Always = false;
			this.editTable_AvailableElements.Size = new System.Drawing.Size(440, 130);
			this.editTable_AvailableElements.TabIndex = 2;
			this.editTable_AvailableElements.TextPosition_HeadingCells = new int[] {
        1};
			this.editTable_AvailableElements.Tool_Strip = false;
			this.editTable_AvailableElements.Translate_Caption = true;
			this.editTable_AvailableElements.Translate_ColumnTitles = false;
			this.editTable_AvailableElements.Width_Design = 440;
			this.editTable_AvailableElements.onDoubleMouseClick += new MelmeLio.EditTable.DoubleMouseClick(this.editTable_AvailableElements_onDoubleMouseClick);
			// 
			// button_Generate
			// 
			this.button_Generate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_Generate.ImageKey = "Buildings.bmp";
			this.button_Generate.ImageList = this.imageList1;
			this.button_Generate.Location = new System.Drawing.Point(19, 24);
			this.button_Generate.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			this.button_Generate.Name = "button_Generate";
			this.button_Generate.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.button_Generate.Size = new System.Drawing.Size(210, 46);
			this.button_Generate.TabIndex = 3;
			this.button_Generate.Text = "Building Wizard";
			this.button_Generate.UseVisualStyleBackColor = true;
			this.button_Generate.Click += new System.EventHandler(this.button_Generate_Click);
			// 
			// button_ChangeOrientation
			// 
			this.button_ChangeOrientation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button_ChangeOrientation.ImageKey = "ChangeOrientations_2.bmp";
			this.button_ChangeOrientation.ImageList = this.imageList1;
			this.button_ChangeOrientation.Location = new System.Drawing.Point(17, 90);
			this.button_ChangeOrientation.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			this.button_ChangeOrientation.Name = "button_ChangeOrientation";
			this.button_ChangeOrientation.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.button_ChangeOrientation.Size = new System.Drawing.Size(210, 46);
			this.button_ChangeOrientation.TabIndex = 4;
			this.button_ChangeOrientation.Text = "Change orientation";
			this.button_ChangeOrientation.UseVisualStyleBackColor = true;
			this.button_ChangeOrientation.Click += new System.EventHandler(this.button_ChangeOrientation_Click);
			// 
			// GroupBoxGeometry
			// 
			this.GroupBoxGeometry.Controls.Add(this.button3);
			this.GroupBoxGeometry.Controls.Add(this.button2);
			this.GroupBoxGeometry.Controls.Add(this.button1);
			this.GroupBoxGeometry.Controls.Add(this.button_Generate);
			this.GroupBoxGeometry.Controls.Add(this.button_ChangeOrientation);
			this.GroupBoxGeometry.Location = new System.Drawing.Point(9, 144);
			this.GroupBoxGeometry.Name = "GroupBoxGeometry";
			this.GroupBoxGeometry.Size = new System.Drawing.Size(240, 340);
			this.GroupBoxGeometry.TabIndex = 5;
			this.GroupBoxGeometry.TabStop = false;
			this.GroupBoxGeometry.Text = "Geometry";
			// 
			// button3
			// 
			this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button3.ImageIndex = 4;
			this.button3.ImageList = this.imageList1;
			this.button3.Location = new System.Drawing.Point(14, 287);
			this.button3.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			this.button3.Name = "button3";
			this.button3.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.button3.Size = new System.Drawing.Size(210, 46);
			this.button3.TabIndex = 7;
			this.button3.Text = "gbXML Import";
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button2
			// 
			this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button2.ImageIndex = 5;
			this.button2.ImageList = this.imageList1;
			this.button2.Location = new System.Drawing.Point(14, 222);
			this.button2.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			this.button2.Name = "button2";
			this.button2.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.button2.Size = new System.Drawing.Size(210, 46);
			this.button2.TabIndex = 6;
			this.button2.Text = "SketchUp -Import";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button1
			// 
			this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.button1.ImageIndex = 3;
			this.button1.ImageList = this.imageList1;
			this.button1.Location = new System.Drawing.Point(16, 156);
			this.button1.Margin = new System.Windows.Forms.Padding(10, 3, 3, 3);
			this.button1.Name = "button1";
			this.button1.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.button1.Size = new System.Drawing.Size(210, 46);
			this.button1.TabIndex = 5;
			this.button1.Text = "3-D Editor";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // openFileDialogSKPimport
            // 
            this.openFileDialogSKPimport.AddExtension = false;
            this.openFileDialogSKPimport.AutoUpgradeEnabled = false;
            this.openFileDialogSKPimport.Title = "Import SketchUp geometry";
            // 
            // openFileDialoggbXML
            // 
            this.openFileDialoggbXML.AddExtension = false;
            this.openFileDialoggbXML.AutoUpgradeEnabled = false;
            this.openFileDialoggbXML.Title = "Import gbXML geometry";
			// 
			// Form_BuildingGeneral
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(510, 524);
			this.Controls.Add(this.GroupBoxGeometry);
			this.Controls.Add(this.editTable_AvailableElements);
			this.Name = "Form_BuildingGeneral";
			this.Controls.SetChildIndex(this.editTable_AvailableElements, 0);
			this.Controls.SetChildIndex(this.GroupBoxGeometry, 0);
			this.GroupBoxGeometry.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

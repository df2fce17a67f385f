namespace Building_3D
{
	partial class Form_GraphResults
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
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripLabel_Page = new System.Windows.Forms.ToolStripLabel();
			this.toolStripComboBox_Page = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripComboBox_Diagram = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripButton_EditDiagram = new System.Windows.Forms.ToolStripButton();
			this.output_Component1 = new RS_Output.Output_Component();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel_Page,
            this.toolStripComboBox_Page,
            this.toolStripSeparator1,
            this.toolStripComboBox_Diagram,
            this.toolStripButton_EditDiagram});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(640, 25);
			this.toolStrip1.TabIndex = 0;
			// 
			// toolStripLabel_Page
			// 
			this.toolStripLabel_Page.Name = "toolStripLabel_Page";
			this.toolStripLabel_Page.Text = "Page";
			// 
			// toolStripComboBox_Page
			// 
			this.toolStripComboBox_Page.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBox_Page.Name = "toolStripComboBox_Page";
			this.toolStripComboBox_Page.Size = new System.Drawing.Size(300, 25);
			this.toolStripComboBox_Page.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_Page_SelectedIndexChanged);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// toolStripComboBox_Diagram
			// 
			this.toolStripComboBox_Diagram.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboBox_Diagram.Name = "toolStripComboBox_Diagram";
			this.toolStripComboBox_Diagram.Size = new System.Drawing.Size(200, 25);
			// 
			// toolStripButton_EditDiagram
			// 
			this.toolStripButton_EditDiagram.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton_EditDiagram.Name = "toolStripButton_EditDiagram";
			this.toolStripButton_EditDiagram.Text = "Edit diagram";
			this.toolStripButton_EditDiagram.Click += new System.EventHandler(this.toolStripButton_EditDiagram_Click);
			// 
			// output_Component1
			// 
			this.output_Component1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.output_Component1.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.output_Component1.ButtonOptions = false;
			this.output_Component1.ButtonSelectOutput = false;
			this.output_Component1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.output_Component1.Fixed_Scale = false;
			this.output_Component1.GroupExport = true;
			this.output_Component1.GroupOptions = true;
			this.output_Component1.GroupPrint = true;
			this.output_Component1.GroupView = true;
			this.output_Component1.GroupZoom = true;
			this.output_Component1.HorScrollBar = true;
			this.output_Component1.Left_Margin_Cm = 1.8D;
			this.output_Component1.Location = new System.Drawing.Point(0, 25);
			this.output_Component1.Name = "output_Component1";
			this.output_Component1.Pagination_Available = true;
			this.output_Component1.Paper_Width_Cm = 19D;
			this.output_Component1.Parent_Bkg_Color = false;
			this.output_Component1.Size = new System.Drawing.Size(640, 420);
			this.output_Component1.TabIndex = 1;
			this.output_Component1.ToolStrip = true;
			this.output_Component1.Top_Margin_Cm = 0.7D;
			this.output_Component1.VertScrollBar = true;
			this.output_Component1.OnGeneratePredefinedOutput += new RS_Output.Output_Component.GeneratePredefinedOutput(this.output_Component1_OnGeneratePredefinedOutput);
			this.output_Component1.OnDraw_HeadingFootnote += new RS_Output.Output_Component.DrawHeadingFootnote(this.output_Component1_OnDraw_HeadingFootnote);
			// 
			// Form_GraphResults
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(640, 445);
			this.Controls.Add(this.output_Component1);
			this.Controls.Add(this.toolStrip1);
			this.Name = "Form_GraphResults";
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel_Page;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBox_Page;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripComboBox toolStripComboBox_Diagram;
		private System.Windows.Forms.ToolStripButton toolStripButton_EditDiagram;
		private RS_Output.Output_Component output_Component1;
	}
}

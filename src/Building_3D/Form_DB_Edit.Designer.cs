namespace Building_3D
{
  partial class Form_DB_Edit
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    System.Windows.Forms.Panel panel3;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.panel3 = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.linkedTextBox_Name = new TallaNia.LinkedTextBox();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.linkedTextBox_Descr = new TallaNia.LinkedTextBox();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel3.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tabPage3.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Location = new System.Drawing.Point(0, 821);
      this.panel1.Size = new System.Drawing.Size(1359, 54);
      // 
      // panel2
      // 
      this.panel2.Location = new System.Drawing.Point(996, 0);
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.label1);
      this.panel3.Controls.Add(this.linkedTextBox_Name);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel3.Location = new System.Drawing.Point(0, 0);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(1359, 42);
      this.panel3.TabIndex = 3;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(8, 10);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(41, 15);
      this.label1.TabIndex = 1;
      this.label1.Text = "Name";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // linkedTextBox_Name
      // 
      this.linkedTextBox_Name.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.linkedTextBox_Name.LabelAssociated = this.label1;
      this.linkedTextBox_Name.Location = new System.Drawing.Point(75, 10);
      this.linkedTextBox_Name.Name = "linkedTextBox_Name";
      this.linkedTextBox_Name.Notify_Changes = false;
      this.linkedTextBox_Name.Size = new System.Drawing.Size(1266, 21);
      this.linkedTextBox_Name.TabIndex = 0;
      // 
      // tabControl1
      // 
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Controls.Add(this.tabPage2);
      this.tabControl1.Controls.Add(this.tabPage3);
      this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tabControl1.Location = new System.Drawing.Point(0, 42);
      this.tabControl1.Multiline = true;
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(1359, 779);
      this.tabControl1.TabIndex = 4;
      this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
      // 
      // tabPage1
      // 
      this.tabPage1.AutoScroll = true;
      this.tabPage1.BackColor = System.Drawing.Color.Transparent;
      this.tabPage1.Location = new System.Drawing.Point(4, 24);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage1.Size = new System.Drawing.Size(1351, 751);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "Data";
      // 
      // tabPage2
      // 
      this.tabPage2.AutoScroll = true;
      this.tabPage2.BackColor = System.Drawing.Color.Transparent;
      this.tabPage2.Location = new System.Drawing.Point(4, 24);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage2.Size = new System.Drawing.Size(1351, 751);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "Catalogues";
      // 
      // tabPage3
      // 
      this.tabPage3.BackColor = System.Drawing.Color.Transparent;
      this.tabPage3.Controls.Add(this.linkedTextBox_Descr);
      this.tabPage3.Location = new System.Drawing.Point(4, 24);
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
      this.tabPage3.Size = new System.Drawing.Size(1351, 751);
      this.tabPage3.TabIndex = 2;
      this.tabPage3.Text = "Description";
      // 
      // linkedTextBox_Descr
      // 
      this.linkedTextBox_Descr.AcceptsReturn = true;
      this.linkedTextBox_Descr.Dock = System.Windows.Forms.DockStyle.Fill;
      this.linkedTextBox_Descr.LabelAssociated = null;
      this.linkedTextBox_Descr.Location = new System.Drawing.Point(3, 3);
      this.linkedTextBox_Descr.Multiline = true;
      this.linkedTextBox_Descr.Name = "linkedTextBox_Descr";
      this.linkedTextBox_Descr.Notify_Changes = false;
      this.linkedTextBox_Descr.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.linkedTextBox_Descr.Size = new System.Drawing.Size(1345, 745);
      this.linkedTextBox_Descr.TabIndex = 1;
      // 
      // Form_DB_Edit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.ClientSize = new System.Drawing.Size(1359, 875);
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.panel3);
      this.Name = "Form_DB_Edit";
      this.Load += new System.EventHandler(this.Form_DB_Edit_Load);
      this.Controls.SetChildIndex(this.panel3, 0);
      this.Controls.SetChildIndex(this.panel1, 0);
      this.Controls.SetChildIndex(this.tabControl1, 0);
      this.panel1.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.panel3.PerformLayout();
      this.tabControl1.ResumeLayout(false);
      this.tabPage3.ResumeLayout(false);
      this.tabPage3.PerformLayout();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Label label1;
    private TallaNia.LinkedTextBox linkedTextBox_Name;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.TabPage tabPage3;
    private TallaNia.LinkedTextBox linkedTextBox_Descr;
  }
}

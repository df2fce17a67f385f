using System.Drawing;
using System.Windows.Forms;
using RS_Forms;

namespace Building_3D
{
	partial class Form_EditOpenings
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.editTable1 = new MelmeLio.EditTable();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 315);
            this.panel1.Size = new System.Drawing.Size(833, 54);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(470, 0);
            // 
            // editTable1
            // 
            this.editTable1.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable1.AdjustHeightToCount = true;
            this.editTable1.Always_SelectedRow = true;
            this.editTable1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.editTable1.BackColor = System.Drawing.SystemColors.Control;
            this.editTable1.Button_Copy = true;
            this.editTable1.Button_Delete = true;
            this.editTable1.Button_Insert = true;
            this.editTable1.Button_New = true;
            this.editTable1.Caption = "";
            this.editTable1.Column_Titles = new string[] {
        "1",
        "2",
        "3",
        "4",
        "5",
        "6",
        "7",
        "8",
        "9",
        " 10",
        "",
        " "};
            this.editTable1.Column_Width = new int[] {
        35,
        65,
        65,
        65,
        65,
        65,
        65,
        150,
        65,
        65,
        90,
        90};
            this.editTable1.ComboBox_toolStrip = true;
            this.editTable1.Count_Columns = 10;
            this.editTable1.Count_Rows = 8;
            this.editTable1.FirstColumn_Numbers = true;
            this.editTable1.Fit_CountRows_ToHeight = true;
            this.editTable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable1.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable1.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable1.Height_Heading = 60;
            this.editTable1.Label_toolStrip = true;
            this.editTable1.Location = new System.Drawing.Point(6, 6);
            this.editTable1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable1.MaxLength_EditString = 100;
            this.editTable1.Name = "editTable1";
            this.editTable1.Notify_Changes = false;
            this.editTable1.ScrollBar_Always = false;
            this.editTable1.Size = new System.Drawing.Size(820, 261);
            this.editTable1.TabIndex = 3;
            this.editTable1.TextPosition_HeadingCells = new int[] {
        1,
        1,
        1,
        1,
        1,
        1,
        1,
        1,
        1,
        1,
        1,
        0};
            this.editTable1.Tool_Strip = true;
            this.editTable1.Translate_Caption = false;
            this.editTable1.Translate_ColumnTitles = false;
            this.editTable1.Width_Design = 820;
            this.editTable1.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable1_OnGetInfoCell_Object);
            this.editTable1.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable1_OnGetInfoCell_ReadOnly);
            this.editTable1.OnChangeObjectSelected += new MelmeLio.EditTable.ChangeObjectSelected(this.editTable1_OnChangeObjectSelected);
            this.editTable1.OnAfterPaint += new MelmeLio.EditTable.AfterPaint(this.editTable1_OnAfterPaint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.Location = new System.Drawing.Point(8, 276);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(631, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "*-specify only data different to current, in case of new openings all data must " +
    "be specified, shape can not be scaled..";
            // 
            // Form_EditOpenings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(833, 369);
            this.Controls.Add(this.editTable1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "Form_EditOpenings";
            this.Text = "Edit openings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_EditOpenings_FormClosing);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.editTable1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

        private MelmeLio.EditTable editTable1;
        private Label label1;
    }
}

/*
 * Edits a window overhang's depth, top spacing and side spacing as three rows of a two-column
 * table.
 */
using RS_Forms;
using BranoRia;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace Building_3D
{
	public class Form_WindowOverhang_WUFIplus : Form_BaseIntDialog {
		private d_WindowOverhang dwo;
		private bool coDataBase;
		private MelmeLio.EditTable editTable1;


		private System.ComponentModel.IContainer components = null;

        public Form_WindowOverhang_WUFIplus()
        {
			InitializeComponent();
            HelpID = 53;
		}
		public void setData_(d_WindowOverhang dwo, bool coDataBase) {
			this.dwo = dwo;
			// coDataBase is only stored here; nothing else in this form reads it.
			this.coDataBase = coDataBase;

			// The three values fill the table's three rows in this order.
			editTable1.setData_ArraycBasic_AddFirstColumn(new object[]{dwo.Depth, dwo.TopSpacing, dwo.SideSpacing}, 1);
			
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.editTable1 = new MelmeLio.EditTable();
			this.SuspendLayout();
			// 
			// editTable1
			// 
			this.editTable1.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.editTable1.AdjustHeightToCount = false;
			this.editTable1.Always_SelectedRow = false;
			this.editTable1.BackColor = System.Drawing.SystemColors.Control;
			this.editTable1.Button_Copy = false;
			this.editTable1.Button_Delete = false;
			this.editTable1.Button_Insert = false;
			this.editTable1.Button_New = false;
			this.editTable1.Caption = "Parameters";
			this.editTable1.Column_Titles = new string[] {
        "xx",
        "xx"};
			this.editTable1.Column_Width = new int[] {
        375,
        80};
			this.editTable1.ComboBox_toolStrip = false;
			this.editTable1.Count_Columns = 2;
			this.editTable1.Count_Rows = 3;
			this.editTable1.FirstColumn_Numbers = false;
			this.editTable1.Fit_CountRows_ToHeight = false;
			this.editTable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable1.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable1.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.editTable1.Height_Heading = 0;
			this.editTable1.Label_toolStrip = false;
			this.editTable1.Location = new System.Drawing.Point(6, 5);
			this.editTable1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.editTable1.MaxLength_EditString = 100;
			this.editTable1.MoveRow_UpDown = false;
			this.editTable1.Name = "editTable1";
			this.editTable1.Notify_Changes = false;
			this.editTable1.ScrollBar_Always = false;
			this.editTable1.Size = new System.Drawing.Size(458, 99);
			this.editTable1.TabIndex = 3;
			this.editTable1.TextPosition_HeadingCells = new int[] {
        1};
			this.editTable1.Tool_Strip = false;
			this.editTable1.Translate_Caption = true;
			this.editTable1.Translate_ColumnTitles = false;
			this.editTable1.Width_Design = 458;
			// 
			// Form_WindowOverhang_WUFIplus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(483, 145);
			this.Controls.Add(this.editTable1);
			this.Name = "Form_WindowOverhang_WUFIplus";
			this.Controls.SetChildIndex(this.editTable1, 0);
			this.ResumeLayout(false);

		}
		#endregion

	}
}

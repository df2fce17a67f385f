/*
 * Edits a d_EmissionSourceBasic. A combo box is bound to ReferenceUnit, and a five-row table shows
 * moisture, convective heat, radiant heat, CO2 and human activity. Changing the combo calls
 * AdjustToReferenceUnit on the data and then rebuilds the table, so the values shown follow the
 * chosen unit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RS_Forms;
using TallaNia;

namespace Building_3D
{
	public class Form_EmissionSourcesBasic_Edit : Form_BaseIntDialog
	{
        private d_EmissionSourceBasic dE;
        private MelmeLio.EditTable editTable1;
        private LinkedComboBox linkedComboBox1;
        private Label label1;
        private System.ComponentModel.IContainer components = null;

		public Form_EmissionSourcesBasic_Edit()
		{
			InitializeComponent();

            HelpID = 106;
		}

        public override void setData(object o)
        {
            dE = (d_EmissionSourceBasic)o;

            linkedComboBox1.setData(dE.ReferenceUnit);
            setDataTable();
        }

        private void linkedComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The values are adjusted first so the rebuilt table shows them in the new unit.
            dE.AdjustToReferenceUnit();
            setDataTable();
        }

        private void setDataTable()
        {
            // The array order sets the row order; Count_Rows is 5 to match these five values.
            editTable1.setData_ArraycBasic_AddFirstColumn(new object[] { dE.Moisture, dE.Heat_Convective, dE.Heat_Radiant, dE.CO2, dE.HumanActivity }, 1);
        }
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.editTable1 = new MelmeLio.EditTable();
            this.linkedComboBox1 = new TallaNia.LinkedComboBox();
            this.label1 = new System.Windows.Forms.Label();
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
            this.editTable1.Caption = "";
            this.editTable1.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable1.Column_Width = new int[] {
        300,
        80};
            this.editTable1.ComboBox_toolStrip = false;
            this.editTable1.Count_Columns = 2;
            this.editTable1.Count_Rows = 5;
            this.editTable1.FirstColumn_Numbers = false;
            this.editTable1.Fit_CountRows_ToHeight = false;
            this.editTable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable1.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable1.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable1.Height_Heading = 0;
            this.editTable1.Label_toolStrip = false;
            this.editTable1.Location = new System.Drawing.Point(15, 50);
            this.editTable1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable1.MaxLength_EditString = 100;
            this.editTable1.MoveRow_UpDown = false;
            this.editTable1.Name = "editTable1";
            this.editTable1.Notify_Changes = false;
            this.editTable1.ScrollBar_Always = false;
            this.editTable1.Size = new System.Drawing.Size(384, 123);
            this.editTable1.TabIndex = 2;
            this.editTable1.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable1.Tool_Strip = false;
            this.editTable1.Translate_Caption = true;
            this.editTable1.Translate_ColumnTitles = true;
            this.editTable1.Width_Design = 384;
            // 
            // linkedComboBox1
            // 
            this.linkedComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBox1.FormattingEnabled = true;
            this.linkedComboBox1.Items_Dynamical = true;
            this.linkedComboBox1.LabelAssociated = this.label1;
            this.linkedComboBox1.Location = new System.Drawing.Point(301, 18);
            this.linkedComboBox1.Name = "linkedComboBox1";
            this.linkedComboBox1.Notify_Changes = false;
            this.linkedComboBox1.Size = new System.Drawing.Size(97, 23);
            this.linkedComboBox1.TabIndex = 3;
            this.linkedComboBox1.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(246, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "label1_";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Form_EmissionSourcesBasic_Edit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.ClientSize = new System.Drawing.Size(413, 188);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkedComboBox1);
            this.Controls.Add(this.editTable1);
            this.MinimumSize = new System.Drawing.Size(413, 188);
            this.Name = "Form_EmissionSourcesBasic_Edit";
            this.Controls.SetChildIndex(this.editTable1, 0);
            this.Controls.SetChildIndex(this.linkedComboBox1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
    }
}

/*
 * Shows a three-column table of names, primary energy factors and CO2 emission factors, with a
 * combo box that picks the factor set. setData must run before the table draws, because it caches
 * the climate, variant and factor array that the cell callbacks read. Changing the combo selection
 * fetches the array again and repaints the table.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;
using TallaNia;


namespace Building_3D
{
    public class FormPH_PECO2Factor : Form_BaseIntDialog
    {
        d_Climate dCli;
        dVariant_PH PHvar;
        double[,] peco;
		private EditTable editTable1;
        private LinkedComboBox linkedComboBox1;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components = null;

        public FormPH_PECO2Factor()
        {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            HelpID = 1402;
            editTable1.setColumnTitle(false, new string[] { SC_D.tr("Name"), SC_D.tr("Primary~energy~factor")+"~"+SC_D.sUnit(UNITid.No_Unit,true), SC_D.tr("CO2~emission~factor")+"~"+SC_D.sUnit(UNITid.kgperkWhp, true) });
            

        }
		public override void setData(object o)
		{
			dCli = (d_Climate)o;
			PHvar = dCli.pVar.PH_Variant;
			base.set_Data(o, null);
            linkedComboBox1.setData(PHvar.SelectionPECO2Factor);

            peco = PHvar.getPECO2factors_();

        }

		private void editTable1_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
		{
			// Table rows map to index row - 1, so row 1 reads entry 0.
			if (col == 1) o = dVariant_PH.PEname[row - 1];
            else
			{
				// At selection value 6, the value columns read the variant's user-defined arrays
				// instead of peco.
				if (PHvar.SelectionPECO2Factor.Val == 6)
				{
					if (col == 2) o = PHvar.PEfactorUserDef[row - 1];
					else if (col == 3) o = PHvar.CO2factorUserDef[row - 1];
				}
				else o = peco[col - 2,row-1];
			}
		}
		

		private void linkedComboBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Refetching keeps the cached array in step with the new selection, and Invalidate
			// makes the table repaint with it.
			peco = PHvar.getPECO2factors_();
            editTable1.Invalidate();
        }

		private void editTable1_OnGetInfoCell_HintNr(int indexData, int row, int col, ref int HintNr)
		{
			// Column 1 gets no hint here and keeps the value passed in.
			if (col == 2) HintNr = 165;
			else if (col == 3) HintNr = 166;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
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
            this.editTable1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.editTable1.BackColor = System.Drawing.SystemColors.Control;
            this.editTable1.Button_Copy = false;
            this.editTable1.Button_Delete = false;
            this.editTable1.Button_Insert = false;
            this.editTable1.Button_New = false;
            this.editTable1.Caption = "";
            this.editTable1.Column_Titles = new string[] {
        "Column1",
        "Column2",
        "Column3"};
            this.editTable1.Column_Width = new int[] {
        270,
        80,
        80};
            this.editTable1.ComboBox_toolStrip = false;
            this.editTable1.Count_Columns = 3;
            this.editTable1.Count_Rows = 16;
            this.editTable1.FirstColumn_Numbers = false;
            this.editTable1.Fit_CountRows_ToHeight = false;
            this.editTable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable1.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable1.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable1.Height_Heading = 70;
            this.editTable1.Label_toolStrip = false;
            this.editTable1.Location = new System.Drawing.Point(8, 54);
            this.editTable1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable1.MaxLength_EditString = 100;
            this.editTable1.MoveRow_UpDown = false;
            this.editTable1.Name = "editTable1";
            this.editTable1.Notify_Changes = true;
            this.editTable1.ScrollBar_Always = false;
            this.editTable1.Size = new System.Drawing.Size(434, 496);
            this.editTable1.TabIndex = 1;
            this.editTable1.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable1.Tool_Strip = false;
            this.editTable1.Translate_Caption = true;
            this.editTable1.Translate_ColumnTitles = true;
            this.editTable1.Width_Design = 434;
            this.editTable1.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable1_OnGetInfoCell_Object);
            this.editTable1.OnGetInfoCell_HintNr += new MelmeLio.EditTable.GetInfoCell_HintNr(this.editTable1_OnGetInfoCell_HintNr);
            // 
            // linkedComboBox1
            // 
            this.linkedComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBox1.FormattingEnabled = true;
            this.linkedComboBox1.Items_Dynamical = true;
            this.linkedComboBox1.LabelAssociated = this.label1;
            this.linkedComboBox1.Location = new System.Drawing.Point(138, 22);
            this.linkedComboBox1.Name = "linkedComboBox1";
            this.linkedComboBox1.Notify_Changes = true;
            this.linkedComboBox1.Size = new System.Drawing.Size(303, 23);
            this.linkedComboBox1.TabIndex = 2;
            this.linkedComboBox1.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Location = new System.Drawing.Point(81, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "label1_x";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormPH_PECO2Factor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(481, 559);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkedComboBox1);
            this.Controls.Add(this.editTable1);
            this.Name = "FormPH_PECO2Factor";
            this.Controls.SetChildIndex(this.editTable1, 0);
            this.Controls.SetChildIndex(this.linkedComboBox1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

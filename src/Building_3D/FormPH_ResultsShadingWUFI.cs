/*
 * Shows a component's calculated monthly shading results and lets the user edit its monthly
 * shading correction factors. editTable1 lists one row per part orientation: the name comes from
 * the results list, and the monthly means come from listPHShadingMonthMean at the same index.
 * editTable2 is a single row of twelve correction factors. Any month without a valid entry is
 * painted with the default factor in grey. setData stores the component in dc, which every handler
 * reads, so setData must run before the tables ask for cells or paint.
 */
using BranoRia;
using RS_Forms;
using System;
using System.Windows.Forms;

namespace Building_3D
{ public class FormPH_ResultsShadingWUFI : RS_Forms.Form_BaseIntDialog
    {
        private MelmeLio.EditTable editTable1;
        /// <summary>
        /// Set only by setData; the cell and paint handlers dereference it without a null check.
        /// </summary>
        private d_Component dc;
        private MelmeLio.EditTable editTable2;
        private TallaNia.LinkedTextBox linkedTextBoxDefault;
        private Label label1;
        private System.ComponentModel.IContainer components = null;

        public FormPH_ResultsShadingWUFI()
        {
            InitializeComponent();

            // Reparenting into editTable2 turns the label's designer position into one relative to
            // editTable2, so its left edge is shifted by editTable2.Left; the same holds for the
            // default text box below.
            label1.Parent = editTable2;
            label1.Left -= editTable2.Left;
            linkedTextBoxDefault.Parent = editTable2;
            linkedTextBoxDefault.Left -= editTable2.Left;
        }

        public override void setData(object o)
        {
            base.setData(o);

            // Throws InvalidCastException if o is not a d_Component.
            dc = (d_Component)o;

            // Rows follow ListPartOrientationLastCalc; listPHShadingMonthMean is paired with it
            // purely by position.
            editTable1.setData_cBasicArrayList(dc.Results.ListPartOrientationLastCalc, 0, 0);
            editTable1.Visible = true;
            editTable1.Invalidate();

            linkedTextBoxDefault.setData(dc.PH_Component.DefaultCorrectionMonthShading);
           
            // Keeps the label right-aligned against the default box with a 1-pixel gap, e.g. box
            // at 771 and label width 26 give Left = 744.
            label1.Left = linkedTextBoxDefault.Left - label1.Width - 1;
        }

        private void editTable1_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            // Cells outside either list get null; the index guard is checked before indexData is used
            // on either list.
            if (indexData >= 0 && indexData < dc.Results.ListPartOrientationLastCalc.Count && indexData < dc.listPHShadingMonthMean.Count)
            {
                d_PartOrientationLastCalc d1 = (d_PartOrientationLastCalc)dc.Results.ListPartOrientationLastCalc[indexData];
                d_PHShadingMonthMean d2 = (d_PHShadingMonthMean)dc.listPHShadingMonthMean[indexData];

                // Column 0 is unused and column 1 holds the name, so month values start at column
                // 2 (col 2 is January, index 0).
                int i = col - 2;

                // Column 0, and months past the stored count, leave o exactly as the table passed
                // it in.
                if (col == 1)
                    o = d1.getName_();
                else if (i < d2.ResPHShadingsMonthMean.CountVal())
                {
                    // Up to three decimals, with trailing zeros dropped, e.g. 0.83456 gives
                    // "0.835" and 1.0 gives "1".
                    o = d2.ResPHShadingsMonthMean.dVal(i).ToString("#0.###");
                }
            }
            else
                o = null;
        }

        /// <summary>
        /// Only DefaultEnd triggers a rebind; other default stages are ignored.
        /// </summary>
        public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
        {
            if (BaseDialogDefault == Num_BaseDialogDefault.DefaultEnd)
            {
                setData(dc);
            }
        }

        private void editTable2_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            // Columns 2 to 13 map to CorrectMonthShading[0] to [11] through col - 2.
            if (col == 1)
                o = SC_D.tr("Correction factor");
            else
            {
                // A stored value that is not OK is cleared to an empty string, so the cell shows
                // blank and OnAfterPaint draws the grey default there instead.
                if (!dc.PH_Component.CorrectMonthShading[col - 2].OK)
                    dc.PH_Component.CorrectMonthShading[col - 2].s = "";

                // The stored entry itself is handed to the table rather than its text.
                o = dc.PH_Component.CorrectMonthShading[col - 2];
            }
        }

        private void editTable2_OnAfterPaint(System.Drawing.Graphics g)
        {
            // "1" is shown as the default whenever the default correction factor is not a valid
            // entry.
            string s = "1";

            // The default text is used only when it is valid, so an invalid default still shows
            // "1".
            if (dc.PH_Component.DefaultCorrectionMonthShading.OK)
                s = dc.PH_Component.DefaultCorrectionMonthShading.s;

            MelmeLio.TableCell tc = null;

            System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
            sf.Alignment = System.Drawing.StringAlignment.Near;
            sf.LineAlignment = System.Drawing.StringAlignment.Center;

            // Cells 1 to 12 are the month cells, matching CorrectMonthShading[0..11]; months with
            // a valid entry are skipped.
            for (int i = 1; i < 13; i++)
            {
                if (dc.PH_Component.CorrectMonthShading[i - 1].OK)
                    continue;

                tc = (MelmeLio.TableCell)editTable2.Cells[i];
                g.DrawString(s, MelmeLio.SC_EditTable.FontNormal, System.Drawing.Brushes.Gray, tc.rect, sf);
            }

            // Releases the StringFormat created for this paint pass.
            sf.Dispose();
        }

        public override void YourTabSelected()
        {
            // Rebinds on every tab selection so both tables and the default box reflect the
            // current component.
            setData(dc);
        }

        private void linkedTextBoxDefault_TextChanged(object sender, EventArgs e)
        {
            // Repaints so the grey placeholders follow the new default as it is typed.
            editTable2.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal; the base class handles the
            // rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Von Windows Form-Designer generierter Code
        /// <summary>
        /// editTable2 sits at the top with a 30-pixel heading that holds the default box.
        /// editTable1, with no heading, starts right below it at y = 83. The constructor later
        /// moves the box and label into editTable2.
        /// </summary>
        private void InitializeComponent()
        {
            this.editTable1 = new MelmeLio.EditTable();
            this.editTable2 = new MelmeLio.EditTable();
            this.linkedTextBoxDefault = new TallaNia.LinkedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // editTable1
            // 
            this.editTable1.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable1.AdjustHeightToCount = true;
            this.editTable1.Always_SelectedRow = false;
            this.editTable1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.editTable1.BackColor = System.Drawing.SystemColors.Control;
            this.editTable1.Button_Copy = false;
            this.editTable1.Button_Delete = false;
            this.editTable1.Button_Insert = false;
            this.editTable1.Button_New = false;
            this.editTable1.Caption = "";
            this.editTable1.Column_Titles = new string[] {
        "Specification",
        "Jan.",
        "Feb.",
        "March",
        "April",
        "May",
        "June",
        "July",
        "Aug.",
        "Sept.,",
        "Oct.",
        "Nov.",
        "Dec."};
            this.editTable1.Column_Width = new int[] {
        220,
        50,
        50,
        50,
        50,
        50,
        50,
        50,
        50,
        50,
        50,
        50,
        67};
            this.editTable1.ComboBox_toolStrip = false;
            this.editTable1.Count_Columns = 13;
            this.editTable1.Count_Rows = 3;
            this.editTable1.FirstColumn_Numbers = false;
            this.editTable1.Fit_CountRows_ToHeight = true;
            this.editTable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable1.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable1.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable1.Height_Heading = 0;
            this.editTable1.Label_toolStrip = false;
            this.editTable1.Location = new System.Drawing.Point(5, 83);
            this.editTable1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable1.MaxLength_EditString = 100;
            this.editTable1.MoveRow_UpDown = false;
            this.editTable1.Name = "editTable1";
            this.editTable1.Notify_Changes = false;
            this.editTable1.ScrollBar_Always = true;
            this.editTable1.Size = new System.Drawing.Size(841, 230);
            this.editTable1.TabIndex = 1;
            this.editTable1.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable1.Tool_Strip = false;
            this.editTable1.Translate_Caption = true;
            this.editTable1.Translate_ColumnTitles = true;
            this.editTable1.Width_Design = 841;
            this.editTable1.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable1_OnGetInfoCell_Object);
            // 
            // editTable2
            // 
            this.editTable2.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable2.AdjustHeightToCount = true;
            this.editTable2.Always_SelectedRow = false;
            this.editTable2.BackColor = System.Drawing.SystemColors.Control;
            this.editTable2.Button_Copy = false;
            this.editTable2.Button_Delete = false;
            this.editTable2.Button_Insert = false;
            this.editTable2.Button_New = false;
            this.editTable2.Caption = "Month mean shading factors";
            this.editTable2.Column_Titles = new string[] {
        "Specification",
        "Jan.",
        "Feb.",
        "March",
        "April",
        "May",
        "June",
        "July",
        "Aug.",
        "Sept.,",
        "Oct.",
        "Nov.",
        "Dec."};
            this.editTable2.Column_Width = new int[] {
        220,
        50,
        50,
        50,
        50,
        50,
        50,
        50,
        50,
        50,
        50,
        50,
        67};
            this.editTable2.ComboBox_toolStrip = false;
            this.editTable2.Count_Columns = 13;
            this.editTable2.Count_Rows = 1;
            this.editTable2.FirstColumn_Numbers = false;
            this.editTable2.Fit_CountRows_ToHeight = true;
            this.editTable2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable2.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable2.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable2.Height_Heading = 30;
            this.editTable2.Label_toolStrip = false;
            this.editTable2.Location = new System.Drawing.Point(5, 3);
            this.editTable2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable2.MaxLength_EditString = 100;
            this.editTable2.MoveRow_UpDown = false;
            this.editTable2.Name = "editTable2";
            this.editTable2.Notify_Changes = true;
            this.editTable2.ScrollBar_Always = false;
            this.editTable2.Size = new System.Drawing.Size(841, 81);
            this.editTable2.TabIndex = 2;
            this.editTable2.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable2.Tool_Strip = false;
            this.editTable2.Translate_Caption = true;
            this.editTable2.Translate_ColumnTitles = true;
            this.editTable2.Width_Design = 841;
            this.editTable2.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable2_OnGetInfoCell_Object);
            this.editTable2.OnAfterPaint += new MelmeLio.EditTable.AfterPaint(this.editTable2_OnAfterPaint);
            // 
            // linkedTextBoxDefault
            // 
            this.linkedTextBoxDefault.LabelAssociated = this.label1;
            this.linkedTextBoxDefault.Location = new System.Drawing.Point(776, 4);
            this.linkedTextBoxDefault.Name = "linkedTextBoxDefault";
            this.linkedTextBoxDefault.Notify_Changes = true;
            this.linkedTextBoxDefault.Size = new System.Drawing.Size(68, 21);
            this.linkedTextBoxDefault.TabIndex = 3;
            this.linkedTextBoxDefault.TextChanged += new System.EventHandler(this.linkedTextBoxDefault_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(740, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(26, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "xx_";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormPH_ResultsShadingWUFI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(878, 322);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkedTextBoxDefault);
            this.Controls.Add(this.editTable2);
            this.Controls.Add(this.editTable1);
            this.Name = "FormPH_ResultsShadingWUFI";
            this.Controls.SetChildIndex(this.editTable1, 0);
            this.Controls.SetChildIndex(this.editTable2, 0);
            this.Controls.SetChildIndex(this.linkedTextBoxDefault, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

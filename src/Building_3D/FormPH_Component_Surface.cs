/*
 * A dialog that edits the surface heat-transfer data of a component. It shows a two-row table of
 * convective and radiant coefficients and the resistance Rs for the exterior and inner surfaces,
 * plus a combo that picks how those values are set. Only for components that pass
 * dPH_Component.isRelevantCalc_PH and border outer air directly, it also shows exterior
 * absorption/emission and a shading factor. setData binds every control to the component and must
 * run before the table callbacks or EditorChangedData, because both read the dc field. Edits
 * return through EditorChangedData, which calls dc.try_Set_U(false) where needed and reports the
 * change through SC_ProgData.Data_Changed.
 */
using System;
using BranoRia;
using MelmeLio;
using RS_Forms;
using TallaNia;
using System.Drawing;
using System.Windows.Forms;

namespace Building_3D
{
    public class FormPH_Component_Surface : Form_BaseIntDialog
    {
        /// <summary>
        /// Component being edited; null until setData assigns it.
        /// </summary>
        private d_Component dc;
        private GroupBox groupBox1;
        private LinkedTextBox linkedTextBox_E;
        private Label label4;
        private LinkedTextBox linkedTextBox_A;
        private LinkedComboBox linkedComboBox_AEList;
        private GroupBox groupBox3;
        private LinkedComboBox linkedComboBox_ArtRiRe;
        private Label labelHint;
        private EditTable editTableHeatTransfer;
        private Label label5;
        private LinkedTextBox linkedTextBox_Shading;
        private Label label3;
        private System.ComponentModel.IContainer components = null;

        public FormPH_Component_Surface()
        {
            InitializeComponent();
            Translate(); HelpID = 1411;

        }



        #region Public Methods

        public override void setData(object o)
        {
            dc = (d_Component)o;
            base.set_Data(o, null);
            dc.set_RsiRse();
            // The Rs column title is rebuilt on each setData so it carries the current unit.
            editTableHeatTransfer.setColumnTitle(3, SC_D.tr("Heat transfer~resistance~Rs") + " " + SC_D.sUnit(UNITid.HeatTransferResistance, true), false);
            linkedComboBox_ArtRiRe.setData(dc.Kind_RsiRse);
            linkedComboBox_AEList.setData(dc.SurfaceExtern.KindAbsorptionEmission);

            // When this fails, the group, shading box and hint are only hidden; the absorption,
            // emission and shading values stored on the surface are left as they are.
            if (dPH_Component.isRelevantCalc_PH(dc) &&
                dc.is_DirectToOuterAir())
            {
                linkedTextBox_A.setData(dc.SurfaceExtern.Absorption);
                linkedTextBox_E.setData(dc.SurfaceExtern.Emission);
                // Passing false keeps the stored absorption and emission and only sets which boxes
                // are read-only.
                setAbsorptionEmission(false);
                linkedTextBox_Shading.setData(dc.SurfaceExtern.Shading_);
                groupBox1.Visible = true;
                linkedTextBox_Shading.Visible = true; label5.Visible = true; labelHint.Visible = true;
            }
            else
            {
                groupBox1.Visible = false;
                linkedTextBox_Shading.Visible = false; label5.Visible = false; labelHint.Visible = false;
            }
            editTableHeatTransfer.Invalidate();

        }

        #endregion

        #region Notification Event Handler

        public override void EditorChangedData(System.Object sender, System.Object o)
        {
            // A new list choice copies values from the list (true), unlike setData, which keeps
            // the stored values.
            if (sender == linkedComboBox_AEList)
            {
                setAbsorptionEmission(true);
                SC_ProgData.Data_Changed(this, dc);
            }
            else if (sender == linkedComboBox_ArtRiRe)
            {
                // The resistance mode and table edits get the same reaction: a U recalculation
                // attempt, a change notice and a repaint so the table shows the new values.
                dc.try_Set_U(false);
                SC_ProgData.Data_Changed(this, dc);
                editTableHeatTransfer.Invalidate();
            }
            else if (sender == editTableHeatTransfer)
            {
                dc.try_Set_U(false);
                SC_ProgData.Data_Changed(this, dc);
                editTableHeatTransfer.Invalidate();
            }
        }

        /// <summary>
        /// prüfen, ob Editierbar und evtl.
        /// Werte aus List holen
        /// </summary>
        /// <param name="coGetFromList"></param>
        private void setAbsorptionEmission(bool coGetFromList)
        {
            // Notifications are suppressed while values are written here and resumed at the end;
            // the method has no early return between the two calls.
            SC_ProgData.IgnoreDataChanged();
            // A negative index means no list entry. At -1 both values are zeroed and the boxes are
            // locked; any other negative value leaves them editable by hand. With an index of 0 or
            // more, the boxes are always read-only.
            if (dc.SurfaceExtern.KindAbsorptionEmission.Val < 0)
            {
                if (dc.SurfaceExtern.KindAbsorptionEmission.Val == -1)
                {
                    dc.SurfaceExtern.Absorption.setValue_SI(0);
                    dc.SurfaceExtern.Emission.setValue_SI(0);
                    linkedTextBox_A.ReadOnly = true;
                    linkedTextBox_E.ReadOnly = true;
                }
                else
                {
                    linkedTextBox_A.ReadOnly = false;
                    linkedTextBox_E.ReadOnly = false;
                }
            }
            else
            {
                if (coGetFromList)
                {
                    // The entry payload is an object[] holding absorption at index 2 and emission
                    // at index 3; if no entry is found, the current values stay.
                    ListData o = SC_D.getListDatafromNr(SC_ProgData.indexListAbsorptionEmisionWUFI, dc.SurfaceExtern.KindAbsorptionEmission.Val);
                    if (o != null)
                    {
                        dc.SurfaceExtern.Absorption.setValue_SI((double)((object[])o.o)[2]);
                        dc.SurfaceExtern.Emission.setValue_SI((double)((object[])o.o)[3]);
                    }
                }
                linkedTextBox_A.ReadOnly = true;
                linkedTextBox_E.ReadOnly = true;

            }
            // These calls refresh both boxes from the values just written.
            linkedTextBox_A.UpdateData();
            linkedTextBox_E.UpdateData();
            SC_ProgData.StopIgnoreDataChanged();
        }

        #endregion

        #region Events innere und äußere Oberfläche

        private void editTableHeatTransfer_OnAfterPaint(Graphics g)
        {
            // After each paint, this draws the shared coefficient heading over the convective and
            // radiant columns.
            editTableHeatTransfer.ConnectColumns(g, 1, 2, 0.5, 0.6,
                SC_D.tr("Heat transfer coefficient") + "~" + SC_D.sUnit(UNITid.HeatTransferCoefficient, true),
                SC_D.tr("convective"), SC_D.tr("radiant"), 1);
        }

        /// <summary>
        /// Row 1 maps to the exterior surface and any other row to the inner surface. Column 1
        /// gives the label, 2 the convective value, 3 the radiant value, and any other column Rs.
        /// </summary>
        private void editTableHeatTransfer_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            if (col == 1)
            {
                if (row == 1) o = SC_D.tr("Exterior surface");
                else o = SC_D.tr("Inner surface");

            }
            else
            {
                d_ComponentSurface dcs = row == 1 ? dc.SurfaceExtern : dc.SurfaceIntern;
                if (col == 2) o = dcs.AlfaConvective;
                else if (col == 3) o = dcs.AlfaRadiant;
                else o = dcs.Rs;
            }
        }

        private void editTableHeatTransfer_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            // When Kind_RsiRse is 1 the whole table is locked; otherwise only the Rs column (4) is
            // read-only.
            ReadOnly = dc.Kind_RsiRse.Val == 1 || col == 4;
        }

        #endregion

        #region Windows Form Designer generated code: Dispose, InitializeComponent

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.linkedTextBox_E = new TallaNia.LinkedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.linkedTextBox_A = new TallaNia.LinkedTextBox();
            this.linkedComboBox_AEList = new TallaNia.LinkedComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.linkedTextBox_Shading = new TallaNia.LinkedTextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.editTableHeatTransfer = new MelmeLio.EditTable();
            this.linkedComboBox_ArtRiRe = new TallaNia.LinkedComboBox();
            this.labelHint = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.linkedTextBox_E);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.linkedTextBox_A);
            this.groupBox1.Controls.Add(this.linkedComboBox_AEList);
            this.groupBox1.Location = new System.Drawing.Point(15, 234);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(425, 127);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Absorption/Emission (exterior surface)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(297, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 15);
            this.label3.TabIndex = 9;
            this.label3.Text = "E_";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkedTextBox_E
            // 
            this.linkedTextBox_E.LabelAssociated = this.label3;
            this.linkedTextBox_E.Location = new System.Drawing.Point(324, 92);
            this.linkedTextBox_E.Name = "linkedTextBox_E";
            this.linkedTextBox_E.Notify_Changes = true;
            this.linkedTextBox_E.Size = new System.Drawing.Size(83, 21);
            this.linkedTextBox_E.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(299, 68);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(21, 15);
            this.label4.TabIndex = 7;
            this.label4.Text = "A_";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkedTextBox_A
            // 
            this.linkedTextBox_A.LabelAssociated = this.label4;
            this.linkedTextBox_A.Location = new System.Drawing.Point(324, 65);
            this.linkedTextBox_A.Name = "linkedTextBox_A";
            this.linkedTextBox_A.Notify_Changes = true;
            this.linkedTextBox_A.Size = new System.Drawing.Size(83, 21);
            this.linkedTextBox_A.TabIndex = 6;
            // 
            // linkedComboBox_AEList
            // 
            this.linkedComboBox_AEList.FormattingEnabled = true;
            this.linkedComboBox_AEList.Items_Dynamical = true;
            this.linkedComboBox_AEList.LabelAssociated = null;
            this.linkedComboBox_AEList.Location = new System.Drawing.Point(14, 25);
            this.linkedComboBox_AEList.MaxDropDownItems = 30;
            this.linkedComboBox_AEList.Name = "linkedComboBox_AEList";
            this.linkedComboBox_AEList.Notify_Changes = false;
            this.linkedComboBox_AEList.Size = new System.Drawing.Size(394, 23);
            this.linkedComboBox_AEList.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(172, 378);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(156, 15);
            this.label5.TabIndex = 12;
            this.label5.Text = "Reduction factor shading [-]";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkedTextBox_Shading
            // 
            this.linkedTextBox_Shading.LabelAssociated = this.label5;
            this.linkedTextBox_Shading.Location = new System.Drawing.Point(335, 375);
            this.linkedTextBox_Shading.Name = "linkedTextBox_Shading";
            this.linkedTextBox_Shading.Notify_Changes = true;
            this.linkedTextBox_Shading.Size = new System.Drawing.Size(86, 21);
            this.linkedTextBox_Shading.TabIndex = 11;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.editTableHeatTransfer);
            this.groupBox3.Controls.Add(this.linkedComboBox_ArtRiRe);
            this.groupBox3.Location = new System.Drawing.Point(14, 14);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(425, 205);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Heat transfer resistance";
            // 
            // editTableHeatTransfer
            // 
            this.editTableHeatTransfer.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTableHeatTransfer.AdjustHeightToCount = false;
            this.editTableHeatTransfer.Always_SelectedRow = false;
            this.editTableHeatTransfer.BackColor = System.Drawing.SystemColors.Control;
            this.editTableHeatTransfer.Button_Copy = false;
            this.editTableHeatTransfer.Button_Delete = false;
            this.editTableHeatTransfer.Button_Insert = false;
            this.editTableHeatTransfer.Button_New = false;
            this.editTableHeatTransfer.Caption = "";
            this.editTableHeatTransfer.Column_Titles = new string[] {
        " ",
        "convective",
        "radiant",
        "Heat transfer~resistance~Rs"};
            this.editTableHeatTransfer.Column_Width = new int[] {
        120,
        90,
        90,
        100};
            this.editTableHeatTransfer.ComboBox_toolStrip = false;
            this.editTableHeatTransfer.Count_Columns = 4;
            this.editTableHeatTransfer.Count_Rows = 2;
            this.editTableHeatTransfer.FirstColumn_Numbers = false;
            this.editTableHeatTransfer.Fit_CountRows_ToHeight = false;
            this.editTableHeatTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTableHeatTransfer.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.editTableHeatTransfer.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.editTableHeatTransfer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTableHeatTransfer.Height_Heading = 62;
            this.editTableHeatTransfer.Label_toolStrip = false;
            this.editTableHeatTransfer.Location = new System.Drawing.Point(7, 59);
            this.editTableHeatTransfer.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTableHeatTransfer.MaxLength_EditString = 100;
            this.editTableHeatTransfer.MoveRow_UpDown = false;
            this.editTableHeatTransfer.Name = "editTableHeatTransfer";
            this.editTableHeatTransfer.Notify_Changes = false;
            this.editTableHeatTransfer.ScrollBar_Always = false;
            this.editTableHeatTransfer.Size = new System.Drawing.Size(404, 113);
            this.editTableHeatTransfer.TabIndex = 15;
            this.editTableHeatTransfer.TextPosition_HeadingCells = new int[] {
        1};
            this.editTableHeatTransfer.Tool_Strip = false;
            this.editTableHeatTransfer.Translate_Caption = true;
            this.editTableHeatTransfer.Translate_ColumnTitles = true;
            this.editTableHeatTransfer.Width_Design = 404;
            this.editTableHeatTransfer.OnAfterPaint += new MelmeLio.EditTable.AfterPaint(this.editTableHeatTransfer_OnAfterPaint);
            this.editTableHeatTransfer.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTableHeatTransfer_OnGetInfoCell_Object);
            this.editTableHeatTransfer.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTableHeatTransfer_OnGetInfoCell_ReadOnly);
            // 
            // linkedComboBox_ArtRiRe
            // 
            this.linkedComboBox_ArtRiRe.FormattingEnabled = true;
            this.linkedComboBox_ArtRiRe.Items_Dynamical = true;
            this.linkedComboBox_ArtRiRe.LabelAssociated = null;
            this.linkedComboBox_ArtRiRe.Location = new System.Drawing.Point(8, 23);
            this.linkedComboBox_ArtRiRe.MaxDropDownItems = 30;
            this.linkedComboBox_ArtRiRe.Name = "linkedComboBox_ArtRiRe";
            this.linkedComboBox_ArtRiRe.Notify_Changes = false;
            this.linkedComboBox_ArtRiRe.Size = new System.Drawing.Size(403, 23);
            this.linkedComboBox_ArtRiRe.TabIndex = 10;
            // 
            // labelHint
            // 
            this.labelHint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.labelHint.Location = new System.Drawing.Point(146, 407);
            this.labelHint.Name = "labelHint";
            this.labelHint.Size = new System.Drawing.Size(275, 15);
            this.labelHint.TabIndex = 14;
            this.labelHint.Text = "(1 = no shading, 0  = total shading)";
            this.labelHint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormPH_Component_Surface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(482, 525);
            this.Controls.Add(this.labelHint);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.linkedTextBox_Shading);
            this.Controls.Add(this.groupBox1);
            this.Name = "FormPH_Component_Surface";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.linkedTextBox_Shading, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.labelHint, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}

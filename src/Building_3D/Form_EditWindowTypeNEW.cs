/*
 * Edits one d_WindowType in a dialog with a basic-data table, two linked check boxes for detailed
 * frame U-value and detailed glazing, buttons that open Form_Edit_NameAndData sub-editors, and an
 * incident-angle SHGC table. setData_ must run before the buttons or check boxes are used, because
 * their handlers read the stored dWT. Both check boxes go through
 * setAccordingSHGCdetailedUdeatailed, which caches the two flags and hasShading. The table
 * callbacks read those cached values to decide which cells are read-only and what the third SHGC
 * column shows. Loading a LAB WINDOW file replaces the window type's contents but keeps its
 * identifier, then recalculates and rebinds the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;
using TallaNia;
using MelmeLio;

namespace Building_3D
{
    /// <summary>
    /// Summary description for Form_EditWindowTypeNEW.
    /// </summary>
    public class Form_EditWindowTypeNEW : RS_Forms.Form_BaseIntDialog
    {
        #region private_Data

        /// <summary>
        /// Window type being edited, set by setData_ and used by the button, check-box and
        /// after-edit handlers.
        /// </summary>
        private d_WindowType dWT;

        /// <summary>
        /// Passed to the constructor; read only in editTable2_OnGetInfoCell_ReadOnly, where it
        /// narrows which cells are locked.
        /// </summary>
        private bool coDataBase;
        /// <summary>
        /// Cached copies of dWT.UdetailedCalc and dWT.GlazingFrameDetailed, refreshed in
        /// setAccordingSHGCdetailedUdeatailed so the cell callbacks need not read dWT.
        /// </summary>
        private bool coFrameDataVisible;
        private bool coPanesDetailed;

        /// <summary>
        /// True only when detailed glazing is on and dWT reports shading; it decides whether SHGC
        /// column 3 shows a value and can be edited.
        /// </summary>
        private bool hasShading;

        public LinkedTextBox linkedTextBox_Name;

        private EditTable editTableBasicData;
        private LinkedCheckBox linkedCheckBoxUdetailed;
        private Button buttonEditUFrameDetailed;
        private LinkedCheckBox linkedCheckBoxGlazingFrameDetailed;
        private Button buttonLoadLabData;
        private OpenFileDialog openFileDialog1;
        private Button buttonEditGlasing;
        private EditTable editTableSHGCdetailed;
        private Label label2;
        private Label label3;
        private Panel panel2;

        #endregion private_Data
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form_EditWindowTypeNEW(bool coDataBase)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            Translate();
            HelpID = 107;
            this.coDataBase = coDataBase;

            // Titles for the three SHGC columns: incident angle in degrees, then dimensionless
            // values without and with shade.
            editTableSHGCdetailed.Column_Titles = SC_D.ssGener("#", "Incident~angle", "~", UNITid.Degree, "#", "No", "~", "shade", "~", UNITid.Dimensionless, "#", "With", "~", "shade", "~", UNITid.Dimensionless, "#", false, " ");

            openFileDialog1.Filter = SC_D.tr("txt files (*.txt)|*.txt|All files (*.*)|*.*");
        }


        public void setData_(d_WindowType dWT)
        {
            this.dWT = dWT;

            // The U-value is renamed before the basic table is bound, so the table shows the name
            // "Uw".
            dWT.U_Value.Change_Name("Uw");

            // In Passive House scope, detailed U calculation is forced on and its check box is
            // locked. The glazing check box is hidden, the frame button is always shown, and the
            // SHGC table is not bound.
            if (SC_ProgData.Scope_PassiveHouse())
            {
                linkedCheckBoxUdetailed.setData(true);
                linkedCheckBoxUdetailed.Text = dWT.UdetailedCalc.Name_();

                linkedCheckBoxGlazingFrameDetailed.Visible = false;
                buttonEditUFrameDetailed.Visible = true;
                editTableBasicData.setData_cBasic_getObjects(dWT, Num_GetObjects.labelAllg);
                linkedCheckBoxUdetailed.Enabled = false;
            }
            else
            {
                // In other scopes, both check boxes are bound to the data flags, and their current
                // values then set the button visibility and table contents.
                linkedCheckBoxUdetailed.setData(dWT.UdetailedCalc);
                linkedCheckBoxGlazingFrameDetailed.setData(dWT.GlazingFrameDetailed);

                setAccordingSHGCdetailedUdeatailed();

                editTableSHGCdetailed.setData_cBasicArrayList(dWT.List_SHGC, 1, 0);
            }
        }// end setData(d_WindowType dWT)

        /// <summary>
        /// Runs from setData_ and on every change of either check box. It rereads both flags,
        /// toggles the three buttons, then rebinds and repaints both tables so the read-only and
        /// shading callbacks use the new state.
        /// </summary>
        private void setAccordingSHGCdetailedUdeatailed()
        {
            coFrameDataVisible = dWT.UdetailedCalc.Val;
            coPanesDetailed = dWT.GlazingFrameDetailed.Val;

            hasShading = coPanesDetailed && dWT.HasShading();


            buttonEditUFrameDetailed.Visible = coFrameDataVisible;
            buttonEditGlasing.Visible = coPanesDetailed;

            buttonLoadLabData.Visible = coPanesDetailed;

            editTableBasicData.setData_cBasic_getObjects(dWT, Num_GetObjects.labelAllg);

            editTableBasicData.Invalidate();
            editTableSHGCdetailed.Invalidate();
        }

        private void linkedCheckBox_SHGCdetailed_CheckedChanged(object sender, EventArgs e)
        {
            setAccordingSHGCdetailedUdeatailed();
        }

        /// <summary>
        /// With frame data visible, database mode locks only column 1 of the first data item and
        /// other modes lock every cell. With frame data hidden, nothing is locked.
        /// </summary>
        private void editTable2_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            if (coFrameDataVisible)
            {
                if (coDataBase) ReadOnly = indexData == 0 && col == 1;
                else ReadOnly = true;
            }
            else ReadOnly = false;
        }

        private void editTable1_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            ReadOnly = false;
        }

        private void editTable1_onDataChanged(int indexData, object oData, int col)
        {
        }

        private void editTable1_OnGetInfoCell_HintNr(int indexData, int row, int col, ref int HintNr)
        {
            if (row == 1 && col == 2) HintNr = 246;
        }

        private void buttonEditAngleData_Click(object sender, EventArgs e)
        {
            // Mode 1 of the sub-editor; afterEditedUwFrameDetailed is passed as its callback to
            // recalculate the U-value.
            Form_Edit_NameAndData ff = new Form_Edit_NameAndData(dWT, false, afterEditedUwFrameDetailed, 1);
            ff.ShowDialog();
        }

        private void buttonEditGlasing_Click(object sender, EventArgs e)
        {
            // Angle data is adjusted to the panes before the mode-2 editor opens, so the editor
            // works on adjusted data.
            dWT.AjustAngleDataToPanes_();
            Form_Edit_NameAndData ff = new Form_Edit_NameAndData(dWT, false, afterEditedUwFrameDetailed2, 2);
            ff.ShowDialog();
        }

        private void afterEditedUwFrameDetailed()
        {
            // Recalculates the detailed U-value with null and zero arguments, then repaints the
            // basic table so it shows the new values.
            dWT.CalcUvalueDetailed(null, 0, null, null, null, null, null);

            editTableBasicData.Invalidate();
        }

        private void afterEditedUwFrameDetailed2()
        {
            // A glazing edit can change dWT.HasShading(), so hasShading is recomputed before the
            // SHGC table is repainted.
            hasShading = coPanesDetailed && dWT.HasShading();
            editTableSHGCdetailed.Invalidate();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The file is parsed into a fresh object, so a failed load leaves dWT unchanged
                // and only shows the error message.
                d_WindowType dWTnew = new d_WindowType();

                string Message_Error;
                if (dWTnew.LoadLABWINDOWdata(openFileDialog1.FileName, out Message_Error))
                {
                    // IdentNr is saved before Assign and restored after it, so the loaded data
                    // keeps the identifier of the window type being edited.
                    int Ind = dWT.IdentNr.Val;

                    dWT.Assign(dWTnew);

                    dWT.IdentNr.Val = Ind;

                    dWT.CalcUvalueDetailed(null, 0, null, null, null, null, null);

                    // Rebinds the check boxes and tables to the new contents and reapplies the
                    // scope rules; the name box is refreshed separately afterwards.
                    setData_(dWT);

                    Invalidate();

                    linkedTextBox_Name.UpdateData();
                }
                else SC_D.ShowMessage(Message_Error, entext.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

       

        /// <summary>
        /// Column 1 shows Angle and column 2 shows SHGC. Column 3 shows SHGCWithShading, or an
        /// empty string when there is no shading. A null row leaves o unchanged.
        /// </summary>
        private void editTableSHGCdetailed_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            if (oData != null)
            {
                d_SHGC_XY dd = (d_SHGC_XY)oData;

                if (col == 1) o = dd.Angle;
                else if (col == 2) o = dd.SHGC;
                else
                {
                    if (!hasShading) o = ""; else o = dd.SHGCWithShading;
                }
            }
        }

        private void editTableSHGCdetailed_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            // Only column 3 is ever locked, and only while hasShading is false.
            ReadOnly = col == 3 && !hasShading;
        }

        private void editTableSHGCdetailed_OnAfterNewObjectCreated(bool CopiedObject, int indexData, object oData)
        {
        }

        private void label2_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.editTableBasicData = new MelmeLio.EditTable();
            this.linkedCheckBoxUdetailed = new TallaNia.LinkedCheckBox();
            this.buttonEditUFrameDetailed = new System.Windows.Forms.Button();
            this.linkedCheckBoxGlazingFrameDetailed = new TallaNia.LinkedCheckBox();
            this.buttonLoadLabData = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.buttonEditGlasing = new System.Windows.Forms.Button();
            this.editTableSHGCdetailed = new MelmeLio.EditTable();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // editTableBasicData
            // 
            this.editTableBasicData.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTableBasicData.AdjustHeightToCount = false;
            this.editTableBasicData.Always_SelectedRow = false;
            this.editTableBasicData.BackColor = System.Drawing.SystemColors.Control;
            this.editTableBasicData.Button_Copy = false;
            this.editTableBasicData.Button_Delete = false;
            this.editTableBasicData.Button_Insert = false;
            this.editTableBasicData.Button_New = false;
            this.editTableBasicData.Caption = "Basic parameters";
            this.editTableBasicData.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTableBasicData.Column_Width = new int[] {
        350,
        90};
            this.editTableBasicData.ComboBox_toolStrip = false;
            this.editTableBasicData.Count_Columns = 2;
            this.editTableBasicData.Count_Rows = 7;
            this.editTableBasicData.FirstColumn_Numbers = false;
            this.editTableBasicData.Fit_CountRows_ToHeight = false;
            this.editTableBasicData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.editTableBasicData.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTableBasicData.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTableBasicData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTableBasicData.Height_Heading = 0;
            this.editTableBasicData.Label_toolStrip = false;
            this.editTableBasicData.Location = new System.Drawing.Point(9, 64);
            this.editTableBasicData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTableBasicData.MaxLength_EditString = 100;
            this.editTableBasicData.MoveRow_UpDown = false;
            this.editTableBasicData.Name = "editTableBasicData";
            this.editTableBasicData.Notify_Changes = false;
            this.editTableBasicData.ScrollBar_Always = false;
            this.editTableBasicData.Size = new System.Drawing.Size(444, 195);
            this.editTableBasicData.TabIndex = 2;
            this.editTableBasicData.TextPosition_HeadingCells = new int[] {
        1};
            this.editTableBasicData.Tool_Strip = false;
            this.editTableBasicData.Translate_Caption = true;
            this.editTableBasicData.Translate_ColumnTitles = false;
            this.editTableBasicData.Width_Design = 444;
            this.editTableBasicData.OnGetInfoCell_HintNr += new MelmeLio.EditTable.GetInfoCell_HintNr(this.editTable1_OnGetInfoCell_HintNr);
            this.editTableBasicData.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable1_OnGetInfoCell_ReadOnly);
            this.editTableBasicData.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable1_onDataChanged);
            // 
            // linkedCheckBoxUdetailed
            // 
            this.linkedCheckBoxUdetailed.AutoSize = true;
            this.linkedCheckBoxUdetailed.Location = new System.Drawing.Point(16, 10);
            this.linkedCheckBoxUdetailed.Name = "linkedCheckBoxUdetailed";
            this.linkedCheckBoxUdetailed.Notify_Changes = false;
            this.linkedCheckBoxUdetailed.Set_Text = true;
            this.linkedCheckBoxUdetailed.Size = new System.Drawing.Size(44, 19);
            this.linkedCheckBoxUdetailed.TabIndex = 7;
            this.linkedCheckBoxUdetailed.Text = "xxx";
            this.linkedCheckBoxUdetailed.UseVisualStyleBackColor = true;
            this.linkedCheckBoxUdetailed.CheckedChanged += new System.EventHandler(this.linkedCheckBox_SHGCdetailed_CheckedChanged);
            // 
            // buttonEditUFrameDetailed
            // 
            this.buttonEditUFrameDetailed.Location = new System.Drawing.Point(256, 7);
            this.buttonEditUFrameDetailed.Name = "buttonEditUFrameDetailed";
            this.buttonEditUFrameDetailed.Size = new System.Drawing.Size(194, 24);
            this.buttonEditUFrameDetailed.TabIndex = 10;
            this.buttonEditUFrameDetailed.Text = "Edit frame/glazing data";
            this.buttonEditUFrameDetailed.UseVisualStyleBackColor = true;
            this.buttonEditUFrameDetailed.Click += new System.EventHandler(this.buttonEditAngleData_Click);
            // 
            // linkedCheckBoxGlazingFrameDetailed
            // 
            this.linkedCheckBoxGlazingFrameDetailed.AutoSize = true;
            this.linkedCheckBoxGlazingFrameDetailed.Location = new System.Drawing.Point(16, 33);
            this.linkedCheckBoxGlazingFrameDetailed.Name = "linkedCheckBoxGlazingFrameDetailed";
            this.linkedCheckBoxGlazingFrameDetailed.Notify_Changes = false;
            this.linkedCheckBoxGlazingFrameDetailed.Set_Text = true;
            this.linkedCheckBoxGlazingFrameDetailed.Size = new System.Drawing.Size(44, 19);
            this.linkedCheckBoxGlazingFrameDetailed.TabIndex = 11;
            this.linkedCheckBoxGlazingFrameDetailed.Text = "xxx";
            this.linkedCheckBoxGlazingFrameDetailed.UseVisualStyleBackColor = true;
            this.linkedCheckBoxGlazingFrameDetailed.CheckedChanged += new System.EventHandler(this.linkedCheckBox_SHGCdetailed_CheckedChanged);
            // 
            // buttonLoadLabData
            // 
            this.buttonLoadLabData.Location = new System.Drawing.Point(319, 19);
            this.buttonLoadLabData.Name = "buttonLoadLabData";
            this.buttonLoadLabData.Size = new System.Drawing.Size(114, 50);
            this.buttonLoadLabData.TabIndex = 13;
            this.buttonLoadLabData.Text = "Load data from LAB WINDOW file";
            this.buttonLoadLabData.UseVisualStyleBackColor = true;
            this.buttonLoadLabData.Click += new System.EventHandler(this.button1_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // buttonEditGlasing
            // 
            this.buttonEditGlasing.Location = new System.Drawing.Point(256, 33);
            this.buttonEditGlasing.Name = "buttonEditGlasing";
            this.buttonEditGlasing.Size = new System.Drawing.Size(194, 24);
            this.buttonEditGlasing.TabIndex = 14;
            this.buttonEditGlasing.Text = "Edit detailed glazing data";
            this.buttonEditGlasing.UseVisualStyleBackColor = true;
            this.buttonEditGlasing.Click += new System.EventHandler(this.buttonEditGlasing_Click);
            // 
            // editTableSHGCdetailed
            // 
            this.editTableSHGCdetailed.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTableSHGCdetailed.AdjustHeightToCount = false;
            this.editTableSHGCdetailed.Always_SelectedRow = false;
            this.editTableSHGCdetailed.BackColor = System.Drawing.SystemColors.Control;
            this.editTableSHGCdetailed.Button_Copy = true;
            this.editTableSHGCdetailed.Button_Delete = true;
            this.editTableSHGCdetailed.Button_Insert = true;
            this.editTableSHGCdetailed.Button_New = true;
            this.editTableSHGCdetailed.Caption = "Total solar transmittance (incident angle dependend)";
            this.editTableSHGCdetailed.Column_Titles = new string[] {
        "xx",
        "xx",
        " "};
            this.editTableSHGCdetailed.Column_Width = new int[] {
        70,
        70,
        70,
        90};
            this.editTableSHGCdetailed.ComboBox_toolStrip = true;
            this.editTableSHGCdetailed.Count_Columns = 3;
            this.editTableSHGCdetailed.Count_Rows = 6;
            this.editTableSHGCdetailed.FirstColumn_Numbers = false;
            this.editTableSHGCdetailed.Fit_CountRows_ToHeight = false;
            this.editTableSHGCdetailed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.editTableSHGCdetailed.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTableSHGCdetailed.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTableSHGCdetailed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTableSHGCdetailed.Height_Heading = 48;
            this.editTableSHGCdetailed.Label_toolStrip = true;
            this.editTableSHGCdetailed.Location = new System.Drawing.Point(3, 3);
            this.editTableSHGCdetailed.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTableSHGCdetailed.MaxLength_EditString = 100;
            this.editTableSHGCdetailed.MoveRow_UpDown = false;
            this.editTableSHGCdetailed.Name = "editTableSHGCdetailed";
            this.editTableSHGCdetailed.Notify_Changes = false;
            this.editTableSHGCdetailed.ScrollBar_Always = false;
            this.editTableSHGCdetailed.Size = new System.Drawing.Size(305, 219);
            this.editTableSHGCdetailed.TabIndex = 15;
            this.editTableSHGCdetailed.TextPosition_HeadingCells = new int[] {
        1};
            this.editTableSHGCdetailed.Tool_Strip = true;
            this.editTableSHGCdetailed.Translate_Caption = false;
            this.editTableSHGCdetailed.Translate_ColumnTitles = false;
            this.editTableSHGCdetailed.Width_Design = 305;
            this.editTableSHGCdetailed.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTableSHGCdetailed_OnGetInfoCell_Object);
            this.editTableSHGCdetailed.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTableSHGCdetailed_OnGetInfoCell_ReadOnly);
            this.editTableSHGCdetailed.OnAfterNewObjectCreated += new MelmeLio.EditTable.AfterNewObjectCreated(this.editTableSHGCdetailed_OnAfterNewObjectCreated);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label2.Location = new System.Drawing.Point(49, 228);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(262, 43);
            this.label2.TabIndex = 16;
            this.label2.Text = "If  one row of data  defined the value will be assumed as average for all inciden" +
    "t angles";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label3.Location = new System.Drawing.Point(6, 227);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 15);
            this.label3.TabIndex = 18;
            this.label3.Text = "Hint:  ";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.buttonLoadLabData);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.editTableSHGCdetailed);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Location = new System.Drawing.Point(6, 260);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(451, 277);
            this.panel2.TabIndex = 19;
            // 
            // Form_EditWindowTypeNEW
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(466, 541);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.buttonEditGlasing);
            this.Controls.Add(this.linkedCheckBoxGlazingFrameDetailed);
            this.Controls.Add(this.buttonEditUFrameDetailed);
            this.Controls.Add(this.linkedCheckBoxUdetailed);
            this.Controls.Add(this.editTableBasicData);
            this.Name = "Form_EditWindowTypeNEW";
            this.Controls.SetChildIndex(this.editTableBasicData, 0);
            this.Controls.SetChildIndex(this.linkedCheckBoxUdetailed, 0);
            this.Controls.SetChildIndex(this.buttonEditUFrameDetailed, 0);
            this.Controls.SetChildIndex(this.linkedCheckBoxGlazingFrameDetailed, 0);
            this.Controls.SetChildIndex(this.buttonEditGlasing, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }// end class Form_EditWindowTypeNEW
}// end namespace Building_3D

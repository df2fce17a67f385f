/*
 * Shows and edits the thermal surface settings of one building component in a dialog. setData
 * casts the passed object to d_Component, keeps it in dc, binds each linked box and table to the
 * component's value objects, and moves or hides group boxes depending on whether the component
 * faces outer air, is opaque, or faces a heated zone. User edits come back through
 * EditorChangedData, which recalculates and reports the change to SC_ProgData.
 * getObjectsCopyFromTo lists the same values for copying to another component. The two EditTable
 * callbacks build the heat transfer table cell by cell from dc on every repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using RS_Forms;
using JALLELIO;
using MelmeLio;
using TallaNia;

namespace Building_3D
{
    /// <summary>
    /// Dialog page for a component's exterior and interior surface: heat transfer resistance,
    /// absorption and emission, shading, solar share, longwave exchange and wind-dependent
    /// coefficients.
    /// </summary>
    public class Form_ComponentWUFIplus_Surface_Thermal : Form_BaseIntDialog
    {
        /// <summary>
        /// The component shown. It is set by setData and read by every handler and callback below,
        /// so none of them may run before setData.
        /// </summary>
        private d_Component dc;
        private String_NV sDummy = new String_NV("Rse", UNITid.strspez_thermisch_widerstand, "---", 5, 0, 10000);
        /// <summary>
        /// Designer Top values of groupBox2 and groupBox1, captured in the constructor. setData
        /// moves boxes on some paths and uses these to put them back or to fill a freed slot.
        /// </summary>
        int top_groupBox2;
        int top_panel2;
        int top_groupBox1;

        #region Designer

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox1;
        private LinkedComboBox linkedComboBox_AEList;
        private System.Windows.Forms.Label label3;
        private LinkedTextBox linkedTextBox_E;
        private System.Windows.Forms.Label label4;
        private LinkedTextBox linkedTextBox_A;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label5;
        private LinkedTextBox linkedTextBox_Shading;
        private System.Windows.Forms.GroupBox groupBox3;
        private LinkedComboBox linkedComboBox_ArtRiRe;
        private System.Windows.Forms.GroupBox groupBox_Solar;
        private System.Windows.Forms.Panel panel1;
        private LinkedTextBox linkedTextBox2;
        private System.Windows.Forms.Label label7;
        private LinkedTextBox linkedTextBox1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label labelHint;
        private System.Windows.Forms.GroupBox groupBoxEinner;
        private System.Windows.Forms.Label label9;
        private LinkedTextBox linkedTextBox_Einner;
        private System.Windows.Forms.GroupBox groupBoxALFAWind;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private LinkedTextBox linkedTextBox_LeeWord;
        private LinkedTextBox linkedTextBox_WinWord;
        private LinkedTextBox linkedTextBox_Rad;
        private LinkedTextBox linkedTextBox_Conv;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label labelVunit;
        private System.Windows.Forms.Label labelWunit;
        private System.Windows.Forms.Label labelRunit;
        private System.Windows.Forms.Label labelCunit;
        private EditTable editTableHeatTransfer;
        private System.Windows.Forms.Label label1;
        private LinkedTextBox linkedTextBox_Eextern;
        private System.Windows.Forms.Panel panel2;
        private EditTable editTable_AdditionalData;

        /// <summary>
        /// Disposes the designer container when disposing explicitly, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. Besides placing the controls, it wires the heat transfer table's
        /// cell, read-only and after-paint callbacks and the additional data table's change event
        /// to the handlers at the end of this class.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.linkedTextBox_E = new TallaNia.LinkedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.linkedTextBox_A = new TallaNia.LinkedTextBox();
            this.linkedComboBox_AEList = new TallaNia.LinkedComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelHint = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.linkedTextBox_Shading = new TallaNia.LinkedTextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.editTableHeatTransfer = new MelmeLio.EditTable();
            this.linkedComboBox_ArtRiRe = new TallaNia.LinkedComboBox();
            this.groupBox_Solar = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkedTextBox2 = new TallaNia.LinkedTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.linkedTextBox1 = new TallaNia.LinkedTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBoxEinner = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.linkedTextBox_Eextern = new TallaNia.LinkedTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.linkedTextBox_Einner = new TallaNia.LinkedTextBox();
            this.groupBoxALFAWind = new System.Windows.Forms.GroupBox();
            this.labelVunit = new System.Windows.Forms.Label();
            this.labelWunit = new System.Windows.Forms.Label();
            this.labelRunit = new System.Windows.Forms.Label();
            this.labelCunit = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.linkedTextBox_WinWord = new TallaNia.LinkedTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.linkedTextBox_LeeWord = new TallaNia.LinkedTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.linkedTextBox_Rad = new TallaNia.LinkedTextBox();
            this.linkedTextBox_Conv = new TallaNia.LinkedTextBox();
            this.editTable_AdditionalData = new MelmeLio.EditTable();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox_Solar.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBoxEinner.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBoxALFAWind.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.linkedTextBox_E);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.linkedTextBox_A);
            this.groupBox1.Controls.Add(this.linkedComboBox_AEList);
            this.groupBox1.Location = new System.Drawing.Point(8, 212);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(425, 127);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Solar absorption/emission (exterior surface)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(296, 94);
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
            this.label4.Location = new System.Drawing.Point(299, 67);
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
            this.linkedComboBox_AEList.Size = new System.Drawing.Size(398, 23);
            this.linkedComboBox_AEList.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelHint);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.linkedTextBox_Shading);
            this.groupBox2.Location = new System.Drawing.Point(8, 354);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(425, 86);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Shading";
            // 
            // labelHint
            // 
            this.labelHint.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.labelHint.Location = new System.Drawing.Point(28, 56);
            this.labelHint.Name = "labelHint";
            this.labelHint.Size = new System.Drawing.Size(378, 21);
            this.labelHint.TabIndex = 12;
            this.labelHint.Text = "(1 = no shading, 0 = total shading)";
            this.labelHint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(286, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 15);
            this.label5.TabIndex = 10;
            this.label5.Text = "E_";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkedTextBox_Shading
            // 
            this.linkedTextBox_Shading.LabelAssociated = this.label5;
            this.linkedTextBox_Shading.Location = new System.Drawing.Point(311, 27);
            this.linkedTextBox_Shading.Name = "linkedTextBox_Shading";
            this.linkedTextBox_Shading.Notify_Changes = true;
            this.linkedTextBox_Shading.Size = new System.Drawing.Size(86, 21);
            this.linkedTextBox_Shading.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.editTableHeatTransfer);
            this.groupBox3.Controls.Add(this.linkedComboBox_ArtRiRe);
            this.groupBox3.Location = new System.Drawing.Point(8, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(425, 186);
            this.groupBox3.TabIndex = 8;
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
            this.editTableHeatTransfer.Column_Titles = new string[] { " ", "convective", "radiant", "Heat transfer~resistance~Rs" };
            this.editTableHeatTransfer.Column_Width = new int[] { 115, 90, 90, 110, 110 };
            this.editTableHeatTransfer.ComboBox_toolStrip = false;
            this.editTableHeatTransfer.Count_Columns = 4;
            this.editTableHeatTransfer.Count_Rows = 2;
            this.editTableHeatTransfer.FirstColumn_Numbers = false;
            this.editTableHeatTransfer.Fit_CountRows_ToHeight = false;
            this.editTableHeatTransfer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableHeatTransfer.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableHeatTransfer.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableHeatTransfer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTableHeatTransfer.Height_Heading = 62;
            this.editTableHeatTransfer.Label_toolStrip = false;
            this.editTableHeatTransfer.Location = new System.Drawing.Point(6, 53);
            this.editTableHeatTransfer.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTableHeatTransfer.MaxLength_EditString = 100;
            this.editTableHeatTransfer.MoveRow_UpDown = false;
            this.editTableHeatTransfer.Name = "editTableHeatTransfer";
            this.editTableHeatTransfer.Notify_Changes = false;
            this.editTableHeatTransfer.ScrollBar_Always = false;
            this.editTableHeatTransfer.Size = new System.Drawing.Size(409, 113);
            this.editTableHeatTransfer.TabIndex = 14;
            this.editTableHeatTransfer.TextPosition_HeadingCells = new int[] { 1 };
            this.editTableHeatTransfer.Tool_Strip = false;
            this.editTableHeatTransfer.Translate_Caption = true;
            this.editTableHeatTransfer.Translate_ColumnTitles = true;
            this.editTableHeatTransfer.Width_Design = 409;
            this.editTableHeatTransfer.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTableHeatTransfer_OnGetInfoCell_Object);
            this.editTableHeatTransfer.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTableHeatTransfer_OnGetInfoCell_ReadOnly);
            this.editTableHeatTransfer.OnAfterPaint += new MelmeLio.EditTable.AfterPaint(this.editTableHeatTransfer_OnAfterPaint);
            // 
            // linkedComboBox_ArtRiRe
            // 
            this.linkedComboBox_ArtRiRe.FormattingEnabled = true;
            this.linkedComboBox_ArtRiRe.Items_Dynamical = true;
            this.linkedComboBox_ArtRiRe.LabelAssociated = null;
            this.linkedComboBox_ArtRiRe.Location = new System.Drawing.Point(9, 23);
            this.linkedComboBox_ArtRiRe.MaxDropDownItems = 30;
            this.linkedComboBox_ArtRiRe.Name = "linkedComboBox_ArtRiRe";
            this.linkedComboBox_ArtRiRe.Notify_Changes = false;
            this.linkedComboBox_ArtRiRe.Size = new System.Drawing.Size(405, 23);
            this.linkedComboBox_ArtRiRe.TabIndex = 10;
            // 
            // groupBox_Solar
            // 
            this.groupBox_Solar.Controls.Add(this.panel1);
            this.groupBox_Solar.Controls.Add(this.linkedTextBox1);
            this.groupBox_Solar.Controls.Add(this.label8);
            this.groupBox_Solar.Location = new System.Drawing.Point(8, 449);
            this.groupBox_Solar.Name = "groupBox_Solar";
            this.groupBox_Solar.Size = new System.Drawing.Size(425, 88);
            this.groupBox_Solar.TabIndex = 11;
            this.groupBox_Solar.TabStop = false;
            this.groupBox_Solar.Text = "Solar gain (inner distribution)";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.linkedTextBox2);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Location = new System.Drawing.Point(12, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(406, 35);
            this.panel1.TabIndex = 6;
            // 
            // linkedTextBox2
            // 
            this.linkedTextBox2.LabelAssociated = this.label7;
            this.linkedTextBox2.Location = new System.Drawing.Point(313, 7);
            this.linkedTextBox2.Name = "linkedTextBox2";
            this.linkedTextBox2.Notify_Changes = true;
            this.linkedTextBox2.Size = new System.Drawing.Size(86, 21);
            this.linkedTextBox2.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(283, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(26, 15);
            this.label7.TabIndex = 6;
            this.label7.Text = "x_x";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkedTextBox1
            // 
            this.linkedTextBox1.LabelAssociated = this.label8;
            this.linkedTextBox1.Location = new System.Drawing.Point(324, 21);
            this.linkedTextBox1.Name = "linkedTextBox1";
            this.linkedTextBox1.Notify_Changes = true;
            this.linkedTextBox1.Size = new System.Drawing.Size(86, 21);
            this.linkedTextBox1.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(296, 25);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(26, 15);
            this.label8.TabIndex = 4;
            this.label8.Text = "x_x";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxEinner
            // 
            this.groupBoxEinner.Controls.Add(this.panel2);
            this.groupBoxEinner.Controls.Add(this.label9);
            this.groupBoxEinner.Controls.Add(this.linkedTextBox_Einner);
            this.groupBoxEinner.Location = new System.Drawing.Point(444, 212);
            this.groupBoxEinner.Name = "groupBoxEinner";
            this.groupBoxEinner.Size = new System.Drawing.Size(436, 88);
            this.groupBoxEinner.TabIndex = 12;
            this.groupBoxEinner.TabStop = false;
            this.groupBoxEinner.Text = "Inner longwave radiation exchange";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.linkedTextBox_Eextern);
            this.panel2.Location = new System.Drawing.Point(8, 45);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(425, 32);
            this.panel2.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(311, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 15);
            this.label1.TabIndex = 11;
            this.label1.Text = "E_";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkedTextBox_Eextern
            // 
            this.linkedTextBox_Eextern.LabelAssociated = this.label1;
            this.linkedTextBox_Eextern.Location = new System.Drawing.Point(335, 5);
            this.linkedTextBox_Eextern.Name = "linkedTextBox_Eextern";
            this.linkedTextBox_Eextern.Notify_Changes = true;
            this.linkedTextBox_Eextern.Size = new System.Drawing.Size(83, 21);
            this.linkedTextBox_Eextern.TabIndex = 10;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(309, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(22, 15);
            this.label9.TabIndex = 9;
            this.label9.Text = "E_";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkedTextBox_Einner
            // 
            this.linkedTextBox_Einner.LabelAssociated = this.label9;
            this.linkedTextBox_Einner.Location = new System.Drawing.Point(342, 16);
            this.linkedTextBox_Einner.Name = "linkedTextBox_Einner";
            this.linkedTextBox_Einner.Notify_Changes = true;
            this.linkedTextBox_Einner.Size = new System.Drawing.Size(83, 21);
            this.linkedTextBox_Einner.TabIndex = 8;
            // 
            // groupBoxALFAWind
            // 
            this.groupBoxALFAWind.Controls.Add(this.labelVunit);
            this.groupBoxALFAWind.Controls.Add(this.labelWunit);
            this.groupBoxALFAWind.Controls.Add(this.labelRunit);
            this.groupBoxALFAWind.Controls.Add(this.labelCunit);
            this.groupBoxALFAWind.Controls.Add(this.label17);
            this.groupBoxALFAWind.Controls.Add(this.panel3);
            this.groupBoxALFAWind.Controls.Add(this.label16);
            this.groupBoxALFAWind.Controls.Add(this.label15);
            this.groupBoxALFAWind.Controls.Add(this.label12);
            this.groupBoxALFAWind.Controls.Add(this.label11);
            this.groupBoxALFAWind.Controls.Add(this.label10);
            this.groupBoxALFAWind.Controls.Add(this.linkedTextBox_Rad);
            this.groupBoxALFAWind.Controls.Add(this.linkedTextBox_Conv);
            this.groupBoxALFAWind.Location = new System.Drawing.Point(444, 12);
            this.groupBoxALFAWind.Name = "groupBoxALFAWind";
            this.groupBoxALFAWind.Size = new System.Drawing.Size(486, 186);
            this.groupBoxALFAWind.TabIndex = 13;
            this.groupBoxALFAWind.TabStop = false;
            this.groupBoxALFAWind.Text = "Wind dependent heat transfer coefficient";
            // 
            // labelVunit
            // 
            this.labelVunit.AutoSize = true;
            this.labelVunit.Location = new System.Drawing.Point(349, 106);
            this.labelVunit.Name = "labelVunit";
            this.labelVunit.Size = new System.Drawing.Size(55, 15);
            this.labelVunit.TabIndex = 19;
            this.labelVunit.Text = "label21_";
            // 
            // labelWunit
            // 
            this.labelWunit.AutoSize = true;
            this.labelWunit.Location = new System.Drawing.Point(239, 148);
            this.labelWunit.Name = "labelWunit";
            this.labelWunit.Size = new System.Drawing.Size(48, 15);
            this.labelWunit.TabIndex = 18;
            this.labelWunit.Text = "label20";
            // 
            // labelRunit
            // 
            this.labelRunit.AutoSize = true;
            this.labelRunit.Location = new System.Drawing.Point(119, 114);
            this.labelRunit.Name = "labelRunit";
            this.labelRunit.Size = new System.Drawing.Size(48, 15);
            this.labelRunit.TabIndex = 17;
            this.labelRunit.Text = "label19";
            // 
            // labelCunit
            // 
            this.labelCunit.AutoSize = true;
            this.labelCunit.Location = new System.Drawing.Point(17, 114);
            this.labelCunit.Name = "labelCunit";
            this.labelCunit.Size = new System.Drawing.Size(48, 15);
            this.labelCunit.TabIndex = 16;
            this.labelCunit.Text = "label18";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(330, 92);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(18, 15);
            this.label17.TabIndex = 15;
            this.label17.Text = " * ";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.linkedTextBox_WinWord);
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.linkedTextBox_LeeWord);
            this.panel3.Location = new System.Drawing.Point(231, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(93, 95);
            this.panel3.TabIndex = 14;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 2);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 15);
            this.label13.TabIndex = 7;
            this.label13.Text = "windward";
            // 
            // linkedTextBox_WinWord
            // 
            this.linkedTextBox_WinWord.LabelAssociated = null;
            this.linkedTextBox_WinWord.Location = new System.Drawing.Point(6, 20);
            this.linkedTextBox_WinWord.Name = "linkedTextBox_WinWord";
            this.linkedTextBox_WinWord.Notify_Changes = true;
            this.linkedTextBox_WinWord.Size = new System.Drawing.Size(79, 21);
            this.linkedTextBox_WinWord.TabIndex = 2;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 48);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(51, 15);
            this.label14.TabIndex = 8;
            this.label14.Text = "leeward";
            // 
            // linkedTextBox_LeeWord
            // 
            this.linkedTextBox_LeeWord.LabelAssociated = null;
            this.linkedTextBox_LeeWord.Location = new System.Drawing.Point(6, 67);
            this.linkedTextBox_LeeWord.Name = "linkedTextBox_LeeWord";
            this.linkedTextBox_LeeWord.Notify_Changes = true;
            this.linkedTextBox_LeeWord.Size = new System.Drawing.Size(79, 21);
            this.linkedTextBox_LeeWord.TabIndex = 3;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(349, 89);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(75, 15);
            this.label16.TabIndex = 10;
            this.label16.Text = "wind velocity";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(206, 89);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(14, 15);
            this.label15.TabIndex = 9;
            this.label15.Text = "+";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(98, 89);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(14, 15);
            this.label12.TabIndex = 6;
            this.label12.Text = "+";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(119, 68);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(45, 15);
            this.label11.TabIndex = 5;
            this.label11.Text = "radiant";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 67);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 15);
            this.label10.TabIndex = 4;
            this.label10.Text = "convective";
            // 
            // linkedTextBox_Rad
            // 
            this.linkedTextBox_Rad.LabelAssociated = null;
            this.linkedTextBox_Rad.Location = new System.Drawing.Point(118, 87);
            this.linkedTextBox_Rad.Name = "linkedTextBox_Rad";
            this.linkedTextBox_Rad.Notify_Changes = true;
            this.linkedTextBox_Rad.Size = new System.Drawing.Size(79, 21);
            this.linkedTextBox_Rad.TabIndex = 1;
            // 
            // linkedTextBox_Conv
            // 
            this.linkedTextBox_Conv.LabelAssociated = null;
            this.linkedTextBox_Conv.Location = new System.Drawing.Point(16, 87);
            this.linkedTextBox_Conv.Name = "linkedTextBox_Conv";
            this.linkedTextBox_Conv.Notify_Changes = true;
            this.linkedTextBox_Conv.Size = new System.Drawing.Size(79, 21);
            this.linkedTextBox_Conv.TabIndex = 0;
            // 
            // editTable_AdditionalData
            // 
            this.editTable_AdditionalData.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_AdditionalData.AdjustHeightToCount = false;
            this.editTable_AdditionalData.Always_SelectedRow = false;
            this.editTable_AdditionalData.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_AdditionalData.Button_Copy = false;
            this.editTable_AdditionalData.Button_Delete = false;
            this.editTable_AdditionalData.Button_Insert = false;
            this.editTable_AdditionalData.Button_New = false;
            this.editTable_AdditionalData.Caption = "Additional data";
            this.editTable_AdditionalData.Column_Titles = new string[] { "xx", "xx" };
            this.editTable_AdditionalData.Column_Width = new int[] { 312, 100 };
            this.editTable_AdditionalData.ComboBox_toolStrip = false;
            this.editTable_AdditionalData.Count_Columns = 2;
            this.editTable_AdditionalData.Count_Rows = 1;
            this.editTable_AdditionalData.FirstColumn_Numbers = false;
            this.editTable_AdditionalData.Fit_CountRows_ToHeight = false;
            this.editTable_AdditionalData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_AdditionalData.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_AdditionalData.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_AdditionalData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_AdditionalData.Height_Heading = 0;
            this.editTable_AdditionalData.Label_toolStrip = false;
            this.editTable_AdditionalData.Location = new System.Drawing.Point(8, 543);
            this.editTable_AdditionalData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_AdditionalData.MaxLength_EditString = 100;
            this.editTable_AdditionalData.MoveRow_UpDown = false;
            this.editTable_AdditionalData.Name = "editTable_AdditionalData";
            this.editTable_AdditionalData.Notify_Changes = true;
            this.editTable_AdditionalData.ScrollBar_Always = false;
            this.editTable_AdditionalData.Size = new System.Drawing.Size(416, 51);
            this.editTable_AdditionalData.TabIndex = 19;
            this.editTable_AdditionalData.TextPosition_HeadingCells = new int[] { 1 };
            this.editTable_AdditionalData.Tool_Strip = false;
            this.editTable_AdditionalData.Translate_Caption = true;
            this.editTable_AdditionalData.Translate_ColumnTitles = false;
            this.editTable_AdditionalData.Width_Design = 416;
            this.editTable_AdditionalData.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_AdditionalData_onDataChanged);
            // 
            // Form_ComponentWUFIplus_Surface_Thermal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(959, 609);
            this.Controls.Add(this.editTable_AdditionalData);
            this.Controls.Add(this.groupBoxALFAWind);
            this.Controls.Add(this.groupBoxEinner);
            this.Controls.Add(this.groupBox_Solar);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "Form_ComponentWUFIplus_Surface_Thermal";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.groupBox3, 0);
            this.Controls.SetChildIndex(this.groupBox_Solar, 0);
            this.Controls.SetChildIndex(this.groupBoxEinner, 0);
            this.Controls.SetChildIndex(this.groupBoxALFAWind, 0);
            this.Controls.SetChildIndex(this.editTable_AdditionalData, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox_Solar.ResumeLayout(false);
            this.groupBox_Solar.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxEinner.ResumeLayout(false);
            this.groupBoxEinner.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBoxALFAWind.ResumeLayout(false);
            this.groupBoxALFAWind.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Designer

        #region Constructor

        /// <summary>
        /// The constructor builds the controls, translates them, sets the help topic and fixes
        /// texts. The component itself arrives later through setData.
        /// </summary>
        public Form_ComponentWUFIplus_Surface_Thermal()
        {
            InitializeComponent();
            // Translate runs before the label and column title below are set, so those explicit
            // texts are not overwritten by the translated designer texts.
            Translate();

            HelpID = 1322;

            // Replaces the designer text of label8 with the translated caption plus a
            // dimensionless unit marker.
            label8.Text = SC_D.tr("Solar radiation on inner surface") + " [-]";

            // Designer positions are saved before setData moves any boxes.
            top_groupBox2 = groupBox2.Top;
            top_groupBox1 = groupBox1.Top;

            // Replaces the title of table column index 3 with the translated resistance caption
            // followed by the current unit string for thermal resistance. The final false argument
            // is passed to setColumnTitle unchanged.
            editTableHeatTransfer.setColumnTitle(3, SC_D.tr("Heat transfer~resistance~Rs") + " " + SC_D.sUnit(UNITid.strspez_thermisch_widerstand, true), false);
        }
        #endregion Constructor

        #region Methoden

        /// <summary>
        /// Binds dc and lays out the page. The order matters: names and Rsi/Rse come first, then
        /// the outer-air boxes, then the solar box, then the wind box, and finally the additional
        /// data table, because later steps read the Top values set by earlier ones.
        /// </summary>
        public override void setData(object o)
        {
            // Becomes true only for a component that faces outer air directly and is not opaque.
            // It decides whether the reveal depth table is shown.
            bool visibilityFlag1 = false;
            // The cast throws InvalidCastException if o is not a d_Component. A null o leaves dc
            // null, and the calls below on dc then fail.
            dc = (d_Component)o;
            set_Data(o);

            // Names and Rsi/Rse are refreshed before the resistance kind combo box is bound.
            dc.setNameLongwaveEmission();
            dc.set_RsiRse();

            // Binds the resistance kind combo box. Its value, Kind_RsiRse, later controls table
            // read-only state, the wind box binding and what getObjectsCopyFromTo copies.
            linkedComboBox_ArtRiRe.setData(dc.Kind_RsiRse);

            // Track whether the absorption box and the shading box are shown, so the solar box can
            // be pulled up when neither is.
            bool visible_group1 = false;
            bool visible_group2 = false;
            // Einneres Surface standard

            groupBoxEinner.Visible = false;
            // Without a zone dZ, the inner longwave exchange box stays hidden.
            if (dc.dZ != null)
            {
                if (dc.dZ.InnerLongwaveExchange() && dc.is_Opaque())
                {
                    linkedTextBox_Einner.setData(dc.SurfaceIntern.Emission);
                    groupBoxEinner.Visible = true;
                    linkedTextBox_Eextern.setData(dc.SurfaceExtern.Emission);
                    // Exterior emission is shown only for inner partitions and components facing a
                    // heated zone.
                    panel2.Visible = dc.is_InnerPartition() || dc.is_ToHeatedZone();
                }
            }

            // Shading applies to every component facing outer air. The absorption and emission box
            // appears only if the component is also opaque.
            if (dc.is_DirectToOuterAir())
            {
                groupBox2.Visible = true;
                visible_group2 = true;

                if (dc.is_Opaque())
                {
                    groupBox1.Visible = true;
                    visible_group1 = true;
                    // Restores the designer position saved in the constructor, undoing the move
                    // made for a non-opaque component.
                    groupBox2.Top = top_groupBox2;

                    linkedComboBox_AEList.setData(dc.SurfaceExtern.KindAbsorptionEmission);
                    linkedTextBox_A.setData(dc.SurfaceExtern.Absorption);
                    linkedTextBox_E.setData(dc.SurfaceExtern.Emission);
                    // Passing false keeps the stored absorption and emission values and only sets
                    // the read-only state of the two boxes.
                    setAbsorptionEmission(false);
                }
                else
                {
                    groupBox1.Visible = false;
                    // The shading box takes the absorption box's place. setSolarInnerDistribution
                    // later stacks the solar box under groupBox2, so this step must come first.
                    groupBox2.Top = groupBox1.Top;
                    visibilityFlag1 = true;
                }
                // Shading is bound on both the opaque and the non-opaque branch.
                linkedTextBox_Shading.setData(dc.SurfaceExtern.Shading_);
            }
            else
            {
                // Neither outer-air box is shown, so visible_group1 and visible_group2 stay false
                // and the solar box moves up below.
                groupBox1.Visible = false;
                groupBox2.Visible = false;
            }

            // ********** Verteilung auf den innenflächen durch Sonnendurchgang ************
            setSolarInnerDistribution();

            // This must run after setSolarInnerDistribution, which sets groupBox_Solar.Top itself.
            // It pulls the solar box up into the first free slot when both outer-air boxes are
            // hidden.
            if (!visible_group1 && !visible_group2) groupBox_Solar.Top = top_groupBox1;

            // Wind coefficient boxes are bound after Kind_RsiRse has been bound, because the
            // binding chosen depends on its value.
            setWindCoeffWindDependend();

            // Unit labels come from the value objects' own unit strings. The velocity unit comes
            // from the global unit setting.
            labelCunit.Text = dc.SurfaceExtern.AlfaConvective.Unit_(true);
            labelRunit.Text = dc.SurfaceExtern.AlfaRadiant.Unit_(true);
            labelWunit.Text = dc.SurfaceExtern.AlfaWinWard.Unit_(true);
            labelVunit.Text = SC_D.sUnit(UNITid.strgeschwindigkeit, true);

            // The wind box's visibility follows the same HeatTransferWindDependent test that the
            // table callbacks use for the exterior row.
            groupBoxALFAWind.Visible = dc.HeatTransferWindDependent();
            // Forces a repaint so the table callbacks read the newly bound dc.
            editTableHeatTransfer.Invalidate();

            // The reveal depth table appears only for direct-to-outer-air, non-opaque components.
            // It sits 5 px below the solar box, so it must be placed after that box is positioned.
            editTable_AdditionalData.Visible = visibilityFlag1;
            if (visibilityFlag1)
            {
                // Wert übergeben
                editTable_AdditionalData.setData_ArraycBasic_AddFirstColumn(new object[] { dc.PH_Component.WindowRevealDepth });
                // Zeige Tabelle unten
                editTable_AdditionalData.Top =  groupBox_Solar.Top + groupBox_Solar.Height + 5;
            }
        } // setData()

        /// <summary>
        /// Binds the four wind coefficient boxes. It is called from setData and again when the
        /// resistance kind combo box changes, so the binding always follows the current
        /// Kind_RsiRse.
        /// </summary>
        private void setWindCoeffWindDependend()
        {
            //Win/Leeward coefficients are to show
            if (dc.Kind_RsiRse.Val == 1)
            {
                // With Kind_RsiRse 1, the boxes get the text from .s rather than the value objects
                // themselves.
                linkedTextBox_Conv.setData(dc.SurfaceExtern.AlfaConvectiveV0.s);
                linkedTextBox_Rad.setData(dc.SurfaceExtern.AlfaRadiant.s);
                linkedTextBox_WinWord.setData(dc.SurfaceExtern.AlfaWinWard.s);
                linkedTextBox_LeeWord.setData(dc.SurfaceExtern.AlfaLeeWard.s);
            }
            else
            {
                linkedTextBox_Conv.setData(dc.SurfaceExtern.AlfaConvectiveV0);
                linkedTextBox_Rad.setData(dc.SurfaceExtern.AlfaRadiant);
                linkedTextBox_WinWord.setData(dc.SurfaceExtern.AlfaWinWard);
                linkedTextBox_LeeWord.setData(dc.SurfaceExtern.AlfaLeeWard);
            }
        }
        #endregion Methoden

        #region Manage Events

        /// <summary>
        /// Handles edits reported by the linked controls, selected by sender. The absorption list
        /// triggers a copy of values from the list. Resistance kind, table and coefficient edits
        /// trigger a recalculation. Any other sender is ignored here.
        /// </summary>
        public override void EditorChangedData(System.Object sender, System.Object o)
        {
            if (sender == linkedComboBox_AEList)
            {
                // True copies absorption and emission from the selected list entry before the
                // change is reported.
                setAbsorptionEmission(true);
                SC_ProgData.Data_Changed(this, dc);
            }
            else if (sender == linkedComboBox_ArtRiRe || sender == editTableHeatTransfer || sender == linkedTextBox_Conv || sender == linkedTextBox_Rad)
            {
                // The recalculation runs before Data_Changed, so listeners see the updated
                // component. The table is then repainted to show the new values.
                dc.try_Set_U(false);
                SC_ProgData.Data_Changed(this, dc);
                editTableHeatTransfer.Invalidate();
                // A change of resistance kind may switch the wind boxes between the value objects
                // and their text, so they are rebound.
                if (sender == linkedComboBox_ArtRiRe) setWindCoeffWindDependend();
            }
        }

        /// <summary>
        /// Sets the absorption and emission values and the read-only state of their boxes from
        /// KindAbsorptionEmission. coGetFromList is true only for a user change of the list
        /// selection.
        /// </summary>
        private void setAbsorptionEmission(bool coGetFromList)
        {
            // Programmatic value and text updates below run with change notifications suppressed.
            // Every path must reach StopIgnoreDataChanged, or notifications stay off.
            SC_ProgData.IgnoreDataChanged();

            // A negative kind means no list entry. With -1, absorption and emission are forced to
            // 0 and locked. Any other negative value leaves both editable.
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
                // The values are copied from the list only when the user changes the combo box. On
                // setData the stored values are kept as they are. If no list entry is found, the
                // values are left unchanged.
                if (coGetFromList)
                {
                    ListData ld = SC_D.getListDatafromNr(SC_ProgData.indexListAbsorptionEmisionWUFI, dc.SurfaceExtern.KindAbsorptionEmission.Val);
                    if (ld != null)
                    {
                        // Index 2 of the list entry holds absorption and index 3 holds emission.
                        dc.SurfaceExtern.Absorption.setValue_SI((double)((object[])ld.o)[2]);
                        dc.SurfaceExtern.Emission.setValue_SI((double)((object[])ld.o)[3]);
                    }
                }

                linkedTextBox_A.ReadOnly = true;
                linkedTextBox_E.ReadOnly = true;
            }

            // Refreshes both boxes from their bound values after the values above may have
            // changed.
            linkedTextBox_A.UpdateData();
            linkedTextBox_E.UpdateData();

            SC_ProgData.StopIgnoreDataChanged();
        }

        private void linkedCheckBox_LongWave_CheckedChanged(System.Object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Positions the solar box below the shading box and binds the inner share, plus the
        /// exterior share when the component faces a heated zone. setData relies on groupBox2.Top
        /// already being final when this runs.
        /// </summary>
        private void setSolarInnerDistribution()
        {
            // Vertical gap between the resistance box and the absorption box. With the designer
            // layout this is 212 - 12 - 186 = 14, so the solar box lands at 354 + 86 + 14 = 454
            // below an unmoved shading box.
            int hoehe = groupBox1.Top - groupBox3.Top - groupBox3.Height;

            groupBox_Solar.Top = groupBox2.Top + groupBox2.Height + hoehe;

            // With distribution kind 1 the share is the area-proportional value, shown read-only.
            if (dc.dZ != null && dc.dZ.CalcParams.KindSolarDistribution.Val == 1)
            {
                linkedTextBox1.setData(dc.SurfaceIntern.SolarPercent_PropotialToArea);
                linkedTextBox1.ReadOnly = true;
            }
            else
            {
                linkedTextBox1.setData(dc.SurfaceIntern.SolarPercent);
                linkedTextBox1.ReadOnly = false;
            }

            if (dc.is_ToHeatedZone())
            {
                // The zone number is shown 1-based, so index 0 reads "To zone 1".
                label7.Text = SC_D.tr("Solar radiation on external surface") + " (" + SC_D.tr("To zone") + " " + (dc.dZto.TN.Index + 1).ToString() + ") [-]";
                panel1.Visible = true;

                // The exterior surface's share follows the solar distribution setting of the
                // neighbouring zone dZto, not dZ.
                bool rO = dc.dZto.CalcParams.KindSolarDistribution.Val == 1;

                if (rO) linkedTextBox2.setData(dc.SurfaceExtern.SolarPercent_PropotialToArea);
                else linkedTextBox2.setData(dc.SurfaceExtern.SolarPercent);

                linkedTextBox2.ReadOnly = rO;
            }
            else panel1.Visible = false;
        }

        /// <summary>
        /// Called when this tab is selected. It reapplies only panel1's visibility and leaves the
        /// other boxes as setData placed them.
        /// </summary>
        public override void YourTabSelected()
        {
            // panel1 visibility is re-evaluated each time this tab is selected.
            panel1.Visible = dc.is_ToHeatedZone();
        }


        /// <summary>
        /// Fills listObjectsAssignData with the value objects this page edits, following the same
        /// conditions setData uses for showing them, so a copy includes only what the page shows
        /// for dc.
        /// </summary>
        public override void getObjectsCopyFromTo(object o)
        {
            // With no target given, the component shown in the dialog is used. The conditions
            // below always test dc, the shown component, while the values come from dc_.
            d_Component dc_ = dc;
            if (o != null) dc_ = (d_Component)o;

            // The resistance kind is always included, together with the component itself.
            listObjectsAssignData.add(dc_, dc_.Kind_RsiRse);

            // Rs values are included only when the resistance kind is not 1.
            if (dc.Kind_RsiRse.Val != 1)
            {
                listObjectsAssignData.add(dc_.SurfaceExtern.Rs, dc_.SurfaceIntern.Rs);
            }

            if (dc.is_DirectToOuterAir())
            {
                if (dc.is_Opaque()) listObjectsAssignData.add(dc_.SurfaceExtern.KindAbsorptionEmission, dc_.SurfaceExtern.Absorption, dc_.SurfaceExtern.Emission);
            }
            // Shading is included for every component that faces outer air, opaque or not.
            if (dc.is_DirectToOuterAir()) listObjectsAssignData.add(dc_.SurfaceExtern.Shading_);

            if (dc.dZ != null)
            {
                // Unlike the display in setData, inner emission is included here without the
                // is_Opaque condition.
                if (dc.dZ.InnerLongwaveExchange()) listObjectsAssignData.add(dc_.SurfaceIntern.Emission);
            }

            // *** Solar distribution ******
            if (dc.dZ != null && dc.dZ.CalcParams.KindSolarDistribution.Val == 1)
            {
                listObjectsAssignData.add(dc_.SurfaceIntern.SolarPercent_PropotialToArea);
            }
            else
            {
                listObjectsAssignData.add(dc_.SurfaceIntern.SolarPercent);
            }
            // As in setSolarInnerDistribution, the exterior share follows the solar distribution
            // kind of the neighbouring zone dZto.
            if (dc.is_ToHeatedZone())
            {
                if (dc.dZto.CalcParams.KindSolarDistribution.Val == 1)
                    listObjectsAssignData.add(dc_.SurfaceExtern.SolarPercent_PropotialToArea);
                else
                    listObjectsAssignData.add(dc_.SurfaceExtern.SolarPercent);
            }
        }

        #endregion Manage Events

        /// <summary>
        /// After the table paints, draws a shared heading over columns 1 and 2 with the translated
        /// coefficient caption and its unit, labelled convective and radiant.
        /// </summary>
        private void editTableHeatTransfer_OnAfterPaint(System.Drawing.Graphics g)
        {
            editTableHeatTransfer.ConnectColumns(g, 1, 2, 0.5, 0.6, SC_D.tr("Heat transfer coefficient") + "~" + SC_D.sUnit(UNITid.strspez_waermedurchgangskoeffizient, true), SC_D.tr("convective"), SC_D.tr("radiant"), 1);
        }

        /// <summary>
        /// Supplies each cell's content. Row 1 is the exterior surface and any other row is the
        /// inner surface. Column 1 holds the row caption. Example: row 2, column 3 gives
        /// SurfaceIntern.AlfaRadiant.
        /// </summary>
        private void editTableHeatTransfer_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            if (col == 1)
            {
                if (row == 1) o = SC_D.tr("Exterior surface"); else o = SC_D.tr("Inner surface");
                return;
            }

            // The wind dependence test and the placeholder text are computed for every non-caption
            // cell, even though only row 1 uses them.
            bool windAbhkeit = dc.HeatTransferWindDependent();
            string a = SC_D.tr("wind dep.");
            d_ComponentSurface sf;
            if (row == 1) sf = dc.SurfaceExtern; else sf = dc.SurfaceIntern;

            if (col == 2)
            {
                // For a wind-dependent exterior row, a placeholder text replaces the convective
                // value.
                if (windAbhkeit && row == 1) o = a; else o = sf.AlfaConvective;
            }

            else if (col == 3)
                o = sf.AlfaRadiant;

            else
            {
                // For a wind-dependent exterior row, the Rs text is suffixed with "(wind)" and
                // shown as plain text.
                if (windAbhkeit && row == 1) o = sf.Rs.s + " (" + SC_D.tr("wind") + ")"; else o = sf.Rs;
            }
        }

        private void editTableHeatTransfer_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            // A cell is editable only when Kind_RsiRse is not 1 and the column is not 4, so the Rs
            // column is always read-only. The exterior row also locks while heat transfer is wind
            // dependent. Example: Kind_RsiRse 0, row 2, column 2, not wind dependent gives
            // ReadOnly = false.
            ReadOnly = !(dc.Kind_RsiRse.Val != 1 && col != 4) || (dc.HeatTransferWindDependent() && row == 1);
        }

        /// <summary>
        /// Runs when a value in the additional data table changes. Only a change to the component's
        /// window reveal depth causes a reaction, compared by reference to the same object that
        /// setData placed in the table.
        /// </summary>
        private void editTable_AdditionalData_onDataChanged(int indexData, object oData, int col)
        {
            if(oData == dc.PH_Component.WindowRevealDepth)
            {
                // Reveal depth changes the geometry, so the 3D view is redrawn and the geometry
                // change is reported.
                SC_ProgData.formOGL.OGL.Invalidate();
                SC_ProgData.GeometryChanged();
            }
        }
    }
}

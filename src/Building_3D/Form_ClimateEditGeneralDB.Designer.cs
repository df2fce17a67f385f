using RS_Forms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Building_3D
{
    partial class Form_ClimateEditGeneralDB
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ClimateEditGeneralDB));
            this.editTableSpaceCondtargetData = new MelmeLio.EditTable();
            this.editTable_Localization = new MelmeLio.EditTable();
            this.button_Browse = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.graphEdit_Points = new EvreNia.GraphEdit_Points();
            this.linkedTextBoxFileName = new TallaNia.LinkedTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelClimateDirectory = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.openFileDialogWUFI = new System.Windows.Forms.OpenFileDialog();
            this.linkedTextBoxClimateType = new TallaNia.LinkedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // editTableSpaceCondtargetData
            // 
            this.editTableSpaceCondtargetData.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTableSpaceCondtargetData.AdjustHeightToCount = true;
            this.editTableSpaceCondtargetData.Always_SelectedRow = false;
            this.editTableSpaceCondtargetData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.editTableSpaceCondtargetData.BackColor = System.Drawing.SystemColors.Control;
            this.editTableSpaceCondtargetData.Button_Copy = false;
            this.editTableSpaceCondtargetData.Button_Delete = false;
            this.editTableSpaceCondtargetData.Button_Insert = false;
            this.editTableSpaceCondtargetData.Button_New = false;
            this.editTableSpaceCondtargetData.Caption = "PHIUS+ space conditioning target data";
            this.editTableSpaceCondtargetData.Column_Titles = new string[] {
        "Column1",
        "Column2"};
            this.editTableSpaceCondtargetData.Column_Width = new int[] {
        300,
        85};
            this.editTableSpaceCondtargetData.ComboBox_toolStrip = false;
            this.editTableSpaceCondtargetData.Count_Columns = 2;
            this.editTableSpaceCondtargetData.Count_Rows = 4;
            this.editTableSpaceCondtargetData.FirstColumn_Numbers = false;
            this.editTableSpaceCondtargetData.Fit_CountRows_ToHeight = false;
            this.editTableSpaceCondtargetData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableSpaceCondtargetData.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableSpaceCondtargetData.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableSpaceCondtargetData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTableSpaceCondtargetData.Height_Heading = 0;
            this.editTableSpaceCondtargetData.Label_toolStrip = false;
            this.editTableSpaceCondtargetData.Location = new System.Drawing.Point(8, 394);
            this.editTableSpaceCondtargetData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTableSpaceCondtargetData.MaxLength_EditString = 100;
            this.editTableSpaceCondtargetData.MoveRow_UpDown = false;
            this.editTableSpaceCondtargetData.Name = "editTableSpaceCondtargetData";
            this.editTableSpaceCondtargetData.Notify_Changes = false;
            this.editTableSpaceCondtargetData.ScrollBar_Always = false;
            this.editTableSpaceCondtargetData.Size = new System.Drawing.Size(389, 123);
            this.editTableSpaceCondtargetData.TabIndex = 26;
            this.editTableSpaceCondtargetData.TextPosition_HeadingCells = new int[] {
        1};
            this.editTableSpaceCondtargetData.Tool_Strip = false;
            this.editTableSpaceCondtargetData.Translate_Caption = true;
            this.editTableSpaceCondtargetData.Translate_ColumnTitles = false;
            this.editTableSpaceCondtargetData.Width_Design = 389;
            // 
            // editTable_Localization
            // 
            this.editTable_Localization.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Localization.AdjustHeightToCount = false;
            this.editTable_Localization.Always_SelectedRow = false;
            this.editTable_Localization.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Localization.Button_Copy = false;
            this.editTable_Localization.Button_Delete = false;
            this.editTable_Localization.Button_Insert = false;
            this.editTable_Localization.Button_New = false;
            this.editTable_Localization.Caption = "Parameters";
            this.editTable_Localization.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_Localization.Column_Width = new int[] {
        300,
        85};
            this.editTable_Localization.ComboBox_toolStrip = false;
            this.editTable_Localization.Count_Columns = 2;
            this.editTable_Localization.Count_Rows = 6;
            this.editTable_Localization.FirstColumn_Numbers = false;
            this.editTable_Localization.Fit_CountRows_ToHeight = false;
            this.editTable_Localization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Localization.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Localization.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Localization.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Localization.Height_Heading = 0;
            this.editTable_Localization.Label_toolStrip = false;
            this.editTable_Localization.Location = new System.Drawing.Point(11, 216);
            this.editTable_Localization.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Localization.MaxLength_EditString = 100;
            this.editTable_Localization.MoveRow_UpDown = false;
            this.editTable_Localization.Name = "editTable_Localization";
            this.editTable_Localization.Notify_Changes = false;
            this.editTable_Localization.ScrollBar_Always = false;
            this.editTable_Localization.Size = new System.Drawing.Size(389, 171);
            this.editTable_Localization.TabIndex = 25;
            this.editTable_Localization.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Localization.Tool_Strip = false;
            this.editTable_Localization.Translate_Caption = true;
            this.editTable_Localization.Translate_ColumnTitles = false;
            this.editTable_Localization.Width_Design = 389;
            this.editTable_Localization.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Localization_onDataChanged);
            // 
            // button_Browse
            // 
            this.button_Browse.Location = new System.Drawing.Point(187, 174);
            this.button_Browse.Name = "button_Browse";
            this.button_Browse.Size = new System.Drawing.Size(210, 30);
            this.button_Browse.TabIndex = 27;
            this.button_Browse.Text = "Load from file (passive house data)";
            this.button_Browse.UseVisualStyleBackColor = true;
            this.button_Browse.Click += new System.EventHandler(this.button_Browse_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.AddExtension = false;
            this.openFileDialog1.DefaultExt = "txt";
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Text files (*.txt)|*.txt|Excell (*.xlsx)|*.xlsx";
            // 
            // graphEdit_Points
            // 
            this.graphEdit_Points.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.graphEdit_Points.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.graphEdit_Points.CausesValidation = false;
            this.graphEdit_Points.Image = null;
            this.graphEdit_Points.Image_Stretched = false;
            this.graphEdit_Points.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.graphEdit_Points.Location = new System.Drawing.Point(421, 18);
            this.graphEdit_Points.Margin = new System.Windows.Forms.Padding(0);
            this.graphEdit_Points.Name = "graphEdit_Points";
            this.graphEdit_Points.Notify_Changes = false;
            this.graphEdit_Points.Set_NewPosition = false;
            this.graphEdit_Points.Size = new System.Drawing.Size(512, 502);
            this.graphEdit_Points.TabIndex = 28;
            this.graphEdit_Points.Tool_Strip = false;
            this.graphEdit_Points.Zoom_Able = true;
            // 
            // linkedTextBoxFileName
            // 
            this.linkedTextBoxFileName.LabelAssociated = null;
            this.linkedTextBoxFileName.Location = new System.Drawing.Point(11, 80);
            this.linkedTextBoxFileName.Name = "linkedTextBoxFileName";
            this.linkedTextBoxFileName.Notify_Changes = false;
            this.linkedTextBoxFileName.Size = new System.Drawing.Size(339, 21);
            this.linkedTextBoxFileName.TabIndex = 29;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 59);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(223, 15);
            this.label1.TabIndex = 30;
            this.label1.Text = "File name of hourly weather data values";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label2.Location = new System.Drawing.Point(14, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(245, 15);
            this.label2.TabIndex = 31;
            this.label2.Text = "The file must be located in climate directory:";
            // 
            // labelClimateDirectory
            // 
            this.labelClimateDirectory.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelClimateDirectory.Location = new System.Drawing.Point(14, 127);
            this.labelClimateDirectory.Name = "labelClimateDirectory";
            this.labelClimateDirectory.Size = new System.Drawing.Size(380, 42);
            this.labelClimateDirectory.TabIndex = 32;
            this.labelClimateDirectory.Text = "label3";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(355, 78);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(45, 27);
            this.button1.TabIndex = 33;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // openFileDialogWUFI
            // 
            this.openFileDialogWUFI.Filter = resources.GetString("openFileDialogWUFI.Filter");
            // 
            // linkedTextBoxClimateType
            // 
            this.linkedTextBoxClimateType.LabelAssociated = this.label3;
            this.linkedTextBoxClimateType.Location = new System.Drawing.Point(11, 28);
            this.linkedTextBoxClimateType.Name = "linkedTextBoxClimateType";
            this.linkedTextBoxClimateType.Notify_Changes = false;
            this.linkedTextBoxClimateType.Size = new System.Drawing.Size(390, 21);
            this.linkedTextBoxClimateType.TabIndex = 34;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 15);
            this.label3.TabIndex = 35;
            this.label3.Text = "label3";
            // 
            // Form_ClimateEditGeneralDB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(970, 562);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.linkedTextBoxClimateType);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.labelClimateDirectory);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkedTextBoxFileName);
            this.Controls.Add(this.graphEdit_Points);
            this.Controls.Add(this.button_Browse);
            this.Controls.Add(this.editTableSpaceCondtargetData);
            this.Controls.Add(this.editTable_Localization);
            this.Name = "Form_ClimateEditGeneralDB";
            this.Controls.SetChildIndex(this.editTable_Localization, 0);
            this.Controls.SetChildIndex(this.editTableSpaceCondtargetData, 0);
            this.Controls.SetChildIndex(this.button_Browse, 0);
            this.Controls.SetChildIndex(this.graphEdit_Points, 0);
            this.Controls.SetChildIndex(this.linkedTextBoxFileName, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.labelClimateDirectory, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.linkedTextBoxClimateType, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MelmeLio.EditTable editTableSpaceCondtargetData;
        private MelmeLio.EditTable editTable_Localization;
        private Button button_Browse;
        private OpenFileDialog openFileDialog1;
        private EvreNia.GraphEdit_Points graphEdit_Points;
        private TallaNia.LinkedTextBox linkedTextBoxFileName;
        private Label label1;
        private Label label2;
        private Label labelClimateDirectory;
        private Button button1;
        private OpenFileDialog openFileDialogWUFI;
        private TallaNia.LinkedTextBox linkedTextBoxClimateType;
        private Label label3;
    }
}

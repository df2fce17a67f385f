/*
 * Shows the files of a d_Files object in a read-only table and lets the user open the selected
 * file in Form_File_Edit. setData must run first, because the Edit button state and the table
 * contents both come from its ListFiles. Picking a row calls StartNew on the output panel, whose
 * predefined-output callback asks the selected d_File to build its output. Editing, adding,
 * inserting and deleting all end in SC_ProgData.Data_Changed.
 */
using System;
using BranoRia;
using MelmeLio;
using RS_Forms;
using RS_Output;


namespace Building_3D
{
    public class Form_Files : Form_BaseIntDialog
    {
        /// <summary>
        /// Set only by setData; setButtonEdit reads its ListFiles.
        /// </summary>
        private d_Files dfs;
        private Output_Component output_Component1;
        private System.Windows.Forms.Button buttonEdit;
        private EditTable editTable_Files;

        private System.ComponentModel.IContainer components = null;

        public Form_Files()
        {
            InitializeComponent();

            Translate();
            HelpID = 100;
        }

        public override void setData(Object o)
        {
            // The cast throws if the object passed in is not a d_Files.
            dfs = (d_Files)o;
            set_Data(o);

            editTable_Files.setData_cBasicArrayList(dfs.ListFiles);
            setButtonEdit();
        }

        private void editTable_Files_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            // Each row shows only the file name of its d_File.
            o = ((d_File)oData).FileName;
        }

        private void editTable_Files_OnChangeObjectSelected(object oData)
        {
            output_Component1.StartNew();     // Neues Output_Erzeugen
        }

        private void editTable_Files_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            ReadOnly = true;
        }

        private void output_Component1_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
        {
            // ActObject is null when no row is selected, and then no output is built.
            d_File DataFile = (d_File)editTable_Files.ActObject();

            if (DataFile != null)
                DataFile.CreateOutPut(OutputPredefined);
        }

        private void editTable_Files_onDoubleMouseClick(int indexData, object oData, int col)
        {
            buttonEdit_Click(null, null);
        }

        private void output_Component1_DoubleClick(object sender, EventArgs e)
        {
            buttonEdit_Click(null, null);
        }

        private void setButtonEdit()
        {
            // With an empty list, Count 0 gives false, so Edit is disabled.
            buttonEdit.Enabled = dfs.ListFiles.Count > 0;
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            object o = editTable_Files.ActObject();

            if (o != null)
            {
                d_File f = (d_File)o;

                if (f != null)
                {
                    Form_File_Edit f_File_Edit = new Form_File_Edit(f);

                    // ShowDialog blocks until the editor closes, so the refresh and the new output
                    // below show the edited values.
                    f_File_Edit.ShowDialog();
                    editTable_Files.Refresh();
                    output_Component1.StartNew();     // Neues Output_Erzeugen
                }
            }
            // Runs whether or not a row was selected.
            SC_ProgData.Data_Changed(this, o);
        }

        /// <summary>
        /// Also wired to the Insert button, so insert and delete both update the Edit button state
        /// and report a change.
        /// </summary>
        private void editTable_Files_OnAfterButtonDeleteClicked(int indexData, object oData)
        {
            setButtonEdit();
            SC_ProgData.Data_Changed(this, oData);
        }

        private void editTable_Files_OnAfterButtonNewClicked(int indexData, object oData)
        {
            // Reuses the delete handler for the button update and change report, then opens the
            // editor on the current row.
            editTable_Files_OnAfterButtonDeleteClicked(0, null);
            buttonEdit_Click(null, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows-Formular-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            output_Component1 = new Output_Component();
            buttonEdit = new System.Windows.Forms.Button();
            editTable_Files = new EditTable();
            SuspendLayout();
            // 
            // output_Component1
            // 
            output_Component1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            output_Component1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            output_Component1.BackColor = System.Drawing.SystemColors.ButtonFace;
            output_Component1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            output_Component1.ButtonOptions = true;
            output_Component1.ButtonSelectOutput = true;
            output_Component1.ExcellExport = true;
            output_Component1.Fixed_Scale = false;
            output_Component1.GroupExport = true;
            output_Component1.GroupOptions = true;
            output_Component1.GroupPrint = true;
            output_Component1.GroupView = true;
            output_Component1.GroupZoom = true;
            output_Component1.HorScrollBar = false;
            output_Component1.Left_Margin_Cm = 0.4D;
            output_Component1.Location = new System.Drawing.Point(6, 236);
            output_Component1.Name = "output_Component1";
            output_Component1.Pagination_Available = false;
            output_Component1.Paper_Width_Cm = 18D;
            output_Component1.Parent_Bkg_Color = false;
            output_Component1.Size = new System.Drawing.Size(563, 346);
            output_Component1.TabIndex = 2;
            output_Component1.ToolStrip = false;
            output_Component1.Top_Margin_Cm = 0.1D;
            output_Component1.VertScrollBar = true;
            output_Component1.OnGeneratePredefinedOutput += output_Component1_OnGeneratePredefinedOutput;
            output_Component1.DoubleClick += output_Component1_DoubleClick;
            // 
            // buttonEdit
            // 
            buttonEdit.Location = new System.Drawing.Point(584, 96);
            buttonEdit.Name = "buttonEdit";
            buttonEdit.Size = new System.Drawing.Size(87, 35);
            buttonEdit.TabIndex = 3;
            buttonEdit.Text = "Edit";
            buttonEdit.UseVisualStyleBackColor = true;
            buttonEdit.Click += buttonEdit_Click;
            // 
            // editTable_Files
            // 
            editTable_Files.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            editTable_Files.AdjustHeightToCount = false;
            editTable_Files.Always_SelectedRow = true;
            editTable_Files.BackColor = System.Drawing.SystemColors.Control;
            editTable_Files.Button_Copy = true;
            editTable_Files.Button_Delete = true;
            editTable_Files.Button_Insert = true;
            editTable_Files.Button_New = true;
            editTable_Files.Caption = "Files";
            editTable_Files.Column_Titles = new string[] { "xx", "xx" };
            editTable_Files.Column_Width = new int[] { 25, 440, 95 };
            editTable_Files.ComboBox_toolStrip = true;
            editTable_Files.Count_Columns = 2;
            editTable_Files.Count_Rows = 8;
            editTable_Files.FirstColumn_Numbers = true;
            editTable_Files.Fit_CountRows_ToHeight = false;
            editTable_Files.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            editTable_Files.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            editTable_Files.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            editTable_Files.ForeColor = System.Drawing.SystemColors.ControlText;
            editTable_Files.Height_Heading = 0;
            editTable_Files.Label_toolStrip = true;
            editTable_Files.Location = new System.Drawing.Point(6, 6);
            editTable_Files.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            editTable_Files.MaxLength_EditString = 100;
            editTable_Files.Name = "editTable_Files";
            editTable_Files.Notify_Changes = false;
            editTable_Files.ScrollBar_Always = false;
            editTable_Files.Size = new System.Drawing.Size(568, 224);
            editTable_Files.TabIndex = 4;
            editTable_Files.TextPosition_HeadingCells = new int[] { 1 };
            editTable_Files.Tool_Strip = true;
            editTable_Files.Translate_Caption = true;
            editTable_Files.Translate_ColumnTitles = false;
            editTable_Files.Width_Design = 568;
            editTable_Files.OnGetInfoCell_Object += editTable_Files_OnGetInfoCell_Object;
            editTable_Files.OnGetInfoCell_ReadOnly += editTable_Files_OnGetInfoCell_ReadOnly;
            editTable_Files.OnAfterButtonNewClicked += editTable_Files_OnAfterButtonNewClicked;
            editTable_Files.OnAfterButtonInsertClicked += editTable_Files_OnAfterButtonDeleteClicked;
            editTable_Files.OnAfterButtonDeleteClicked += editTable_Files_OnAfterButtonDeleteClicked;
            editTable_Files.OnChangeObjectSelected += editTable_Files_OnChangeObjectSelected;
            editTable_Files.onDoubleMouseClick += editTable_Files_onDoubleMouseClick;
            // 
            // Form_Files
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            ClientSize = new System.Drawing.Size(681, 608);
            Controls.Add(editTable_Files);
            Controls.Add(buttonEdit);
            Controls.Add(output_Component1);
            Name = "Form_Files";
            Controls.SetChildIndex(output_Component1, 0);
            Controls.SetChildIndex(buttonEdit, 0);
            Controls.SetChildIndex(editTable_Files, 0);
            ResumeLayout(false);
        }

        #endregion
    }
}

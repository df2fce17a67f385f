/*
 * Dialog for editing file-based optional climate data. setData casts the passed object, binds its
 * file/column list to the upper table and its default temperature, RH and sun radiation to the
 * lower table, then sets both captions from the climate's name. Cells of the upper table are
 * filled through a callback: column 2 holds the file number, and column 3 offers that file's
 * columns. Picking another file clears the chosen column.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;

namespace Building_3D
{
    public class Form_ClimateOptional_FileBased : Form_BaseIntDialog
    {
        private d_Climate_Optional dco;

        /// <summary>
        /// Shown in column 3 when the row's file number matches no known file.
        /// </summary>
        string sDummy = " "; // for empty string

        private System.ComponentModel.IContainer components = null;


        #region distribute

        public Form_ClimateOptional_FileBased()
        {
            InitializeComponent();

            Translate();

            // HelpID
            HelpID = 34;
        }


        public override void setData(object o)
        {
            // dco must be set before setTableName runs, because the captions read dco.Name;
            // DoDefault therefore also depends on setData having run first.
            dco = (d_Climate_Optional)o;
            base.set_Data(o, null);

            editTable_ValueDef.setData_cBasicArrayList(dco.FileBased.ListFileFileColumn, 0, 0);
            editTable_DefaultValues.setData_ArraycBasic_AddFirstColumn(
              new object[] {
          dco.FileBased.DefaultTemperature, dco.FileBased.DefaultRH, dco.FileBased.DefaultSunRadiation }, 0);
            editTable_DefaultValues.Visible = true;

            setTableName();
        }

        public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
        {
            if (BaseDialogDefault == Num_BaseDialogDefault.TableName)
            {
                setTableName();
            }
        }

        #endregion


        #region Edit_Table
        private void editTable_ValueDef_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            if (oData == null)
                return;

            // file with columns in data
            d_File_FileColumn d = (d_File_FileColumn)oData;
            if (col == 2)
                o = d.IdentNrFile;
            else if (col == 3)
            { // columns of file
                // find file
                d_File clas = (d_File)SC_ProgData.d.FilesData.ListFiles.getObjectWithNr(d.IdentNrFile.Val);
                // An unknown file number builds the dynamic list from null, so the cell gets no
                // choices and shows a single space instead of a column number.
                if (clas == null)
                {
                    SC_D.CreateDynamicList(SC_ProgData.indexListGenerallDynamic2, null, false);
                    o = sDummy;
                }
                else
                {
                    // The list is rebuilt on each cell request, so column 3 offers only the
                    // columns of the file chosen in that same row.
                    SC_D.CreateDynamicList(SC_ProgData.indexListGenerallDynamic2, clas.ListColumn, false);
                    o = d.IdentNrFileColumn;
                }
            }
        }

        private void editTable_ValueDef_onDataChanged(int indexData, object oData, int col)
        {
            if (col == 2)
            {
                if (oData == null)
                    return;

                d_File_FileColumn d = (d_File_FileColumn)oData;
                // A new file makes the old column choice meaningless, so it is set to -1, and
                // Refresh redraws column 3 against the new file's list.
                d.IdentNrFileColumn.Val = -1;

                editTable_ValueDef.Refresh();
            }
        }
        #endregion


        #region help
        void setTableName()
        {
            editTable_ValueDef.Caption = SC_D.ConnectStringName(
              "Parameters in optional climate",
              dco.Name.s);

            editTable_DefaultValues.Caption = SC_D.ConnectStringName(
              "Default values (if not defined)",
              dco.Name.s);
        }

        #endregion
        
        #region Windows Form-Designer

        protected override void Dispose(bool disposing)
        {
            // components is only non-null if designer components were added, so it is checked
            // before disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.editTable_ValueDef = new MelmeLio.EditTable();
            this.editTable_DefaultValues = new MelmeLio.EditTable();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // editTable_ValueDef
            // 
            this.editTable_ValueDef.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_ValueDef.AdjustHeightToCount = false;
            this.editTable_ValueDef.Always_SelectedRow = false;
            this.editTable_ValueDef.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_ValueDef.Button_Copy = true;
            this.editTable_ValueDef.Button_Delete = true;
            this.editTable_ValueDef.Button_Insert = true;
            this.editTable_ValueDef.Button_New = true;
            this.editTable_ValueDef.Caption = "Table";
            this.editTable_ValueDef.Column_Titles = new string[] {
        "Nr~data",
        "File",
        "Column",
        "",
        "",
        "Conversion~factor",
        " "};
            this.editTable_ValueDef.Column_Width = new int[] {
        35,
        230,
        215,
        100};
            this.editTable_ValueDef.ComboBox_toolStrip = false;
            this.editTable_ValueDef.Count_Columns = 3;
            this.editTable_ValueDef.Count_Rows = 6;
            this.editTable_ValueDef.FirstColumn_Numbers = true;
            this.editTable_ValueDef.Fit_CountRows_ToHeight = false;
            this.editTable_ValueDef.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_ValueDef.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_ValueDef.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_ValueDef.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_ValueDef.Height_Heading = 36;
            this.editTable_ValueDef.Label_toolStrip = false;
            this.editTable_ValueDef.Location = new System.Drawing.Point(6, 6);
            this.editTable_ValueDef.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.editTable_ValueDef.MaxLength_EditString = 100;
            this.editTable_ValueDef.MoveRow_UpDown = false;
            this.editTable_ValueDef.Name = "editTable_ValueDef";
            this.editTable_ValueDef.Notify_Changes = true;
            this.editTable_ValueDef.ScrollBar_Always = false;
            this.editTable_ValueDef.Size = new System.Drawing.Size(585, 207);
            this.editTable_ValueDef.TabIndex = 3;
            this.editTable_ValueDef.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_ValueDef.Tool_Strip = true;
            this.editTable_ValueDef.Translate_Caption = false;
            this.editTable_ValueDef.Translate_ColumnTitles = true;
            this.editTable_ValueDef.Width_Design = 585;
            this.editTable_ValueDef.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_ValueDef_OnGetInfoCell_Object);
            this.editTable_ValueDef.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_ValueDef_onDataChanged);
            // 
            // editTable_DefaultValues
            // 
            this.editTable_DefaultValues.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_DefaultValues.AdjustHeightToCount = false;
            this.editTable_DefaultValues.Always_SelectedRow = false;
            this.editTable_DefaultValues.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_DefaultValues.Button_Copy = false;
            this.editTable_DefaultValues.Button_Delete = false;
            this.editTable_DefaultValues.Button_Insert = false;
            this.editTable_DefaultValues.Button_New = false;
            this.editTable_DefaultValues.Caption = "Default values (if not defined)";
            this.editTable_DefaultValues.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_DefaultValues.Column_Width = new int[] {
        269,
        70};
            this.editTable_DefaultValues.ComboBox_toolStrip = false;
            this.editTable_DefaultValues.Count_Columns = 2;
            this.editTable_DefaultValues.Count_Rows = 3;
            this.editTable_DefaultValues.FirstColumn_Numbers = false;
            this.editTable_DefaultValues.Fit_CountRows_ToHeight = false;
            this.editTable_DefaultValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_DefaultValues.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_DefaultValues.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_DefaultValues.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_DefaultValues.Height_Heading = 0;
            this.editTable_DefaultValues.Label_toolStrip = false;
            this.editTable_DefaultValues.Location = new System.Drawing.Point(6, 216);
            this.editTable_DefaultValues.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.editTable_DefaultValues.MaxLength_EditString = 100;
            this.editTable_DefaultValues.MoveRow_UpDown = false;
            this.editTable_DefaultValues.Name = "editTable_DefaultValues";
            this.editTable_DefaultValues.Notify_Changes = true;
            this.editTable_DefaultValues.ScrollBar_Always = false;
            this.editTable_DefaultValues.Size = new System.Drawing.Size(343, 99);
            this.editTable_DefaultValues.TabIndex = 4;
            this.editTable_DefaultValues.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_DefaultValues.Tool_Strip = false;
            this.editTable_DefaultValues.Translate_Caption = false;
            this.editTable_DefaultValues.Translate_ColumnTitles = false;
            this.editTable_DefaultValues.Width_Design = 343;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label1.Location = new System.Drawing.Point(361, 268);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(278, 58);
            this.label1.TabIndex = 5;
            this.label1.Text = "Particular columns in the file must have the same units as default values (specifi" +
    "ed in table left)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.Location = new System.Drawing.Point(362, 247);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 15);
            this.label2.TabIndex = 6;
            this.label2.Text = "Note:";
            // 
            // Form_ClimateOptional_FileBased
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(658, 352);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.editTable_DefaultValues);
            this.Controls.Add(this.editTable_ValueDef);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "Form_ClimateOptional_FileBased";
            this.Controls.SetChildIndex(this.editTable_ValueDef, 0);
            this.Controls.SetChildIndex(this.editTable_DefaultValues, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private EditTable editTable_ValueDef;
        private EditTable editTable_DefaultValues;
        private Label label1;
        private Label label2;
        #endregion


    }
}

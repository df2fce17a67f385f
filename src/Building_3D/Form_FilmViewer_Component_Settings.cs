/*
 * Edits the display settings held in a d_FilmSettings object through three two-column tables for
 * temperature, relative humidity and water content. setData must run first, because it stores the
 * object that every double-click handler reads. Each table gets five rows: axis minimum, maximum
 * and step, then two color entries. Double-clicking a color row puts that color into the shared
 * actColor field. editColor then shows a color dialog and writes an accepted choice back into the
 * settings object.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BranoRia;
using MelmeLio;
using RS_Forms;

namespace Building_3D
{
    public class Form_FilmViewer_Component_Settings : Form_BaseIntDialog
    {
        d_FilmSettings dfs;
        /// <summary>
        /// A double-click handler sets this just before calling editColor, which is the only
        /// reader. Null means the clicked row holds no color.
        /// </summary>
        Color_N actColor;

        public Form_FilmViewer_Component_Settings()
            : base()
        {
            InitializeComponent();
        }
        #region Vom Windows Form-Designer generierter Code

        private EditTable editTable_Temperature;
        private EditTable editTable_RH;
        private EditTable editTable_WC;
        private ColorDialog colorDialog1;

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public override void setData(object o)
        {
            dfs = (d_FilmSettings)o;

            editTable_Temperature.setData_ObjectArray(new object[,] 
            {   {dfs.AxisTmin.Name_Unit(UNITid.Temperatur), dfs.AxisTmin} ,
                {dfs.AxisTmax.Name_Unit(UNITid.Temperatur), dfs.AxisTmax} ,
                {dfs.AxisdT.Name_Unit(UNITid.Temperatur)  , dfs.AxisdT  } ,
                {dfs.ColorT.Name_()                       , dfs.ColorT  } ,
                {dfs.ColorTtrace.Name_()                  , dfs.ColorTtrace }} );

            // Unlike the other two tables, this one is filled from a flat array of the settings
            // values, but in the same row order, so rows 3 and 4 are again the two colors.
            editTable_RH.setData_ArraycBasic_AddFirstColumn(new object[] { dfs.AxisRHmin, dfs.AxisRHmax, dfs.AxisdRH,
                                                                                dfs.ColorRH, dfs.ColorRHtrace }, 0);
            editTable_WC.setData_ObjectArray(new object[,] 
            {   {dfs.AxisWCmin.Name_Unit(UNITid.Percent), dfs.AxisWCmin} ,
                {dfs.AxisWCmax.Name_Unit(UNITid.Percent), dfs.AxisWCmax} ,
                {dfs.AxisdWC.Name_Unit(UNITid.Percent)  , dfs.AxisdWC  } ,
                {dfs.ColorWC.Name_()                    , dfs.ColorWC  } ,
                {dfs.ColorWCtrace.Name_()               , dfs.ColorWCtrace }} );
        }

        private void editTable_RH_onDoubleMouseClick(int indexData, object oData, int col)
        {
            actColor = null;
            // Row indices follow setData's order. A double-click on row 3 edits ColorRH, on row 4
            // ColorRHtrace, and on rows 0 to 2 leaves actColor null, so editColor does nothing.
            if (indexData == 3) actColor = dfs.ColorRH;
            else if (indexData == 4) actColor = dfs.ColorRHtrace;
            editColor();
        }
        private void editColor()
        {
            // The object cast makes this a plain reference test that bypasses any == operator
            // Color_N might define.
            if ((object)actColor != null)
            {
                colorDialog1.Color = actColor.Val;
                if (colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    // A cancelled dialog leaves the stored color as it was. On OK the new color
                    // goes straight into the settings object, and all three tables are repainted
                    // whichever one was clicked.
                    actColor.Val = colorDialog1.Color;
                    editTable_Temperature.Invalidate();
                    editTable_WC.Invalidate();
                    editTable_RH.Invalidate();
                }
            }
        }

        private void editTable_Temperature_onDoubleMouseClick(int indexData, object oData, int col)
        {
            actColor = null;
            if (indexData == 3) actColor = dfs.ColorT;
            else if (indexData == 4) actColor = dfs.ColorTtrace;
            editColor();
        }

        private void editTable_WC_onDoubleMouseClick(int indexData, object oData, int col)
        {
            actColor = null;
            if (indexData == 3) actColor = dfs.ColorWC;
            else if (indexData == 4) actColor = dfs.ColorWCtrace;
            editColor();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode fï¿½r die Designerunterstï¿½tzung. 
        /// Der Inhalt der Methode mit dem Code-Editor nicht geï¿½ndert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.editTable_Temperature = new MelmeLio.EditTable();
            this.editTable_RH = new MelmeLio.EditTable();
            this.editTable_WC = new MelmeLio.EditTable();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // editTable_Temperature
            // 
            this.editTable_Temperature.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Temperature.Always_SelectedRow = false;
            this.editTable_Temperature.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Temperature.Button_Copy = false;
            this.editTable_Temperature.Button_Delete = false;
            this.editTable_Temperature.Button_Insert = false;
            this.editTable_Temperature.Button_New = false;
            this.editTable_Temperature.Caption = "Temperature";
            this.editTable_Temperature.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_Temperature.Column_Width = new int[] {
        150,
        70};
            this.editTable_Temperature.ComboBox_toolStrip = false;
            this.editTable_Temperature.Count_Columns = 2;
            this.editTable_Temperature.Count_Rows = 5;
            this.editTable_Temperature.FirstColumn_Numbers = false;
            this.editTable_Temperature.Fit_CountRows_ToHeight = false;
            this.editTable_Temperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Temperature.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Temperature.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.editTable_Temperature.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Temperature.Height_Heading = 0;
            this.editTable_Temperature.Label_toolStrip = false;
            this.editTable_Temperature.Location = new System.Drawing.Point(6, 8);
            this.editTable_Temperature.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Temperature.MaxLength_EditString = 100;
            this.editTable_Temperature.Name = "editTable_Temperature";
            this.editTable_Temperature.Notify_Changes = true;
            this.editTable_Temperature.ScrollBar_Always = false;
            this.editTable_Temperature.Size = new System.Drawing.Size(230, 142);
            this.editTable_Temperature.TabIndex = 1;
            this.editTable_Temperature.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Temperature.Tool_Strip = false;
            this.editTable_Temperature.Translate_Caption = true;
            this.editTable_Temperature.Translate_ColumnTitles = true;
            this.editTable_Temperature.Width_Design = 230;
            this.editTable_Temperature.onDoubleMouseClick += new MelmeLio.EditTable.DoubleMouseClick(this.editTable_Temperature_onDoubleMouseClick);
            // 
            // editTable_RH
            // 
            this.editTable_RH.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_RH.Always_SelectedRow = false;
            this.editTable_RH.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_RH.Button_Copy = false;
            this.editTable_RH.Button_Delete = false;
            this.editTable_RH.Button_Insert = false;
            this.editTable_RH.Button_New = false;
            this.editTable_RH.Caption = "Relative humidity";
            this.editTable_RH.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_RH.Column_Width = new int[] {
        150,
        70};
            this.editTable_RH.ComboBox_toolStrip = false;
            this.editTable_RH.Count_Columns = 2;
            this.editTable_RH.Count_Rows = 5;
            this.editTable_RH.FirstColumn_Numbers = false;
            this.editTable_RH.Fit_CountRows_ToHeight = false;
            this.editTable_RH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_RH.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_RH.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.editTable_RH.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_RH.Height_Heading = 0;
            this.editTable_RH.Label_toolStrip = false;
            this.editTable_RH.Location = new System.Drawing.Point(244, 8);
            this.editTable_RH.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_RH.MaxLength_EditString = 100;
            this.editTable_RH.Name = "editTable_RH";
            this.editTable_RH.Notify_Changes = true;
            this.editTable_RH.ScrollBar_Always = false;
            this.editTable_RH.Size = new System.Drawing.Size(230, 142);
            this.editTable_RH.TabIndex = 2;
            this.editTable_RH.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_RH.Tool_Strip = false;
            this.editTable_RH.Translate_Caption = true;
            this.editTable_RH.Translate_ColumnTitles = true;
            this.editTable_RH.Width_Design = 230;
            this.editTable_RH.onDoubleMouseClick += new MelmeLio.EditTable.DoubleMouseClick(this.editTable_RH_onDoubleMouseClick);
            // 
            // editTable_WC
            // 
            this.editTable_WC.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_WC.Always_SelectedRow = false;
            this.editTable_WC.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_WC.Button_Copy = false;
            this.editTable_WC.Button_Delete = false;
            this.editTable_WC.Button_Insert = false;
            this.editTable_WC.Button_New = false;
            this.editTable_WC.Caption = "Water content";
            this.editTable_WC.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_WC.Column_Width = new int[] {
        150,
        70};
            this.editTable_WC.ComboBox_toolStrip = false;
            this.editTable_WC.Count_Columns = 2;
            this.editTable_WC.Count_Rows = 5;
            this.editTable_WC.FirstColumn_Numbers = false;
            this.editTable_WC.Fit_CountRows_ToHeight = false;
            this.editTable_WC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_WC.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_WC.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.editTable_WC.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_WC.Height_Heading = 0;
            this.editTable_WC.Label_toolStrip = false;
            this.editTable_WC.Location = new System.Drawing.Point(480, 8);
            this.editTable_WC.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_WC.MaxLength_EditString = 100;
            this.editTable_WC.Name = "editTable_WC";
            this.editTable_WC.Notify_Changes = true;
            this.editTable_WC.ScrollBar_Always = false;
            this.editTable_WC.Size = new System.Drawing.Size(230, 142);
            this.editTable_WC.TabIndex = 3;
            this.editTable_WC.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_WC.Tool_Strip = false;
            this.editTable_WC.Translate_Caption = true;
            this.editTable_WC.Translate_ColumnTitles = true;
            this.editTable_WC.Width_Design = 230;
            this.editTable_WC.onDoubleMouseClick += new MelmeLio.EditTable.DoubleMouseClick(this.editTable_WC_onDoubleMouseClick);
            // 
            // Form_FilmViewer_Component_Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(717, 163);
            this.Controls.Add(this.editTable_WC);
            this.Controls.Add(this.editTable_RH);
            this.Controls.Add(this.editTable_Temperature);
            this.Name = "Form_FilmViewer_Component_Settings";
            this.Controls.SetChildIndex(this.editTable_Temperature, 0);
            this.Controls.SetChildIndex(this.editTable_RH, 0);
            this.Controls.SetChildIndex(this.editTable_WC, 0);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

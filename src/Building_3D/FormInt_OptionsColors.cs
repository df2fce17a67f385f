/*
 * Dialog page for editing the 3D view's surface colours and transparency. setData_ must run before
 * use: it binds a fixed table of standard colours, a table of user-defined colours and a 0–100
 * transparency slider to the working options object. Both tables share one colour-picker handler.
 * Every change goes through Preview, which writes the slider value into the working options,
 * copies them into the second options object and redraws the building's components in the given
 * view.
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
	public class FormInt_OptionsColors : Form_BaseIntDialog
    {        
        /// <summary>
        /// Target view for the live preview; may be null, and then Preview only stores the slider
        /// value.
        /// </summary>
        private OGL_View ogl;
        /// <summary>
        /// Working options edited by the tables and the slider.
        /// </summary>
        private d_OptionsView opt;
        /// <summary>
        /// Options object that Preview overwrites from opt on every change, so it already holds the
        /// edits while the dialog is open, not only after confirmation.
        /// </summary>
        private d_OptionsView optOrig;
        private EditTable editTable1;
        private EditTable editTable2;
        private Label label3;
        private TrackBar trackBar1;
        private Button button1;
        private ColorDialog colorDialog1;
        private System.ComponentModel.IContainer components = null;

        public FormInt_OptionsColors() 
        {
            InitializeComponent();
            Translate();
            HelpID = 42;
        }

        //-----------

        public void setData_(d_OptionsView opt, d_OptionsView optOrig, OGL_View ogl)
        {
            this.opt = opt;
            this.optOrig = optOrig;
            this.ogl = ogl;

            // The standard colours come from opt.ListColorSurface and the user colours from
            // opt.ListColorSurfaceUserDef; the slider starts at the stored percentage.
            editTable1.setData_cBasicArrayList(opt.ListColorSurface, 0, 0);
            trackBar1.Value = opt.Tranparency_Percent.Val;
            editTable2.setData_cBasicArrayList(opt.ListColorSurfaceUserDef, 0, 0);
        }

        //-----------

        private void editTable1_OnButtonClicked(int indexData, object oData, int row, int col, object o)
        {
            // Wired to both tables, so o is the Color_N cell object of either one; the picker
            // opens on its current colour.
            colorDialog1.Color = ((Color_N)o).Val;
            colorDialog1.FullOpen = true;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                ((Color_N)o).Val = colorDialog1.Color;
                editTable1.Invalidate();
                editTable2.Invalidate();
                Preview();
            }
        }

        //-----------

        private void editTable1_OnGetInfoButton(int indexData, object oData, int row, int col, object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
        {
            // Shared by both tables: only columns above 1, the colour column, get a button; the
            // name column stays plain text.
            ButtonAction = col > 1;
        }

        //-----------

        private void editTable1_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            // Every cell of the standard table is read-only, so its colours change only through
            // the picker button.
            ReadOnly = true;
        }

        //-----------

        private void editTable2_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            // Despite its name, this supplies editTable1's cells: column 1 shows the translated
            // name text, column 2 the colour object.
            var d = (d_ColorSurface)oData;
            switch (col)
            {
                case 1: o = SC_D.tr(d.name_.s); break;
                case 2: o = d.color_; break;
            }
        }

        //-----------

        private void Preview()
        {
            // Runs before the null check, so the transparency percentage is saved even when no
            // view is attached.
            opt.Tranparency_Percent.Val = trackBar1.Value;
            if (ogl != null)
            {
                 // Preview forces the view into transparency mode whatever the slider value is.
                 ogl.Transparency = true;                   
                optOrig.Assign(opt);
                // Each component of the view's building recalculates its colours before the view
                // is invalidated and redrawn.
                foreach (d_Component d in ogl.Building.ListComponent)
                    d.setColors_();
                ogl.Invalidate();
            }
        }
        
        //-----------

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            Preview();
        }
        //-----------

        private void button1_Click(object sender, EventArgs e)
        {
            // Resets the colours through FullFillColors; only the standard table is redrawn here.
            opt.FullFillColors();
            editTable1.Invalidate();
            Preview();
        }

        //-----------

        private void editTable2_OnGetInfoCell_Object_1(int indexData, object oData, int row, int col, ref object o)
        {
            // Used by editTable2: column 1 returns the name_ object itself rather than a
            // translated string, unlike the standard table.
            var d = (d_ColorSurface)oData;
            switch (col)
            {
                case 1: o = d.name_; break;
                case 2: o = d.color_; break;
            }
        }

        //-----------

        private void trackBar1_MouseHover(object sender, EventArgs e)
        {
            // Shows the tooltip of the transparency option while the pointer rests on the slider.
            SC_ToolTip.MouseHover(sender, opt.Tranparency_Percent);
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert
        /// werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.editTable1 = new MelmeLio.EditTable();
            this.editTable2 = new MelmeLio.EditTable();
            this.label3 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.button1 = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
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
            this.editTable1.Caption = "Standard colors";
            this.editTable1.Column_Titles = new string[0];
            this.editTable1.Column_Width = new int[] {
        240,
        110};
            this.editTable1.ComboBox_toolStrip = false;
            this.editTable1.Count_Columns = 2;
            this.editTable1.Count_Rows = 14;
            this.editTable1.FirstColumn_Numbers = false;
            this.editTable1.Fit_CountRows_ToHeight = false;
            this.editTable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable1.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable1.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable1.Height_Heading = 0;
            this.editTable1.Label_toolStrip = false;
            this.editTable1.Location = new System.Drawing.Point(12, 6);
            this.editTable1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable1.MaxLength_EditString = 100;
            this.editTable1.Name = "editTable1";
            this.editTable1.Notify_Changes = false;
            this.editTable1.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable2_OnGetInfoCell_Object);
            this.editTable1.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable1_OnGetInfoCell_ReadOnly);
            this.editTable1.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTable1_OnGetInfoButton);
            this.editTable1.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTable1_OnButtonClicked);
            this.editTable1.ScrollBar_Always = false;
            this.editTable1.Size = new System.Drawing.Size(360, 393);
            this.editTable1.TabIndex = 8;
            this.editTable1.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable1.Tool_Strip = false;
            this.editTable1.Translate_Caption = true;
            this.editTable1.Translate_ColumnTitles = false;
            this.editTable1.Width_Design = 360;
            // 
            // editTable2
            // 
            this.editTable2.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable2.AdjustHeightToCount = false;
            this.editTable2.Always_SelectedRow = false;
            this.editTable2.BackColor = System.Drawing.SystemColors.Control;
            this.editTable2.Button_Copy = true;
            this.editTable2.Button_Delete = true;
            this.editTable2.Button_Insert = true;
            this.editTable2.Button_New = true;
            this.editTable2.Caption = "User defined colors";
            this.editTable2.Column_Titles = new string[0];
            this.editTable2.Column_Width = new int[] {
        240,
        100,
        100};
            this.editTable2.ComboBox_toolStrip = true;
            this.editTable2.Count_Columns = 2;
            this.editTable2.Count_Rows = 14;
            this.editTable2.FirstColumn_Numbers = false;
            this.editTable2.Fit_CountRows_ToHeight = false;
            this.editTable2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable2.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable2.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable2.Height_Heading = 0;
            this.editTable2.Label_toolStrip = false;
            this.editTable2.Location = new System.Drawing.Point(379, 6);
            this.editTable2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable2.MaxLength_EditString = 100;
            this.editTable2.Name = "editTable2";
            this.editTable2.Notify_Changes = false;
            this.editTable2.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable2_OnGetInfoCell_Object_1);
            this.editTable2.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTable1_OnGetInfoButton);
            this.editTable2.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTable1_OnButtonClicked);
            this.editTable2.ScrollBar_Always = false;
            this.editTable2.Size = new System.Drawing.Size(446, 393);
            this.editTable2.TabIndex = 9;
            this.editTable2.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable2.Tool_Strip = true;
            this.editTable2.Translate_Caption = true;
            this.editTable2.Translate_ColumnTitles = false;
            this.editTable2.Width_Design = 446;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(125, 411);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 15);
            this.label3.TabIndex = 13;
            this.label3.Text = "Transparency";
            // 
            // trackBar1
            // 
            this.trackBar1.LargeChange = 20;
            this.trackBar1.Location = new System.Drawing.Point(23, 429);
            this.trackBar1.Maximum = 100;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(327, 45);
            this.trackBar1.SmallChange = 5;
            this.trackBar1.TabIndex = 14;
            this.trackBar1.TickFrequency = 5;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            this.trackBar1.MouseHover += new System.EventHandler(this.trackBar1_MouseHover);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(68, 488);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(194, 27);
            this.button1.TabIndex = 16;
            this.button1.Text = "Set standard values";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FormInt_OptionsColors
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(835, 528);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.editTable2);
            this.Controls.Add(this.editTable1);
            this.Name = "FormInt_OptionsColors";
            this.Controls.SetChildIndex(this.editTable1, 0);
            this.Controls.SetChildIndex(this.editTable2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.trackBar1, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion	
		
	}
}

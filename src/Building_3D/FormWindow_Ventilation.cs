/*
 * Shows the fillings of one window component that can be ventilated, and for the selected filling
 * an editor for its ventilation periods. setData decides from the window type and the filling list
 * whether the table or an explanatory label is shown, then calls setVentilated. setVentilated
 * positions and fills a single lazily created period editor below the table and shows it only
 * while the selected row is marked ventilated. Table edits, row changes and the Done default all
 * lead back into setVentilated or setData.
 */
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using TallaNia;
using RS_Forms;
using RS_Output;
using RS_Calculator;
using EvreNia;

namespace Building_3D
{
    public class FormWindow_Ventilation : RS_Forms.Form_BaseIntDialog
    {
        private d_Component dC;
        private MelmeLio.EditTable editTableFillings;
        private System.Windows.Forms.Label labelInfo;
        /// <summary>
        /// Period editor, created once on first use and reused for every selected filling.
        /// </summary>
        private Form_File_Period_WUFIplus fed = null;
        /// <summary>
        /// True only when the component has a window type with detailed glazing and at least one
        /// ventilatable filling; it gates both the table and the period editor.
        /// </summary>
        private bool coIsVent = false;
        private System.ComponentModel.IContainer components = null;

        public FormWindow_Ventilation()
        {
            InitializeComponent();
        }

        public override void setData(object o)
        {
            dC = (d_Component)o;

            // Rebuilds List_WindowFillingVent before it is counted and bound below.
            dC.setListWindowFillingVent(); 

            // The null test must come first, because the next line dereferences WindowType.
            coIsVent = dC.WindowType != null;
            if (coIsVent) coIsVent = (dC.WindowType.GlazingFrameDetailed.Val && dC.List_WindowFillingVent.Count > 0);

            if (coIsVent)
            {
                labelInfo.Visible = false;
                editTableFillings.Visible = true;
                editTableFillings.setData_cBasicArrayList(dC.List_WindowFillingVent, 0, 0);
            }
            else
            {
                editTableFillings.Visible = false;
                // The checks run in the same order as the coIsVent test, so the label names the
                // first condition that failed.
                if (dC.WindowType == null) labelInfo.Text = SC_D.tr("Window type not defined.");
                else if (!dC.WindowType.GlazingFrameDetailed.Val) labelInfo.Text = SC_D.tr("Ventilation can be calculated only for windows with detailed glazing data.");
                else labelInfo.Text = SC_D.tr("No layer/filling which can be ventilated defined.");
                labelInfo.Visible = true;
            }

            // Runs after coIsVent is recomputed, so the period editor follows the new state.
            setVentilated();
        }

        public void setVentilated()
        {
            if (fed == null) fed = new Form_File_Period_WUFIplus(PeriodsNr.WindowVentilation);

            if (coIsVent)
            {
                bool coVisible = false;
                // Null when the table has no selected row; the editor then stays hidden.
                d_Component_WindowFillingVent dv = (d_Component_WindowFillingVent)editTableFillings.ActObject();
                if (dv != null)
                {
                    if (dv.Ventilated.Val)
                    {
                        fed.Parent = this;
                        fed.Left = 0;
                        // The editor sits 4 px below the table and fills the rest of the form,
                        // leaving a 1 px margin.
                        fed.Top = editTableFillings.Top + editTableFillings.Height + 4;
                        fed.Width = this.Width - 1;
                        fed.Height = this.Height - fed.Top - 1;
                        fed.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                        coVisible = true;
                        fed.setData(dv.periodsWindowVentilation);
                    }
                }
                fed.Visible = coVisible;
            }
            else fed.Visible = false;
        }

        private void editTableFillings_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            if (oData != null)
            {
                d_Component_WindowFillingVent dv = (d_Component_WindowFillingVent)oData;

                switch (col)
                {
                    // Column 1 gets the filling object and column 2 its Ventilated value; any
                    // other column leaves o unchanged.
                    case 1: o = dv;
                        break;
                    case 2: o = dv.Ventilated;
                        break;
                }
            }
        }

        private void editTableFillings_onDataChanged(int indexData, object oData, int col)
        {
            // Toggling the Ventilated cell shows or hides the period editor at once.
            setVentilated();
        }

        private void editTableFillings_OnChangeObjectSelected(object oData)
        {
            setVentilated();
        }

        public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
        {
            if (BaseDialogDefault == Num_BaseDialogDefault.Done)
            {
                // Done rebuilds the whole view from the same component, including its filling
                // list.
                this.setData(dC);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.editTableFillings = new MelmeLio.EditTable();
            this.labelInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // editTableFillings
            // 
            this.editTableFillings.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTableFillings.AdjustHeightToCount = false;
            this.editTableFillings.Always_SelectedRow = true;
            this.editTableFillings.BackColor = System.Drawing.SystemColors.Control;
            this.editTableFillings.Button_Copy = false;
            this.editTableFillings.Button_Delete = false;
            this.editTableFillings.Button_Insert = false;
            this.editTableFillings.Button_New = false;
            this.editTableFillings.Caption = "Fillings/layers which can be ventilated";
            this.editTableFillings.Column_Titles = new string[] { "Gap/Filling", "Ventilated" };
            this.editTableFillings.Column_Width = new int[] { 300, 90 };
            this.editTableFillings.ComboBox_toolStrip = false;
            this.editTableFillings.Count_Columns = 2;
            this.editTableFillings.Count_Rows = 3;
            this.editTableFillings.FirstColumn_Numbers = false;
            this.editTableFillings.Fit_CountRows_ToHeight = false;
            this.editTableFillings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableFillings.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableFillings.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableFillings.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTableFillings.Height_Heading = 24;
            this.editTableFillings.Label_toolStrip = false;
            this.editTableFillings.Location = new System.Drawing.Point(6, 2);
            this.editTableFillings.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTableFillings.MaxLength_EditString = 100;
            this.editTableFillings.MoveRow_UpDown = false;
            this.editTableFillings.Name = "editTableFillings";
            this.editTableFillings.Notify_Changes = true;
            this.editTableFillings.ScrollBar_Always = false;
            this.editTableFillings.Size = new System.Drawing.Size(394, 123);
            this.editTableFillings.TabIndex = 1;
            this.editTableFillings.TextPosition_HeadingCells = new int[] { 1 };
            this.editTableFillings.Tool_Strip = false;
            this.editTableFillings.Translate_Caption = true;
            this.editTableFillings.Translate_ColumnTitles = true;
            this.editTableFillings.Width_Design = 394;
            this.editTableFillings.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTableFillings_OnGetInfoCell_Object);
            this.editTableFillings.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTableFillings_onDataChanged);
            this.editTableFillings.OnChangeObjectSelected += new MelmeLio.EditTable.ChangeObjectSelected(this.editTableFillings_OnChangeObjectSelected);
            // 
            // labelInfo
            // 
            this.labelInfo.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelInfo.Location = new System.Drawing.Point(8, 12);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(592, 110);
            this.labelInfo.TabIndex = 2;
            this.labelInfo.Text = "label1";
            // 
            // FormWindow_Ventilation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(618, 421);
            this.Controls.Add(this.labelInfo);
            this.Controls.Add(this.editTableFillings);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FormWindow_Ventilation";
            this.Controls.SetChildIndex(this.editTableFillings, 0);
            this.Controls.SetChildIndex(this.labelInfo, 0);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Edits a material's basic values in a two-column table. The constructor flag picks the row set:
 * lambda and color for frame constructions, otherwise density, heat capacity, lambda, kind and
 * color. setData records which row holds the color and keeps the lambda object. The button
 * handlers use both to offer a color picker on the color row and, in IP units, an R-per-inch
 * calculator on the lambda row.
 */
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;
using TallaNia;
using RS_Output;

namespace Building_3D
{
    /// <summary>
    /// Beschreibung von Form_Material_Edit_BasicData.
    /// </summary>
    public class Form_Material_Edit_BasicData : Form_BaseIntDialog
    {
        private bool coFrameConstr;
        private MelmeLio.EditTable editTable_BasicValues;
        private ColorDialog colorDialog1;

        private d_Material dm = null;
        /// <summary>
        /// Row index of the color entry; it is -1 until setData runs, so no row matches before
        /// then.
        /// </summary>
        private int indexColor = -1;

        /// <summary>
        /// Lambda object, compared by reference to tell which row a button belongs to.
        /// </summary>
        private String_NV oLambda = null;
        private System.ComponentModel.IContainer components = null;

        public Form_Material_Edit_BasicData(bool coFrameConstr)
        {
            //
            // Erforderlich für die Unterstützung des Windows Form-Designer.
            //
            InitializeComponent();
            HelpID = 77;    // RuleSetter.chm  TopicID

            this.coFrameConstr = coFrameConstr;
        }

        public override void setData(object o)
        {
            dm = (d_Material)o;
            if (coFrameConstr)
                editTable_BasicValues.setData_ArraycBasic_AddFirstColumn(new object[] { dm.Lambda, dm.ColorMat }, 1);
            else
                editTable_BasicValues.setData_ArraycBasic_AddFirstColumn(new object[] { dm.Density, dm.HeatCapacity, dm.Lambda, dm.KindMat, dm.ColorMat }, 1);
            oLambda = dm.Lambda;
            // Matches the position of ColorMat in the arrays above: index 1 of two rows, or index
            // 4 of five rows.
            indexColor = coFrameConstr ? 1 : 4;
        }

        /// <summary>
        /// The color row gets a button in column 2, the value column after the added first column.
        /// With IP units the lambda row gets an "R/in" button 38 wide.
        /// </summary>
        private void editTable_BasicValues_OnGetInfoButton(int indexData, object oData, int row, int col, object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
        {
            ButtonAction = (indexColor == indexData) && col == 2;
            if (!ButtonAction)
            {
                if (SC_D.IPunits())
                {
                    if (o == oLambda)
                    {
                        ButtonAction = true;
                        ButtonCaption = "R/in";
                        ButtonWidth = 38;
                    }
                }
            }
        }
        private void editTable_BasicValues_OnButtonClicked(int indexData, object oData, int row, int col, object o)
        {
            // Lambda opens the R-per-inch calculator. Any other button is the color row, where a
            // cancelled dialog leaves the color unchanged.
            if (oLambda == o)
            {
                Form_CalculatorUniversal.LambdaRperInch_Calculator(oLambda, this.editTable_BasicValues);
            }
            else
            {
                colorDialog1.Color = dm.ColorMat.Val;
                if (colorDialog1.ShowDialog() == DialogResult.OK)
                {
                    dm.ColorMat.Val = colorDialog1.Color;
                    editTable_BasicValues.Invalidate();
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only on explicit disposal are the designer components released; the base class
            // always gets its turn.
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
            this.editTable_BasicValues = new MelmeLio.EditTable();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // editTable_BasicValues
            // 
            this.editTable_BasicValues.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_BasicValues.AdjustHeightToCount = false;
            this.editTable_BasicValues.Always_SelectedRow = false;
            this.editTable_BasicValues.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_BasicValues.Button_Copy = false;
            this.editTable_BasicValues.Button_Delete = false;
            this.editTable_BasicValues.Button_Insert = false;
            this.editTable_BasicValues.Button_New = false;
            this.editTable_BasicValues.Caption = "";
            this.editTable_BasicValues.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_BasicValues.Column_Width = new int[] {
        280,
        110};
            this.editTable_BasicValues.ComboBox_toolStrip = false;
            this.editTable_BasicValues.Count_Columns = 2;
            this.editTable_BasicValues.Count_Rows = 5;
            this.editTable_BasicValues.FirstColumn_Numbers = false;
            this.editTable_BasicValues.Fit_CountRows_ToHeight = false;
            this.editTable_BasicValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_BasicValues.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_BasicValues.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_BasicValues.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_BasicValues.Height_Heading = 0;
            this.editTable_BasicValues.Label_toolStrip = false;
            this.editTable_BasicValues.Location = new System.Drawing.Point(12, 12);
            this.editTable_BasicValues.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_BasicValues.MaxLength_EditString = 100;
            this.editTable_BasicValues.MoveRow_UpDown = false;
            this.editTable_BasicValues.Name = "editTable_BasicValues";
            this.editTable_BasicValues.Notify_Changes = false;
            this.editTable_BasicValues.ScrollBar_Always = false;
            this.editTable_BasicValues.Size = new System.Drawing.Size(394, 123);
            this.editTable_BasicValues.TabIndex = 4;
            this.editTable_BasicValues.TextPosition_HeadingCells = new int[] { 1};
            this.editTable_BasicValues.Tool_Strip = false;
            this.editTable_BasicValues.Translate_Caption = false;
            this.editTable_BasicValues.Translate_ColumnTitles = false;
            this.editTable_BasicValues.Width_Design = 394;
            this.editTable_BasicValues.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTable_BasicValues_OnGetInfoButton);
            this.editTable_BasicValues.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTable_BasicValues_OnButtonClicked);
            // 
            // Form_Material_Edit_BasicData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(414, 151);
            this.Controls.Add(this.editTable_BasicValues);
            this.Name = "Form_Material_Edit_BasicData";
            this.Controls.SetChildIndex(this.editTable_BasicValues, 0);
            this.ResumeLayout(false);

        }
    }
}

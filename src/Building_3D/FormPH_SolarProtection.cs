/*
 * Edits a component's shading inputs and shows the resulting shading factors in a second table.
 * setData binds the component and its PH data and chooses which parameter rows to list. It then
 * calls OGLselected, which recalculates ShadingFactors through CalcTotalShading. The shading table
 * reads those values back one cell at a time when it repaints. Editing a parameter or selecting
 * the tab runs the same recalculation.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;

namespace Building_3D
{
	public class FormPH_SolarProtection : Form_BaseIntDialog
	{
		private EditTable editTable_Parameters;
		private Label label2;
        private EditTable editTable_TotalShading;
        private d_Component dc = null;
		private dPH_Component dp = null;
		/// <summary>
		/// Stays null until OGLselected runs for a transparent component; the cell handler indexes
		/// it by row and by column minus two.
		/// </summary>
		private double[,] ShadingFactors = null;
        /// <summary>
        /// Row labels of the shading table, indexed by data row and translated per cell.
        /// </summary>
        private string[] ss = new string[] {"Reveal total", "Landscape obstruction", "Overhang", "Total shading reduction factor"};

        private IContainer components = null;

		public FormPH_SolarProtection()
		{
			InitializeComponent();
			Translate();
			HelpID = 1400;
            editTable_TotalShading.Caption = SC_D.tr("Shading factors") + " [ - ]";
        }

		public override void setData(object o)
		{
			dc = (d_Component)o;
			dp = dc.PH_Component;
			set_Data(o);
            // The calculated table is hidden while the variant uses WUFI mean-month shading.
            editTable_TotalShading.Visible = !dc.pVar.PH_Variant.UseWUFIShadingMeanMonth.Val;
            // PHIUS 2018 input drops the obstruction height and distance rows, and shadow
            // selection 2 drops the glazing-edge-to-reveal row; with both, only reveal depth and
            // the two reduction factors remain.
            if (!SC_ProgData.isPHIUS2018input(dc.pVar))
            {
                if (dc.pVar.PH_Variant.SelectionShadow_PH.Val != 2)
                    editTable_Parameters.setData_ArraycBasic_AddFirstColumn(new object[]
                    { dp.WindowRevealDepth, dp.DistanceFromGlazingEdgeToReveal, dp.HeightOfTheShadingObject,
                    dp.HorizontalDistanceOfShadingObject,
                    dp.AdditionalShadingReductionFactor,
                    dp.AdditionalShadingReductionFactorSummer    },1);
                else   
                    editTable_Parameters.setData_ArraycBasic_AddFirstColumn(new object[]
                    { dp.WindowRevealDepth, dp.HeightOfTheShadingObject,
                    dp.HorizontalDistanceOfShadingObject,
                    dp.AdditionalShadingReductionFactor,
                    dp.AdditionalShadingReductionFactorSummer    },1);
            }
            else
            {
                if (dc.pVar.PH_Variant.SelectionShadow_PH.Val != 2)
                    editTable_Parameters.setData_ArraycBasic_AddFirstColumn(new object[]
                    { dp.WindowRevealDepth, dp.DistanceFromGlazingEdgeToReveal, 
                    dp.AdditionalShadingReductionFactor,
                    dp.AdditionalShadingReductionFactorSummer    }, 1);
                else
                   {
                    editTable_Parameters.setData_ArraycBasic_AddFirstColumn(new object[]
                    { dp.WindowRevealDepth,
                    dp.AdditionalShadingReductionFactor,
                    dp.AdditionalShadingReductionFactorSummer    }, 1); }
            }

            OGLselected();
		}

		public void OGLselected()
		{
			if (dc != null)
			{
				if (dc.is_Transparent())
				{
					dc.GetAreaWidthSelected(out var AW, out var AH);
                    // Latitude stays 0 when the climate's latitude is not marked OK.
                    double dLatitude = 0;
                    if (dc.pVar.Climate.PH_Climate.Latitude.OK)
                        dLatitude = dc.pVar.Climate.PH_Climate.Latitude.Val;
					dc.PH_Component.CalcTotalShading(dc.pVar.PH_Variant.get_phpp_case(0), dc, AW, AH, dc.Azimuth_N_Selected(), dc.Inclination(), dLatitude, out ShadingFactors);
					// Repainting pulls the new values through the cell handler.
					editTable_TotalShading.Invalidate();
				}
			}
		}

		/// <summary>
		/// Recalculates first, then matches the edited object by reference: reveal depth also
		/// redraws the 3D view and reports a geometry change, while the edge-to-reveal distance
		/// updates the mean glass-reveal distance.
		/// </summary>
		private void editTable_Parameters_onDataChanged(int indexData, object oData, int col)
		{
			OGLselected();
			if (oData == dc.PH_Component.WindowRevealDepth)
			{
				SC_ProgData.formOGL.OGL.Invalidate();
				SC_ProgData.GeometryChanged();
			}
            else if (oData == dc.PH_Component.DistanceFromGlazingEdgeToReveal)
                dc.CalcActMeanGlassRevealDistance();
		}

		public override void YourTabSelected()
		{
			OGLselected();
		}

		private void editTable_TotalShading_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
		{
            // Column 1 holds the label; other columns read index col - 2, and the hint number is
            // offset by row times 3 plus column, so row 1, column 2 adds 5.
            if (col==1) {
                o = SC_D.tr(  ss[indexData] ); 
                }
			else
			    o = SC_D.BDD(ShadingFactors[indexData, col - 2].ToString("#0.###"), dp.HintNrFirstFree + indexData*3 + col);
		}

        /// <summary>
        /// Copies all six parameters of the given component, or of the bound one when o is null,
        /// whichever rows are shown.
        /// </summary>
        public override void getObjectsCopyFromTo(object o)
        {
            Form_AssignData.coComponentOpaqueTransparentEssential = true;
            d_Component v = dc;
            if (o != null) v = (d_Component) o;
            listObjectsAssignData.add(new object[] 
            { v, v.PH_Component.WindowRevealDepth, v.PH_Component.DistanceFromGlazingEdgeToReveal, 
                v.PH_Component.HeightOfTheShadingObject,
                v.PH_Component.HorizontalDistanceOfShadingObject,
                v.PH_Component.AdditionalShadingReductionFactor,
                v.PH_Component.AdditionalShadingReductionFactorSummer }) ;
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
			this.editTable_Parameters = new MelmeLio.EditTable();
			this.label2 = new System.Windows.Forms.Label();
			this.editTable_TotalShading = new MelmeLio.EditTable();
			this.SuspendLayout();
			// 
			// editTable_Parameters
			// 
			this.editTable_Parameters.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.editTable_Parameters.AdjustHeightToCount = false;
			this.editTable_Parameters.Always_SelectedRow = false;
			this.editTable_Parameters.BackColor = System.Drawing.SystemColors.Control;
			this.editTable_Parameters.Button_Copy = false;
			this.editTable_Parameters.Button_Delete = false;
			this.editTable_Parameters.Button_Insert = false;
			this.editTable_Parameters.Button_New = false;
			this.editTable_Parameters.Caption = "Parameters";
			this.editTable_Parameters.Column_Titles = new string[] {
        "xx",
        "xx"};
			this.editTable_Parameters.Column_Width = new int[] {
        490,
        100};
			this.editTable_Parameters.ComboBox_toolStrip = false;
			this.editTable_Parameters.Count_Columns = 2;
			this.editTable_Parameters.Count_Rows = 6;
			this.editTable_Parameters.FirstColumn_Numbers = false;
			this.editTable_Parameters.Fit_CountRows_ToHeight = false;
			this.editTable_Parameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_Parameters.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_Parameters.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_Parameters.ForeColor = System.Drawing.SystemColors.ControlText;
			this.editTable_Parameters.Height_Heading = 0;
			this.editTable_Parameters.Label_toolStrip = false;
			this.editTable_Parameters.Location = new System.Drawing.Point(14, 7);
			this.editTable_Parameters.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.editTable_Parameters.MaxLength_EditString = 100;
			this.editTable_Parameters.MoveRow_UpDown = false;
			this.editTable_Parameters.Name = "editTable_Parameters";
			this.editTable_Parameters.Notify_Changes = true;
			this.editTable_Parameters.ScrollBar_Always = false;
			this.editTable_Parameters.Size = new System.Drawing.Size(594, 171);
			this.editTable_Parameters.TabIndex = 18;
			this.editTable_Parameters.TextPosition_HeadingCells = new int[] {
        1};
			this.editTable_Parameters.Tool_Strip = false;
			this.editTable_Parameters.Translate_Caption = true;
			this.editTable_Parameters.Translate_ColumnTitles = false;
			this.editTable_Parameters.Width_Design = 594;
			this.editTable_Parameters.onDataChanged += new EditTable.DataChanged(this.editTable_Parameters_onDataChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.label2.Location = new System.Drawing.Point(11, 182);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(344, 15);
			this.label2.TabIndex = 19;
			this.label2.Text = "* Optional input (if not defined, default value will be calculated)";
			// 
			// editTable_TotalShading
			// 
			this.editTable_TotalShading.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
			this.editTable_TotalShading.AdjustHeightToCount = false;
			this.editTable_TotalShading.Always_SelectedRow = false;
			this.editTable_TotalShading.BackColor = System.Drawing.SystemColors.Control;
			this.editTable_TotalShading.Button_Copy = false;
			this.editTable_TotalShading.Button_Delete = false;
			this.editTable_TotalShading.Button_Insert = false;
			this.editTable_TotalShading.Button_New = false;
			this.editTable_TotalShading.Caption = "Shading factors";
			this.editTable_TotalShading.Column_Titles = new string[] {
        "Specification",
        "Winter",
        "Summer"};
			this.editTable_TotalShading.Column_Width = new int[] {
        290,
        150,
        150};
			this.editTable_TotalShading.ComboBox_toolStrip = false;
			this.editTable_TotalShading.Count_Columns = 3;
			this.editTable_TotalShading.Count_Rows = 4;
			this.editTable_TotalShading.FirstColumn_Numbers = false;
			this.editTable_TotalShading.Fit_CountRows_ToHeight = false;
			this.editTable_TotalShading.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_TotalShading.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_TotalShading.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.editTable_TotalShading.ForeColor = System.Drawing.SystemColors.ControlText;
			this.editTable_TotalShading.Height_Heading = 33;
			this.editTable_TotalShading.Label_toolStrip = false;
			this.editTable_TotalShading.Location = new System.Drawing.Point(14, 200);
			this.editTable_TotalShading.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.editTable_TotalShading.MaxLength_EditString = 100;
			this.editTable_TotalShading.MoveRow_UpDown = false;
			this.editTable_TotalShading.Name = "editTable_TotalShading";
			this.editTable_TotalShading.Notify_Changes = true;
			this.editTable_TotalShading.ScrollBar_Always = false;
			this.editTable_TotalShading.Size = new System.Drawing.Size(594, 156);
			this.editTable_TotalShading.TabIndex = 20;
			this.editTable_TotalShading.TextPosition_HeadingCells = new int[] {
        1};
			this.editTable_TotalShading.Tool_Strip = false;
			this.editTable_TotalShading.Translate_Caption = false;
			this.editTable_TotalShading.Translate_ColumnTitles = true;
			this.editTable_TotalShading.Width_Design = 594;
			this.editTable_TotalShading.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_TotalShading_OnGetInfoCell_Object);
			// 
			// FormPH_SolarProtection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.ClientSize = new System.Drawing.Size(730, 423);
			this.Controls.Add(this.editTable_TotalShading);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.editTable_Parameters);
			this.Name = "FormPH_SolarProtection";
			this.Controls.SetChildIndex(this.editTable_Parameters, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.editTable_TotalShading, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}

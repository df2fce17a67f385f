/*
 * Fills a settings dialog for one chart (d_Diagram) and writes time and unit changes back into
 * that chart. setData_ builds the axis table one block of rows at a time, choosing the blocks from
 * the chart's flags. It then fills the text, time, geometry, legend and additional-text tables and
 * shows the unit box only for water-content charts. The axis table's paint, read-only and change
 * handlers find rows by fixed indices, so they depend on the row order setData_ builds and on the
 * coXTime, coMonthVals and coSetsettingsXYToOtherDiagramms flags it sets. The cosettingData flag
 * guards the unit combo, because a unit change calls setData_ again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using TallaNia;
using RS_Output;
using RS_Forms;
using Building_3D;

namespace Building_3D
{
	/// <summary>
	/// Dialog on Form_BaseIntDialog; setData_ must run before any change handler, since those
	/// handlers read dd.
	/// </summary>
	public class Form_DiagramSimple: Form_BaseIntDialog
	{

		/// <summary>
		/// The chart being edited; set by setData_ and used by the change handlers and the unit
		/// combo.
		/// </summary>
		private d_Diagram dd;
		/// <summary>
		/// Display period; the time table edits these objects, and editTable_time_onDataChanged
		/// converts their Val back to WJD.
		/// </summary>
		private DateTime_N dt_start;
		private DateTime_N dt_end;
		/// <summary>
		/// Calculated period of the curves; shown for comparison and not written back here.
		/// </summary>
		private DateTime_N calcStart;
		private DateTime_N calcEnd;
		private EditTable editTable_Params;
		private EditTable editTable_time;
		private EditTable editTable_Geometry;
		private EditTable editTable_Legend;
		private EditTable editTable_Text;
		private EditTable editTable_AdditionalText;
		private GroupBox groupBoxUnit;
		private LinkedComboBox linkedComboBoxUnitWC;

		/// <summary>
		/// True when the X axis unit id is 30, which setData_ treats as a time axis; it selects
		/// which X rows are built.
		/// </summary>
		private bool coXTime = true;
		/// <summary>
		/// Mirrors dd.sumMonthValues; with monthly sums the X min, max, increment and averaging
		/// rows are left out.
		/// </summary>
		private bool coMonthVals = false;
		/// <summary>
		/// When true, the two copy rows are added and every later axis row shifts down by one.
		/// </summary>
		private bool coSetsettingsXYToOtherDiagramms = true;
		/// <summary>
		/// Starts true, so combo events are ignored until the first setData_ finishes.
		/// </summary>
		private bool cosettingData = true;


		private IContainer components = null;

		/// <summary>
		/// The designer leaves placeholder titles for these tables; here they get translated
		/// titles.
		/// </summary>
		public Form_DiagramSimple() {
			InitializeComponent();
			HelpID = 1116;
			// The unit is appended after "~" in the same way the designer titles write
			// "Left~[cm]".
			string unitZ = "~" + SC_D.sUnit((UNITid)16, true);
			editTable_Text.setColumnTitle(false, new string[]{SC_D.tr("Type"), SC_D.tr("Text"), SC_D.tr("Unit"), SC_D.tr("Distance") + unitZ, SC_D.tr("Draw")});
			editTable_AdditionalText.setColumnTitle(false, new string[]{SC_D.tr("Left") + unitZ, SC_D.tr("Top") + unitZ, SC_D.tr("Text")});
		}

		/// <summary>
		/// Only increments go through this mapping; minimum and maximum are converted with the axis
		/// unit itself. A percent axis has its increment converted as kg_m3, any other unit passes
		/// through unchanged.
		/// </summary>
		public void RecalcAccordingUnits(UNITid NumUnit,out UNITid NumUnit_dA) {
			NumUnit_dA = NumUnit;
			if (NumUnit_dA == UNITid.PERCENT)
				NumUnit_dA = UNITid.kg_m3;
		}

		/// <summary>
		/// Rebuilds every table from dd. It runs once to fill the dialog and again after each
		/// water-content unit change.
		/// </summary>
		public void setData_(d_Diagram dd) {
			// Set before anything else so that linkedComboBoxUnitWC.setData below cannot trigger a
			// rebuild.
			this.cosettingData = true;
			this.dd = dd;
			// setCurves and setAxisUnits run before the ranges and units are read, so the values
			// below reflect the current curves and units.
			dd.setCurves();
			dd.setAxisUnits();
			this.coXTime = dd.UNITid_X.Val == 30;
			this.coMonthVals = dd.sumMonthValues.Val;
			// Copying X/Y settings to other charts is offered only for ordinary charts with a time
			// X axis and no monthly sums.
			this.coSetsettingsXYToOtherDiagramms = (dd.NrSpecialDiagram.Val == 0) && this.coMonthVals == false && this.coXTime;

			double minX; double maxX;
			double minY; double maxY;
			double min_B; double max_B;
			// min_B and max_B fill the Y block's Calculated column; minY and maxY are used only to
			// derive dY.
			dd.getMinMax(out minX, out maxX, out minY, out maxY ,out min_B, out max_B);			
			// The suggested increment splits the range into four steps, e.g. 0 to 8760 gives 2190.
			double dX = (maxX - minX) / 4;
			double dY = (maxY - minY) / 4;

			// Starts null; each Enlarge_Array call adds a block of rows, so the order of the calls
			// below is the row order of the table.
			object[,] objData = null;
			UNITid NumUnit_dB;
			// Stays NDEF on a time axis, where the X increment is shown in hours without
			// conversion.
			UNITid NumUnitX = UNITid.NDEF;
			// Y increments use the mapped unit, while Y min and max are converted with the raw
			// axis unit.
			RecalcAccordingUnits((UNITid)dd.UNITid_Y.Val, out NumUnit_dB);
			if (this.coXTime == false) {
				RecalcAccordingUnits((UNITid)dd.UNITid_X.Val, out NumUnitX);
			}
			// Only headers_dB[0] is a heading row; the other four are labels of the Y rows.
			string[] headers_dB = SC_D.tr(new string[]{"Y (vertical-left)", "Min. value", "Max. value", "Increment", "Display labels"});

			// With histogram frequency or no curves, the "Calculated" column stays empty and only
			// the display values are editable.
			if (dd.HistogramFrequency_.Val || ((ArrayList)dd.ListCurveDraw).Count == 0) {
				SC_D.Enlarge_Array(ref objData, new object[,]{
					{headers_dB[0], "", ""},
					{headers_dB[1], "", dd.YAmin},
					{headers_dB[2], "", dd.YAmax},
					{headers_dB[3], "", dd.dYA},
					{headers_dB[4], "", dd.DisplayLabelsY}
				});
			}
			else {
				// Rows are heading, min, max, increment and labels; columns are label, calculated
				// text and display value.
				object[,] objData_ = new object[5, 3];
				objData_[0, 0] = headers_dB[0];
				objData_[0, 1] = "";
				objData_[0, 2] = "";
				
				objData_[1, 0] = headers_dB[1];
				// "#0.##" keeps at most two decimals, e.g. 12.346 gives "12.35" and 3.0 gives "3".
				objData_[1, 1] = SC_D.ConvertToIPifNecessary(min_B, (UNITid)dd.UNITid_Y.Val).ToString("#0.##");
				objData_[1, 2] = dd.YAmin;
				
				objData_[2, 0] = headers_dB[2];
				objData_[2, 1] = SC_D.ConvertToIPifNecessary(max_B, (UNITid)dd.UNITid_Y.Val).ToString("#0.##");
				objData_[2, 2] = dd.YAmax;
				
				objData_[3, 0] = headers_dB[3];
				objData_[3, 1] = SC_D.ConvertToIPifNecessary(dY, NumUnit_dB).ToString("#0.##");
				objData_[3, 2] = dd.dYA;
				
				objData_[4, 0] = headers_dB[4];
				objData_[4, 1] = "";
				objData_[4, 2] = dd.DisplayLabelsY;
				
				SC_D.Enlarge_Array(ref objData, objData_);
			}

			int add = 0;
			if (coSetsettingsXYToOtherDiagramms)
			{
				SC_D.Enlarge_Array(ref objData, new object[,]{
					{SC_D.tr("Set settings to all diagrams of the same type"), "", dd.SetYtoDiagramsSameType}
				});
				// Counts the optional copy row so the X heading index passed to
				// setData_ObjectArray stays correct.
				add = 1;
			}
			// The X heading lands at row 5, or 6 with the copy row above it, which matches the
			// heading indices passed to setData_ObjectArray.
			SC_D.Enlarge_Array(ref objData, new object[,]{
				{SC_D.tr("X (horizontal-bottom)"), "", ""}
			});


			if (coMonthVals == false) {
				if (this.coXTime)
				{// Zeit
					// A time axis has no minimum row. Its Calculated column shows the unit as Hour
					// and shows maxX and dX unconverted.
					SC_D.Enlarge_Array(ref objData, new object[,]{
						{SC_D.tr("Time unit"), SC_D.tr("Hour"), dd.Time_Unit},
						{SC_D.tr("Max. value"), maxX.ToString("#0.##"), dd.XAmax},
						{SC_D.tr("Increment"), dX.ToString("#0.##"), dd.dXA}
					});
				}
				else
				{
					// Non-time X values are converted like Y: min and max with the axis unit, the
					// increment with NumUnitX.
					object[,] objData_ = new object[3, 3];
					objData_[0, 0] = SC_D.tr("Min. value");                                                                       
					objData_[0, 1] = SC_D.ConvertToIPifNecessary(minX, (UNITid)dd.UNITid_X.Val).ToString("#0.##");
					objData_[0, 2] = dd.XAmin;
					objData_[1, 0] = SC_D.tr("Max. value");                                                                       
					objData_[1, 1] = SC_D.ConvertToIPifNecessary(maxX, (UNITid)dd.UNITid_X.Val).ToString("#0.##");
					objData_[1, 2] = dd.XAmax;
					objData_[2, 0] = SC_D.tr("Increment");                                     
					objData_[2, 1] = SC_D.ConvertToIPifNecessary(dX, NumUnitX).ToString("#0.##");
					objData_[2, 2] = dd.dXA;
					SC_D.Enlarge_Array(ref objData, objData_);
				}
			}


			// Present in every layout: row 6 with monthly sums or 9 otherwise, each one higher
			// with the copy row.
			SC_D.Enlarge_Array(ref objData, new object[,]{
				{SC_D.tr("Display labels"), "", dd.DisplayLabelsX}
			});


			if (coMonthVals == false) {
				// With monthly sums there are no X range rows and no averaging row.
				if (coXTime){
					if (this.coXTime)
						SC_D.Enlarge_Array(ref objData, new object[,]{
							{SC_D.tr("Average over") + " [h]", "", dd.Average}
						});
				}
			}

			if (coSetsettingsXYToOtherDiagramms)
			{
				SC_D.Enlarge_Array(ref objData, new object[,]{
					{SC_D.tr("Set settings to all results"), "", dd.SetXtoAllCources}
				});
			}

			// Heading rows are row 0 for the Y block and row 5 or 6 for the X block. The X heading
			// moves down by one when the "same type" row was inserted.
			this.editTable_Params.setData_ObjectArray(objData, new int[]{0, 5 + add});
			this.setDataTableText();

			// Stored WJD values are turned into dates for editing. The calculated period is shown
			// beside the display period for comparison.
			this.dt_start = new DateTime_N(SC_WUFIplus.WJD_DateTime(dd.StartDraw_WJD.Val, true));
			this.dt_end = new DateTime_N(SC_WUFIplus.WJD_DateTime(dd.EndDraw_WJD.Val, true));
			this.calcStart = new DateTime_N(SC_WUFIplus.WJD_DateTime(dd.StartCalcCurves_WJD, true));
			this.calcEnd = new DateTime_N(SC_WUFIplus.WJD_DateTime(dd.EndCalcCurves_WJD, true));

			// The third row holds only the copy-period flag; editTable_time_OnAfterPaint draws a
			// caption across its first two columns.
			this.editTable_time.setData_ObjectArray(new object[,]{
				{SC_D.tr("Start"), this.calcStart, this.dt_start},
				{SC_D.tr("End"), this.calcEnd, this.dt_end}, 
				{"", "", dd.SetTimePeriodToAllGraphs}
			});

			// No change handler is attached to the geometry and legend tables in this form.
			this.editTable_Geometry.setData_ArraycBasic_AddFirstColumn(new object[]{
				dd.Left, dd.Top, dd.Width, dd.Height
			}, 0);
			
			this.editTable_Legend.setData_ArraycBasic_AddFirstColumn(new object[]{
				dd.DisplayLegend, dd.LegendX, dd.LegendY
			}, 0);
			
            // Each row is a d_Text; editTable_AdditionalText_OnGetInfoCell_Object picks which of
            // its fields each column shows.
            editTable_AdditionalText.setData_cBasicArrayList(dd.ListAdditionalTexts, 0, 0);


            // The unit choice applies only to water-content charts. For all others the group is
            // hidden.
            if (dd.isWaterContentDiagarm())
            {
                this.linkedComboBoxUnitWC.setData(dd.Unit_WaterContent);
                groupBoxUnit.Visible = true;
            }
            else
                groupBoxUnit.Visible = false;

			
			// Clearing the flag last lets the unit combo react to the user again. Any combo events
			// raised while the tables above were being filled were ignored.
			this.cosettingData = false;

		}

		/// <summary>
		/// Cells with col below 3 are marked read-only; all others are editable.
		/// </summary>
		private void editTable_time_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly) {
			ReadOnly = col < 3;
		}

		private void editTable_time_OnAfterPaint(System.Drawing.Graphics g) {
			this.editTable_time.ConnectColumns(g, 2, 0, 1, SC_D.tr("Set settings to all diagrams"));
		}

		/// <summary>
		/// These are rows whose first two columns are joined under a caption. add is -1 without the
		/// copy row, so 10 + add names row 9, the X labels row built by setData_ in that case.
		/// </summary>
		private void editTable_Params_OnAfterPaint(System.Drawing.Graphics g) {
			this.editTable_Params.ConnectColumns(g, 4, 0, 1, SC_D.tr("Display labels"));
			// These row indices must follow the row order built in setData_. Inserting or moving a
			// row there shifts every index here, in the read-only check and in the change handler.
			int add = -1;
			if (coSetsettingsXYToOtherDiagramms)
			{
				this.editTable_Params.ConnectColumns(g, 5, 0, 1, SC_D.tr("Set settings to all diagrams of the same type"));
				add = 0;
			}
			if (coXTime && !coMonthVals) {
					this.editTable_Params.ConnectColumns(g, 10 + add, 0, 1, SC_D.tr("Display labels"));
					this.editTable_Params.ConnectColumns(g, 11 + add, 0, 1, SC_D.tr("Average over") + " [h]");
					this.editTable_Params.ConnectColumns(g, 12 + add, 0, 1, SC_D.tr("Set settings to all results"));
			}
			else {
				if (coMonthVals){
						this.editTable_Params.ConnectColumns(g, 7 + add, 0, 1, SC_D.tr("Display labels"));
					if (coSetsettingsXYToOtherDiagramms)
						this.editTable_Params.ConnectColumns(g, 8, 0, 1, SC_D.tr("Set settings to all diagrams of the same type"));
				}
				else {
					this.editTable_Params.ConnectColumns(g, 10 + add, 0, 1, SC_D.tr("Display labels"));
					if (coSetsettingsXYToOtherDiagramms)
						this.editTable_Params.ConnectColumns(g, 11, 0, 1, SC_D.tr("Set settings to all diagrams of the same type"));
				}
			}
		}

		/// <summary>
		/// On a time axis the X increment row is read-only. That is row 8 with the copy row and 7
		/// without it, since the X block holds heading, time unit, max and increment. All other
		/// cells stay editable.
		/// </summary>
		private void editTable_Params_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly) {
			ReadOnly = indexData == (this.coSetsettingsXYToOtherDiagramms ? 8 : 7) && this.coXTime;
		}

		/// <summary>
		/// Column 1 shows Left and column 2 shows Top of the d_Text; any other col shows Text_.
		/// </summary>
		private void editTable_AdditionalText_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o) {
			d_Text text = (d_Text)oData;
			if (col == 1)
				o = text.Left;
			else if (col == 2)
				o = text.Top;
			else
				o = text.Text_;
		}

		private void editTable_time_onDataChanged(int indexData, object oData, int col) {
			// Start and end are both written back whatever cell changed, then the chart time is
			// recalculated. Caption texts and, on a time axis, the X rows depend on it, so they
			// are repainted.
			dd.StartDraw_WJD.Val = SC_WUFIplus.DateTime_WJD(this.dt_start.Val);
			dd.EndDraw_WJD.Val = SC_WUFIplus.DateTime_WJD(this.dt_end.Val);
			dd.Actualize_Time(true);
			this.editTable_Text.Invalidate();
			if (this.coXTime)
				this.editTable_Params.Invalidate();
		}

		/// <summary>
		/// Rows other than the time-unit row, and all rows on a non-time axis, trigger nothing
		/// here.
		/// </summary>
		private void editTable_Params_onDataChanged(int indexData, object oData, int col) {
			if (this.coXTime)
			{
				// The time-unit row (7, or 6 without the copy row) is the only parameter row that
				// forces a time recalculation.
				if (indexData == (this.coSetsettingsXYToOtherDiagramms ? 7 : 6)) {
					dd.Actualize_Time(false);
					this.editTable_Params.Invalidate();
					this.editTable_Text.Invalidate();
				}
			}
		}

        private void linkedComboBoxUnitWC_SelectedIndexChanged(object sender, EventArgs e)
        {
            // setData_ fills the combo itself and this handler calls setData_ again. The flag
            // stops that from recursing or rebuilding mid-fill.
            if (cosettingData)
                return;

            // The unit change alters axis values, so the whole dialog is rebuilt from the chart
            // instead of patching single cells.
            dd.setUnitwaterContent();
            // The order is: switch the unit, call SetAxisFirst(false), then rebuild, so setData_
            // reads the chart after both calls.
            dd.SetAxisFirst(false);
            setData_(dd);
        }

        /// <summary>
        /// Unit cells come from dd.UnitY.s and dd.UnitX.s; the Top and Period rows hold a single
        /// space instead.
        /// </summary>
        private void setDataTableText() {
			this.editTable_Text.setData_ObjectArray(new object[,]{
				{SC_D.tr("Left"), dd.DescrLeft, dd.UnitY.s, dd.DistDescrLeft, dd.DisplayDescrLeft},
				{SC_D.tr("Bottom"), dd.DescrBottom, dd.UnitX.s, dd.DistDescrBottom, dd.DisplayDescrBottom}, 
				{SC_D.tr("Top"), dd.DescrTop, " ", dd.DistDescrTop, dd.DisplayDescrTop}, 
				{SC_D.tr("Period"), dd.DescrTime, " ", dd.DistDescrTime, dd.DisplayDescrTime}
			});

		}

        /// <summary>
        /// Verbraucht alle verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; base.Dispose disposes the form and its
            // child controls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor behandelt werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.editTable_Params = new MelmeLio.EditTable();
            this.editTable_time = new MelmeLio.EditTable();
            this.editTable_Geometry = new MelmeLio.EditTable();
            this.editTable_Legend = new MelmeLio.EditTable();
            this.editTable_Text = new MelmeLio.EditTable();
            this.editTable_AdditionalText = new MelmeLio.EditTable();
            this.groupBoxUnit = new System.Windows.Forms.GroupBox();
            this.linkedComboBoxUnitWC = new TallaNia.LinkedComboBox();
            this.groupBoxUnit.SuspendLayout();
            this.SuspendLayout();
            // 
            // editTable_Params
            // 
            this.editTable_Params.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Params.AdjustHeightToCount = false;
            this.editTable_Params.Always_SelectedRow = false;
            this.editTable_Params.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Params.Button_Copy = false;
            this.editTable_Params.Button_Delete = false;
            this.editTable_Params.Button_Insert = false;
            this.editTable_Params.Button_New = false;
            this.editTable_Params.Caption = "Axis";
            this.editTable_Params.Column_Titles = new string[] {
        "Specification",
        "Calculated",
        "Display"};
            this.editTable_Params.Column_Width = new int[] {
        150,
        82,
        82};
            this.editTable_Params.ComboBox_toolStrip = false;
            this.editTable_Params.Count_Columns = 3;
            this.editTable_Params.Count_Rows = 13;
            this.editTable_Params.FirstColumn_Numbers = false;
            this.editTable_Params.Fit_CountRows_ToHeight = false;
            this.editTable_Params.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Params.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Params.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Params.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Params.Height_Heading = 28;
            this.editTable_Params.Label_toolStrip = false;
            this.editTable_Params.Location = new System.Drawing.Point(13, 149);
            this.editTable_Params.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Params.MaxLength_EditString = 100;
            this.editTable_Params.MoveRow_UpDown = false;
            this.editTable_Params.Name = "editTable_Params";
            this.editTable_Params.Notify_Changes = false;
            this.editTable_Params.ScrollBar_Always = false;
            this.editTable_Params.Size = new System.Drawing.Size(317, 367);
            this.editTable_Params.TabIndex = 3;
            this.editTable_Params.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Params.Tool_Strip = false;
            this.editTable_Params.Translate_Caption = true;
            this.editTable_Params.Translate_ColumnTitles = true;
            this.editTable_Params.Width_Design = 317;
            this.editTable_Params.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_Params_OnGetInfoCell_ReadOnly);
            this.editTable_Params.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Params_onDataChanged);
            this.editTable_Params.OnAfterPaint += new MelmeLio.EditTable.AfterPaint(this.editTable_Params_OnAfterPaint);
            // 
            // editTable_time
            // 
            this.editTable_time.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_time.AdjustHeightToCount = false;
            this.editTable_time.Always_SelectedRow = false;
            this.editTable_time.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_time.Button_Copy = false;
            this.editTable_time.Button_Delete = false;
            this.editTable_time.Button_Insert = false;
            this.editTable_time.Button_New = false;
            this.editTable_time.Caption = "Time";
            this.editTable_time.Column_Titles = new string[] {
        " ",
        "Calculated~date/time",
        "Display~date/time"};
            this.editTable_time.Column_Width = new int[] {
        50,
        130,
        130};
            this.editTable_time.ComboBox_toolStrip = false;
            this.editTable_time.Count_Columns = 3;
            this.editTable_time.Count_Rows = 3;
            this.editTable_time.FirstColumn_Numbers = false;
            this.editTable_time.Fit_CountRows_ToHeight = false;
            this.editTable_time.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_time.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_time.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_time.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_time.Height_Heading = 45;
            this.editTable_time.Label_toolStrip = false;
            this.editTable_time.Location = new System.Drawing.Point(13, 1);
            this.editTable_time.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_time.MaxLength_EditString = 100;
            this.editTable_time.MoveRow_UpDown = false;
            this.editTable_time.Name = "editTable_time";
            this.editTable_time.Notify_Changes = false;
            this.editTable_time.ScrollBar_Always = false;
            this.editTable_time.Size = new System.Drawing.Size(313, 144);
            this.editTable_time.TabIndex = 4;
            this.editTable_time.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_time.Tool_Strip = false;
            this.editTable_time.Translate_Caption = false;
            this.editTable_time.Translate_ColumnTitles = true;
            this.editTable_time.Width_Design = 313;
            this.editTable_time.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_time_OnGetInfoCell_ReadOnly);
            this.editTable_time.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_time_onDataChanged);
            this.editTable_time.OnAfterPaint += new MelmeLio.EditTable.AfterPaint(this.editTable_time_OnAfterPaint);
            // 
            // editTable_Geometry
            // 
            this.editTable_Geometry.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Geometry.AdjustHeightToCount = false;
            this.editTable_Geometry.Always_SelectedRow = false;
            this.editTable_Geometry.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Geometry.Button_Copy = false;
            this.editTable_Geometry.Button_Delete = false;
            this.editTable_Geometry.Button_Insert = false;
            this.editTable_Geometry.Button_New = false;
            this.editTable_Geometry.Caption = "Geometry";
            this.editTable_Geometry.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_Geometry.Column_Width = new int[] {
        90,
        60};
            this.editTable_Geometry.ComboBox_toolStrip = false;
            this.editTable_Geometry.Count_Columns = 2;
            this.editTable_Geometry.Count_Rows = 4;
            this.editTable_Geometry.FirstColumn_Numbers = false;
            this.editTable_Geometry.Fit_CountRows_ToHeight = false;
            this.editTable_Geometry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Geometry.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Geometry.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Geometry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Geometry.Height_Heading = 0;
            this.editTable_Geometry.Label_toolStrip = false;
            this.editTable_Geometry.Location = new System.Drawing.Point(342, 0);
            this.editTable_Geometry.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Geometry.MaxLength_EditString = 100;
            this.editTable_Geometry.MoveRow_UpDown = false;
            this.editTable_Geometry.Name = "editTable_Geometry";
            this.editTable_Geometry.Notify_Changes = false;
            this.editTable_Geometry.ScrollBar_Always = false;
            this.editTable_Geometry.Size = new System.Drawing.Size(153, 123);
            this.editTable_Geometry.TabIndex = 5;
            this.editTable_Geometry.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Geometry.Tool_Strip = false;
            this.editTable_Geometry.Translate_Caption = true;
            this.editTable_Geometry.Translate_ColumnTitles = false;
            this.editTable_Geometry.Width_Design = 153;
            // 
            // editTable_Legend
            // 
            this.editTable_Legend.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Legend.AdjustHeightToCount = false;
            this.editTable_Legend.Always_SelectedRow = false;
            this.editTable_Legend.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Legend.Button_Copy = false;
            this.editTable_Legend.Button_Delete = false;
            this.editTable_Legend.Button_Insert = false;
            this.editTable_Legend.Button_New = false;
            this.editTable_Legend.Caption = "Legend";
            this.editTable_Legend.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_Legend.Column_Width = new int[] {
        90,
        60};
            this.editTable_Legend.ComboBox_toolStrip = false;
            this.editTable_Legend.Count_Columns = 2;
            this.editTable_Legend.Count_Rows = 4;
            this.editTable_Legend.FirstColumn_Numbers = false;
            this.editTable_Legend.Fit_CountRows_ToHeight = false;
            this.editTable_Legend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Legend.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Legend.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Legend.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Legend.Height_Heading = 0;
            this.editTable_Legend.Label_toolStrip = false;
            this.editTable_Legend.Location = new System.Drawing.Point(511, 0);
            this.editTable_Legend.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Legend.MaxLength_EditString = 100;
            this.editTable_Legend.MoveRow_UpDown = false;
            this.editTable_Legend.Name = "editTable_Legend";
            this.editTable_Legend.Notify_Changes = false;
            this.editTable_Legend.ScrollBar_Always = false;
            this.editTable_Legend.Size = new System.Drawing.Size(153, 123);
            this.editTable_Legend.TabIndex = 6;
            this.editTable_Legend.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Legend.Tool_Strip = false;
            this.editTable_Legend.Translate_Caption = true;
            this.editTable_Legend.Translate_ColumnTitles = false;
            this.editTable_Legend.Width_Design = 153;
            // 
            // editTable_Text
            // 
            this.editTable_Text.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Text.AdjustHeightToCount = false;
            this.editTable_Text.Always_SelectedRow = false;
            this.editTable_Text.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Text.Button_Copy = false;
            this.editTable_Text.Button_Delete = false;
            this.editTable_Text.Button_Insert = false;
            this.editTable_Text.Button_New = false;
            this.editTable_Text.Caption = "Text";
            this.editTable_Text.Column_Titles = new string[] {
        "xx",
        "xx",
        "xx",
        "xx",
        "xx"};
            this.editTable_Text.Column_Width = new int[] {
        65,
        200,
        50,
        50,
        53};
            this.editTable_Text.ComboBox_toolStrip = false;
            this.editTable_Text.Count_Columns = 5;
            this.editTable_Text.Count_Rows = 4;
            this.editTable_Text.FirstColumn_Numbers = false;
            this.editTable_Text.Fit_CountRows_ToHeight = false;
            this.editTable_Text.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Text.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Text.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Text.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Text.Height_Heading = 33;
            this.editTable_Text.Label_toolStrip = false;
            this.editTable_Text.Location = new System.Drawing.Point(341, 126);
            this.editTable_Text.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Text.MaxLength_EditString = 100;
            this.editTable_Text.MoveRow_UpDown = false;
            this.editTable_Text.Name = "editTable_Text";
            this.editTable_Text.Notify_Changes = false;
            this.editTable_Text.ScrollBar_Always = false;
            this.editTable_Text.Size = new System.Drawing.Size(421, 156);
            this.editTable_Text.TabIndex = 7;
            this.editTable_Text.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Text.Tool_Strip = false;
            this.editTable_Text.Translate_Caption = true;
            this.editTable_Text.Translate_ColumnTitles = false;
            this.editTable_Text.Width_Design = 421;
            // 
            // editTable_AdditionalText
            // 
            this.editTable_AdditionalText.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_AdditionalText.AdjustHeightToCount = false;
            this.editTable_AdditionalText.Always_SelectedRow = false;
            this.editTable_AdditionalText.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_AdditionalText.Button_Copy = true;
            this.editTable_AdditionalText.Button_Delete = true;
            this.editTable_AdditionalText.Button_Insert = true;
            this.editTable_AdditionalText.Button_New = true;
            this.editTable_AdditionalText.Caption = "Additional text";
            this.editTable_AdditionalText.Column_Titles = new string[] {
        "Left~[cm]",
        "Top~[cm]",
        "Text",
        " "};
            this.editTable_AdditionalText.Column_Width = new int[] {
        65,
        65,
        197,
        90};
            this.editTable_AdditionalText.ComboBox_toolStrip = false;
            this.editTable_AdditionalText.Count_Columns = 3;
            this.editTable_AdditionalText.Count_Rows = 7;
            this.editTable_AdditionalText.FirstColumn_Numbers = false;
            this.editTable_AdditionalText.Fit_CountRows_ToHeight = false;
            this.editTable_AdditionalText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_AdditionalText.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_AdditionalText.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_AdditionalText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_AdditionalText.Height_Heading = 33;
            this.editTable_AdditionalText.Label_toolStrip = false;
            this.editTable_AdditionalText.Location = new System.Drawing.Point(342, 288);
            this.editTable_AdditionalText.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_AdditionalText.MaxLength_EditString = 100;
            this.editTable_AdditionalText.MoveRow_UpDown = false;
            this.editTable_AdditionalText.Name = "editTable_AdditionalText";
            this.editTable_AdditionalText.Notify_Changes = false;
            this.editTable_AdditionalText.ScrollBar_Always = false;
            this.editTable_AdditionalText.Size = new System.Drawing.Size(421, 228);
            this.editTable_AdditionalText.TabIndex = 8;
            this.editTable_AdditionalText.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_AdditionalText.Tool_Strip = true;
            this.editTable_AdditionalText.Translate_Caption = true;
            this.editTable_AdditionalText.Translate_ColumnTitles = false;
            this.editTable_AdditionalText.Width_Design = 421;
            this.editTable_AdditionalText.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_AdditionalText_OnGetInfoCell_Object);
            // 
            // groupBoxUnit
            // 
            this.groupBoxUnit.Controls.Add(this.linkedComboBoxUnitWC);
            this.groupBoxUnit.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.groupBoxUnit.Location = new System.Drawing.Point(669, 5);
            this.groupBoxUnit.Name = "groupBoxUnit";
            this.groupBoxUnit.Size = new System.Drawing.Size(94, 118);
            this.groupBoxUnit.TabIndex = 9;
            this.groupBoxUnit.TabStop = false;
            this.groupBoxUnit.Text = "Unit";
            // 
            // linkedComboBoxUnitWC
            // 
            this.linkedComboBoxUnitWC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBoxUnitWC.FormattingEnabled = true;
            this.linkedComboBoxUnitWC.Items_Dynamical = true;
            this.linkedComboBoxUnitWC.LabelAssociated = null;
            this.linkedComboBoxUnitWC.Location = new System.Drawing.Point(10, 23);
            this.linkedComboBoxUnitWC.Name = "linkedComboBoxUnitWC";
            this.linkedComboBoxUnitWC.Notify_Changes = false;
            this.linkedComboBoxUnitWC.Size = new System.Drawing.Size(78, 23);
            this.linkedComboBoxUnitWC.TabIndex = 0;
            this.linkedComboBoxUnitWC.SelectedIndexChanged += new System.EventHandler(this.linkedComboBoxUnitWC_SelectedIndexChanged);
            // 
            // Form_DiagramSimple
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(773, 527);
            this.Controls.Add(this.groupBoxUnit);
            this.Controls.Add(this.editTable_AdditionalText);
            this.Controls.Add(this.editTable_Text);
            this.Controls.Add(this.editTable_Legend);
            this.Controls.Add(this.editTable_Geometry);
            this.Controls.Add(this.editTable_time);
            this.Controls.Add(this.editTable_Params);
            this.Name = "Form_DiagramSimple";
            this.Controls.SetChildIndex(this.editTable_Params, 0);
            this.Controls.SetChildIndex(this.editTable_time, 0);
            this.Controls.SetChildIndex(this.editTable_Geometry, 0);
            this.Controls.SetChildIndex(this.editTable_Legend, 0);
            this.Controls.SetChildIndex(this.editTable_Text, 0);
            this.Controls.SetChildIndex(this.editTable_AdditionalText, 0);
            this.Controls.SetChildIndex(this.groupBoxUnit, 0);
            this.groupBoxUnit.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
	}
}

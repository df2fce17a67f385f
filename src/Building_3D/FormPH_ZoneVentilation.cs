/*
 * A dialog for editing a zone's rooms in a table that shows each room's design flows, average
 * supply and exhaust flows and air change rate, with a totals row painted under the flow columns.
 * setData loads the zone, sums the net volume of every heated zone in the building, recalculates
 * each room through YourTabSelected, then fills the room table and the side table for the selected
 * room. Edits in either table recalculate the selected room, rebuild SumRoomVentilation in
 * calcSums and refresh the table, and OnAfterPaint draws those totals. ActRoom follows the
 * selected row and is refreshed by setAdditionalData.
 */
using passive;
using BranoRia;
using MelmeLio;
using RS_Forms;
using RS_Output;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Building_3D {
    /// <summary>
    /// setData has to run before any table handler, because dz stays null until then and the
    /// handlers read it.
    /// </summary>
    public class FormPH_ZoneVentilation : Form_BaseIntDialog {
        private EditTable editTable_ListRoom;
        private Button button1;
        private EditTable editTableAdd;
        private Label label1;

        /// <summary>
        /// The zone being edited, set by setData; its room list is what both tables show.
        /// </summary>
        d_Zone dz = null;
        /// <summary>
        /// Totals drawn below heading cells 4..8 (index = cell - 4). Entries 0..3 are flow sums and
        /// entry 4 is the air change rate, so the length must match that column range.
        /// </summary>
        double[] SumRoomVentilation = new double[5];
        /// <summary>
        /// The room in the selected row, or null when none is selected. Both onDataChanged handlers
        /// act on it directly.
        /// </summary>
        dPH_Room ActRoom = null;
        /// <summary>
        /// A default room whose fields fill the extra table when nothing is selected, and which
        /// supplies the interzonal flow shown for type 99 rooms.
        /// </summary>
        dPH_Room RoomNull = new dPH_Room();
        /// <summary>
        /// Passed to every room's Calc_UtilFactor_AverageChangeRate call.
        /// </summary>
        c_passive phpp_case = null;
        /// <summary>
        /// Sums over every heated zone of the building, not just this zone, so the rate in the
        /// totals row refers to the whole building.
        /// </summary>
        double suNetVolumeBuilding = 0; // temperature controlled or cooled
        private System.ComponentModel.IContainer components = null;

        public FormPH_ZoneVentilation() {
            InitializeComponent();
            Translate();
            HelpID = 1390;
            // Sets heading 8 again so its title carries the air-change unit.
            editTable_ListRoom.setColumnTitle(true, 8, "Average air~change rate", UNITid.ACH);
            for (int i = 0; i < SumRoomVentilation.Length; i++) SumRoomVentilation[i] = 0;
        }

        public override void setData(object o) {
            dz = (d_Zone)o;
            base.set_Data(o, null);
            // Reset because setData can run again, which would otherwise add the volumes twice.
            suNetVolumeBuilding = 0;
            foreach (d_Zone z in dz.pVar.Building.ListZones) {
                if (z.isHeatedZone()) {
                    // Net volume is floor area times clear room height, e.g. 100 m² × 2.5 m = 250
                    // m³.
                    suNetVolumeBuilding += z.FloorArea.ActValue() * z.PH_Zone.ClearRoomHeight.ActValue();
                }
            }

            // Must be set before YourTabSelected, which passes it to every room's recalculation.
            phpp_case = dz.pVar.PH_Variant.get_phpp_case();
            YourTabSelected();

            calcSums();
            editTable_ListRoom.setData_cBasicArrayList(dz.PH_Zone.ListRoom);
            // Reads the selected row, so it must follow loading the list into the table.
            setAdditionalData();
        }

        private void button1_Click(object sender, EventArgs e) {
            dz.PH_Zone.ListRoom.FillWithStandard();
            // Sums are rebuilt before the table reloads, so the next paint shows totals for the
            // new list.
            calcSums();
            editTable_ListRoom.setData_cBasicArrayList(dz.PH_Zone.ListRoom);
            // Loading the standard set replaces the list, so listeners are told about the change.
            SC_ProgData.Data_Changed(this, dz.PH_Zone);
        }

        /// <summary>
        /// Supplies the value of each cell by data column. Columns 7 and 8 show average supply and
        /// exhaust flow to one decimal, and column 9 the air change rate. Each is passed to
        /// SC_D.BDD with a hint number offset from the room's HintNrFirstFree.
        /// </summary>
        private void editTable_ListRoom_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o) {
            dPH_Room r = (dPH_Room)oData;
            if (col == 1) o = r.Name;
            else if (col == 2) o = r.Type;
            else if (col == 3) o = r.Count;
            else if (col == 4) o = r.IdentNrVentPattern;
            else if (col == 5) o = r.DesignFlowRateSupply;
            else if (col == 6) o = r.DesignFlowRateExhaust;
            else if (col == 7) o = SC_D.BDD(r.getAverageVolumeFlowRate_m3_h(true, true).ToString("#0.#"), r.HintNrFirstFree + 1);
            else if (col == 8) o = SC_D.BDD(r.getAverageVolumeFlowRate_m3_h(false, true).ToString("#0.#"), r.HintNrFirstFree + 2);
            else if (col == 9) o = SC_D.BDD(r.AverageAirChange.s, r.HintNrFirstFree + 3);
        }

        private void editTable_ListRoom_onDataChanged(int indexData, object oData, int col) {
            // Column 1 is the name, so only the caption of the extra table needs updating, with no
            // recalculation.
            if (col == 1) setCaptionAdditionalData();
            else {
                if (col == 2) {
                    // Room type 99 keeps its flows as entered; other types reload defaults, and
                    // the extra table is rebuilt since its values may change.
                    if (ActRoom.Type.Val != 99) {
                        ActRoom.getDefaltVolumeVent(false, true);
                    }
                    setAdditionalData();
                }
                // Recalculate the room before summing so the totals row matches the table.
                ActRoom.Calc_UtilFactor_AverageChangeRate(phpp_case);
                calcSums();
                editTable_ListRoom.Refresh();
            }
        }


        private void editTable_ListRoom_OnAfterPaint(Graphics g) {
            // Heading cells 4..7 carry the design and average flow pairs, which puts heading cell
            // 4 over data column 5 (design supply).
            editTable_ListRoom.ConnectColumns(g, 4, 5, 0.5, 0.5, SC_D.tr("Design volume flow rate") + " " + SC_D.sUnit(UNITid.m3_h, true), SC_D.tr("supply air"), SC_D.tr("exhaust air"), 1);
            editTable_ListRoom.ConnectColumns(g, 6, 7, 0.5, 0.5, SC_D.tr("Average volume flow rate") + " " + SC_D.sUnit(UNITid.m3_h, true), SC_D.tr("supply air"), SC_D.tr("exhaust air"), 1);
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Near;
            stringFormat.LineAlignment = StringAlignment.Center;

            Rectangle rect;
            int left, right;
            // Cells 4..8 map to SumRoomVentilation[0..4]. The totals row sits one row high
            // directly under the table.
            for (int i = 4; i < 9; i++) {
                string s = SumRoomVentilation[i - 4].ToString("#0.##");
                TableCell tc = (TableCell)editTable_ListRoom.CellsHeading[i];
                left = tc.rect.Left;
                right = tc.rect.Right;

                rect = new Rectangle(left, editTable_ListRoom.BottomTable, right - left, editTable_ListRoom.HeightRows);
                g.DrawRectangle(SC_EditTable.penShadowColor, rect);
                g.DrawString(s, Font, SC_EditTable.brushForeColor, rect, stringFormat);
                // A special-text marker is drawn just left of the first total cell only.
                if (i == 4) C_Draw.DrawTextSpecial(left - 3, editTable_ListRoom.BottomTable + 3, "#S|", 2, 0, SC_EditTable.FontNormal, SC_EditTable.FontSmall, SC_EditTable.FontGreek, SC_EditTable.FontGreekSmall, g);

                // The vertical separators run from the bottom of the heading to the bottom of the
                // table, so each column is boxed through all rows.
                g.DrawLine(SC_EditTable.penShadowColor, left, editTable_ListRoom.BottomHeading, left, editTable_ListRoom.BottomTable);
                // Right border only after the last column, because each column draws just its left
                // edge.
                if (i == 8) g.DrawLine(SC_EditTable.penShadowColor, right, editTable_ListRoom.BottomHeading, right, editTable_ListRoom.BottomTable);
            }

            // StringFormat holds a GDI+ resource, so it is disposed once painting ends.
            stringFormat.Dispose();
        }

        /// <summary>
        /// Selects the ventilation utilisation-pattern list, recalculates every room in the zone,
        /// rebuilds the sums and notifies listeners. It needs dz set, since the room loop reads it.
        /// </summary>
        public override void YourTabSelected() {
            SC_ProgData.setList_PHUtilisationPattern(SC_ProgData.indexListPH_UtilisationPatternVentDynamic);
            foreach (dPH_Room r in dz.PH_Zone.ListRoom) r.Calc_UtilFactor_AverageChangeRate(phpp_case);
            if (dz != null) calcSums();
            SC_ProgData.Data_Changed(this, dz);
        }

        private void editTable_ListRoom_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly) {
            // Columns 7..9 are derived values and cannot be edited.
            ReadOnly = col > 6;
        }

        /// <summary>
        /// Rows of the extra table are 0 interzonal flow, 1 area and 2 room height. The caption is
        /// then updated to name the room.
        /// </summary>
        private void setAdditionalData() {
            ActRoom = (dPH_Room)editTable_ListRoom.ActObject();

            if (ActRoom == null) {
                // With no selection the extra table still shows rows from RoomNull, all read-only,
                // so edits never arrive with ActRoom null.
                editTableAdd.setData_ArraycBasic_AddFirstColumn(new object[] { RoomNull.VolumeFlowinterzonal, RoomNull.Area, RoomNull.RoomHeight }, 0);
            } else {
                String_NV vfi = ActRoom.VolumeFlowinterzonal;
                // For type 99 the extra table shows RoomNull's interzonal flow instead of the
                // room's own.
                if (ActRoom.Type.Val == 99) vfi = RoomNull.VolumeFlowinterzonal;
                editTableAdd.setData_ArraycBasic_AddFirstColumn(new object[] { vfi, ActRoom.Area, ActRoom.RoomHeight }, 0);
            }
            setCaptionAdditionalData();
        }

        private void setCaptionAdditionalData() {
            string sCaption = SC_D.tr("Additional data");
            if (ActRoom != null) {
                sCaption += ": " + ActRoom.Name.s;
            }
            editTableAdd.Caption = sCaption;
        }

        private void editTable_ListRoom_OnChangeObjectSelected(object oData) {
            setAdditionalData();
        }

        private void editTableAdd_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly) {
            // Everything is read-only by default, so with no selected room the RoomNull values
            // cannot be edited.
            bool b = true;
            if (ActRoom != null) {
                b = false;
                // Row 1 can be edited only for type 99.
                if (ActRoom.Type.Val != 99 && row == 1) b = true;
            }
            ReadOnly = b;
        }

        /// <summary>
        /// Extra-table values feed the room's average air change, so the room is recalculated and
        /// the list repainted with new totals.
        /// </summary>
        private void editTableAdd_onDataChanged(int indexData, object oData, int col) {
            ActRoom.Calc_UtilFactor_AverageChangeRate(phpp_case);
            calcSums();
            editTable_ListRoom.Refresh();
        }

        private void calcSums() {

            // The zone sum takes a 1-based selector. Selectors 1..4 fill entries 0..3 in the order
            // of heading cells 4..7.
            for (int i = 0; i < 4; i++) {
                SumRoomVentilation[i] = dz.PH_Zone.getSumRoomVentilation_m3_h(i + 1);
            }
            // The threshold avoids dividing by a zero or near-zero volume when the building has no
            // heated zone.
            if (suNetVolumeBuilding > 0.00001) {
                // Air change rate = larger of the two average-flow totals / heated net volume,
                // e.g. max(600, 450) m³/h / 1500 m³ = 0.4 per hour. This uses the SI flows, so it
                // must run before the unit conversion below.
                SumRoomVentilation[4] = Math.Max(SumRoomVentilation[2], SumRoomVentilation[3]) / suNetVolumeBuilding;
            } else SumRoomVentilation[4] = 0;
            // Only the four flow totals are converted; index 4 is a rate per hour and stays as
            // computed.
            for (int i = 0; i < 4; i++) SumRoomVentilation[i] = SC_D.ConvertToIPifNecessary(SumRoomVentilation[i], UNITid.m3_h);
        }

        protected override void Dispose(bool disposing) {
            // Frees designer-created components only on explicit disposal, then lets the base form
            // dispose the controls.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, the room table with nine data columns and the three-row extra
        /// table, and hooks every handler used above.
        /// </summary>
        private void InitializeComponent() {
            this.editTable_ListRoom = new MelmeLio.EditTable();
            this.button1 = new System.Windows.Forms.Button();
            this.editTableAdd = new MelmeLio.EditTable();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // editTable_ListRoom
            // 
            this.editTable_ListRoom.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_ListRoom.AdjustHeightToCount = false;
            this.editTable_ListRoom.Always_SelectedRow = true;
            this.editTable_ListRoom.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_ListRoom.Button_Copy = false;
            this.editTable_ListRoom.Button_Delete = true;
            this.editTable_ListRoom.Button_Insert = false;
            this.editTable_ListRoom.Button_New = true;
            this.editTable_ListRoom.Caption = "Rooms";
            this.editTable_ListRoom.Column_Titles = new string[] {
        "Name",
        "Room~type",
        "Quantity",
        "Utilization~pattern",
        "xx",
        "xx",
        "xx",
        "xx",
        "Average air~change rate",
        "",
        " "};
            this.editTable_ListRoom.Column_Width = new int[] {
        120,
        90,
        65,
        130,
        90,
        90,
        90,
        90,
        85,
        85};
            this.editTable_ListRoom.ComboBox_toolStrip = false;
            this.editTable_ListRoom.Count_Columns = 9;
            this.editTable_ListRoom.Count_Rows = 10;
            this.editTable_ListRoom.FirstColumn_Numbers = false;
            this.editTable_ListRoom.Fit_CountRows_ToHeight = false;
            this.editTable_ListRoom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_ListRoom.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_ListRoom.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_ListRoom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_ListRoom.Height_Heading = 60;
            this.editTable_ListRoom.Label_toolStrip = false;
            this.editTable_ListRoom.Location = new System.Drawing.Point(6, 6);
            this.editTable_ListRoom.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_ListRoom.MaxLength_EditString = 100;
            this.editTable_ListRoom.MoveRow_UpDown = false;
            this.editTable_ListRoom.Name = "editTable_ListRoom";
            this.editTable_ListRoom.Notify_Changes = true;
            this.editTable_ListRoom.ScrollBar_Always = false;
            this.editTable_ListRoom.Size = new System.Drawing.Size(940, 360);
            this.editTable_ListRoom.TabIndex = 15;
            this.editTable_ListRoom.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_ListRoom.Tool_Strip = true;
            this.editTable_ListRoom.Translate_Caption = false;
            this.editTable_ListRoom.Translate_ColumnTitles = true;
            this.editTable_ListRoom.Width_Design = 940;
            this.editTable_ListRoom.OnGetInfoCell_Object += new EditTable.GetInfoCell(editTable_ListRoom_OnGetInfoCell_Object);
            this.editTable_ListRoom.OnGetInfoCell_ReadOnly += new EditTable.GetInfoCellReadOnly(editTable_ListRoom_OnGetInfoCell_ReadOnly);
            this.editTable_ListRoom.onDataChanged += new EditTable.DataChanged(editTable_ListRoom_onDataChanged);
            this.editTable_ListRoom.OnChangeObjectSelected += new EditTable.ChangeObjectSelected(editTable_ListRoom_OnChangeObjectSelected);
            this.editTable_ListRoom.OnAfterPaint += new EditTable.AfterPaint(editTable_ListRoom_OnAfterPaint);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(491, 382);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(287, 33);
            this.button1.TabIndex = 16;
            this.button1.Text = "Standard dataset";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // editTableAdd
            // 
            this.editTableAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTableAdd.AdjustHeightToCount = false;
            this.editTableAdd.Always_SelectedRow = false;
            this.editTableAdd.BackColor = System.Drawing.SystemColors.Control;
            this.editTableAdd.Button_Copy = false;
            this.editTableAdd.Button_Delete = false;
            this.editTableAdd.Button_Insert = false;
            this.editTableAdd.Button_New = false;
            this.editTableAdd.Caption = "Table";
            this.editTableAdd.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTableAdd.Column_Width = new int[] {
        315,
        90};
            this.editTableAdd.ComboBox_toolStrip = false;
            this.editTableAdd.Count_Columns = 2;
            this.editTableAdd.Count_Rows = 3;
            this.editTableAdd.FirstColumn_Numbers = false;
            this.editTableAdd.Fit_CountRows_ToHeight = false;
            this.editTableAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableAdd.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableAdd.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTableAdd.Height_Heading = 0;
            this.editTableAdd.Label_toolStrip = false;
            this.editTableAdd.Location = new System.Drawing.Point(6, 367);
            this.editTableAdd.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTableAdd.MaxLength_EditString = 100;
            this.editTableAdd.MoveRow_UpDown = false;
            this.editTableAdd.Name = "editTableAdd";
            this.editTableAdd.Notify_Changes = true;
            this.editTableAdd.ScrollBar_Always = false;
            this.editTableAdd.Size = new System.Drawing.Size(409, 99);
            this.editTableAdd.TabIndex = 17;
            this.editTableAdd.TextPosition_HeadingCells = new int[] {
        1};
            this.editTableAdd.Tool_Strip = false;
            this.editTableAdd.Translate_Caption = true;
            this.editTableAdd.Translate_ColumnTitles = true;
            this.editTableAdd.Width_Design = 409;
            this.editTableAdd.OnGetInfoCell_ReadOnly += new EditTable.GetInfoCellReadOnly(editTableAdd_OnGetInfoCell_ReadOnly);
            this.editTableAdd.onDataChanged += new EditTable.DataChanged(editTableAdd_onDataChanged);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label1.Location = new System.Drawing.Point(6, 472);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(409, 38);
            this.label1.TabIndex = 18;
            this.label1.Text = "Needed only to evaluate the average room air change rate. Not for further calcula" +
    "tions";
            // 
            // FormPH_ZoneVentilation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1069, 561);
            this.Controls.Add(this.editTableAdd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.editTable_ListRoom);
            this.Name = "FormPH_ZoneVentilation";
            this.Controls.SetChildIndex(this.editTable_ListRoom, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.editTableAdd, 0);
            this.ResumeLayout(false);

        }
    }
}

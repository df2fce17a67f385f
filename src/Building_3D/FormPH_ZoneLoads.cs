/*
 * Edits a zone's internal loads through three linked tables: occupant and moisture values, the
 * zone's list of home devices, and an additional-data pane for the selected device. setData binds
 * the tables and caches the building type and calculation flags that the cell and change handlers
 * read later, so it must run before any of those handlers fires. Selecting, creating, inserting or
 * retyping a device rebuilds the pane from that device's objects_ list. Moisture edits and some
 * pane edits repaint the device list. A button replaces the list with a standard set and reports
 * the zone as changed.
 */
using RS_Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using MelmeLio;
using BranoRia;

namespace Building_3D
{
    public class FormPH_ZoneLoads : Form_BaseIntDialog
    {
        /// <summary>
        /// The object handed to setData; its dZ is the zone whose data all three tables show.
        /// </summary>
        private d_ZoneLoads dzl;
        private d_Zone dz;
        /// <summary>
        /// Building type at index 0 of the zone's variant; the type and quantity cells are
        /// formatted with it. It stays null until setData runs.
        /// </summary>
        dBuildingPart_PH bp;
        bool isNotResidential = true;
        /// <summary>
        /// This flag and the next go to SetObjectsAccordingCalcMethod, which fills a device's
        /// objects_ list and so decides which rows the additional-data pane gets.
        /// </summary>
        bool coPhius2018;
        bool coWaterPipingUsed;
        private System.ComponentModel.IContainer components = null;
        private EditTable editTable_ListHomeDevice;
        private EditTable editTableAddData;
        private EditTable editTable_OccupantsMoisture;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label labelOptional;

        public FormPH_ZoneLoads()
        {
            InitializeComponent();
            Translate();

            HelpID = 1395;
        }

        public override void setData(object o)
        {
            // The cast throws if o is not a d_ZoneLoads.
            dzl = (d_ZoneLoads)o;
            set_Data(o, dzl.dZ);

            dz = dzl.dZ;

            // Set the valid reference-quantity choices on every device before binding, so column 2
            // shows a valid value for each row from the start.
            dz.PH_Zone.ListHomeDevice.SetValidListNumbersReferenceQuantity();

            // These values are set only here. The additional-data handlers use them until the next
            // setData.
            bp = dz.pVar.PH_Variant.getPH_BuildingType(0);
            isNotResidential = !dz.isResidential();
            coPhius2018 = SC_ProgData.isPHIUS2018input(dz.pVar);
            coWaterPipingUsed = dz.pVar.HVAC.coHotWaterPipingUsed_PH();

            // Edits in this table raise editTable_OccupantsMoisture_onDataChanged.
            editTable_OccupantsMoisture.setData_ArraycBasic_AddFirstColumn(
                dz.PH_Zone.getObjectsArray(Num_GetObjects._25_dPH_EditZonePep_Object), 1);

            // The device list is bound after bp and dz are set, because its cell getters read both
            // on every paint.
            editTable_ListHomeDevice.setData_cBasicArrayList(dz.PH_Zone.ListHomeDevice);
        }

        /// <summary>
        /// Column map: 1 type, 2 reference quantity, 3 quantity computed with bp and dz, 4 in
        /// conditioned space. Reading column 4 also writes WithinTE for types 13 to 16: types 13
        /// and 14 are always inside, types 15 and 16 always outside.
        /// </summary>
        private void editTable_ListHomeDevice_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            // Every row of the device table is expected to be a dPH_HomeDevice; any other object
            // makes this cast throw.
            dPH_HomeDevice d = (dPH_HomeDevice)oData;

            if (col == 1)
            {
                o = d.getObjectForType(bp);
            }
            else if (col == 2)
                o = d.ReferenceQuantity;

            else if (col == 3)
                o = d.getObjectForCount(false, bp, dz);

            else if (col == 4)
                o = d.WithinTE;

            // This check runs after o is set, so the cell still shows the WithinTE object, while
            // the stored value is corrected on read. For example, a type 15 device with WithinTE
            // true is set to false the first time its column 4 cell is drawn.
            if (col == 4)
            {
                if ((int)d.Type.Val >= 13 && (int)d.Type.Val <= 16)
                {
                    if (d.Type.Val == 13 || d.Type.Val == 14)
                        d.WithinTE.Val = true;
                    else
                        d.WithinTE.Val = false;
                }
            }
        }

        /// <summary>
        /// A type change resets the reference-quantity choices and rebuilds the additional-data
        /// pane for the new type.
        /// </summary>
        private void editTable_ListHomeDevice_onDataChanged(int indexData, object oData, int col)
        {
            // Column 1 holds the device type. A change in column 2 only repaints, because column 3
            // is recomputed on every read.
            if (col == 1)
            {
                ((dPH_HomeDevice)oData).SetValidListNumbersReferenceQuantity();
                // This calls the selection handler directly, so the pane is rebuilt even though
                // the selected row did not change.
                editTable_ListHomeDevice_OnChangeObjectSelected(oData);

                editTable_ListHomeDevice.Invalidate();
            }
            else if (col == 2)
                editTable_ListHomeDevice.Invalidate();
        }

        /// <summary>
        /// Rebind the table so it shows the list as FillWithStandard leaves it, then report the
        /// change.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // After FillWithStandard runs, the table is bound again so that its rows match the
            // changed list.
            dz.PH_Zone.ListHomeDevice.FillWithStandard();
            editTable_ListHomeDevice.setData_cBasicArrayList(dz.PH_Zone.ListHomeDevice);

            SC_ProgData.Data_Changed(this, dz.PH_Zone);
        }

        /// <summary>
        /// This handler is also bound to the Insert button, so new and inserted devices get their
        /// additional-data pane at once.
        /// </summary>
        private void editTable_ListHomeDevice_OnAfterButtonNewClicked(int indexData, object oData)
        {
            editTable_ListHomeDevice_OnChangeObjectSelected(oData);
        }

        /// <summary>
        /// This 13 to 16 range must stay the same as the one in the column 4 getter, so the value
        /// it forces cannot be edited.
        /// </summary>
        private void editTable_ListHomeDevice_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            // Every cell is editable unless the check below locks it.
            ReadOnly = false;

            dPH_HomeDevice d = (dPH_HomeDevice)oData;

            if (col == 4)
            {
                if ((int)d.Type.Val >= 13 && (int)d.Type.Val <= 16)
                    ReadOnly = true;
            }
        }

        /// <summary>
        /// The quantity column is computed with the zone, so a moisture edit may change it. Repaint
        /// the device list.
        /// </summary>
        private void editTable_OccupantsMoisture_onDataChanged(int indexData, object oData, int col)
        {
            editTable_ListHomeDevice.Invalidate();
        }

        /// <summary>
        /// Hide labelOptional first so it shows only for type 8 with a non-empty pane. A null
        /// selection hides the pane.
        /// </summary>
        private void editTable_ListHomeDevice_OnChangeObjectSelected(object oData)
        {
            if (oData != null)
            {
                labelOptional.Visible = false;
                dPH_HomeDevice d = (dPH_HomeDevice)oData;
                // setHintNr runs before SetObjectsAccordingCalcMethod; the caption and rows below
                // depend only on the device and the cached flags.
                d.setHintNr();

                editTableAddData.Caption = SC_D.tr("Additional data") + ": " + d.Type.ToString();

                // This must come before objects_ is read, since it decides which fields the device
                // exposes.
                d.SetObjectsAccordingCalcMethod(coPhius2018, coWaterPipingUsed);

                if (d.objects_.Count > 0)
                {
                    editTableAddData.setData_ArraycBasic_AddFirstColumn(d.objects_.ToArray(), 1);
                    editTableAddData.Visible = true;

                    // labelOptional was hidden above, so for any other type it stays hidden.
                    if (d.Type.Val == 8)
                        labelOptional.Visible = true;
                }
                else
                    editTableAddData.Visible = false;
            }
            else
                editTableAddData.Visible = false;
        }

        /// <summary>
        /// Fields are matched by reference against the selected device. Only the second group
        /// rebuilds the pane from objects_ and repaints the device list. A field whose change
        /// alters objects_ belongs there, or the pane keeps its old rows.
        /// </summary>
        private void editTableAddData_onDataChanged(int indexData, object oData, int col)
        {
            // The selected device is used here; oData is a field object of the pane, not a device.
            // If no device is selected, d is null and the reference tests below throw.
            dPH_HomeDevice d = (dPH_HomeDevice)editTable_ListHomeDevice.ActObject();

            if (oData == (object)d.DishWasherCapacityPreselection ||
                    oData == (object)d.Type_1_2 || oData == (object)d.FieldUtilizationFactorPreselection)
            {
                // The pane's rows keep their objects here, so a repaint is enough to show new
                // values.
                d.SetObjectsAccordingCalcMethod(coPhius2018, coWaterPipingUsed);
                editTableAddData.Invalidate();
            }
            else if (oData == (object)d.Type_3 || oData == (object)d.ReferenceNormEnergyDemand)
            {
                d.SetObjectsAccordingCalcMethod(coPhius2018, coWaterPipingUsed);
                // The pane is rebound because objects_ may now hold different fields. The device
                // list is repainted since its quantity column can depend on them.
                editTableAddData.setData_ArraycBasic_AddFirstColumn(d.objects_.ToArray(), 1);
                editTable_ListHomeDevice.Invalidate();
            }
        }

        /// <summary>
        /// In column 1, utilization-factor rows take their text from the device instead of the
        /// default cell text.
        /// </summary>
        private void editTableAddData_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            // d is only used inside the String_NV branch. A null selection matters only when such
            // a row is drawn.
            dPH_HomeDevice d = (dPH_HomeDevice)editTable_ListHomeDevice.ActObject();
            if (col == 1 && oData is String_NV)
            {
                String_NV o_StringNV = (String_NV)oData;
                if (o_StringNV.get_Unitid() == UNITid.DeviceUtilizationFactorListId)
                    o = d.getNameUnit(o_StringNV);
            }
        }

        #region designer

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was created; the base class then frees its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tables, the standard-set button and the optional label, and attaches
        /// every handler in this class. Only the device list has New, Insert, Copy and Delete
        /// buttons, and its Insert event reuses the New handler. editTableAddData and labelOptional
        /// start hidden until a device with pane data is selected. Each SetChildIndex(…, 0) moves a
        /// control to the front, so labelOptional, moved last, is drawn above the others.
        /// </summary>
        private void InitializeComponent()
        {
            this.editTable_ListHomeDevice = new MelmeLio.EditTable();
            this.editTableAddData = new MelmeLio.EditTable();
            this.editTable_OccupantsMoisture = new MelmeLio.EditTable();
            this.button1 = new System.Windows.Forms.Button();
            this.labelOptional = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // editTable_ListHomeDevice
            // 
            this.editTable_ListHomeDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_ListHomeDevice.AdjustHeightToCount = false;
            this.editTable_ListHomeDevice.Always_SelectedRow = true;
            this.editTable_ListHomeDevice.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_ListHomeDevice.Button_Copy = true;
            this.editTable_ListHomeDevice.Button_Delete = true;
            this.editTable_ListHomeDevice.Button_Insert = true;
            this.editTable_ListHomeDevice.Button_New = true;
            this.editTable_ListHomeDevice.Caption = "Device list";
            this.editTable_ListHomeDevice.Column_Titles = new string[] {
        "Device/end use",
        "Reference~quantity",
        "Quantity",
        "In~conditioned~space",
        "",
        " "};
            this.editTable_ListHomeDevice.Column_Width = new int[] {
        305,
        140,
        68,
        94,
        90};
            this.editTable_ListHomeDevice.ComboBox_toolStrip = true;
            this.editTable_ListHomeDevice.Count_Columns = 4;
            this.editTable_ListHomeDevice.Count_Rows = 10;
            this.editTable_ListHomeDevice.FirstColumn_Numbers = false;
            this.editTable_ListHomeDevice.Fit_CountRows_ToHeight = false;
            this.editTable_ListHomeDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_ListHomeDevice.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_ListHomeDevice.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_ListHomeDevice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_ListHomeDevice.Height_Heading = 55;
            this.editTable_ListHomeDevice.Label_toolStrip = true;
            this.editTable_ListHomeDevice.Location = new System.Drawing.Point(6, 95);
            this.editTable_ListHomeDevice.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_ListHomeDevice.MaxLength_EditString = 100;
            this.editTable_ListHomeDevice.MoveRow_UpDown = false;
            this.editTable_ListHomeDevice.Name = "editTable_ListHomeDevice";
            this.editTable_ListHomeDevice.Notify_Changes = true;
            this.editTable_ListHomeDevice.ScrollBar_Always = false;
            this.editTable_ListHomeDevice.Size = new System.Drawing.Size(702, 322);
            this.editTable_ListHomeDevice.TabIndex = 14;
            this.editTable_ListHomeDevice.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_ListHomeDevice.Tool_Strip = true;
            this.editTable_ListHomeDevice.Translate_Caption = true;
            this.editTable_ListHomeDevice.Translate_ColumnTitles = true;
            this.editTable_ListHomeDevice.Width_Design = 702;
            this.editTable_ListHomeDevice.OnGetInfoCell_Object += new EditTable.GetInfoCell(this.editTable_ListHomeDevice_OnGetInfoCell_Object);
            this.editTable_ListHomeDevice.OnGetInfoCell_ReadOnly += new EditTable.GetInfoCellReadOnly(this.editTable_ListHomeDevice_OnGetInfoCell_ReadOnly);
            this.editTable_ListHomeDevice.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_ListHomeDevice_onDataChanged);
            this.editTable_ListHomeDevice.OnAfterButtonNewClicked += new MelmeLio.EditTable.AfterButtonNewClicked(this.editTable_ListHomeDevice_OnAfterButtonNewClicked);
            this.editTable_ListHomeDevice.OnAfterButtonInsertClicked += editTable_ListHomeDevice_OnAfterButtonNewClicked;
            this.editTable_ListHomeDevice.OnChangeObjectSelected += new MelmeLio.EditTable.ChangeObjectSelected(this.editTable_ListHomeDevice_OnChangeObjectSelected);
            // 
            // editTableAddData
            // 
            this.editTableAddData.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTableAddData.AdjustHeightToCount = true;
            this.editTableAddData.Always_SelectedRow = false;
            this.editTableAddData.BackColor = System.Drawing.SystemColors.Control;
            this.editTableAddData.Button_Copy = false;
            this.editTableAddData.Button_Delete = false;
            this.editTableAddData.Button_Insert = false;
            this.editTableAddData.Button_New = false;
            this.editTableAddData.Caption = "Additional data";
            this.editTableAddData.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTableAddData.Column_Width = new int[] {
        400,
        300};
            this.editTableAddData.ComboBox_toolStrip = false;
            this.editTableAddData.Count_Columns = 2;
            this.editTableAddData.Count_Rows = 4;
            this.editTableAddData.FirstColumn_Numbers = false;
            this.editTableAddData.Fit_CountRows_ToHeight = false;
            this.editTableAddData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableAddData.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableAddData.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableAddData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTableAddData.Height_Heading = 0;
            this.editTableAddData.Label_toolStrip = false;
            this.editTableAddData.Location = new System.Drawing.Point(6, 420);
            this.editTableAddData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTableAddData.MaxLength_EditString = 100;
            this.editTableAddData.MoveRow_UpDown = false;
            this.editTableAddData.Name = "editTableAddData";
            this.editTableAddData.Notify_Changes = true;
            this.editTableAddData.ScrollBar_Always = false;
            this.editTableAddData.Size = new System.Drawing.Size(704, 123);
            this.editTableAddData.TabIndex = 18;
            this.editTableAddData.TextPosition_HeadingCells = new int[] {
        1};
            this.editTableAddData.Tool_Strip = false;
            this.editTableAddData.Translate_Caption = true;
            this.editTableAddData.Translate_ColumnTitles = false;
            this.editTableAddData.Visible = false;
            this.editTableAddData.Width_Design = 704;
            this.editTableAddData.OnGetInfoCell_Object += new EditTable.GetInfoCell(this.editTableAddData_OnGetInfoCell_Object);
            this.editTableAddData.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTableAddData_onDataChanged);
            // 
            // editTable_OccupantsMoisture
            // 
            this.editTable_OccupantsMoisture.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_OccupantsMoisture.AdjustHeightToCount = false;
            this.editTable_OccupantsMoisture.Always_SelectedRow = false;
            this.editTable_OccupantsMoisture.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_OccupantsMoisture.Button_Copy = false;
            this.editTable_OccupantsMoisture.Button_Delete = false;
            this.editTable_OccupantsMoisture.Button_Insert = false;
            this.editTable_OccupantsMoisture.Button_New = false;
            this.editTable_OccupantsMoisture.Caption = "";
            this.editTable_OccupantsMoisture.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_OccupantsMoisture.Column_Width = new int[] {
        260,
        80};
            this.editTable_OccupantsMoisture.ComboBox_toolStrip = false;
            this.editTable_OccupantsMoisture.Count_Columns = 2;
            this.editTable_OccupantsMoisture.Count_Rows = 3;
            this.editTable_OccupantsMoisture.FirstColumn_Numbers = false;
            this.editTable_OccupantsMoisture.Fit_CountRows_ToHeight = false;
            this.editTable_OccupantsMoisture.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_OccupantsMoisture.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_OccupantsMoisture.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_OccupantsMoisture.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_OccupantsMoisture.Height_Heading = 0;
            this.editTable_OccupantsMoisture.Label_toolStrip = false;
            this.editTable_OccupantsMoisture.Location = new System.Drawing.Point(6, 16);
            this.editTable_OccupantsMoisture.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_OccupantsMoisture.MaxLength_EditString = 100;
            this.editTable_OccupantsMoisture.MoveRow_UpDown = false;
            this.editTable_OccupantsMoisture.Name = "editTable_OccupantsMoisture";
            this.editTable_OccupantsMoisture.Notify_Changes = true;
            this.editTable_OccupantsMoisture.ScrollBar_Always = false;
            this.editTable_OccupantsMoisture.Size = new System.Drawing.Size(344, 75);
            this.editTable_OccupantsMoisture.TabIndex = 20;
            this.editTable_OccupantsMoisture.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_OccupantsMoisture.Tool_Strip = false;
            this.editTable_OccupantsMoisture.Translate_Caption = true;
            this.editTable_OccupantsMoisture.Translate_ColumnTitles = false;
            this.editTable_OccupantsMoisture.Width_Design = 344;
            this.editTable_OccupantsMoisture.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_OccupantsMoisture_onDataChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(535, 92);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(167, 26);
            this.button1.TabIndex = 21;
            this.button1.Text = "Set standard dataset";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // labelOptional
            // 
            this.labelOptional.AutoSize = true;
            this.labelOptional.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelOptional.Location = new System.Drawing.Point(714, 477);
            this.labelOptional.Name = "labelOptional";
            this.labelOptional.Size = new System.Drawing.Size(59, 15);
            this.labelOptional.TabIndex = 22;
            this.labelOptional.Text = "(optional)";
            this.labelOptional.Visible = false;
            // 
            // FormPH_ZoneLoads
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(850, 721);
            this.Controls.Add(this.labelOptional);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.editTable_OccupantsMoisture);
            this.Controls.Add(this.editTable_ListHomeDevice);
            this.Controls.Add(this.editTableAddData);
            this.Name = "FormPH_ZoneLoads";
            this.Controls.SetChildIndex(this.editTableAddData, 0);
            this.Controls.SetChildIndex(this.editTable_ListHomeDevice, 0);
            this.Controls.SetChildIndex(this.editTable_OccupantsMoisture, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.labelOptional, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

/*
 * Edits the supportive devices of the d_HVACsys passed to setData, in one of two modes chosen by
 * the use-defaults checkbox. With defaults off, panel1 shows the editable device list, a side
 * table of additional data for the selected device, and a read-only list of the system's HVAC
 * devices. With defaults on, the panel is hidden and a read-only table shows rows computed from
 * the first calculation case. setData must run first, because setAccordingdefaultVals, DoDefault
 * and the button handler read dhs. setAccordingdefaultVals switches between the modes on load and
 * on each checkbox change, and it rebuilds listDefault, which the standard table reads cell by
 * cell.
 */
using passive;
using BranoRia;
using MelmeLio;
using RS_Forms;
using TallaNia;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Building_3D
{
    public class FormPH_Distribution_SupportDevice : Form_BaseIntDialog
    {
        /// <summary>
        /// Static, so every instance of this form shares one list. Each entry is a six-string row
        /// built by DoDefault, and the standard table reads it by row index.
        /// </summary>
        public static C_BasicArrayList listDefault = new C_BasicArrayList();

        private d_HVACsys dhs;

        private bool useDefault = false;

        /// <summary>
        /// Base hint number for the standard table: column col uses hnrstart + col, so columns 1 to
        /// 6 get the system's first free hint number +3 to +8.
        /// </summary>
        private int hnrstart = 0;

        private LinkedCheckBox linkedCheckBoxUseDefaults;

        private LinkedCheckBox linkedCheckBoxWithinTE;

        private Button button1;

        private EditTable editTable_ListSupportiveDevice;

        private Panel panel1;

        private EditTable editTableAddData;

        private EditTable editTableDevice;

        private EditTable editTableStandardDev;

        private IContainer components = null;

        public FormPH_Distribution_SupportDevice()
        {
            InitializeComponent();
            Translate();
            HelpID = 1406;
            editTable_ListSupportiveDevice.setColumnTitle(false, new string[7]
            {
                SC_D.tr("Name"),
                SC_D.tr("Device type"),
                SC_D.tr("Quantity"),
                SC_D.tr("In~conditioned~space"),
                SC_D.tr("Energy~demand~(norm)") + "~" + SC_D.sUnit(UNITid.KWh_m_a, true),
                SC_D.tr("Additional info"),
                ""
            });
            editTableStandardDev.Column_Titles = SC_D.ColumnHeader("Type", "Quantity", "Indoor", "Norm~demand", "Electric~demand", UNITid.KWh_a, "Primary~energy", UNITid.kWh_d);
        }

        public override void setData(object o)
        {
            dhs = (d_HVACsys)o;
            set_Data(o);
            hnrstart = dhs.HintNrFirstFree + 2;
            linkedCheckBoxUseDefaults.setData(dhs.PH_HVACsys.UseDefaultValuesSuppDevice);
            linkedCheckBoxWithinTE.setData(dhs.PH_HVACsys.DeviceWithinThermalEnvelope);
            // Hidden until a device with additional data is selected; setAccordingdefaultVals
            // below re-checks the current selection.
            editTableAddData.Visible = false;
            editTable_ListSupportiveDevice.setData_cBasicArrayList(dhs.PH_HVACsys.ListSupportiveDevice);
            setAccordingdefaultVals();
            // At most ten rows are shown: with 3 devices the table gets 3 rows, and with 25 it
            // gets 10.
            int num = Math.Min(10, dhs.ListHVACdevice.Count);
            editTableDevice.Count_Rows = num;
            editTableDevice.setData_cBasicArrayList(dhs.ListHVACdevice);
            // The panel fits the lower of the two side-by-side tables plus 10 pixels; with the
            // designer sizes, max(214+171, 214+75)+10 = 395.
            panel1.Height = Math.Max(editTableDevice.Top + editTableDevice.Height, editTableAddData.Top + editTableAddData.Height) + 10;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The list is refilled in place and then bound again, so the table shows the new
            // entries before the change is reported.
            dhs.PH_HVACsys.ListSupportiveDevice.FillWithStandard();
            editTable_ListSupportiveDevice.setData_cBasicArrayList(dhs.PH_HVACsys.ListSupportiveDevice);
            SC_ProgData.Data_Changed(this, dhs);
        }

        /// <summary>
        /// Columns are 1-based: 1 to 5 map straight to device fields, and 6 tags the info text with
        /// a hint number one past the device's first free one. Any other column leaves o unchanged.
        /// </summary>
        private void editTable_ListSupportiveDevice_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            dPH_SupportiveDevice dPH_SupportiveDevice = (dPH_SupportiveDevice)oData;
            if (col == 1)
            {
                o = dPH_SupportiveDevice.Name;
            }
            else if (col == 2)
            {
                o = dPH_SupportiveDevice.Type;
            }
            else if (col == 3)
            {
                o = dPH_SupportiveDevice.Count;
            }
            else if (col == 4)
            {
                o = dPH_SupportiveDevice.WithinThermEnvelope;
            }
            else if (col == 5)
            {
                o = dPH_SupportiveDevice.NormEnergyDemand;
            }
            else if (col == 6)
            {
                o = SC_D.BDD(dPH_SupportiveDevice.sAdditionalInfo(), dPH_SupportiveDevice.HintNrFirstFree + 1);
            }
        }

        /// <summary>
        /// Shows the additional-data table only if the selected device yields at least one
        /// PH_AddInfoDevice object; a null selection hides it.
        /// </summary>
        private void editTable_ListSupportiveDevice_OnChangeObjectSelected(object oData)
        {
            if (oData != null)
            {
                dPH_SupportiveDevice dPH_SupportiveDevice = (dPH_SupportiveDevice)oData;
                dPH_SupportiveDevice.getObjects(Num_GetObjects.PH_AddInfoDevice);
                if (dPH_SupportiveDevice.objects_.Count > 0)
                {
                    editTableAddData.Caption = SC_D.tr("Additional data") + ": " + dPH_SupportiveDevice.Type.ToString();
                    editTableAddData.setData_ArraycBasic_AddFirstColumn(dPH_SupportiveDevice.objects_.ToArray(), 1);
                    editTableAddData.Visible = true;
                }
                else
                {
                    editTableAddData.Visible = false;
                }
            }
            else
            {
                editTableAddData.Visible = false;
            }
        }

        /// <summary>
        /// Name and type edits re-run the selection handler so the additional-data table matches
        /// the device; its caption includes the type.
        /// </summary>
        private void editTable_ListSupportiveDevice_onDataChanged(int indexData, object oData, int col)
        {
            if (col == 1)
            {
                editTable_ListSupportiveDevice.Refresh();
                editTable_ListSupportiveDevice_OnChangeObjectSelected(oData);
            }
            else if (col == 2)
            {
                editTable_ListSupportiveDevice_OnChangeObjectSelected(oData);
                editTable_ListSupportiveDevice.Invalidate();
            }
        }

        private void editTableAddData_onDataChanged(int indexData, object oData, int col)
        {
            editTable_ListSupportiveDevice.Refresh();
        }

        /// <summary>
        /// With defaults off, panel1 sits directly under the use-defaults checkbox. With defaults
        /// on, the standard table goes 6 pixels below the within-envelope checkbox. listDefault is
        /// recomputed only when SC_ProgData.OKcalc is true and is emptied otherwise, so old rows
        /// are not shown.
        /// </summary>
        private void setAccordingdefaultVals()
        {
            useDefault = dhs.PH_HVACsys.UseDefaultValuesSuppDevice.Val;
            panel1.Visible = !useDefault;
            linkedCheckBoxWithinTE.Visible = useDefault;
            if (!useDefault)
            {
                panel1.Top = linkedCheckBoxUseDefaults.Top + linkedCheckBoxUseDefaults.Height;
            }
            editTable_ListSupportiveDevice_OnChangeObjectSelected(editTable_ListSupportiveDevice.ActObject());
            if (useDefault)
            {
                if (SC_ProgData.OKcalc)
                {
                    DoDefault(Num_BaseDialogDefault.CalcDevices);
                }
                else
                {
                    listDefault.Clear();
                }
                editTableStandardDev.Top = linkedCheckBoxWithinTE.Top + linkedCheckBoxWithinTE.Height + 6;
            }
            editTableStandardDev.Visible = useDefault;
            editTableStandardDev.setData_cBasicArrayList(listDefault);
        }

        private void linkedCheckBoxUseDefaults_CheckedChanged(object sender, EventArgs e)
        {
            setAccordingdefaultVals();
        }

        private void editTableDevice_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            o = (oData as d_HVACdevice).getName(false);
        }

        /// <summary>
        /// Clears listDefault first, so any early return leaves it empty. Otherwise each
        /// electricAuxiliary entry of case 0 becomes six display strings: norm demand and primary
        /// energy pass through ConvertToIPifNecessary, and all numbers use "#0.#", so 12.34 becomes
        /// "12.3".
        /// </summary>
        public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
        {
            listDefault.Clear();
            if (!SC_ProgData.OKcalc || BaseDialogDefault != Num_BaseDialogDefault.CalcDevices || !useDefault)
            {
                return;
            }
            c_passive _case = dhs.pVar.PH_Variant.get_phpp_case(0);
            int num = _case.electricAuxiliary.Count;
            editTableStandardDev.Count_Rows = num;
            for (int i = 0; i < num; i++)
            {
                UNITid unit = (UNITid)_case.electricAuxiliary[i].NormDemandUnit;
                string[] value = new string[6]
                {
                    SC_D.tr(_case.electricAuxiliary[i].TypeName),
                    _case.electricAuxiliary[i].Count.ToString(),
                    SC_D.boolToString(_case.electricAuxiliary[i].Check_InThermalEnvelope),
                    SC_D.ConvertToIPifNecessary(_case.electricAuxiliary[i].NormDemand, unit).ToString("#0.#") + " " + SC_D.sUnit(unit, false),
                    _case.electricAuxiliary[i].ElectricityDemand_kWh_a.ToString("#0.#"),
                    SC_D.ConvertToIPifNecessary(_case.electricAuxiliary[i].PrimaryEnergyDemand_kWh_a, UNITid.kWh_d).ToString("#0.#")
                };
                listDefault.Add(value);
            }
        }

        /// <summary>
        /// The count check is needed because Count_Rows is set only in DoDefault: after listDefault
        /// is cleared, the table can still ask for rows that are gone. Column col reads array[col -
        /// 1].
        /// </summary>
        private void editTableStandardDev_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            if (indexData < listDefault.Count)
            {
                string[] array = (string[])listDefault[indexData];
                o = SC_D.BDD(array[col - 1], hnrstart + col);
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

        /// <summary>
        /// panel1 holds the editable list, the button, the device table and the additional-data
        /// table. The checkboxes and the standard table sit on the form itself, so
        /// setAccordingdefaultVals can hide the whole panel at once.
        /// </summary>
        private void InitializeComponent()
        {
            linkedCheckBoxUseDefaults = new TallaNia.LinkedCheckBox();
            linkedCheckBoxWithinTE = new TallaNia.LinkedCheckBox();
            button1 = new System.Windows.Forms.Button();
            editTable_ListSupportiveDevice = new MelmeLio.EditTable();
            panel1 = new System.Windows.Forms.Panel();
            editTableDevice = new MelmeLio.EditTable();
            editTableAddData = new MelmeLio.EditTable();
            editTableStandardDev = new MelmeLio.EditTable();
            panel1.SuspendLayout();
            SuspendLayout();
            linkedCheckBoxUseDefaults.AutoSize = true;
            linkedCheckBoxUseDefaults.Location = new System.Drawing.Point(17, 15);
            linkedCheckBoxUseDefaults.Name = "linkedCheckBoxUseDefaults";
            linkedCheckBoxUseDefaults.Notify_Changes = true;
            linkedCheckBoxUseDefaults.Set_Text = true;
            linkedCheckBoxUseDefaults.Size = new System.Drawing.Size(121, 19);
            linkedCheckBoxUseDefaults.TabIndex = 15;
            linkedCheckBoxUseDefaults.Text = "linkedCheckBox1";
            linkedCheckBoxUseDefaults.UseVisualStyleBackColor = true;
            linkedCheckBoxUseDefaults.CheckedChanged += new System.EventHandler(linkedCheckBoxUseDefaults_CheckedChanged);
            linkedCheckBoxWithinTE.AutoSize = true;
            linkedCheckBoxWithinTE.Location = new System.Drawing.Point(17, 40);
            linkedCheckBoxWithinTE.Name = "linkedCheckBoxWithinTE";
            linkedCheckBoxWithinTE.Notify_Changes = true;
            linkedCheckBoxWithinTE.Set_Text = true;
            linkedCheckBoxWithinTE.Size = new System.Drawing.Size(121, 19);
            linkedCheckBoxWithinTE.TabIndex = 16;
            linkedCheckBoxWithinTE.Text = "linkedCheckBox2";
            linkedCheckBoxWithinTE.UseVisualStyleBackColor = true;
            button1.Location = new System.Drawing.Point(929, 82);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(119, 30);
            button1.TabIndex = 18;
            button1.Text = "Standard dataset";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(button1_Click);
            editTable_ListSupportiveDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            editTable_ListSupportiveDevice.AdjustHeightToCount = false;
            editTable_ListSupportiveDevice.Always_SelectedRow = true;
            editTable_ListSupportiveDevice.BackColor = System.Drawing.SystemColors.Control;
            editTable_ListSupportiveDevice.Button_Copy = false;
            editTable_ListSupportiveDevice.Button_Delete = true;
            editTable_ListSupportiveDevice.Button_Insert = false;
            editTable_ListSupportiveDevice.Button_New = true;
            editTable_ListSupportiveDevice.Caption = "";
            editTable_ListSupportiveDevice.Column_Titles = new string[9]
            {
                "Device",
                "Quantity",
                "In~conditioned~space",
                "Energy~demand~(norm)",
                "",
                "",
                "",
                "",
                " "
            };
            editTable_ListSupportiveDevice.Column_Width = new int[7]
            {
                200,
                200,
                80,
                80,
                80,
                180,
                85
            };
            editTable_ListSupportiveDevice.ComboBox_toolStrip = false;
            editTable_ListSupportiveDevice.Count_Columns = 6;
            editTable_ListSupportiveDevice.Count_Rows = 6;
            editTable_ListSupportiveDevice.FirstColumn_Numbers = false;
            editTable_ListSupportiveDevice.Fit_CountRows_ToHeight = false;
            editTable_ListSupportiveDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
            editTable_ListSupportiveDevice.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            editTable_ListSupportiveDevice.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            editTable_ListSupportiveDevice.ForeColor = System.Drawing.SystemColors.ControlText;
            editTable_ListSupportiveDevice.Height_Heading = 60;
            editTable_ListSupportiveDevice.Label_toolStrip = false;
            editTable_ListSupportiveDevice.Location = new System.Drawing.Point(7, 2);
            editTable_ListSupportiveDevice.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            editTable_ListSupportiveDevice.MaxLength_EditString = 100;
            editTable_ListSupportiveDevice.Name = "editTable_ListSupportiveDevice";
            editTable_ListSupportiveDevice.Notify_Changes = true;
            editTable_ListSupportiveDevice.ScrollBar_Always = false;
            editTable_ListSupportiveDevice.Size = new System.Drawing.Size(909, 207);
            editTable_ListSupportiveDevice.TabIndex = 17;
            editTable_ListSupportiveDevice.TextPosition_HeadingCells = new int[1]
            {
                1
            };
            editTable_ListSupportiveDevice.Tool_Strip = true;
            editTable_ListSupportiveDevice.Translate_Caption = false;
            editTable_ListSupportiveDevice.Translate_ColumnTitles = true;
            editTable_ListSupportiveDevice.Width_Design = 909;
            editTable_ListSupportiveDevice.OnChangeObjectSelected += new MelmeLio.EditTable.ChangeObjectSelected(editTable_ListSupportiveDevice_OnChangeObjectSelected);
            editTable_ListSupportiveDevice.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(editTable_ListSupportiveDevice_OnGetInfoCell_Object);
            editTable_ListSupportiveDevice.onDataChanged += new MelmeLio.EditTable.DataChanged(editTable_ListSupportiveDevice_onDataChanged);
            panel1.Controls.Add(editTableDevice);
            panel1.Controls.Add(editTableAddData);
            panel1.Controls.Add(editTable_ListSupportiveDevice);
            panel1.Controls.Add(button1);
            panel1.Location = new System.Drawing.Point(0, 65);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1062, 396);
            panel1.TabIndex = 19;
            editTableDevice.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            editTableDevice.AdjustHeightToCount = false;
            editTableDevice.Always_SelectedRow = false;
            editTableDevice.BackColor = System.Drawing.SystemColors.Control;
            editTableDevice.Button_Copy = false;
            editTableDevice.Button_Delete = false;
            editTableDevice.Button_Insert = false;
            editTableDevice.Button_New = false;
            editTableDevice.Caption = "Devices in the system";
            editTableDevice.Column_Titles = new string[2]
            {
                "Column1",
                "Column2"
            };
            editTableDevice.Column_Width = new int[2]
            {
                35,
                520
            };
            editTableDevice.ComboBox_toolStrip = false;
            editTableDevice.Count_Columns = 2;
            editTableDevice.Count_Rows = 6;
            editTableDevice.FirstColumn_Numbers = true;
            editTableDevice.Fit_CountRows_ToHeight = false;
            editTableDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
            editTableDevice.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            editTableDevice.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            editTableDevice.ForeColor = System.Drawing.SystemColors.ControlText;
            editTableDevice.Height_Heading = 0;
            editTableDevice.Label_toolStrip = false;
            editTableDevice.Location = new System.Drawing.Point(10, 214);
            editTableDevice.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            editTableDevice.MaxLength_EditString = 100;
            editTableDevice.Name = "editTableDevice";
            editTableDevice.Notify_Changes = true;
            editTableDevice.ScrollBar_Always = false;
            editTableDevice.Size = new System.Drawing.Size(558, 171);
            editTableDevice.TabIndex = 21;
            editTableDevice.TextPosition_HeadingCells = new int[1]
            {
                1
            };
            editTableDevice.Tool_Strip = false;
            editTableDevice.Translate_Caption = true;
            editTableDevice.Translate_ColumnTitles = true;
            editTableDevice.Width_Design = 558;
            editTableDevice.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(editTableDevice_OnGetInfoCell_Object);
            editTableAddData.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            editTableAddData.AdjustHeightToCount = false;
            editTableAddData.Always_SelectedRow = false;
            editTableAddData.BackColor = System.Drawing.SystemColors.Control;
            editTableAddData.Button_Copy = false;
            editTableAddData.Button_Delete = false;
            editTableAddData.Button_Insert = false;
            editTableAddData.Button_New = false;
            editTableAddData.Caption = "Additional data";
            editTableAddData.Column_Titles = new string[2]
            {
                "xx",
                "xx"
            };
            editTableAddData.Column_Width = new int[2]
            {
                250,
                90
            };
            editTableAddData.ComboBox_toolStrip = false;
            editTableAddData.Count_Columns = 2;
            editTableAddData.Count_Rows = 2;
            editTableAddData.FirstColumn_Numbers = false;
            editTableAddData.Fit_CountRows_ToHeight = false;
            editTableAddData.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
            editTableAddData.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            editTableAddData.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            editTableAddData.ForeColor = System.Drawing.SystemColors.ControlText;
            editTableAddData.Height_Heading = 0;
            editTableAddData.Label_toolStrip = false;
            editTableAddData.Location = new System.Drawing.Point(574, 214);
            editTableAddData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            editTableAddData.MaxLength_EditString = 100;
            editTableAddData.Name = "editTableAddData";
            editTableAddData.Notify_Changes = true;
            editTableAddData.ScrollBar_Always = false;
            editTableAddData.Size = new System.Drawing.Size(343, 75);
            editTableAddData.TabIndex = 20;
            editTableAddData.TextPosition_HeadingCells = new int[1]
            {
                1
            };
            editTableAddData.Tool_Strip = false;
            editTableAddData.Translate_Caption = true;
            editTableAddData.Translate_ColumnTitles = false;
            editTableAddData.Width_Design = 343;
            editTableAddData.onDataChanged += new MelmeLio.EditTable.DataChanged(editTableAddData_onDataChanged);
            editTableStandardDev.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            editTableStandardDev.AdjustHeightToCount = true;
            editTableStandardDev.Always_SelectedRow = false;
            editTableStandardDev.BackColor = System.Drawing.SystemColors.Control;
            editTableStandardDev.Button_Copy = false;
            editTableStandardDev.Button_Delete = false;
            editTableStandardDev.Button_Insert = false;
            editTableStandardDev.Button_New = false;
            editTableStandardDev.Caption = "";
            editTableStandardDev.Column_Titles = new string[2]
            {
                "Column1",
                "Column2"
            };
            editTableStandardDev.Column_Width = new int[6]
            {
                200,
                90,
                90,
                90,
                90,
                90
            };
            editTableStandardDev.ComboBox_toolStrip = false;
            editTableStandardDev.Count_Columns = 6;
            editTableStandardDev.Count_Rows = 6;
            editTableStandardDev.FirstColumn_Numbers = false;
            editTableStandardDev.Fit_CountRows_ToHeight = false;
            editTableStandardDev.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
            editTableStandardDev.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            editTableStandardDev.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            editTableStandardDev.ForeColor = System.Drawing.SystemColors.ControlText;
            editTableStandardDev.Height_Heading = 45;
            editTableStandardDev.Label_toolStrip = false;
            editTableStandardDev.Location = new System.Drawing.Point(3, 473);
            editTableStandardDev.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            editTableStandardDev.MaxLength_EditString = 100;
            editTableStandardDev.Name = "editTableStandardDev";
            editTableStandardDev.Notify_Changes = true;
            editTableStandardDev.ScrollBar_Always = false;
            editTableStandardDev.Size = new System.Drawing.Size(653, 192);
            editTableStandardDev.TabIndex = 0;
            editTableStandardDev.TextPosition_HeadingCells = new int[1]
            {
                1
            };
            editTableStandardDev.Tool_Strip = false;
            editTableStandardDev.Translate_Caption = true;
            editTableStandardDev.Translate_ColumnTitles = true;
            editTableStandardDev.Width_Design = 653;
            editTableStandardDev.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(editTableStandardDev_OnGetInfoCell_Object);
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(1084, 737);
            base.Controls.Add(editTableStandardDev);
            base.Controls.Add(panel1);
            base.Controls.Add(linkedCheckBoxWithinTE);
            base.Controls.Add(linkedCheckBoxUseDefaults);
            base.Name = "FormPH_Distribution_SupportDevice";
            base.Controls.SetChildIndex(linkedCheckBoxUseDefaults, 0);
            base.Controls.SetChildIndex(linkedCheckBoxWithinTE, 0);
            base.Controls.SetChildIndex(panel1, 0);
            base.Controls.SetChildIndex(editTableStandardDev, 0);
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

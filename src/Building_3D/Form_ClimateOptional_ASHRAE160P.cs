/*
 * Edits the ASHRAE160P settings of a d_Climate_Optional object and draws a temperature diagram and
 * a relative humidity diagram from them. setData binds the editors, builds the moisture table,
 * then loads the diagram data. Every editor change reaches EditorChangedData, which reloads the
 * data and restarts both output components. Their generate handlers draw the loaded series when
 * loading succeeded, or fixed default axes otherwise. CanDraw keeps drawing off while setData is
 * still binding.
 */
using BranoRia;
using MelmeLio;
using RS_Forms;
using TallaNia;
using RS_Output;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Building_3D
{
    public class Form_ClimateOptional_ASHRAE160P : Form_BaseIntDialog
    {
        /// <summary>
        /// Axis ranges filled by getXY_dll; the diagrams use them only while TRH_OK is true.
        /// </summary>
        private double minT;

        private double maxT;

        private double minRH;

        private double maxRH;

        private Label label2;

        private Label label1;

        private GroupBox groupBox1;

        private Output_Component output_Component1;

        private GroupBox groupBox2;

        private Output_Component output_Component2;

        private LinkedComboBox linkedComboBox_ACType;

        private Label label3;

        private LinkedComboBox linkedComboBox_AirChangeRate;

        private EditTable editTable_Temperature;

        private GroupBox groupBox3;

        private LinkedCheckBox linkedCheckBox_UserDefined;

        private EditTable editTable_RH;

        private GroupBox groupBox4;

        private Label label5;

        private LinkedTextBox linkedTextBox_BuildingVolume;

        private Label label4;

        private LinkedTextBox linkedTextBox_AirExchangeRate;

        private d_Climate_Optional dco = null;

        /// <summary>
        /// False during setData so that redraws triggered by binding the editors skip drawing.
        /// </summary>
        private bool CanDraw = false;

        /// <summary>
        /// Result of the last getXY_dll call; false also when DataOK_Diagram rejects the settings.
        /// </summary>
        private bool TRH_OK = false;

        /// <summary>
        /// Sized 8761 but passed by ref to getXY_dll, which may fill or replace them; xx is the
        /// shared x series of both diagrams.
        /// </summary>
        private double[] xx = new double[8761];

        private double[] TT = new double[8761];

        private double[] RH = new double[8761];

        /// <summary>
        /// Computed default rate, shown as the last row of editTable_RH when moisture is not
        /// user-defined; limited to 0 through 1E+10.
        /// </summary>
        private String_NV MoistureGenerationRateDef = new String_NV("Moisture generation rate", UNITid.count, 0.0, 6, 0.0, 1E+10);

        private IContainer components = null;

        public Form_ClimateOptional_ASHRAE160P()
        {
            InitializeComponent();
            Translate();
            HelpID = 31;
            output_Component1.coOrganizePositionOutputObjects = false;
            output_Component2.coOrganizePositionOutputObjects = false;
        }

        public override void setData(object o)
        {
            base.setData(o);
            CanDraw = false;
            dco = (d_Climate_Optional)o;
            label2.Text = dco.Climate.getName();
            linkedComboBox_ACType.setData(dco.ASHRAE160P.ACType);
            linkedComboBox_AirChangeRate.setData(dco.ASHRAE160P.TypeAirExchangeRate);
            linkedCheckBox_UserDefined.setData(dco.ASHRAE160P.UserDefMoisture);
            // Runs after the check box is bound, because the row layout depends on
            // UserDefMoisture.
            set_editTable_RH();
            linkedTextBox_BuildingVolume.setData(dco.ASHRAE160P.BuildingVolume);
            CanDraw = true;
            // Comes after CanDraw is set, so the StartNew calls inside LoadXY draw real content.
            LoadXY();
        }

        private void output_Component1_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
        {
            if (CanDraw)
            {
                // The diagram is 12 wide and fills the visible height less 1 cm.
                double height = output_Component1.getHeightVisibleCm() - 1.0;
                if (TRH_OK)
                {
                    dco.ASHRAE160P.CreateDiagram_WUFIplus(coTemperature: true, OutputPredefined, 12.0, height, xx, TT, minT, maxT, minRH, maxRH);
                }
                else
                {
                    // Without valid data it draws empty axes with default ranges of 20 to 25 and 0
                    // to 100.
                    dco.ASHRAE160P.CreateDiagram_WUFIplus(coTemperature: true, OutputPredefined, 12.0, height, null, null, 20.0, 25.0, 0.0, 100.0);
                }
            }
        }

        private void output_Component2_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
        {
            if (CanDraw)
            {
                double height = output_Component2.getHeightVisibleCm() - 1.0;
                if (TRH_OK)
                {
                    dco.ASHRAE160P.CreateDiagram_WUFIplus(coTemperature: false, OutputPredefined, 12.0, height, xx, RH, minT, maxT, minRH, maxRH);
                }
                else
                {
                    dco.ASHRAE160P.CreateDiagram_WUFIplus(coTemperature: false, OutputPredefined, 12.0, height, null, null, 20.0, 25.0, 0.0, 100.0);
                }
            }
        }

        private void set_editTable_Temperature()
        {
            // Heating always has the shift and heating setpoint rows. An ACType above 1 adds
            // cooling, and ACType 3 also adds the RH setpoint. For example, ACType 2 gives 3 rows
            // and ACType 3 gives 4, matching Count_Rows.
            object[] value = new object[2]
            {
                dco.ASHRAE160P.TemperatureShift,
                dco.ASHRAE160P.SetpointHeating
            };
            if (dco.ASHRAE160P.ACType.Val > 1)
            {
                SC_D.Enlarge_Array(ref value, dco.ASHRAE160P.SetpointCooling);
            }
            if (dco.ASHRAE160P.ACType.Val == 3)
            {
                SC_D.Enlarge_Array(ref value, dco.ASHRAE160P.RHSetPoint);
            }
            editTable_Temperature.setData_ArraycBasic_AddFirstColumn(value, 0);
        }

        private void linkedComboBox_ACType_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_editTable_Temperature();
        }

        private void ActualizeMoistureGenRate()
        {
            // Derives the rate from bedroom count and jetted tub (bool turned into a double).
            // Invalidate repaints the table so the new value shows in its row.
            double value_SI = SC_WUFIplus.getResultFunction(SC_WUFIplus.idVar, 1, dco.ASHRAE160P.NumberBedrooms.Val, SC_D.BoolDouble(dco.ASHRAE160P.JettedTub.Val));
            MoistureGenerationRateDef.setValue_SI(value_SI);
            editTable_RH.Invalidate();
        }

        private void set_editTable_RH()
        {
            // User-defined mode shows one editable rate row. Otherwise it shows bedrooms, jetted
            // tub and the computed rate.
            object[] array = null;
            if (dco.ASHRAE160P.UserDefMoisture.Val)
            {
                SC_D.Enlarge_Array(ref array, dco.ASHRAE160P.MoistureGenerationRate);
            }
            else
            {
                SC_D.Enlarge_Array(ref array, dco.ASHRAE160P.NumberBedrooms, dco.ASHRAE160P.JettedTub, MoistureGenerationRateDef);
            }
            editTable_RH.setData_ArraycBasic_AddFirstColumn(array, 0);
            ActualizeMoistureGenRate();
        }

        private void linkedCheckBox_UserDefined_CheckedChanged(object sender, EventArgs e)
        {
            set_editTable_RH();
        }

        private void editTable_RH_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            // Only row 3, and only when not user-defined, is locked. Every other cell stays
            // editable.
            ReadOnly = false;
            if (!dco.ASHRAE160P.UserDefMoisture.Val && row == 3)
            {
                ReadOnly = true;
            }
        }

        private void setAccordingToTypeAirExchangeRate()
        {
            // Type 1 binds the text box to the user value and returns early, so label4 is left as
            // bound. Type 3 shows "0,1", and other types show "0,2" as plain text.
            if (dco.ASHRAE160P.TypeAirExchangeRate.Val == 1)
            {
                linkedTextBox_AirExchangeRate.setData(dco.ASHRAE160P.AirExchangeRateUserDef);
                return;
            }
            string text = "0,2";
            if (dco.ASHRAE160P.TypeAirExchangeRate.Val == 3)
            {
                text = "0,1";
            }
            linkedTextBox_AirExchangeRate.setData(text);
            label4.Text = dco.ASHRAE160P.AirExchangeRateUserDef.Name_Unit();
        }

        private void linkedComboBox_AirChangeRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            setAccordingToTypeAirExchangeRate();
        }

        private void LoadXY()
        {
            if (dco.ASHRAE160P.DataOK_Diagram())
            {
                // Also fills the four range fields through out parameters.
                TRH_OK = dco.getXY_dll(ref xx, ref TT, ref RH, out minT, out maxT, out minRH, out maxRH);
            }
            else
            {
                TRH_OK = false;
            }
            // Restarting both components makes them raise OnGeneratePredefinedOutput again with
            // the new data.
            output_Component1.StartNew();
            output_Component2.StartNew();
        }

        public override void EditorChangedData(object sender, object o)
        {
            // Table edits can change bedrooms or tub, so the default rate is recomputed before
            // reloading.
            if (sender == editTable_RH)
            {
                ActualizeMoistureGenRate();
            }
            LoadXY();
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
        /// Builds and places the controls and wires the event handlers that drive the refresh logic
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new Label();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.editTable_Temperature = new EditTable();
            this.label3 = new Label();
            this.linkedComboBox_ACType = new LinkedComboBox();
            this.output_Component1 = new Output_Component();
            this.groupBox2 = new GroupBox();
            this.label5 = new Label();
            this.linkedTextBox_BuildingVolume = new LinkedTextBox();
            this.groupBox4 = new GroupBox();
            this.label4 = new Label();
            this.linkedTextBox_AirExchangeRate = new LinkedTextBox();
            this.linkedComboBox_AirChangeRate = new LinkedComboBox();
            this.groupBox3 = new GroupBox();
            this.editTable_RH = new EditTable();
            this.linkedCheckBox_UserDefined = new LinkedCheckBox();
            this.output_Component2 = new Output_Component();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            base.SuspendLayout();
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(104, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "xxx";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 15);
            this.label1.TabIndex = 7;
            this.label1.Text = "Derived from:";
            this.groupBox1.Controls.Add(this.editTable_Temperature);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.linkedComboBox_ACType);
            this.groupBox1.Controls.Add(this.output_Component1);
            this.groupBox1.Location = new System.Drawing.Point(6, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(796, 217);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Temperature";
            this.editTable_Temperature.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Temperature.AdjustHeightToCount = false;
            this.editTable_Temperature.Always_SelectedRow = false;
            this.editTable_Temperature.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Temperature.Button_Copy = false;
            this.editTable_Temperature.Button_Delete = false;
            this.editTable_Temperature.Button_Insert = false;
            this.editTable_Temperature.Button_New = false;
            this.editTable_Temperature.Caption = "";
            this.editTable_Temperature.Column_Titles = new string[2]
            {
                "xx",
                "xx"
            };
            this.editTable_Temperature.Column_Width = new int[2]
            {
                220,
                70
            };
            this.editTable_Temperature.ComboBox_toolStrip = false;
            this.editTable_Temperature.Count_Columns = 2;
            this.editTable_Temperature.Count_Rows = 4;
            this.editTable_Temperature.FirstColumn_Numbers = false;
            this.editTable_Temperature.Fit_CountRows_ToHeight = false;
            this.editTable_Temperature.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.editTable_Temperature.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.editTable_Temperature.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.editTable_Temperature.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Temperature.Height_Heading = 0;
            this.editTable_Temperature.Label_toolStrip = false;
            this.editTable_Temperature.Location = new System.Drawing.Point(28, 64);
            this.editTable_Temperature.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Temperature.MaxLength_EditString = 100;
            this.editTable_Temperature.MoveRow_UpDown = false;
            this.editTable_Temperature.Name = "editTable_Temperature";
            this.editTable_Temperature.Notify_Changes = true;
            this.editTable_Temperature.ScrollBar_Always = false;
            this.editTable_Temperature.Size = new System.Drawing.Size(294, 99);
            this.editTable_Temperature.TabIndex = 7;
            this.editTable_Temperature.TextPosition_HeadingCells = new int[1]
            {
                1
            };
            this.editTable_Temperature.Tool_Strip = false;
            this.editTable_Temperature.Translate_Caption = false;
            this.editTable_Temperature.Translate_ColumnTitles = false;
            this.editTable_Temperature.Width_Design = 294;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(86, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 15);
            this.label3.TabIndex = 6;
            this.label3.Text = "x_xx";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkedComboBox_ACType.FormattingEnabled = true;
            this.linkedComboBox_ACType.Items_Dynamical = true;
            this.linkedComboBox_ACType.LabelAssociated = this.label3;
            this.linkedComboBox_ACType.Location = new System.Drawing.Point(121, 16);
            this.linkedComboBox_ACType.Name = "linkedComboBox_ACType";
            this.linkedComboBox_ACType.Notify_Changes = true;
            this.linkedComboBox_ACType.Size = new System.Drawing.Size(198, 23);
            this.linkedComboBox_ACType.TabIndex = 5;
            this.linkedComboBox_ACType.SelectedIndexChanged += new System.EventHandler(linkedComboBox_ACType_SelectedIndexChanged);
            this.output_Component1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.output_Component1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.output_Component1.ButtonOptions = true;
            this.output_Component1.ButtonSelectOutput = true;
            this.output_Component1.ExcellExport = true;
            this.output_Component1.Fixed_Scale = false;
            this.output_Component1.GroupExport = true;
            this.output_Component1.GroupOptions = true;
            this.output_Component1.GroupPrint = true;
            this.output_Component1.GroupView = true;
            this.output_Component1.GroupZoom = true;
            this.output_Component1.HorScrollBar = false;
            this.output_Component1.Left_Margin_Cm = 0.0;
            this.output_Component1.Location = new System.Drawing.Point(350, 12);
            this.output_Component1.Name = "output_Component1";
            this.output_Component1.Pagination_Available = false;
            this.output_Component1.Paper_Width_Cm = 14.2;
            this.output_Component1.Parent_Bkg_Color = true;
            this.output_Component1.Size = new System.Drawing.Size(441, 201);
            this.output_Component1.TabIndex = 2;
            this.output_Component1.ToolStrip = false;
            this.output_Component1.Top_Margin_Cm = 0.0;
            this.output_Component1.VertScrollBar = false;
            this.output_Component1.OnGeneratePredefinedOutput += new Output_Component.GeneratePredefinedOutput(output_Component1_OnGeneratePredefinedOutput);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.linkedTextBox_BuildingVolume);
            this.groupBox2.Controls.Add(this.groupBox4);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.output_Component2);
            this.groupBox2.Location = new System.Drawing.Point(6, 254);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(797, 256);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Relative humidity";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(169, 228);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 15);
            this.label5.TabIndex = 10;
            this.label5.Text = "xx_x";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkedTextBox_BuildingVolume.LabelAssociated = this.label5;
            this.linkedTextBox_BuildingVolume.Location = new System.Drawing.Point(206, 226);
            this.linkedTextBox_BuildingVolume.Name = "linkedTextBox_BuildingVolume";
            this.linkedTextBox_BuildingVolume.Notify_Changes = true;
            this.linkedTextBox_BuildingVolume.Size = new System.Drawing.Size(95, 21);
            this.linkedTextBox_BuildingVolume.TabIndex = 9;
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.linkedTextBox_AirExchangeRate);
            this.groupBox4.Controls.Add(this.linkedComboBox_AirChangeRate);
            this.groupBox4.Location = new System.Drawing.Point(7, 150);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(315, 72);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Air exchange rate";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(164, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 15);
            this.label4.TabIndex = 8;
            this.label4.Text = "xx_x";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkedTextBox_AirExchangeRate.LabelAssociated = this.label4;
            this.linkedTextBox_AirExchangeRate.Location = new System.Drawing.Point(199, 45);
            this.linkedTextBox_AirExchangeRate.Name = "linkedTextBox_AirExchangeRate";
            this.linkedTextBox_AirExchangeRate.Notify_Changes = true;
            this.linkedTextBox_AirExchangeRate.Size = new System.Drawing.Size(95, 21);
            this.linkedTextBox_AirExchangeRate.TabIndex = 7;
            this.linkedComboBox_AirChangeRate.FormattingEnabled = true;
            this.linkedComboBox_AirChangeRate.Items_Dynamical = true;
            this.linkedComboBox_AirChangeRate.LabelAssociated = null;
            this.linkedComboBox_AirChangeRate.Location = new System.Drawing.Point(7, 18);
            this.linkedComboBox_AirChangeRate.Name = "linkedComboBox_AirChangeRate";
            this.linkedComboBox_AirChangeRate.Notify_Changes = true;
            this.linkedComboBox_AirChangeRate.Size = new System.Drawing.Size(288, 23);
            this.linkedComboBox_AirChangeRate.TabIndex = 6;
            this.linkedComboBox_AirChangeRate.SelectedIndexChanged += new System.EventHandler(linkedComboBox_AirChangeRate_SelectedIndexChanged);
            this.groupBox3.Controls.Add(this.editTable_RH);
            this.groupBox3.Controls.Add(this.linkedCheckBox_UserDefined);
            this.groupBox3.Location = new System.Drawing.Point(5, 18);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(316, 127);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Moisture generation rate";
            this.editTable_RH.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_RH.AdjustHeightToCount = false;
            this.editTable_RH.Always_SelectedRow = false;
            this.editTable_RH.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_RH.Button_Copy = false;
            this.editTable_RH.Button_Delete = false;
            this.editTable_RH.Button_Insert = false;
            this.editTable_RH.Button_New = false;
            this.editTable_RH.Caption = "";
            this.editTable_RH.Column_Titles = new string[2]
            {
                "xx",
                "xx"
            };
            this.editTable_RH.Column_Width = new int[2]
            {
                220,
                70
            };
            this.editTable_RH.ComboBox_toolStrip = false;
            this.editTable_RH.Count_Columns = 2;
            this.editTable_RH.Count_Rows = 3;
            this.editTable_RH.FirstColumn_Numbers = false;
            this.editTable_RH.Fit_CountRows_ToHeight = false;
            this.editTable_RH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.editTable_RH.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.editTable_RH.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.editTable_RH.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_RH.Height_Heading = 0;
            this.editTable_RH.Label_toolStrip = false;
            this.editTable_RH.Location = new System.Drawing.Point(7, 42);
            this.editTable_RH.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_RH.MaxLength_EditString = 100;
            this.editTable_RH.MoveRow_UpDown = false;
            this.editTable_RH.Name = "editTable_RH";
            this.editTable_RH.Notify_Changes = true;
            this.editTable_RH.ScrollBar_Always = false;
            this.editTable_RH.Size = new System.Drawing.Size(294, 75);
            this.editTable_RH.TabIndex = 8;
            this.editTable_RH.TextPosition_HeadingCells = new int[1]
            {
                1
            };
            this.editTable_RH.Tool_Strip = false;
            this.editTable_RH.Translate_Caption = false;
            this.editTable_RH.Translate_ColumnTitles = false;
            this.editTable_RH.Width_Design = 294;
            this.editTable_RH.OnGetInfoCell_ReadOnly += new EditTable.GetInfoCellReadOnly(editTable_RH_OnGetInfoCell_ReadOnly);
            this.linkedCheckBox_UserDefined.AutoSize = true;
            this.linkedCheckBox_UserDefined.Location = new System.Drawing.Point(16, 18);
            this.linkedCheckBox_UserDefined.Name = "linkedCheckBox_UserDefined";
            this.linkedCheckBox_UserDefined.Notify_Changes = true;
            this.linkedCheckBox_UserDefined.Set_Text = true;
            this.linkedCheckBox_UserDefined.Size = new System.Drawing.Size(96, 19);
            this.linkedCheckBox_UserDefined.TabIndex = 0;
            this.linkedCheckBox_UserDefined.Text = "User defined";
            this.linkedCheckBox_UserDefined.UseVisualStyleBackColor = true;
            this.linkedCheckBox_UserDefined.CheckedChanged += new System.EventHandler(linkedCheckBox_UserDefined_CheckedChanged);
            this.output_Component2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.output_Component2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.output_Component2.ButtonOptions = true;
            this.output_Component2.ButtonSelectOutput = true;
            this.output_Component2.ExcellExport = true;
            this.output_Component2.Fixed_Scale = false;
            this.output_Component2.GroupExport = true;
            this.output_Component2.GroupOptions = true;
            this.output_Component2.GroupPrint = true;
            this.output_Component2.GroupView = true;
            this.output_Component2.GroupZoom = true;
            this.output_Component2.HorScrollBar = false;
            this.output_Component2.Left_Margin_Cm = 0.0;
            this.output_Component2.Location = new System.Drawing.Point(350, 9);
            this.output_Component2.Name = "output_Component2";
            this.output_Component2.Pagination_Available = false;
            this.output_Component2.Paper_Width_Cm = 14.2;
            this.output_Component2.Parent_Bkg_Color = true;
            this.output_Component2.Size = new System.Drawing.Size(441, 242);
            this.output_Component2.TabIndex = 3;
            this.output_Component2.ToolStrip = false;
            this.output_Component2.Top_Margin_Cm = 0.0;
            this.output_Component2.VertScrollBar = false;
            this.output_Component2.OnGeneratePredefinedOutput += new Output_Component.GeneratePredefinedOutput(output_Component2_OnGeneratePredefinedOutput);
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
            base.ClientSize = new System.Drawing.Size(825, 522);
            base.Controls.Add(this.groupBox2);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.Name = "Form_ClimateOptional_ASHRAE160P";
            base.Controls.SetChildIndex(this.label1, 0);
            base.Controls.SetChildIndex(this.label2, 0);
            base.Controls.SetChildIndex(this.groupBox1, 0);
            base.Controls.SetChildIndex(this.groupBox2, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

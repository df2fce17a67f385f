/*
 * Edits the EN 13788 indoor climate of a d_Climate_Optional object (indoor temperature and
 * humidity class) and shows it in three charts and a moisture load table. setData casts the passed
 * object, fills the editors, then LoadXY fetches x, temperature and RH series from the DLL and
 * restarts all three outputs. Their draw handlers pass those series to CreateDiagram_WUFIplus.
 * EditorChangedData decides, by which editor changed, whether to redraw one chart or reload
 * everything, and always reports the change.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using RS_Film;
using RS_Output;
using MelmeLio;
using Logo_W;

namespace Building_3D
{
    public class Form_ClimateOptional_EN13788 : RS_Forms.Form_BaseIntDialog
    {
        /// <summary>
        /// Axis ranges filled by getXY_dll; they are used only while TRH_OK is true.
        /// </summary>
        private double minT, maxT, minRH, maxRH;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private RS_Output.Output_Component output_Component1;
        private System.Windows.Forms.GroupBox groupBox2;
        private RS_Output.Output_Component output_Component2;
        private System.Windows.Forms.Label label2;
        private TallaNia.LinkedTextBox linkedTextBox_IndoorTemp;
        private System.Windows.Forms.Label label3;
        private TallaNia.LinkedComboBox linkedComboBox_HumidityClass;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private MelmeLio.EditTable editTable_MoistLoad;
        private RS_Output.Output_Component output_Component3;
        private d_Climate_Optional dco = null;
        /// <summary>
        /// Stays false while setData runs, so output handlers 1 and 2 draw nothing from a half-set
        /// form; handler 3 does not check it.
        /// </summary>
        private bool CanDraw = false;
        /// <summary>
        /// True only when the moisture check passes and getXY_dll returns true; otherwise both
        /// charts fall back to fixed ranges with no series.
        /// </summary>
        private bool TRH_OK = false;
        /// <summary>
        /// Series shared between LoadXY, which fills them through getXY_dll, and output handlers 1
        /// and 2, which read them.
        /// </summary>
        private double[] xx = new double[8761];
        private double[] TT = new double[8761];
        private double[] RH = new double[8761];

        // Tabellenschnittstelle:
        private List_EN13788_MoistureLoad List_MoistLoad = new List_EN13788_MoistureLoad();

        private System.ComponentModel.IContainer components = null;


        #region "Konstruktoren"
        /// <summary>
        /// Konstruktor mit Initialisierung der Komponenten. Die Komponenten werden angepasst an Programmsprache und -einstellungen.
        /// </summary>
        public Form_ClimateOptional_EN13788()
        {
            InitializeComponent();
            Translate();

            HelpID = 32;

            setUnits();

            output_Component1.coOrganizePositionOutputObjects = false;
            output_Component2.coOrganizePositionOutputObjects = false;
            output_Component3.coOrganizePositionOutputObjects = false;
        }
        #endregion


        #region "Private Funktionen"
        // Setzt die Einheiten im Editor (sie ändern sich ja je nach Programmeinstellungen)
        private void setUnits()
        {
            // Titles are rebuilt from the current unit settings, replacing the fixed designer
            // titles; setData calls this again so a changed unit setting shows up on reopening.
            string[] Column_Titles = new string[] {SC_D.tr("Temp.")        + @"~" + SC_D.sUnit(UNITid.Temperature_absolut_C, true),
                                                   SC_D.tr("Moist- load") + @"~" + SC_D.sUnit(UNITid.Steam_Concentration, true)};
            editTable_MoistLoad.setColumnTitle(false, Column_Titles );
        }


        // Daten auf die Formularfelder schreiben (eigene Implementierung)
        public override void setData(object o)
        {
            setUnits();

            CanDraw = false;

            // The cast throws if o is not a d_Climate_Optional; every handler below dereferences
            // dco, so it must be set before any output redraws.
            dco = (d_Climate_Optional)o;

            set_Data(o, null);

            label2.Text = dco.Climate.getName();

            linkedTextBox_IndoorTemp.setData(dco.EN13788.IndoorTemperature);
            linkedComboBox_HumidityClass.setData(dco.EN13788.TypeHumidityClass);


            // Enabled only after the editors hold the new data, just before LoadXY restarts the
            // outputs.
            CanDraw = true;

            LoadXY();

            // The table is filled last, after the humidity class editor and the DLL series are
            // current.
            Set_editTable_MoistLoad();
        }


        // Diagramm machen
        private void output_Component1_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
        {
            if(CanDraw == true)
            {
                // Usable height is the visible height minus 1 cm; the width is fixed at 12 cm.
                double Output_Height_Cm = output_Component1.getHeightVisibleCm() - 1d;

                // The fallback draws an empty chart with a 20–25 temperature range and a 0–100 RH
                // range.
                if (TRH_OK == true)
                    dco.EN13788.CreateDiagram_WUFIplus(true, OutputPredefined, 12d, Output_Height_Cm, xx, TT, minT, maxT, minRH, maxRH);
                else
                    dco.EN13788.CreateDiagram_WUFIplus(true, OutputPredefined, 12d, Output_Height_Cm, null, null, 20d, 25d, 0d, 100d);
            }
        }


        // Diagramm machen
        private void output_Component2_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
        {
            if(CanDraw == true)
            {
                double Output_Height_Cm = output_Component2.getHeightVisibleCm() - 1d;

                // Passes false with the RH series, where component 1 passes true with TT.
                if (TRH_OK == true)
                    dco.EN13788.CreateDiagram_WUFIplus(false, OutputPredefined, 12d, Output_Height_Cm, xx, RH, minT, maxT, minRH, maxRH);
                else
                    dco.EN13788.CreateDiagram_WUFIplus(false, OutputPredefined, 12d, Output_Height_Cm, null, null, 20d, 25d, 0d, 100d);
            }
        }


        // Diagramm machen
        private void output_Component3_OnGeneratePredefinedOutput(C_OutputPredefined OutputPredefined)
        {
            // Draws without checking CanDraw, at a fixed width of 7 cm.
            double Output_Height_Cm = output_Component3.getHeightVisibleCm() - 1d;
            dco.EN13788.CreateDiagramTemplate_WUFIplus(OutputPredefined, 7d, Output_Height_Cm);
        }

        // Lädt aus der DLL die x-, T- und RH-Werte aus der Berechnung
        private void LoadXY()
        {
            string sErrors;

            // Gibt es Randbedingungen? -> weil sonst läuft die DLL-Berechnung schief
            if(dco.EN13788.isMoistureOK_(out sErrors))
            {
                // Reached only when the moisture boundary conditions check out; the error text in
                // sErrors is not used.
                this.TRH_OK = dco.getXY_dll(ref xx, ref TT, ref RH, out minT, out maxT, out minRH, out maxRH);
            }
            else
            {
                this.TRH_OK = false;
            }

            // Diagramme erneuern
            output_Component1.StartNew();
            output_Component2.StartNew();
            output_Component3.StartNew();
        }


        /// <summary>
        /// A temperature change only redraws the temperature chart. Any other sender reloads the
        /// series; the table is refilled unless the table itself sent the change, so the user's
        /// edit is kept. The data change is reported in every case.
        /// </summary>
        public override void EditorChangedData(object sender, object o)
        {
            if(sender == this.linkedTextBox_IndoorTemp)
                output_Component1.StartNew();
            else
            {
                LoadXY();

                if (sender != this.editTable_MoistLoad)
                    Set_editTable_MoistLoad();
            }

            SC_ProgData.Data_Changed(this, dco);
        }


        #region "Feuchtelastfunktion"
        /// <summary>
        /// Class 5 shows the user-defined list. Any other class reads two points from the DLL at
        /// index Val − 1: result ids 157/158 give the first temperature and load, and 159/160 give
        /// the second. For example, class 3 reads index 2.
        /// </summary>
        public void Set_editTable_MoistLoad()
        {
            // Nutzereingabe
            if (dco.EN13788.TypeHumidityClass.Val == 5)
                editTable_MoistLoad.setData_cBasicArrayList(dco.EN13788.List_MoistLoadUserDef, 0, 0);
            else // vordefiniert, also Lasten aus DLL beziehen
            {
                // The list is cleared and reused, so the predefined table always shows exactly the
                // two DLL points.
                List_MoistLoad.Clear();
                int iClass = checked(dco.EN13788.TypeHumidityClass.Val - 1);
                d_EN13788_MoistureLoad d = new d_EN13788_MoistureLoad();
                d.Temperature.setValue_SI(SC_WUFIplus.getResult_dll(157, iClass));
                d.MoistLoad.setValue_SI(SC_WUFIplus.getResult_dll(158, iClass));
                List_MoistLoad.Add(d);
                d = new d_EN13788_MoistureLoad();
                d.Temperature.setValue_SI(SC_WUFIplus.getResult_dll(159, iClass));
                d.MoistLoad.setValue_SI(SC_WUFIplus.getResult_dll(160, iClass));
                List_MoistLoad.Add(d);
                editTable_MoistLoad.setData_cBasicArrayList(List_MoistLoad, 0, 0);
            }
        }

        private void editTable_MoistLoad_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            // Cells are editable only for the user-defined class 5.
            ReadOnly = !(dco.EN13788.TypeHumidityClass.Val == 5);
        }


        private void editTable_MoistLoad_OnSetToolBox(int indexData, object oData, int row, int col, object o, ToolStripButton b_New, ToolStripButton b_Delete, ToolStripButton b_Copy, ToolStripButton b_Insert, ToolStripComboBox CBox_NewInsert, ToolStripLabel Label_NewInsert)
        {
            // New and Delete follow the same class 5 rule; the insert selector is always hidden.
            bool OK = (dco.EN13788.TypeHumidityClass.Val == 5);
            b_New.Enabled = OK;
            b_Delete.Enabled = OK;
            CBox_NewInsert.Visible = false;
            Label_NewInsert.Visible = false;
        }


        private void editTable_MoistLoad_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            if (oData != null)
            {
                d_EN13788_MoistureLoad d = (d_EN13788_MoistureLoad)oData;

                // Column 1 maps to Temperature, and any other column maps to MoistLoad.
                if (col == 1)
                    o = d.Temperature;
                else
                    o = d.MoistLoad;
            }
        }
        #endregion







        #endregion


        #region "Designer"
        /// <summary>
        /// Standard designer dispose; components is released only on an explicit dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout; the column titles set here are replaced by setUnits in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.linkedTextBox_IndoorTemp = new TallaNia.LinkedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.output_Component1 = new RS_Output.Output_Component();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.output_Component3 = new RS_Output.Output_Component();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.editTable_MoistLoad = new MelmeLio.EditTable();
            this.linkedComboBox_HumidityClass = new TallaNia.LinkedComboBox();
            this.output_Component2 = new RS_Output.Output_Component();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Derived from:";
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.linkedTextBox_IndoorTemp);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.output_Component1);
            this.groupBox1.Location = new System.Drawing.Point(6, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(796, 217);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Temperature";
            //
            // linkedTextBox_IndoorTemp
            //
            this.linkedTextBox_IndoorTemp.LabelAssociated = this.label3;
            this.linkedTextBox_IndoorTemp.Location = new System.Drawing.Point(243, 95);
            this.linkedTextBox_IndoorTemp.Name = "linkedTextBox_IndoorTemp";
            this.linkedTextBox_IndoorTemp.Notify_Changes = false;
            this.linkedTextBox_IndoorTemp.Size = new System.Drawing.Size(74, 21);
            this.linkedTextBox_IndoorTemp.TabIndex = 4;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(207, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "xx_x";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // output_Component1
            //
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
            this.output_Component1.Left_Margin_Cm = 0d;
            this.output_Component1.Location = new System.Drawing.Point(352, 9);
            this.output_Component1.Name = "output_Component1";
            this.output_Component1.Pagination_Available = false;
            this.output_Component1.Paper_Width_Cm = 14.2d;
            this.output_Component1.Parent_Bkg_Color = true;
            this.output_Component1.Size = new System.Drawing.Size(441, 203);
            this.output_Component1.TabIndex = 2;
            this.output_Component1.ToolStrip = false;
            this.output_Component1.Top_Margin_Cm = 0d;
            this.output_Component1.VertScrollBar = false;
            this.output_Component1.OnGeneratePredefinedOutput += new RS_Output.Output_Component.GeneratePredefinedOutput(this.output_Component1_OnGeneratePredefinedOutput);
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.tabControl2);
            this.groupBox2.Controls.Add(this.linkedComboBox_HumidityClass);
            this.groupBox2.Controls.Add(this.output_Component2);
            this.groupBox2.Location = new System.Drawing.Point(6, 263);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(796, 256);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Relative humidity";
            //
            // tabControl2
            //
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Controls.Add(this.tabPage2);
            this.tabControl2.Location = new System.Drawing.Point(7, 44);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(329, 210);
            this.tabControl2.TabIndex = 5;
            //
            // tabPage1
            //
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.output_Component3);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(321, 182);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Graph";
            //
            // output_Component3
            //
            this.output_Component3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.output_Component3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.output_Component3.ButtonOptions = true;
            this.output_Component3.ButtonSelectOutput = true;
            this.output_Component3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.output_Component3.ExcellExport = true;
            this.output_Component3.Fixed_Scale = false;
            this.output_Component3.GroupExport = true;
            this.output_Component3.GroupOptions = true;
            this.output_Component3.GroupPrint = true;
            this.output_Component3.GroupView = true;
            this.output_Component3.GroupZoom = true;
            this.output_Component3.HorScrollBar = false;
            this.output_Component3.Left_Margin_Cm = 0d;
            this.output_Component3.Location = new System.Drawing.Point(3, 3);
            this.output_Component3.Name = "output_Component3";
            this.output_Component3.Pagination_Available = false;
            this.output_Component3.Paper_Width_Cm = 8.2d;
            this.output_Component3.Parent_Bkg_Color = true;
            this.output_Component3.Size = new System.Drawing.Size(315, 176);
            this.output_Component3.TabIndex = 6;
            this.output_Component3.ToolStrip = false;
            this.output_Component3.Top_Margin_Cm = 0d;
            this.output_Component3.VertScrollBar = false;
            this.output_Component3.OnGeneratePredefinedOutput += new RS_Output.Output_Component.GeneratePredefinedOutput(this.output_Component3_OnGeneratePredefinedOutput);
            //
            // tabPage2
            //
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.editTable_MoistLoad);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(321, 182);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Table";
            //
            // editTable_MoistLoad
            //
            this.editTable_MoistLoad.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_MoistLoad.AdjustHeightToCount = false;
            this.editTable_MoistLoad.Always_SelectedRow = false;
            this.editTable_MoistLoad.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_MoistLoad.Button_Copy = false;
            this.editTable_MoistLoad.Button_Delete = true;
            this.editTable_MoistLoad.Button_Insert = false;
            this.editTable_MoistLoad.Button_New = true;
            this.editTable_MoistLoad.Caption = "Moisture load function";
            this.editTable_MoistLoad.Column_Titles = new string[] { "Temp.~[°C]", "Moist. load~[g/m³]", " " };
            this.editTable_MoistLoad.Column_Width = new int[] { 100, 100, 100 };
            this.editTable_MoistLoad.ComboBox_toolStrip = false;
            this.editTable_MoistLoad.Count_Columns = 2;
            this.editTable_MoistLoad.Count_Rows = 4;
            this.editTable_MoistLoad.FirstColumn_Numbers = false;
            this.editTable_MoistLoad.Fit_CountRows_ToHeight = false;
            this.editTable_MoistLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_MoistLoad.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_MoistLoad.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_MoistLoad.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_MoistLoad.Height_Heading = 33;
            this.editTable_MoistLoad.Label_toolStrip = false;
            this.editTable_MoistLoad.Location = new System.Drawing.Point(7, 7);
            this.editTable_MoistLoad.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_MoistLoad.MaxLength_EditString = 100;
            this.editTable_MoistLoad.MoveRow_UpDown = false;
            this.editTable_MoistLoad.Name = "editTable_MoistLoad";
            this.editTable_MoistLoad.Notify_Changes = false;
            this.editTable_MoistLoad.ScrollBar_Always = false;
            this.editTable_MoistLoad.Size = new System.Drawing.Size(305, 156);
            this.editTable_MoistLoad.TabIndex = 0;
            this.editTable_MoistLoad.TextPosition_HeadingCells = new int[] { 1 };
            this.editTable_MoistLoad.Tool_Strip = true;
            this.editTable_MoistLoad.Translate_Caption = true;
            this.editTable_MoistLoad.Translate_ColumnTitles = false;
            this.editTable_MoistLoad.Width_Design = 305;
            this.editTable_MoistLoad.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_MoistLoad_OnGetInfoCell_Object);
            this.editTable_MoistLoad.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_MoistLoad_OnGetInfoCell_ReadOnly);
            this.editTable_MoistLoad.OnSetToolBox += new MelmeLio.EditTable.SetToolBox(this.editTable_MoistLoad_OnSetToolBox);
            //
            // linkedComboBox_HumidityClass
            //
            this.linkedComboBox_HumidityClass.FormattingEnabled = true;
            this.linkedComboBox_HumidityClass.Items_Dynamical = true;
            this.linkedComboBox_HumidityClass.LabelAssociated = null;
            this.linkedComboBox_HumidityClass.Location = new System.Drawing.Point(7, 16);
            this.linkedComboBox_HumidityClass.Name = "linkedComboBox_HumidityClass";
            this.linkedComboBox_HumidityClass.Notify_Changes = false;
            this.linkedComboBox_HumidityClass.Size = new System.Drawing.Size(328, 23);
            this.linkedComboBox_HumidityClass.TabIndex = 4;
            //
            // output_Component2
            //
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
            this.output_Component2.Left_Margin_Cm = 0d;
            this.output_Component2.Location = new System.Drawing.Point(348, 9);
            this.output_Component2.Name = "output_Component2";
            this.output_Component2.Pagination_Available = false;
            this.output_Component2.Paper_Width_Cm = 14.2d;
            this.output_Component2.Parent_Bkg_Color = true;
            this.output_Component2.Size = new System.Drawing.Size(446, 242);
            this.output_Component2.TabIndex = 3;
            this.output_Component2.ToolStrip = false;
            this.output_Component2.Top_Margin_Cm = 0d;
            this.output_Component2.VertScrollBar = false;
            this.output_Component2.OnGeneratePredefinedOutput += new RS_Output.Output_Component.GeneratePredefinedOutput(this.output_Component2_OnGeneratePredefinedOutput);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(98, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "xx_x";
            //
            // Form_ClimateOptional_EN13788
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(827, 527);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Name = "Form_ClimateOptional_EN13788";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

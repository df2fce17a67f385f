/*
 * Edits the climate settings of one d_Climate and its PH_Climate in a dialog, and reports each
 * change through SC_ProgData.Data_Changed. setData must run first: it binds the controls while
 * coReact is false, shows or hides the target data and climate zone panels for the current
 * variant, and then turns reporting on. The value of dPHCli.Selection drives most behaviour. The
 * Browse button, the read-only cells and the values rewritten by setAccordingSelection all branch
 * on it. A catalogue pick comes back later through the ClimateSelectedDB callback, while a file
 * import is handled inline in the click handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Calculator;
using TallaNia;
using JALLELIO;


namespace Building_3D
{
    /// <summary>
    /// Dialog for the climate settings of one d_Climate; edits go back through
    /// SC_ProgData.Data_Changed.
    /// </summary>
    public class Form_ClimateGenerall_PH : RS_Forms.Form_BaseIntDialog
    {        
        /// <summary>
        /// The climate being edited; dPHCli below is its PH_Climate. Both are set only in setData,
        /// and every handler reads them, so they must not fire before setData has run.
        /// </summary>
        private d_Climate dCli;
        private dPH_Climate dPHCli;
        private LinkedComboBox linkedComboBox_StReg;
        private Label label1;
        private Label label2;
        private Button button_Browse;
        private EditTable editTable_Localization;
        private EditTable editTable_Ground;
        private OpenFileDialog openFileDialog1;
        private LinkedTextBox linkedTextBox_Name;
        private GroupBox groupBox1;
        private Label label3;
        private LinkedComboBox linkedComboBox_ChoiceGroundCapacity;
        private LinkLabel linkLabel1;
        private Label label4;
        private EditTable editTableSpaceCondtargetData;
        private LinkedComboBox linkedComboBox_TargetData;
        private Panel panel1;
        /// <summary>
        /// Stays false while setData loads controls, so the setup calls into EditorChangedData do
        /// not report a project change; it is set true at the end.
        /// </summary>
        private bool coReact = false;
        private LinkedComboBox linkedComboBox_ClimateZone;
        private Label labelClimateZone;
        private Panel panelClimateZone;
        private System.ComponentModel.IContainer components = null;


        public Form_ClimateGenerall_PH()
        {
            InitializeComponent();

            Translate();

            HelpID = 38;
        }

        public override void setData(object o)
        {
            coReact = false;
            // The cast throws if o is not a d_Climate; nothing is assigned to the controls in that
            // case.
            dCli = (d_Climate)o;

            dPHCli = dCli.PH_Climate;

            set_Data(o, null);

            // The target data panel is shown only for the PHIUS 2015 method or PHIUS 2018 input.
            if (SC_ProgData.isPHIUS2015method (dCli.pVar) || SC_ProgData.isPHIUS2018input (dCli.pVar))
            {
                linkedComboBox_TargetData.setData(dCli.pVar.PH_Variant.SelectionTargetData_PH);
                editTableSpaceCondtargetData.setData_cBasic_getObjects(dCli.pVar.PH_Variant, Num_GetObjects.enum_PHiusSpaceCondTargetData);
                panel1.Visible = true;
            }
            else
                panel1.Visible = false;

            linkedComboBox_StReg.setData(dCli.PH_Climate.Selection);
            // Runs the selection handler by hand to fill the name and tree text; coReact is still
            // false here, so no change is reported.
            EditorChangedData(linkedComboBox_StReg, null);

            // Entry order is relied on elsewhere: the read-only handler locks entries by index
            // (0–5 or 0–3), and setAccordingSelection overwrites exactly the first six. The eighth
            // entry is a computed output of the variant rather than a stored field of dPHCli.
            editTable_Localization.setData_ArraycBasic_AddFirstColumn(new object[] { dPHCli.Latitude, dPHCli.Longitude, dPHCli.HeightNN, dPHCli.dUTC, dPHCli.HeightNNBuildingSite, dPHCli.DailyTemperatureSwingSummer, dPHCli.WindVelocity10mHeight, dCli.pVar.PH_Variant.getOutputPH(typeof(cBaseDataDyn), enumPHres.LenghtHeatPeriod_Monatsv_d_a, enum_SF.f_sf3, dPHCli.HintNrFirstFree) }, 0);
            // The row positions matter: row 1 (conductivity) gets the R/in button and row 2 (heat
            // capacity) is remapped in editTable_Ground_OnGetInfoCell_Object, so reordering this
            // array breaks both handlers.
            editTable_Ground.setData_ArraycBasic_AddFirstColumn(new object[] { dPHCli.GroundThermalConductivity, dPHCli.GroundHeatCapacitiy, dPHCli.GroundDensity, dPHCli.DepthGroundwaterTable, dPHCli.FlowRateGroundwater }, 0);

            if (SC_ProgData.showClimateZonePH(dCli.pVar))
            {
                linkedComboBox_ClimateZone.setData(dPHCli.ClimateZone);
                panelClimateZone.Visible = true;
            }
            else
            {
                panelClimateZone.Visible = false;
                // Moves the ground table up into the hidden climate zone panel's place so no gap
                // is left.
                editTable_Ground.Top = panelClimateZone.Top;
            }

            // Runs again now that both tables are bound. With Selection 1, the location values are
            // already reset before the user can edit them.
            setAccordingSelection();

            coReact = true;
        }

        /// <summary>
        /// Callback from the linked controls. Only the selection box and the name box get extra
        /// handling, but any sender causes a change report once coReact is true.
        /// </summary>
        public override void EditorChangedData(object sender, object o)
        {
            if (sender==linkedComboBox_StReg)
            {
                setAccordingSelection();

                // Forces a repaint, because setAccordingSelection may have rewritten the location
                // values behind the table.
                editTable_Localization.Invalidate();

                dCli.setTreeNodeText();
            }

            else if (sender==linkedTextBox_Name)
                dCli.setTreeNodeText();

            if (coReact)
                SC_ProgData.Data_Changed(this, dCli);
        }
    
        private void Form_ClimateGenerall_PH_Paint(object sender, PaintEventArgs e)
        {
            
        }

        private void button_Browse_Click(object sender, EventArgs e)
        {
            // Selection 2 picks from the catalogue; any other selection reached here imports a
            // file.
            if (dPHCli.Selection.Val == 2)
            {
                // Both branches first ask WarnVersionExit and leave without doing anything when it
                // returns true.
                if (SC_ProgData.WarnVersionExit())
                    return;
                // Opens catalogue window 3 positioned at the current catalogue number. The choice
                // arrives asynchronously through ClimateSelectedDB, which reads listFormDBU at the
                // same index 3.
                SC_ProgData.start_DB_Universal(3, false, ClimateSelectedDB, new int[] { dCli.WUFI_DB.CatalogueNr_DB.Val });

            }
            else
            {
                if (SC_ProgData.WarnVersionExit())
                    return;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    string er;

                    // On failure loadExternFile returns false and fills er; the tables are then
                    // left untouched and only the message box is shown.
                    if (dPHCli.loadExternFile(openFileDialog1.FileName, out er))
                    {
                        editTable_Localization.Invalidate();
                        // Reported directly, unlike EditorChangedData, so it does not depend on
                        // coReact.
                        SC_ProgData.Data_Changed(this, dPHCli);

                        // Refreshes the name box, which takes dPHCli.Name for any selection other
                        // than 1, so a newly loaded name appears.
                        setAccordingSelection();
                    }
                    else
                        MessageBox.Show (er, SC_D.tr("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
        }

        /// <summary>
        /// Receives the catalogue choice started in button_Browse_Click. The Thickness parameter is
        /// not read here.
        /// </summary>
        private void ClimateSelectedDB(int IDNr, double Thickness)
        {
            // IDNr 0 leaves the climate unchanged.
            if (IDNr != 0)
            {
                // Must come first, because it fills dCli.WUFI_DB, which the Assign calls below
                // copy from.
                SC_ProgData.listFormDBU[3].getWUFI_Data(dCli, false);
                
                setAccordingSelection();
            
                // Copies the catalogue location into the fields that stay read-only for Selection
                // 2.
                dPHCli.Latitude.Assign(dCli.WUFI_DB.Latitude);
                dPHCli.Longitude.Assign(dCli.WUFI_DB.Longitude);
                dPHCli.HeightNN.Assign(dCli.WUFI_DB.HeightNN);
                dPHCli.dUTC.Assign(dCli.WUFI_DB.dUTC);
                editTable_Localization.Invalidate();
                editTableSpaceCondtargetData.Invalidate();

                SC_ProgData.Data_Changed(this, dCli);
                dCli.setTreeNodeText();
                // Repaints the project tree so that the name set by setTreeNodeText shows at once.
                dCli.TN.TreeView.Invalidate();
            }
        }


        /// <summary>
        /// Replaces the object shown in the heat capacity value cell with the field itself; every
        /// other cell keeps whatever object the table supplied.
        /// </summary>
        private void editTable_Ground_OnGetInfoCell_Object(int indexData, object oData, int row, int col, ref object o)
        {
            // Rows and columns here count from 1, with column 1 the added title column; row 2 is
            // the heat capacity, the second entry set in setData.
            if (row == 2 && col == 2)
            {
                o = dPHCli.GroundHeatCapacitiy;
            }
        }

        /// <summary>
        /// Shared by setData, EditorChangedData, the file import and the catalogue callback, so
        /// each of these leaves the name box and the Browse button consistent with the current
        /// selection.
        /// </summary>
        private void setAccordingSelection()
        {
            // Selection 1 is the reference climate: the location values are reset to fixed numbers
            // on every call, discarding any edits.
            if (dPHCli.Selection.Val == 1)
            {
                dPHCli.Latitude.setValue_SI(51.3);
                dPHCli.Longitude.setValue_SI(9.4);
                dPHCli.HeightNN.setValue_SI(112);
                dPHCli.dUTC.setValue_SI(1);
                dPHCli.HeightNNBuildingSite.setValue_SI(112);
                dPHCli.DailyTemperatureSwingSummer.setValue_SI(11.7);


                // The name box shows a translated fixed title here and does not read dPHCli.Name.
                linkedTextBox_Name.setData(SC_D.tr("Reference climate Germany (DIN 4108-6)"));
            }
            else
                linkedTextBox_Name.setData(dPHCli.Name);

            // The reference climate has no source to browse.
            button_Browse.Enabled = (dPHCli.Selection.Val != 1);

        }

        /// <summary>
        /// Only one cell gets a button, 38 wide and captioned R/in; every other cell reports
        /// ButtonAction false.
        /// </summary>
        private void editTable_Ground_OnGetInfoButton(int indexData, object oData, int row, int col, object o, ref bool ButtonAction, ref int ButtonWidth, ref string ButtonCaption)
        {
            // Row 1 holds the ground thermal conductivity; the R/in calculator button is offered
            // only in IP units.
            ButtonAction = SC_D.IPunits() && row == 1 && col == 2;
            
            if (ButtonAction)
            {
                ButtonCaption = "R/in";
                ButtonWidth = 38;
            }
        }

        private void editTable_Ground_OnButtonClicked(int indexData, object oData, int row, int col, object o)
        {
            // Reachable only from the conductivity cell in IP units, because OnGetInfoButton
            // offers the button nowhere else. The calculator receives the table so it can update
            // it.
            Form_CalculatorUniversal.LambdaRperInch_Calculator(dPHCli.GroundThermalConductivity, editTable_Ground);
        }

        private void editTable_Localization_onDataChanged(int indexData, object oData, int col)
        {
            // Repaints the whole table after any cell edit, not just the edited cell.
            editTable_Localization.Invalidate();
        }



        private void linkedComboBox_TargetData_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the target data rows so the table follows the new selection.
            editTableSpaceCondtargetData.setData_cBasic_getObjects(dCli.pVar.PH_Variant, Num_GetObjects.enum_PHiusSpaceCondTargetData);
        }

        private void editTable_Localization_OnGetInfoCell_ReadOnly(int indexData, object oData, int row, int col, object o, ref bool ReadOnly)
        {
            // Selections other than 1 and 2 leave every entry editable.
            ReadOnly = false;

            if (dPHCli.Selection.Val == 1)
            {
                // The first six entries are exactly the values setAccordingSelection overwrites
                // for the reference climate, so editing them would be lost.
                ReadOnly = (indexData < 6);
            }
            else if (dPHCli.Selection.Val == 2)
            {
                // The first four entries (latitude, longitude, height, UTC offset) are copied from
                // the catalogue in ClimateSelectedDB.
                ReadOnly = (indexData < 4);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ComponentDesigner-Infos

        /// <summary>
        /// Lays out the controls and wires up the table callbacks, the Browse click and the target
        /// data selection handler used above. Both panels start visible; setData hides them per
        /// variant and may move editTable_Ground up.
        /// </summary>
        private void InitializeComponent()
        {
            this.linkedComboBox_StReg = new TallaNia.LinkedComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.button_Browse = new System.Windows.Forms.Button();
            this.editTable_Localization = new MelmeLio.EditTable();
            this.editTable_Ground = new MelmeLio.EditTable();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.linkedTextBox_Name = new TallaNia.LinkedTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.linkedComboBox_ChoiceGroundCapacity = new TallaNia.LinkedComboBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.editTableSpaceCondtargetData = new MelmeLio.EditTable();
            this.linkedComboBox_TargetData = new TallaNia.LinkedComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkedComboBox_ClimateZone = new TallaNia.LinkedComboBox();
            this.labelClimateZone = new System.Windows.Forms.Label();
            this.panelClimateZone = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelClimateZone.SuspendLayout();
            this.SuspendLayout();
            // 
            // linkedComboBox_StReg
            // 
            this.linkedComboBox_StReg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBox_StReg.FormattingEnabled = true;
            this.linkedComboBox_StReg.Items_Dynamical = true;
            this.linkedComboBox_StReg.LabelAssociated = this.label1;
            this.linkedComboBox_StReg.Location = new System.Drawing.Point(71, 16);
            this.linkedComboBox_StReg.Name = "linkedComboBox_StReg";
            this.linkedComboBox_StReg.Notify_Changes = false;
            this.linkedComboBox_StReg.Size = new System.Drawing.Size(284, 23);
            this.linkedComboBox_StReg.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "label1_";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "Name_";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_Browse
            // 
            this.button_Browse.Location = new System.Drawing.Point(359, 15);
            this.button_Browse.Name = "button_Browse";
            this.button_Browse.Size = new System.Drawing.Size(65, 26);
            this.button_Browse.TabIndex = 5;
            this.button_Browse.Text = "Browse";
            this.button_Browse.UseVisualStyleBackColor = true;
            this.button_Browse.Click += new System.EventHandler(this.button_Browse_Click);
            // 
            // editTable_Localization
            // 
            this.editTable_Localization.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Localization.AdjustHeightToCount = false;
            this.editTable_Localization.Always_SelectedRow = false;
            this.editTable_Localization.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Localization.Button_Copy = false;
            this.editTable_Localization.Button_Delete = false;
            this.editTable_Localization.Button_Insert = false;
            this.editTable_Localization.Button_New = false;
            this.editTable_Localization.Caption = "Parameters";
            this.editTable_Localization.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_Localization.Column_Width = new int[] {
        260,
        90};
            this.editTable_Localization.ComboBox_toolStrip = false;
            this.editTable_Localization.Count_Columns = 2;
            this.editTable_Localization.Count_Rows = 7;
            this.editTable_Localization.FirstColumn_Numbers = false;
            this.editTable_Localization.Fit_CountRows_ToHeight = false;
            this.editTable_Localization.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Localization.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Localization.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Localization.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Localization.Height_Heading = 0;
            this.editTable_Localization.Label_toolStrip = false;
            this.editTable_Localization.Location = new System.Drawing.Point(72, 76);
            this.editTable_Localization.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Localization.MaxLength_EditString = 100;
            this.editTable_Localization.MoveRow_UpDown = false;
            this.editTable_Localization.Name = "editTable_Localization";
            this.editTable_Localization.Notify_Changes = false;
            this.editTable_Localization.ScrollBar_Always = false;
            this.editTable_Localization.Size = new System.Drawing.Size(354, 195);
            this.editTable_Localization.TabIndex = 15;
            this.editTable_Localization.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Localization.Tool_Strip = false;
            this.editTable_Localization.Translate_Caption = true;
            this.editTable_Localization.Translate_ColumnTitles = false;
            this.editTable_Localization.Width_Design = 354;
            this.editTable_Localization.OnGetInfoCell_ReadOnly += editTable_Localization_OnGetInfoCell_ReadOnly;
            this.editTable_Localization.onDataChanged += editTable_Localization_onDataChanged;
            // 
            // editTable_Ground
            // 
            this.editTable_Ground.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Ground.AdjustHeightToCount = false;
            this.editTable_Ground.Always_SelectedRow = false;
            this.editTable_Ground.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Ground.Button_Copy = false;
            this.editTable_Ground.Button_Delete = false;
            this.editTable_Ground.Button_Insert = false;
            this.editTable_Ground.Button_New = false;
            this.editTable_Ground.Caption = "Ground";
            this.editTable_Ground.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable_Ground.Column_Width = new int[] {
        260,
        90};
            this.editTable_Ground.ComboBox_toolStrip = false;
            this.editTable_Ground.Count_Columns = 2;
            this.editTable_Ground.Count_Rows = 5;
            this.editTable_Ground.FirstColumn_Numbers = false;
            this.editTable_Ground.Fit_CountRows_ToHeight = false;
            this.editTable_Ground.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Ground.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Ground.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Ground.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Ground.Height_Heading = 0;
            this.editTable_Ground.Label_toolStrip = false;
            this.editTable_Ground.Location = new System.Drawing.Point(72, 307);
            this.editTable_Ground.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Ground.MaxLength_EditString = 100;
            this.editTable_Ground.MoveRow_UpDown = false;
            this.editTable_Ground.Name = "editTable_Ground";
            this.editTable_Ground.Notify_Changes = false;
            this.editTable_Ground.ScrollBar_Always = false;
            this.editTable_Ground.Size = new System.Drawing.Size(354, 147);
            this.editTable_Ground.TabIndex = 17;
            this.editTable_Ground.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable_Ground.Tool_Strip = false;
            this.editTable_Ground.Translate_Caption = true;
            this.editTable_Ground.Translate_ColumnTitles = false;
            this.editTable_Ground.Width_Design = 354;
            this.editTable_Ground.OnGetInfoCell_Object += new EditTable.GetInfoCell(this.editTable_Ground_OnGetInfoCell_Object);
            this.editTable_Ground.OnGetInfoButton += new EditTable.GetInfoButton(this.editTable_Ground_OnGetInfoButton);
            this.editTable_Ground.OnButtonClicked += new EditTable.ButtonClicked(this.editTable_Ground_OnButtonClicked);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.AddExtension = false;
            this.openFileDialog1.DefaultExt = "txt";
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Text files (*.txt)|*.txt|Excell (*.xlsx)|*.xlsx";
            // 
            // linkedTextBox_Name
            // 
            this.linkedTextBox_Name.LabelAssociated = this.label2;
            this.linkedTextBox_Name.Location = new System.Drawing.Point(71, 51);
            this.linkedTextBox_Name.Name = "linkedTextBox_Name";
            this.linkedTextBox_Name.Notify_Changes = false;
            this.linkedTextBox_Name.Size = new System.Drawing.Size(353, 21);
            this.linkedTextBox_Name.TabIndex = 19;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.linkedComboBox_ChoiceGroundCapacity);
            this.groupBox1.Location = new System.Drawing.Point(72, 482);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(352, 60);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Ground";
            this.groupBox1.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(162, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 15);
            this.label3.TabIndex = 1;
            this.label3.Text = "label3_";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkedComboBox_ChoiceGroundCapacity
            // 
            this.linkedComboBox_ChoiceGroundCapacity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBox_ChoiceGroundCapacity.FormattingEnabled = true;
            this.linkedComboBox_ChoiceGroundCapacity.Items_Dynamical = true;
            this.linkedComboBox_ChoiceGroundCapacity.LabelAssociated = this.label3;
            this.linkedComboBox_ChoiceGroundCapacity.Location = new System.Drawing.Point(218, 21);
            this.linkedComboBox_ChoiceGroundCapacity.Name = "linkedComboBox_ChoiceGroundCapacity";
            this.linkedComboBox_ChoiceGroundCapacity.Notify_Changes = true;
            this.linkedComboBox_ChoiceGroundCapacity.Size = new System.Drawing.Size(128, 23);
            this.linkedComboBox_ChoiceGroundCapacity.TabIndex = 0;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(491, 335);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(19, 15);
            this.linkLabel1.TabIndex = 21;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "xx";
            this.linkLabel1.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label4.Location = new System.Drawing.Point(79, 460);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 15);
            this.label4.TabIndex = 22;
            this.label4.Text = "*optional";
            this.label4.Visible = false;
            // 
            // editTableSpaceCondtargetData
            // 
            this.editTableSpaceCondtargetData.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTableSpaceCondtargetData.AdjustHeightToCount = false;
            this.editTableSpaceCondtargetData.Always_SelectedRow = false;
            this.editTableSpaceCondtargetData.BackColor = System.Drawing.SystemColors.Control;
            this.editTableSpaceCondtargetData.Button_Copy = false;
            this.editTableSpaceCondtargetData.Button_Delete = false;
            this.editTableSpaceCondtargetData.Button_Insert = false;
            this.editTableSpaceCondtargetData.Button_New = false;
            this.editTableSpaceCondtargetData.Caption = "Space conditioning target data";
            this.editTableSpaceCondtargetData.Column_Titles = new string[] {
        "Column1",
        "Column2"};
            this.editTableSpaceCondtargetData.Column_Width = new int[] {
        330,
        80};
            this.editTableSpaceCondtargetData.ComboBox_toolStrip = false;
            this.editTableSpaceCondtargetData.Count_Columns = 2;
            this.editTableSpaceCondtargetData.Count_Rows = 7;
            this.editTableSpaceCondtargetData.FirstColumn_Numbers = false;
            this.editTableSpaceCondtargetData.Fit_CountRows_ToHeight = false;
            this.editTableSpaceCondtargetData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableSpaceCondtargetData.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableSpaceCondtargetData.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableSpaceCondtargetData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTableSpaceCondtargetData.Height_Heading = 0;
            this.editTableSpaceCondtargetData.Label_toolStrip = false;
            this.editTableSpaceCondtargetData.Location = new System.Drawing.Point(13, 12);
            this.editTableSpaceCondtargetData.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTableSpaceCondtargetData.MaxLength_EditString = 100;
            this.editTableSpaceCondtargetData.MoveRow_UpDown = false;
            this.editTableSpaceCondtargetData.Name = "editTableSpaceCondtargetData";
            this.editTableSpaceCondtargetData.Notify_Changes = true;
            this.editTableSpaceCondtargetData.ScrollBar_Always = false;
            this.editTableSpaceCondtargetData.Size = new System.Drawing.Size(414, 195);
            this.editTableSpaceCondtargetData.TabIndex = 23;
            this.editTableSpaceCondtargetData.TextPosition_HeadingCells = new int[] {
        1};
            this.editTableSpaceCondtargetData.Tool_Strip = false;
            this.editTableSpaceCondtargetData.Translate_Caption = true;
            this.editTableSpaceCondtargetData.Translate_ColumnTitles = false;
            this.editTableSpaceCondtargetData.Width_Design = 414;
            // 
            // linkedComboBox_TargetData
            // 
            this.linkedComboBox_TargetData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBox_TargetData.FormattingEnabled = true;
            this.linkedComboBox_TargetData.Items_Dynamical = true;
            this.linkedComboBox_TargetData.LabelAssociated = null;
            this.linkedComboBox_TargetData.Location = new System.Drawing.Point(208, 12);
            this.linkedComboBox_TargetData.Name = "linkedComboBox_TargetData";
            this.linkedComboBox_TargetData.Notify_Changes = true;
            this.linkedComboBox_TargetData.Size = new System.Drawing.Size(214, 23);
            this.linkedComboBox_TargetData.TabIndex = 24;
            this.linkedComboBox_TargetData.SelectedIndexChanged += linkedComboBox_TargetData_SelectedIndexChanged;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.linkedComboBox_TargetData);
            this.panel1.Controls.Add(this.editTableSpaceCondtargetData);
            this.panel1.Location = new System.Drawing.Point(434, 65);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(437, 226);
            this.panel1.TabIndex = 26;
            // 
            // linkedComboBox_ClimateZone
            // 
            this.linkedComboBox_ClimateZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBox_ClimateZone.FormattingEnabled = true;
            this.linkedComboBox_ClimateZone.Items_Dynamical = true;
            this.linkedComboBox_ClimateZone.LabelAssociated = this.labelClimateZone;
            this.linkedComboBox_ClimateZone.Location = new System.Drawing.Point(160, 5);
            this.linkedComboBox_ClimateZone.Name = "linkedComboBox_ClimateZone";
            this.linkedComboBox_ClimateZone.Notify_Changes = true;
            this.linkedComboBox_ClimateZone.Size = new System.Drawing.Size(241, 23);
            this.linkedComboBox_ClimateZone.TabIndex = 27;
            // 
            // labelClimateZone
            // 
            this.labelClimateZone.AutoSize = true;
            this.labelClimateZone.Location = new System.Drawing.Point(133, 7);
            this.labelClimateZone.Name = "labelClimateZone";
            this.labelClimateZone.Size = new System.Drawing.Size(26, 15);
            this.labelClimateZone.TabIndex = 28;
            this.labelClimateZone.Text = "x_x";
            this.labelClimateZone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelClimateZone
            // 
            this.panelClimateZone.Controls.Add(this.linkedComboBox_ClimateZone);
            this.panelClimateZone.Controls.Add(this.labelClimateZone);
            this.panelClimateZone.Location = new System.Drawing.Point(23, 278);
            this.panelClimateZone.Name = "panelClimateZone";
            this.panelClimateZone.Size = new System.Drawing.Size(406, 34);
            this.panelClimateZone.TabIndex = 29;
            // 
            // Form_ClimateGenerall_PH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1029, 678);
            this.Controls.Add(this.panelClimateZone);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.linkedTextBox_Name);
            this.Controls.Add(this.editTable_Ground);
            this.Controls.Add(this.editTable_Localization);
            this.Controls.Add(this.button_Browse);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkedComboBox_StReg);
            this.Name = "Form_ClimateGenerall_PH";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form_ClimateGenerall_PH_Paint);
            this.Controls.SetChildIndex(this.linkedComboBox_StReg, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.button_Browse, 0);
            this.Controls.SetChildIndex(this.editTable_Localization, 0);
            this.Controls.SetChildIndex(this.editTable_Ground, 0);
            this.Controls.SetChildIndex(this.linkedTextBox_Name, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.linkLabel1, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panelClimateZone, 0);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panelClimateZone.ResumeLayout(false);
            this.panelClimateZone.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

namespace Building_3D
{
    partial class Form_HVACsysDevice_Generall
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label_2 = new System.Windows.Forms.Label();
            this.editTable_Parameters = new MelmeLio.EditTable();
            this.label1 = new System.Windows.Forms.Label();
            this.linkedTextBox_Name = new TallaNia.LinkedTextBox();
            this.linkedComboBox1 = new TallaNia.LinkedComboBox();
            this.editTable_TestHP = new MelmeLio.EditTable();
            this.label2 = new System.Windows.Forms.Label();
            this.linkedComboBox2 = new TallaNia.LinkedComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.button_AssignDB = new System.Windows.Forms.Button();
            this.editTable_Parameters2 = new MelmeLio.EditTable();
            this.label_InfoACH = new System.Windows.Forms.Label();
            this.label_InfoACH2 = new System.Windows.Forms.Label();
            this.editTableRoomsAssign = new MelmeLio.EditTable();
            this.panelZoneAssign = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.linkedComboBoxZoneAssign = new TallaNia.LinkedComboBox();
            this.TableOptional = new MelmeLio.EditTable();
            this.groupBoxOptClimate = new System.Windows.Forms.GroupBox();
            this.linkedComboBox_OptClimates = new TallaNia.LinkedComboBox();
            this.button1 = new System.Windows.Forms.Button();
            this.editTable_ResHeatPump = new MelmeLio.EditTable();
            this.linkedComboBox3 = new TallaNia.LinkedComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel_Name = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3_NU = new System.Windows.Forms.Panel();
            this.panelZoneAssign.SuspendLayout();
            this.groupBoxOptClimate.SuspendLayout();
            this.panel_Name.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3_NU.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_2
            // 
            this.label_2.AutoSize = true;
            this.label_2.Location = new System.Drawing.Point(4, 1);
            this.label_2.Name = "label_2";
            this.label_2.Size = new System.Drawing.Size(40, 15);
            this.label_2.TabIndex = 1;
            this.label_2.Text = "Type_";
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
            this.editTable_Parameters.Caption = "Database relevant data";
            this.editTable_Parameters.Column_Titles = new string[] { "xx", "xx" };
            this.editTable_Parameters.Column_Width = new int[] { 365, 115 };
            this.editTable_Parameters.ComboBox_toolStrip = false;
            this.editTable_Parameters.Count_Columns = 2;
            this.editTable_Parameters.Count_Rows = 4;
            this.editTable_Parameters.FirstColumn_Numbers = false;
            this.editTable_Parameters.Fit_CountRows_ToHeight = false;
            this.editTable_Parameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable_Parameters.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Parameters.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Parameters.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Parameters.Height_Heading = 0;
            this.editTable_Parameters.Label_toolStrip = false;
            this.editTable_Parameters.Location = new System.Drawing.Point(8, 97);
            this.editTable_Parameters.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Parameters.MaxLength_EditString = 100;
            this.editTable_Parameters.MoveRow_UpDown = false;
            this.editTable_Parameters.Name = "editTable_Parameters";
            this.editTable_Parameters.Notify_Changes = true;
            this.editTable_Parameters.ScrollBar_Always = false;
            this.editTable_Parameters.Size = new System.Drawing.Size(484, 123);
            this.editTable_Parameters.TabIndex = 12;
            this.editTable_Parameters.TextPosition_HeadingCells = new int[] { 1 };
            this.editTable_Parameters.Tool_Strip = false;
            this.editTable_Parameters.Translate_Caption = true;
            this.editTable_Parameters.Translate_ColumnTitles = true;
            this.editTable_Parameters.Width_Design = 484;
            this.editTable_Parameters.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_Parameters_OnGetInfoCell_ReadOnly);
            this.editTable_Parameters.OnGetInfoButton += new MelmeLio.EditTable.GetInfoButton(this.editTable_Parameters_OnGetInfoButton);
            this.editTable_Parameters.OnButtonClicked += new MelmeLio.EditTable.ButtonClicked(this.editTable_Parameters_OnButtonClicked);
            this.editTable_Parameters.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Parameters_onDataChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 15);
            this.label1.TabIndex = 11;
            this.label1.Text = "xx_x";
            // 
            // linkedTextBox_Name
            // 
            this.linkedTextBox_Name.LabelAssociated = this.label1;
            this.linkedTextBox_Name.Location = new System.Drawing.Point(3, 19);
            this.linkedTextBox_Name.Name = "linkedTextBox_Name";
            this.linkedTextBox_Name.Notify_Changes = false;
            this.linkedTextBox_Name.Size = new System.Drawing.Size(484, 21);
            this.linkedTextBox_Name.TabIndex = 10;
            this.linkedTextBox_Name.TextChanged += new System.EventHandler(this.linkedTextBox_Name_TextChanged_1);
            // 
            // linkedComboBox1
            // 
            this.linkedComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBox1.FormattingEnabled = true;
            this.linkedComboBox1.Items_Dynamical = true;
            this.linkedComboBox1.LabelAssociated = this.label_2;
            this.linkedComboBox1.Location = new System.Drawing.Point(3, 18);
            this.linkedComboBox1.MaxDropDownItems = 20;
            this.linkedComboBox1.Name = "linkedComboBox1";
            this.linkedComboBox1.Notify_Changes = true;
            this.linkedComboBox1.Size = new System.Drawing.Size(483, 23);
            this.linkedComboBox1.TabIndex = 0;
            this.linkedComboBox1.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox1_SelectedIndexChanged);
            // 
            // editTable_TestHP
            // 
            this.editTable_TestHP.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_TestHP.AdjustHeightToCount = false;
            this.editTable_TestHP.Always_SelectedRow = false;
            this.editTable_TestHP.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_TestHP.Button_Copy = false;
            this.editTable_TestHP.Button_Delete = false;
            this.editTable_TestHP.Button_Insert = false;
            this.editTable_TestHP.Button_New = false;
            this.editTable_TestHP.Caption = "Measured values from laboratory test";
            this.editTable_TestHP.Column_Titles = new string[] { "xx", "xx", "xx", "xx", "xx" };
            this.editTable_TestHP.Column_Width = new int[] { 305, 70, 70, 70, 70 };
            this.editTable_TestHP.ComboBox_toolStrip = false;
            this.editTable_TestHP.Count_Columns = 5;
            this.editTable_TestHP.Count_Rows = 14;
            this.editTable_TestHP.FirstColumn_Numbers = false;
            this.editTable_TestHP.Fit_CountRows_ToHeight = false;
            this.editTable_TestHP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable_TestHP.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_TestHP.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_TestHP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_TestHP.Height_Heading = 30;
            this.editTable_TestHP.Label_toolStrip = false;
            this.editTable_TestHP.Location = new System.Drawing.Point(7, 352);
            this.editTable_TestHP.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_TestHP.MaxLength_EditString = 100;
            this.editTable_TestHP.MoveRow_UpDown = false;
            this.editTable_TestHP.Name = "editTable_TestHP";
            this.editTable_TestHP.Notify_Changes = true;
            this.editTable_TestHP.ScrollBar_Always = false;
            this.editTable_TestHP.Size = new System.Drawing.Size(589, 393);
            this.editTable_TestHP.TabIndex = 13;
            this.editTable_TestHP.TextPosition_HeadingCells = new int[] { 1 };
            this.editTable_TestHP.Tool_Strip = false;
            this.editTable_TestHP.Translate_Caption = true;
            this.editTable_TestHP.Translate_ColumnTitles = true;
            this.editTable_TestHP.Width_Design = 589;
            this.editTable_TestHP.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_TestHP_OnGetInfoCell_Object);
            this.editTable_TestHP.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_TestHP_OnGetInfoCell_ReadOnly);
            this.editTable_TestHP.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_TestHP_onDataChanged);
            this.editTable_TestHP.OnAfterPaint += new MelmeLio.EditTable.AfterPaint(this.editTable_TestHP_OnAfterPaint);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label2.Location = new System.Drawing.Point(13, 751);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(344, 15);
            this.label2.TabIndex = 14;
            this.label2.Text = "* Optional input (if not defined, default value will be calculated)";
            // 
            // linkedComboBox2
            // 
            this.linkedComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBox2.FormattingEnabled = true;
            this.linkedComboBox2.Items_Dynamical = true;
            this.linkedComboBox2.LabelAssociated = this.label4;
            this.linkedComboBox2.Location = new System.Drawing.Point(2, 22);
            this.linkedComboBox2.Name = "linkedComboBox2";
            this.linkedComboBox2.Notify_Changes = true;
            this.linkedComboBox2.Size = new System.Drawing.Size(483, 23);
            this.linkedComboBox2.TabIndex = 15;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 15);
            this.label4.TabIndex = 33;
            this.label4.Text = "label4_";
            // 
            // button_AssignDB
            // 
            this.button_AssignDB.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_AssignDB.ForeColor = System.Drawing.Color.RoyalBlue;
            this.button_AssignDB.Location = new System.Drawing.Point(278, 113);
            this.button_AssignDB.Name = "button_AssignDB";
            this.button_AssignDB.Size = new System.Drawing.Size(175, 24);
            this.button_AssignDB.TabIndex = 16;
            this.button_AssignDB.Text = "Assign form database";
            this.button_AssignDB.UseVisualStyleBackColor = true;
            this.button_AssignDB.Click += new System.EventHandler(this.button_AssignDB_Click);
            // 
            // editTable_Parameters2
            // 
            this.editTable_Parameters2.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_Parameters2.AdjustHeightToCount = true;
            this.editTable_Parameters2.Always_SelectedRow = false;
            this.editTable_Parameters2.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_Parameters2.Button_Copy = false;
            this.editTable_Parameters2.Button_Delete = false;
            this.editTable_Parameters2.Button_Insert = false;
            this.editTable_Parameters2.Button_New = false;
            this.editTable_Parameters2.Caption = "Remaining data";
            this.editTable_Parameters2.Column_Titles = new string[] { "xx", "xx" };
            this.editTable_Parameters2.Column_Width = new int[] { 400, 80 };
            this.editTable_Parameters2.ComboBox_toolStrip = false;
            this.editTable_Parameters2.Count_Columns = 2;
            this.editTable_Parameters2.Count_Rows = 4;
            this.editTable_Parameters2.FirstColumn_Numbers = false;
            this.editTable_Parameters2.Fit_CountRows_ToHeight = false;
            this.editTable_Parameters2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable_Parameters2.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Parameters2.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Parameters2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Parameters2.Height_Heading = 0;
            this.editTable_Parameters2.Label_toolStrip = false;
            this.editTable_Parameters2.Location = new System.Drawing.Point(6, 224);
            this.editTable_Parameters2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Parameters2.MaxLength_EditString = 100;
            this.editTable_Parameters2.MoveRow_UpDown = false;
            this.editTable_Parameters2.Name = "editTable_Parameters2";
            this.editTable_Parameters2.Notify_Changes = true;
            this.editTable_Parameters2.ScrollBar_Always = false;
            this.editTable_Parameters2.Size = new System.Drawing.Size(484, 123);
            this.editTable_Parameters2.TabIndex = 17;
            this.editTable_Parameters2.TextPosition_HeadingCells = new int[] { 1 };
            this.editTable_Parameters2.Tool_Strip = false;
            this.editTable_Parameters2.Translate_Caption = true;
            this.editTable_Parameters2.Translate_ColumnTitles = true;
            this.editTable_Parameters2.Width_Design = 484;
            this.editTable_Parameters2.OnGetInfoCell_ReadOnly += new MelmeLio.EditTable.GetInfoCellReadOnly(this.editTable_Parameters2_OnGetInfoCell_ReadOnly);
            this.editTable_Parameters2.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTable_Parameters2_onDataChanged);
            // 
            // label_InfoACH
            // 
            this.label_InfoACH.Location = new System.Drawing.Point(12, 797);
            this.label_InfoACH.Name = "label_InfoACH";
            this.label_InfoACH.Size = new System.Drawing.Size(459, 21);
            this.label_InfoACH.TabIndex = 18;
            this.label_InfoACH.Text = "label3";
            this.label_InfoACH.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_InfoACH.Visible = false;
            // 
            // label_InfoACH2
            // 
            this.label_InfoACH2.Location = new System.Drawing.Point(12, 777);
            this.label_InfoACH2.Name = "label_InfoACH2";
            this.label_InfoACH2.Size = new System.Drawing.Size(459, 21);
            this.label_InfoACH2.TabIndex = 19;
            this.label_InfoACH2.Text = "label3";
            this.label_InfoACH2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.label_InfoACH2.Visible = false;
            // 
            // editTableRoomsAssign
            // 
            this.editTableRoomsAssign.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTableRoomsAssign.AdjustHeightToCount = false;
            this.editTableRoomsAssign.Always_SelectedRow = false;
            this.editTableRoomsAssign.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.editTableRoomsAssign.BackColor = System.Drawing.SystemColors.Control;
            this.editTableRoomsAssign.Button_Copy = false;
            this.editTableRoomsAssign.Button_Delete = false;
            this.editTableRoomsAssign.Button_Insert = false;
            this.editTableRoomsAssign.Button_New = false;
            this.editTableRoomsAssign.Caption = "Rooms ventilated by this unit";
            this.editTableRoomsAssign.Column_Titles = new string[] { "xx", "xx" };
            this.editTableRoomsAssign.Column_Width = new int[] { 365, 115 };
            this.editTableRoomsAssign.ComboBox_toolStrip = false;
            this.editTableRoomsAssign.Count_Columns = 2;
            this.editTableRoomsAssign.Count_Rows = 4;
            this.editTableRoomsAssign.FirstColumn_Numbers = false;
            this.editTableRoomsAssign.Fit_CountRows_ToHeight = true;
            this.editTableRoomsAssign.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTableRoomsAssign.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableRoomsAssign.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTableRoomsAssign.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTableRoomsAssign.Height_Heading = 0;
            this.editTableRoomsAssign.Label_toolStrip = false;
            this.editTableRoomsAssign.Location = new System.Drawing.Point(642, 165);
            this.editTableRoomsAssign.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTableRoomsAssign.MaxLength_EditString = 100;
            this.editTableRoomsAssign.MoveRow_UpDown = false;
            this.editTableRoomsAssign.Name = "editTableRoomsAssign";
            this.editTableRoomsAssign.Notify_Changes = true;
            this.editTableRoomsAssign.ScrollBar_Always = false;
            this.editTableRoomsAssign.Size = new System.Drawing.Size(484, 510);
            this.editTableRoomsAssign.TabIndex = 20;
            this.editTableRoomsAssign.TextPosition_HeadingCells = new int[] { 1 };
            this.editTableRoomsAssign.Tool_Strip = false;
            this.editTableRoomsAssign.Translate_Caption = true;
            this.editTableRoomsAssign.Translate_ColumnTitles = true;
            this.editTableRoomsAssign.Width_Design = 484;
            this.editTableRoomsAssign.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTableRoomsAssign_OnGetInfoCell_Object);
            this.editTableRoomsAssign.onDataChanged += new MelmeLio.EditTable.DataChanged(this.editTableRoomsAssign_onDataChanged);
            // 
            // panelZoneAssign
            // 
            this.panelZoneAssign.Controls.Add(this.label3);
            this.panelZoneAssign.Controls.Add(this.linkedComboBoxZoneAssign);
            this.panelZoneAssign.Location = new System.Drawing.Point(544, 829);
            this.panelZoneAssign.Name = "panelZoneAssign";
            this.panelZoneAssign.Size = new System.Drawing.Size(486, 47);
            this.panelZoneAssign.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(145, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 15);
            this.label3.TabIndex = 1;
            this.label3.Text = "label3_";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // linkedComboBoxZoneAssign
            // 
            this.linkedComboBoxZoneAssign.FormattingEnabled = true;
            this.linkedComboBoxZoneAssign.Items_Dynamical = true;
            this.linkedComboBoxZoneAssign.LabelAssociated = this.label3;
            this.linkedComboBoxZoneAssign.Location = new System.Drawing.Point(200, 10);
            this.linkedComboBoxZoneAssign.Name = "linkedComboBoxZoneAssign";
            this.linkedComboBoxZoneAssign.Notify_Changes = true;
            this.linkedComboBoxZoneAssign.Size = new System.Drawing.Size(283, 23);
            this.linkedComboBoxZoneAssign.TabIndex = 0;
            // 
            // TableOptional
            // 
            this.TableOptional.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.TableOptional.AdjustHeightToCount = false;
            this.TableOptional.Always_SelectedRow = false;
            this.TableOptional.BackColor = System.Drawing.SystemColors.Control;
            this.TableOptional.Button_Copy = false;
            this.TableOptional.Button_Delete = false;
            this.TableOptional.Button_Insert = false;
            this.TableOptional.Button_New = false;
            this.TableOptional.Caption = "Optional data: external heat gain calculation";
            this.TableOptional.Column_Titles = new string[] { "Specification", "Jan.", "Feb.", "March", "April", "May", "June", "July", "Aug.", "Sept.", "Oct.", "Nov.", "Dec." };
            this.TableOptional.Column_Width = new int[] { 195, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50, 50 };
            this.TableOptional.ComboBox_toolStrip = false;
            this.TableOptional.Count_Columns = 13;
            this.TableOptional.Count_Rows = 2;
            this.TableOptional.FirstColumn_Numbers = false;
            this.TableOptional.Fit_CountRows_ToHeight = false;
            this.TableOptional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TableOptional.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TableOptional.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TableOptional.ForeColor = System.Drawing.SystemColors.ControlText;
            this.TableOptional.Height_Heading = 28;
            this.TableOptional.Label_toolStrip = false;
            this.TableOptional.Location = new System.Drawing.Point(8, 882);
            this.TableOptional.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.TableOptional.MaxLength_EditString = 100;
            this.TableOptional.MoveRow_UpDown = false;
            this.TableOptional.Name = "TableOptional";
            this.TableOptional.Notify_Changes = true;
            this.TableOptional.ScrollBar_Always = false;
            this.TableOptional.Size = new System.Drawing.Size(799, 103);
            this.TableOptional.TabIndex = 30;
            this.TableOptional.TextPosition_HeadingCells = new int[] { 1 };
            this.TableOptional.Tool_Strip = false;
            this.TableOptional.Translate_Caption = true;
            this.TableOptional.Translate_ColumnTitles = true;
            this.TableOptional.Visible = false;
            this.TableOptional.Width_Design = 799;
            this.TableOptional.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.TableOptionalExtHeatGain_OnGetInfoCell_Object);
            // 
            // groupBoxOptClimate
            // 
            this.groupBoxOptClimate.Controls.Add(this.linkedComboBox_OptClimates);
            this.groupBoxOptClimate.Controls.Add(this.button1);
            this.groupBoxOptClimate.Location = new System.Drawing.Point(535, 429);
            this.groupBoxOptClimate.Name = "groupBoxOptClimate";
            this.groupBoxOptClimate.Size = new System.Drawing.Size(481, 83);
            this.groupBoxOptClimate.TabIndex = 31;
            this.groupBoxOptClimate.TabStop = false;
            this.groupBoxOptClimate.Text = "Optional climate";
            // 
            // linkedComboBox_OptClimates
            // 
            this.linkedComboBox_OptClimates.FormattingEnabled = true;
            this.linkedComboBox_OptClimates.Items_Dynamical = true;
            this.linkedComboBox_OptClimates.LabelAssociated = null;
            this.linkedComboBox_OptClimates.Location = new System.Drawing.Point(3, 36);
            this.linkedComboBox_OptClimates.Name = "linkedComboBox_OptClimates";
            this.linkedComboBox_OptClimates.Notify_Changes = true;
            this.linkedComboBox_OptClimates.Size = new System.Drawing.Size(364, 23);
            this.linkedComboBox_OptClimates.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(371, 27);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(106, 40);
            this.button1.TabIndex = 20;
            this.button1.Text = "Go to optional climates";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // editTable_ResHeatPump
            // 
            this.editTable_ResHeatPump.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable_ResHeatPump.AdjustHeightToCount = true;
            this.editTable_ResHeatPump.Always_SelectedRow = false;
            this.editTable_ResHeatPump.BackColor = System.Drawing.SystemColors.Control;
            this.editTable_ResHeatPump.Button_Copy = false;
            this.editTable_ResHeatPump.Button_Delete = false;
            this.editTable_ResHeatPump.Button_Insert = false;
            this.editTable_ResHeatPump.Button_New = false;
            this.editTable_ResHeatPump.Caption = "Interim results";
            this.editTable_ResHeatPump.Column_Titles = new string[] { "xx", "xx" };
            this.editTable_ResHeatPump.Column_Width = new int[] { 400, 80 };
            this.editTable_ResHeatPump.ComboBox_toolStrip = false;
            this.editTable_ResHeatPump.Count_Columns = 2;
            this.editTable_ResHeatPump.Count_Rows = 3;
            this.editTable_ResHeatPump.FirstColumn_Numbers = false;
            this.editTable_ResHeatPump.Fit_CountRows_ToHeight = false;
            this.editTable_ResHeatPump.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.editTable_ResHeatPump.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_ResHeatPump.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_ResHeatPump.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_ResHeatPump.Height_Heading = 0;
            this.editTable_ResHeatPump.Label_toolStrip = false;
            this.editTable_ResHeatPump.Location = new System.Drawing.Point(484, 553);
            this.editTable_ResHeatPump.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_ResHeatPump.MaxLength_EditString = 100;
            this.editTable_ResHeatPump.MoveRow_UpDown = false;
            this.editTable_ResHeatPump.Name = "editTable_ResHeatPump";
            this.editTable_ResHeatPump.Notify_Changes = true;
            this.editTable_ResHeatPump.ScrollBar_Always = false;
            this.editTable_ResHeatPump.Size = new System.Drawing.Size(484, 99);
            this.editTable_ResHeatPump.TabIndex = 32;
            this.editTable_ResHeatPump.TextPosition_HeadingCells = new int[] { 1 };
            this.editTable_ResHeatPump.Tool_Strip = false;
            this.editTable_ResHeatPump.Translate_Caption = true;
            this.editTable_ResHeatPump.Translate_ColumnTitles = true;
            this.editTable_ResHeatPump.Visible = false;
            this.editTable_ResHeatPump.Width_Design = 484;
            this.editTable_ResHeatPump.OnGetInfoCell_Object += new MelmeLio.EditTable.GetInfoCell(this.editTable_ResHeatPump_OnGetInfoCell_Object);
            // 
            // linkedComboBox3
            // 
            this.linkedComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBox3.FormattingEnabled = true;
            this.linkedComboBox3.Items_Dynamical = true;
            this.linkedComboBox3.LabelAssociated = this.label5;
            this.linkedComboBox3.Location = new System.Drawing.Point(3, 17);
            this.linkedComboBox3.Name = "linkedComboBox3";
            this.linkedComboBox3.Notify_Changes = true;
            this.linkedComboBox3.Size = new System.Drawing.Size(483, 23);
            this.linkedComboBox3.TabIndex = 34;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 2);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 15);
            this.label5.TabIndex = 35;
            this.label5.Text = "label5_";
            // 
            // panel_Name
            // 
            this.panel_Name.Controls.Add(this.linkedTextBox_Name);
            this.panel_Name.Controls.Add(this.label1);
            this.panel_Name.Location = new System.Drawing.Point(8, 5);
            this.panel_Name.Name = "panel_Name";
            this.panel_Name.Size = new System.Drawing.Size(491, 43);
            this.panel_Name.TabIndex = 36;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_2);
            this.panel1.Controls.Add(this.linkedComboBox1);
            this.panel1.Location = new System.Drawing.Point(8, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(491, 43);
            this.panel1.TabIndex = 37;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.linkedComboBox2);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Location = new System.Drawing.Point(539, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(491, 49);
            this.panel2.TabIndex = 38;
            // 
            // panel3_NU
            // 
            this.panel3_NU.Controls.Add(this.linkedComboBox3);
            this.panel3_NU.Controls.Add(this.label5);
            this.panel3_NU.Location = new System.Drawing.Point(539, 68);
            this.panel3_NU.Name = "panel3_NU";
            this.panel3_NU.Size = new System.Drawing.Size(491, 43);
            this.panel3_NU.TabIndex = 38;
            this.panel3_NU.Visible = false;
            // 
            // Form_HVACsysDevice_Generall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(1374, 1041);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel3_NU);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel_Name);
            this.Controls.Add(this.editTable_ResHeatPump);
            this.Controls.Add(this.groupBoxOptClimate);
            this.Controls.Add(this.TableOptional);
            this.Controls.Add(this.panelZoneAssign);
            this.Controls.Add(this.editTableRoomsAssign);
            this.Controls.Add(this.label_InfoACH2);
            this.Controls.Add(this.label_InfoACH);
            this.Controls.Add(this.editTable_Parameters2);
            this.Controls.Add(this.button_AssignDB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.editTable_TestHP);
            this.Controls.Add(this.editTable_Parameters);
            this.Name = "Form_HVACsysDevice_Generall";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_HVACsysDevice_Generall_FormClosing);
            this.Shown += new System.EventHandler(this.Form_HVACsysDevice_Generall_Shown);
            this.Controls.SetChildIndex(this.editTable_Parameters, 0);
            this.Controls.SetChildIndex(this.editTable_TestHP, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.button_AssignDB, 0);
            this.Controls.SetChildIndex(this.editTable_Parameters2, 0);
            this.Controls.SetChildIndex(this.label_InfoACH, 0);
            this.Controls.SetChildIndex(this.label_InfoACH2, 0);
            this.Controls.SetChildIndex(this.editTableRoomsAssign, 0);
            this.Controls.SetChildIndex(this.panelZoneAssign, 0);
            this.Controls.SetChildIndex(this.TableOptional, 0);
            this.Controls.SetChildIndex(this.groupBoxOptClimate, 0);
            this.Controls.SetChildIndex(this.editTable_ResHeatPump, 0);
            this.Controls.SetChildIndex(this.panel_Name, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel3_NU, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.panelZoneAssign.ResumeLayout(false);
            this.panelZoneAssign.PerformLayout();
            this.groupBoxOptClimate.ResumeLayout(false);
            this.panel_Name.ResumeLayout(false);
            this.panel_Name.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3_NU.ResumeLayout(false);
            this.panel3_NU.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private TallaNia.LinkedComboBox linkedComboBox1;
        private System.Windows.Forms.Label label_2;
        private MelmeLio.EditTable editTable_Parameters;
        private System.Windows.Forms.Label label1;
        private TallaNia.LinkedTextBox linkedTextBox_Name;
        private MelmeLio.EditTable editTable_TestHP;
        private System.Windows.Forms.Label label2;
        private TallaNia.LinkedComboBox linkedComboBox2;
        private System.Windows.Forms.Button button_AssignDB;
        private MelmeLio.EditTable editTable_Parameters2;
        private System.Windows.Forms.Label label_InfoACH;
        private System.Windows.Forms.Label label_InfoACH2;
        private MelmeLio.EditTable editTableRoomsAssign;
        private System.Windows.Forms.Panel panelZoneAssign;
        private System.Windows.Forms.Label label3;
        private TallaNia.LinkedComboBox linkedComboBoxZoneAssign;
        private MelmeLio.EditTable TableOptional;
        private System.Windows.Forms.GroupBox groupBoxOptClimate;
        private TallaNia.LinkedComboBox linkedComboBox_OptClimates;
        private System.Windows.Forms.Button button1;
        private MelmeLio.EditTable editTable_ResHeatPump;
        private System.Windows.Forms.Label label4;
        private TallaNia.LinkedComboBox linkedComboBox3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel_Name;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3_NU;
    }
}

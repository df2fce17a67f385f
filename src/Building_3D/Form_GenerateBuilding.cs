/*
 * A modal dialog that edits a working copy of a variant's building-generation settings and, on OK,
 * builds from them. The constructor copies the stored settings into GB and binds the linked
 * controls to GB's fields. It then fills three parameter tables to match the chosen plan, roof and
 * bottom types. The four orientation controls are kept in step through change callbacks, which are
 * registered only once the form is shown. OK runs generation on the copy, and only on success
 * copies it back to the stored object and applies it; a failure shows the report and leaves the
 * dialog open.
 */
using System;
using System.Linq;
using System.Drawing;
using MelmeLio;
using BranoRia;
using System.Windows.Forms;
using EvreNia;
using JALLELIO;

namespace Building_3D {
    public class Form_GenerateBuilding : System.Windows.Forms.Form {
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private TallaNia.LinkedComboBox linkedComboBox2;
        private TallaNia.LinkedComboBox linkedComboBox3;
        private TallaNia.LinkedComboBox linkedComboBox1;
        private System.Windows.Forms.ImageList imageList2;
        private MelmeLio.EditTable editTable1;
        private MelmeLio.EditTable editTable2;
        private MelmeLio.EditTable editTable3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private TallaNia.LinkedCheckBox linkedCheckBox1;
        private TallaNia.LinkedComboBox linkedComboBox_OrientMainFacade;
        private EvreNia.GraphEdit_OrientationAzimuth graphEdit_OrientationAzimuth1;
        private System.Windows.Forms.GroupBox groupBox1;
        private TallaNia.LinkedCheckBox linkedCheckBox2;
        private TallaNia.LinkedGroupRadioButton linkedGroupRadioButton_TypeOrientation;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private TallaNia.LinkedTextBox linkedTextBox_Azimuth;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button3;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// GBoriginal is the settings object held by the variant's building; GB is the private copy
        /// that every control edits.
        /// </summary>
        private d_GenerateBuilding GBoriginal;
        private d_GenerateBuilding GB;
        private d_Variant pVar;
        private int HelpID;

        /// <summary>
        /// Order matters: controls must exist before fonts and translation are applied, and GB must
        /// be filled before any control is bound to its fields.
        /// </summary>
        public Form_GenerateBuilding(d_Variant pVar) {
            InitializeComponent();

            SC_D.SetFonts(this);
            if (!DesignMode) SC_D.Translate_Form(this);

            HelpID = 91;

            // These two labels are set after Translate_Form, so their composed text replaces the
            // "xx" placeholders from the designer.
            label5.Text = SC_D.tr("Azimuth") + " [°]";
            label6.Text = SC_D.sGener("(", "Azimuth", false, ": 0° - 360° ", true, "clockwise from north", ")");

            this.pVar = pVar;

            // Editing a copy means Cancel leaves the stored settings untouched, because nothing is
            // written back until generation succeeds.
            GB = new d_GenerateBuilding(pVar);
            GBoriginal = pVar.Building.GenerateBuilding;

            GB.Assign(GBoriginal);

            linkedComboBox1.setData(GB.Main_Section);
            linkedComboBox2.setData(GB.Roof_Art);
            linkedComboBox3.setData(GB.Bottom_Art);
            linkedCheckBox1.setData(GB.coGroup);
            linkedCheckBox2.setData(GB.coDivideIntoStoreys);
            // Both handlers ignore sender and e, so null is passed here to fill each table for the
            // types loaded from the copy.
            linkedComboBox1_SelectedIndexChanged(null, null);
            linkedComboBox2_SelectedIndexChanged(null, null);
            linkedComboBox3_SelectedIndexChanged(null, null);

            linkedGroupRadioButton_TypeOrientation.setData(GB.TypeOrientationAzimuth);
            linkedComboBox_OrientMainFacade.setData(GB.OrientationMainFacade_);
            linkedTextBox_Azimuth.setData(GB.AzimuthMainFacade_N);

            // This sets the graphic editor and chooses which of the combo box and the azimuth box
            // is enabled, based on the loaded orientation mode.
            set_graphEditOrientationAzimuth();
        }

        private void button1_Click(object sender, EventArgs e) {
            string strReport = "";
            // On failure, generateBuilding leaves its message in strReport, which is shown while
            // the dialog stays open for correction.
            if (GB.generateBuilding(ref strReport)) {
                // The copy is written back to the stored object before setToActualBuilding runs,
                // so the stored settings match what was just generated.
                GBoriginal.Assign(GB);
                GB.setToActualBuilding();

                GBoriginal = null;
                DialogResult = DialogResult.OK;
                SC_D.Data_Changed();
                this.Close();
            }
            else MessageBox.Show(strReport);
        }

        private void button2_Click(object sender, EventArgs e) {
            GBoriginal = null;
            DialogResult = DialogResult.Abort;
            this.Close();
        }

        /// <summary>
        /// Items use 1-based type values and 0-based image slots. A real item draws image e.Index;
        /// the edit area with no item (Index -1) draws Val - 1, so Main_Section 2 shows image 1.
        /// Only the area right of the image is cleared.
        /// </summary>
        private void linkedComboBox1_DrawItem(object sender, DrawItemEventArgs e) {
            linkedComboBox1.DrawMode = DrawMode.OwnerDrawFixed;
            e.Graphics.FillRectangle(Brushes.White, imageList1.ImageSize.Width, e.Bounds.Top, e.Bounds.Right - imageList1.ImageSize.Width, e.Bounds.Bottom - e.Bounds.Top + 2);
            if (e.Index >= 0) e.Graphics.DrawImage(imageList1.Images[e.Index], e.Bounds.Left, e.Bounds.Top);
            else e.Graphics.DrawImage(imageList1.Images[GB.Main_Section.Val - 1], e.Bounds.Left, e.Bounds.Top);
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected) e.Graphics.DrawRectangle(Pens.Black, e.Bounds.Left + 1, e.Bounds.Top + 1, e.Bounds.Right - e.Bounds.Left - 3, e.Bounds.Bottom - e.Bounds.Top - 3);
            // The caption is drawn centred along the bottom edge, either in the edit portion or
            // for every item while the list is closed.
            if (e.State == DrawItemState.ComboBoxEdit || !linkedComboBox1.DroppedDown) {
                string s = SC_D.tr("main facade");
                SizeF si = e.Graphics.MeasureString(s, this.linkedComboBox1.Font);
                e.Graphics.DrawString(s, this.linkedComboBox1.Font, Brushes.Black, (e.Bounds.Right + e.Bounds.Left) / 2 - si.Width / 2, e.Bounds.Bottom - si.Height);
            }
        }

        private void linkedComboBox2_DrawItem(object sender, DrawItemEventArgs e) {
            linkedComboBox2.DrawMode = DrawMode.OwnerDrawFixed;
            e.Graphics.FillRectangle(Brushes.White, imageList1.ImageSize.Width, e.Bounds.Top, e.Bounds.Right - imageList1.ImageSize.Width, e.Bounds.Bottom - e.Bounds.Top);
            // Roof pictures follow the three plan pictures in imageList1, so item 0 maps to image
            // 3, and Roof_Art 1 maps to 1 + 2 = 3; the five roof types use images 3 to 7.
            if (e.Index >= 0) e.Graphics.DrawImage(imageList1.Images[e.Index + 3], e.Bounds.Left, e.Bounds.Top);
            else e.Graphics.DrawImage(imageList1.Images[GB.Roof_Art.Val + 2], e.Bounds.Left, e.Bounds.Top);
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected) e.Graphics.DrawRectangle(Pens.Black, e.Bounds.Left + 1, e.Bounds.Top + 1, e.Bounds.Right - e.Bounds.Left - 3, e.Bounds.Bottom - e.Bounds.Top - 3);
        }

        private void linkedComboBox3_DrawItem(object sender, DrawItemEventArgs e) {
            linkedComboBox3.DrawMode = DrawMode.OwnerDrawFixed;
            e.Graphics.FillRectangle(Brushes.White, imageList2.ImageSize.Width, e.Bounds.Top, e.Bounds.Right - imageList2.ImageSize.Width, e.Bounds.Bottom - e.Bounds.Top);
            // Bottom pictures come from their own imageList2, so they use the same
            // 1-based-to-0-based shift as the plan.
            if (e.Index >= 0) e.Graphics.DrawImage(imageList2.Images[e.Index], e.Bounds.Left, e.Bounds.Top);
            else e.Graphics.DrawImage(imageList2.Images[GB.Bottom_Art.Val - 1], e.Bounds.Left, e.Bounds.Top);
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected) e.Graphics.DrawRectangle(Pens.Black, e.Bounds.Left + 1, e.Bounds.Top + 1, e.Bounds.Right - e.Bounds.Left - 3, e.Bounds.Bottom - e.Bounds.Top - 3);
        }

        /// <summary>
        /// Each plan type passes a different list of fields to the table: 5, 7 or 8 rows, with
        /// storey heights and count always last. A Val outside 1 to 3 leaves the table as it was.
        /// </summary>
        private void linkedComboBox1_SelectedIndexChanged(object sender, EventArgs e) {
            switch (GB.Main_Section.Val) {
                case 1: editTable1.setData_ArraycBasic_AddFirstColumn(new object[] { GB.d1_1, GB.d2_1, GB.SH, GB.SH1, GB.CountStoreys }, 1); break;
                case 2: editTable1.setData_ArraycBasic_AddFirstColumn(new object[] { GB.d1_2, GB.d2_2, GB.d3_2, GB.d4_2, GB.SH, GB.SH1, GB.CountStoreys }, 1); break;
                case 3: editTable1.setData_ArraycBasic_AddFirstColumn(new object[] { GB.d1_3, GB.d2_3, GB.d3_3, GB.d4_3, GB.d5_3, GB.SH, GB.SH1, GB.CountStoreys }, 1); break;
            }
        }

        private void linkedComboBox2_SelectedIndexChanged(object sender, EventArgs e) {
            switch (GB.Roof_Art.Val) {
                case 1: editTable2.setData_ArraycBasic_AddFirstColumn(new object[] { GB.Rh1, GB.Rh2, GB.Rh3, GB.RInclination, GB.RGableEnds, GB.ROffset }, 1); break;
                case 2: editTable2.setData_ArraycBasic_AddFirstColumn(new object[] { GB.Rh1, GB.RInclination, GB.RGableEnds, GB.ROffset }, 1); break;
                case 3: editTable2.setData_ArraycBasic_AddFirstColumn(new object[] { GB.Rh1 }, 1); break;
                // Roof types 4 and 5 pass an empty array, so no roof parameters are offered for
                // them.
                case 4: editTable2.setData_ArraycBasic_AddFirstColumn(new object[] { }, 1); break;
                case 5: editTable2.setData_ArraycBasic_AddFirstColumn(new object[] { }, 1); break;
            }
        }

        private void linkedComboBox3_SelectedIndexChanged(object sender, EventArgs e) {
            switch (GB.Bottom_Art.Val) {
                // Bottom types 1 and 2 share the same two fields; types 3 and 4 pass none.
                case 1: editTable3.setData_ArraycBasic_AddFirstColumn(new object[] { GB.Bh1, GB.Bh2 }, 1); break;
                case 2: editTable3.setData_ArraycBasic_AddFirstColumn(new object[] { GB.Bh1, GB.Bh2 }, 1); break;
                case 3: editTable3.setData_ArraycBasic_AddFirstColumn(new object[] { }, 1); break;
                case 4: editTable3.setData_ArraycBasic_AddFirstColumn(new object[] { }, 1); break;
            }
        }

        /// <summary>
        /// This is called from the Shown handler, after the constructor's setData calls. It is
        /// skipped in the designer.
        /// </summary>
        private void setNotifyChangedData() {
            if (!DesignMode) {
                graphEdit_OrientationAzimuth1.setNotifyChange(new GraphEdit_OrientationAzimuth.Notify_Change(EditorChangedData_intern));
                linkedComboBox_OrientMainFacade.setNotifyChange(new Notify_Change(EditorChangedData_intern));
                linkedTextBox_Azimuth.setNotifyChange_(new Notify_Change(EditorChangedData_intern));
                linkedGroupRadioButton_TypeOrientation.setNotifyChange(new Notify_Change(EditorChangedData_intern));
            }
        }

        /// <summary>
        /// Changes flow one way per sender. A change made in the graphic editor refreshes the combo
        /// box and text box from GB. A change in any of the other three controls redraws the
        /// graphic editor from GB.
        /// </summary>
        private void EditorChangedData_intern(object sender, object o) {
            if (sender == graphEdit_OrientationAzimuth1) {
                linkedComboBox_OrientMainFacade.setData(GB.OrientationMainFacade_);
                linkedTextBox_Azimuth.setData(GB.AzimuthMainFacade_N);
            }
            else if (sender == linkedComboBox_OrientMainFacade || sender == linkedTextBox_Azimuth || sender == linkedGroupRadioButton_TypeOrientation) {
                set_graphEditOrientationAzimuth();
            }
        }

        private void Form_GenerateBuilding_Shown(object sender, EventArgs e) {
            setNotifyChangedData();
        }

        private void set_graphEditOrientationAzimuth() {
            // TypeOrientationAzimuth 1 selects the named-orientation mode: the combo box drives
            // the value and the azimuth box only displays it. Any other value selects azimuth
            // mode, where the roles swap.
            if (GB.TypeOrientationAzimuth.Val == 1) { // Orientation
                graphEdit_OrientationAzimuth1.setData(enumOrientationAzimuth.Orientation, GB.OrientationMainFacade_, GB.AzimuthMainFacade_N);
                linkedTextBox_Azimuth.setData(GB.AzimuthMainFacade_N);
                linkedTextBox_Azimuth.Enabled = false;
                linkedComboBox_OrientMainFacade.Enabled = true;
            }
            else { // Azimuth
                // An azimuth that is not OK is set to 0 before it reaches the graphic editor and
                // the text box; according to label6, 0 is north with angles clockwise.
                if (!GB.AzimuthMainFacade_N.OK) {
                    GB.AzimuthMainFacade_N.setValue_SI(0.0);
                    linkedTextBox_Azimuth.setData(GB.AzimuthMainFacade_N);
                }
                graphEdit_OrientationAzimuth1.setData(enumOrientationAzimuth.Azimuth, GB.OrientationMainFacade_, GB.AzimuthMainFacade_N);
                linkedComboBox_OrientMainFacade.setData(GB.OrientationMainFacade_);
                linkedTextBox_Azimuth.Enabled = true;
                linkedComboBox_OrientMainFacade.Enabled = false;
            }
        }


        private void button3_Click(object sender, EventArgs e) {
            // HelpID is 91, set in the constructor, and is shared by this button and the F-key
            // handler below.
            SC_ProgData.setHelp(HelpID);
        }

        private void Form_GenerateBuilding_KeyDown(object sender, KeyEventArgs e) {
            // KeyPreview is true in the designer, so the form sees key presses before its child
            // controls do; e is passed by reference to setHelp.
            SC_ProgData.setHelp(HelpID, ref e);
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Only the designer's component container is disposed here, which holds the two image
            // lists, before the base form releases its controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_GenerateBuilding));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.linkedComboBox2 = new TallaNia.LinkedComboBox();
            this.linkedComboBox3 = new TallaNia.LinkedComboBox();
            this.linkedComboBox1 = new TallaNia.LinkedComboBox();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.editTable1 = new MelmeLio.EditTable();
            this.editTable2 = new MelmeLio.EditTable();
            this.editTable3 = new MelmeLio.EditTable();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.linkedCheckBox1 = new TallaNia.LinkedCheckBox();
            this.linkedComboBox_OrientMainFacade = new TallaNia.LinkedComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.linkedTextBox_Azimuth = new TallaNia.LinkedTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.linkedGroupRadioButton_TypeOrientation = new TallaNia.LinkedGroupRadioButton();
            this.graphEdit_OrientationAzimuth1 = new EvreNia.GraphEdit_OrientationAzimuth();
            this.linkedCheckBox2 = new TallaNia.LinkedCheckBox();
            this.button3 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Grundriss_0.bmp");
            this.imageList1.Images.SetKeyName(1, "Grundriss_1.bmp");
            this.imageList1.Images.SetKeyName(2, "Grundriss_2.bmp");
            this.imageList1.Images.SetKeyName(3, "Dach_0a.bmp");
            this.imageList1.Images.SetKeyName(4, "Dach_1.bmp");
            this.imageList1.Images.SetKeyName(5, "Dach_2.bmp");
            this.imageList1.Images.SetKeyName(6, "Dach_3.bmp");
            this.imageList1.Images.SetKeyName(7, "Dach_4.bmp");
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.Location = new System.Drawing.Point(537, 468);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(91, 27);
            this.button1.TabIndex = 1;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.AutoSize = true;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.Location = new System.Drawing.Point(537, 507);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(91, 27);
            this.button2.TabIndex = 2;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // linkedComboBox2
            // 
            this.linkedComboBox2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.linkedComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBox2.FormattingEnabled = true;
            this.linkedComboBox2.ItemHeight = 100;
            this.linkedComboBox2.Items_Dynamical = true;
            this.linkedComboBox2.LabelAssociated = null;
            this.linkedComboBox2.Location = new System.Drawing.Point(228, 23);
            this.linkedComboBox2.Name = "linkedComboBox2";
            this.linkedComboBox2.Notify_Changes = false;
            this.linkedComboBox2.Size = new System.Drawing.Size(193, 106);
            this.linkedComboBox2.TabIndex = 3;
            this.linkedComboBox2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.linkedComboBox2_DrawItem);
            this.linkedComboBox2.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox2_SelectedIndexChanged);
            // 
            // linkedComboBox3
            // 
            this.linkedComboBox3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.linkedComboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBox3.FormattingEnabled = true;
            this.linkedComboBox3.ItemHeight = 100;
            this.linkedComboBox3.Items_Dynamical = true;
            this.linkedComboBox3.LabelAssociated = null;
            this.linkedComboBox3.Location = new System.Drawing.Point(442, 24);
            this.linkedComboBox3.Name = "linkedComboBox3";
            this.linkedComboBox3.Notify_Changes = false;
            this.linkedComboBox3.Size = new System.Drawing.Size(193, 106);
            this.linkedComboBox3.TabIndex = 4;
            this.linkedComboBox3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.linkedComboBox3_DrawItem);
            this.linkedComboBox3.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox3_SelectedIndexChanged);
            // 
            // linkedComboBox1
            // 
            this.linkedComboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.linkedComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBox1.FormattingEnabled = true;
            this.linkedComboBox1.ItemHeight = 100;
            this.linkedComboBox1.Items_Dynamical = true;
            this.linkedComboBox1.LabelAssociated = null;
            this.linkedComboBox1.Location = new System.Drawing.Point(13, 23);
            this.linkedComboBox1.Name = "linkedComboBox1";
            this.linkedComboBox1.Notify_Changes = false;
            this.linkedComboBox1.Size = new System.Drawing.Size(193, 106);
            this.linkedComboBox1.TabIndex = 5;
            this.linkedComboBox1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.linkedComboBox1_DrawItem);
            this.linkedComboBox1.SelectedIndexChanged += new System.EventHandler(this.linkedComboBox1_SelectedIndexChanged);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "UnterAbschluss_0.bmp");
            this.imageList2.Images.SetKeyName(1, "UnterAbschluss_1.bmp");
            this.imageList2.Images.SetKeyName(2, "UnterAbschluss_2.bmp");
            this.imageList2.Images.SetKeyName(3, "UnterAbschluss_3.bmp");
            // 
            // editTable1
            // 
            this.editTable1.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable1.AdjustHeightToCount = false;
            this.editTable1.Always_SelectedRow = false;
            this.editTable1.BackColor = System.Drawing.SystemColors.Control;
            this.editTable1.Button_Copy = false;
            this.editTable1.Button_Delete = false;
            this.editTable1.Button_Insert = false;
            this.editTable1.Button_New = false;
            this.editTable1.Caption = "Dimensions";
            this.editTable1.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable1.Column_Width = new int[] {
        125,
        65};
            this.editTable1.ComboBox_toolStrip = false;
            this.editTable1.Count_Columns = 2;
            this.editTable1.Count_Rows = 7;
            this.editTable1.FirstColumn_Numbers = false;
            this.editTable1.Fit_CountRows_ToHeight = false;
            this.editTable1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable1.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable1.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable1.Height_Heading = 0;
            this.editTable1.Label_toolStrip = false;
            this.editTable1.Location = new System.Drawing.Point(13, 136);
            this.editTable1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable1.MaxLength_EditString = 100;
            this.editTable1.MoveRow_UpDown = false;
            this.editTable1.Name = "editTable1";
            this.editTable1.Notify_Changes = false;
            this.editTable1.ScrollBar_Always = false;
            this.editTable1.Size = new System.Drawing.Size(194, 195);
            this.editTable1.TabIndex = 6;
            this.editTable1.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable1.Tool_Strip = false;
            this.editTable1.Translate_Caption = true;
            this.editTable1.Translate_ColumnTitles = false;
            this.editTable1.Width_Design = 194;
            // 
            // editTable2
            // 
            this.editTable2.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable2.AdjustHeightToCount = false;
            this.editTable2.Always_SelectedRow = false;
            this.editTable2.BackColor = System.Drawing.SystemColors.Control;
            this.editTable2.Button_Copy = false;
            this.editTable2.Button_Delete = false;
            this.editTable2.Button_Insert = false;
            this.editTable2.Button_New = false;
            this.editTable2.Caption = "Roof geometry";
            this.editTable2.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable2.Column_Width = new int[] {
        125,
        65};
            this.editTable2.ComboBox_toolStrip = false;
            this.editTable2.Count_Columns = 2;
            this.editTable2.Count_Rows = 7;
            this.editTable2.FirstColumn_Numbers = false;
            this.editTable2.Fit_CountRows_ToHeight = false;
            this.editTable2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable2.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable2.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable2.Height_Heading = 0;
            this.editTable2.Label_toolStrip = false;
            this.editTable2.Location = new System.Drawing.Point(228, 136);
            this.editTable2.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable2.MaxLength_EditString = 100;
            this.editTable2.MoveRow_UpDown = false;
            this.editTable2.Name = "editTable2";
            this.editTable2.Notify_Changes = false;
            this.editTable2.ScrollBar_Always = false;
            this.editTable2.Size = new System.Drawing.Size(194, 195);
            this.editTable2.TabIndex = 7;
            this.editTable2.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable2.Tool_Strip = false;
            this.editTable2.Translate_Caption = true;
            this.editTable2.Translate_ColumnTitles = false;
            this.editTable2.Width_Design = 194;
            // 
            // editTable3
            // 
            this.editTable3.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.editTable3.AdjustHeightToCount = false;
            this.editTable3.Always_SelectedRow = false;
            this.editTable3.BackColor = System.Drawing.SystemColors.Control;
            this.editTable3.Button_Copy = false;
            this.editTable3.Button_Delete = false;
            this.editTable3.Button_Insert = false;
            this.editTable3.Button_New = false;
            this.editTable3.Caption = "Geometry";
            this.editTable3.Column_Titles = new string[] {
        "xx",
        "xx"};
            this.editTable3.Column_Width = new int[] {
        125,
        65};
            this.editTable3.ComboBox_toolStrip = false;
            this.editTable3.Count_Columns = 2;
            this.editTable3.Count_Rows = 7;
            this.editTable3.FirstColumn_Numbers = false;
            this.editTable3.Fit_CountRows_ToHeight = false;
            this.editTable3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable3.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable3.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable3.Height_Heading = 0;
            this.editTable3.Label_toolStrip = false;
            this.editTable3.Location = new System.Drawing.Point(442, 136);
            this.editTable3.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable3.MaxLength_EditString = 100;
            this.editTable3.MoveRow_UpDown = false;
            this.editTable3.Name = "editTable3";
            this.editTable3.Notify_Changes = false;
            this.editTable3.ScrollBar_Always = false;
            this.editTable3.Size = new System.Drawing.Size(194, 195);
            this.editTable3.TabIndex = 8;
            this.editTable3.TextPosition_HeadingCells = new int[] {
        1};
            this.editTable3.Tool_Strip = false;
            this.editTable3.Translate_Caption = true;
            this.editTable3.Translate_ColumnTitles = false;
            this.editTable3.Width_Design = 194;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "Main plan";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(235, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 15);
            this.label2.TabIndex = 10;
            this.label2.Text = "Roof section";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(455, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 15);
            this.label3.TabIndex = 11;
            this.label3.Text = "Bottom section";
            // 
            // linkedCheckBox1
            // 
            this.linkedCheckBox1.AutoSize = true;
            this.linkedCheckBox1.Location = new System.Drawing.Point(478, 355);
            this.linkedCheckBox1.Name = "linkedCheckBox1";
            this.linkedCheckBox1.Notify_Changes = false;
            this.linkedCheckBox1.Set_Text = false;
            this.linkedCheckBox1.Size = new System.Drawing.Size(131, 19);
            this.linkedCheckBox1.TabIndex = 12;
            this.linkedCheckBox1.Text = "Group components";
            this.linkedCheckBox1.UseVisualStyleBackColor = true;
            // 
            // linkedComboBox_OrientMainFacade
            // 
            this.linkedComboBox_OrientMainFacade.FormattingEnabled = true;
            this.linkedComboBox_OrientMainFacade.Items_Dynamical = true;
            this.linkedComboBox_OrientMainFacade.LabelAssociated = this.label4;
            this.linkedComboBox_OrientMainFacade.Location = new System.Drawing.Point(89, 115);
            this.linkedComboBox_OrientMainFacade.Name = "linkedComboBox_OrientMainFacade";
            this.linkedComboBox_OrientMainFacade.Notify_Changes = false;
            this.linkedComboBox_OrientMainFacade.Size = new System.Drawing.Size(160, 23);
            this.linkedComboBox_OrientMainFacade.TabIndex = 14;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.linkedTextBox_Azimuth);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.linkedGroupRadioButton_TypeOrientation);
            this.groupBox1.Controls.Add(this.graphEdit_OrientationAzimuth1);
            this.groupBox1.Controls.Add(this.linkedComboBox_OrientMainFacade);
            this.groupBox1.Location = new System.Drawing.Point(12, 346);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(451, 201);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Orientation of main facade";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label6.Location = new System.Drawing.Point(14, 180);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(19, 15);
            this.label6.TabIndex = 20;
            this.label6.Text = "xx";
            // 
            // linkedTextBox_Azimuth
            // 
            this.linkedTextBox_Azimuth.LabelAssociated = this.label5;
            this.linkedTextBox_Azimuth.Location = new System.Drawing.Point(89, 145);
            this.linkedTextBox_Azimuth.Name = "linkedTextBox_Azimuth";
            this.linkedTextBox_Azimuth.Notify_Changes = true;
            this.linkedTextBox_Azimuth.Size = new System.Drawing.Size(90, 21);
            this.linkedTextBox_Azimuth.TabIndex = 19;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(62, 148);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 15);
            this.label5.TabIndex = 18;
            this.label5.Text = "xx";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 15);
            this.label4.TabIndex = 17;
            this.label4.Text = "Orientation";
            // 
            // linkedGroupRadioButton_TypeOrientation
            // 
            this.linkedGroupRadioButton_TypeOrientation.Items = new string[] {
        "Item1",
        "Item2"};
            this.linkedGroupRadioButton_TypeOrientation.Items_Dynamical = true;
            this.linkedGroupRadioButton_TypeOrientation.Location = new System.Drawing.Point(9, 23);
            this.linkedGroupRadioButton_TypeOrientation.Name = "linkedGroupRadioButton_TypeOrientation";
            this.linkedGroupRadioButton_TypeOrientation.Notify_Changes = false;
            this.linkedGroupRadioButton_TypeOrientation.Size = new System.Drawing.Size(241, 88);
            this.linkedGroupRadioButton_TypeOrientation.TabIndex = 16;
            this.linkedGroupRadioButton_TypeOrientation.TabStop = false;
            this.linkedGroupRadioButton_TypeOrientation.Text = "xxx";
            this.linkedGroupRadioButton_TypeOrientation.Translate = false;
            // 
            // graphEdit_OrientationAzimuth1
            // 
            this.graphEdit_OrientationAzimuth1.Azimuth_Deg = 180D;
            this.graphEdit_OrientationAzimuth1.Description_Orientation = true;
            this.graphEdit_OrientationAzimuth1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.graphEdit_OrientationAzimuth1.Kind_Edit = EvreNia.enumOrientationAzimuth.Azimuth;
            this.graphEdit_OrientationAzimuth1.Location = new System.Drawing.Point(260, 24);
            this.graphEdit_OrientationAzimuth1.Name = "graphEdit_OrientationAzimuth1";
            this.graphEdit_OrientationAzimuth1.Notify_Changes = false;
            this.graphEdit_OrientationAzimuth1.Size = new System.Drawing.Size(174, 170);
            this.graphEdit_OrientationAzimuth1.TabIndex = 15;
            // 
            // linkedCheckBox2
            // 
            this.linkedCheckBox2.AutoSize = true;
            this.linkedCheckBox2.Location = new System.Drawing.Point(478, 389);
            this.linkedCheckBox2.Name = "linkedCheckBox2";
            this.linkedCheckBox2.Notify_Changes = false;
            this.linkedCheckBox2.Set_Text = false;
            this.linkedCheckBox2.Size = new System.Drawing.Size(122, 19);
            this.linkedCheckBox2.TabIndex = 17;
            this.linkedCheckBox2.Text = "Divide into stories";
            this.linkedCheckBox2.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(537, 429);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(91, 27);
            this.button3.TabIndex = 18;
            this.button3.Text = "Help";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // Form_GenerateBuilding
            // 
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.button2;
            this.ClientSize = new System.Drawing.Size(658, 552);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.linkedCheckBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.linkedCheckBox1);
            this.Controls.Add(this.editTable1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.editTable3);
            this.Controls.Add(this.editTable2);
            this.Controls.Add(this.linkedComboBox1);
            this.Controls.Add(this.linkedComboBox3);
            this.Controls.Add(this.linkedComboBox2);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_GenerateBuilding";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Building Wizard";
            this.Shown += new System.EventHandler(this.Form_GenerateBuilding_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_GenerateBuilding_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

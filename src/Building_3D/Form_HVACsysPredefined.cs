/*
 * Shows a predefined HVAC system for viewing and renaming. setData binds the object's Definition
 * and Name to linked controls, locks the type combo box, hides the parameter table and moves the
 * system's picture up into the table's place. Each edit of the name text box refreshes the
 * system's tree node caption, so setData must run before any name edit.
 */
using System;

using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using RS_Forms;
using TallaNia;
using RS_Output;

namespace Building_3D
{
    /// <summary>
    /// Beschreibung von Form_HVACsysPredefined.
    /// </summary>
    public class Form_HVACsysPredefined : Form_BaseIntDialog
    {
        private d_HVACsys dhs;
        private MelmeLio.EditTable editTable_Parameters;
        private Label label1;
        private LinkedTextBox linkedTextBox_Name;
        private Label label_kind;
        private LinkedComboBox linkedComboBox_Type;
        private ImageList imageList1;
        private PictureBox pictureBox1;

        // UI automatically created by designer
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// HelpID picks the help topic opened for this dialog.
        /// </summary>
        public Form_HVACsysPredefined()
        {
            InitializeComponent();
            HelpID = 81;    // RuleSetter.chm  TopicID
        }

        /// <summary>
        /// The type is shown but locked, so only the name can change here. The parameter table
        /// stays hidden, and the picture takes its top position so there is no empty gap above the
        /// image.
        /// </summary>
        public override void setData(object o)
        {
            dhs = ((d_HVACsys)o);
            linkedComboBox_Type.setData(dhs.Definition);
            linkedTextBox_Name.setData(dhs.Name);
            linkedComboBox_Type.Enabled = false;
            editTable_Parameters.Visible = false;

            pictureBox1.Top = editTable_Parameters.Top;
            pictureBox1.Image = dhs.getImage();
        }

        /// <summary>
        /// Rebuilds the tree node caption from dhs.ToString() on every keystroke, so the tree
        /// follows the new name at once. It relies on dhs being set by setData.
        /// </summary>
        private void linkedTextBox_Name_TextChanged(object sender, System.EventArgs e)
        {
            dhs.TN.Text = dhs.ToString();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only on explicit disposal are the designer components released; the base class
            // always gets its turn.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.editTable_Parameters = new MelmeLio.EditTable();
            this.label1 = new System.Windows.Forms.Label();
            this.linkedTextBox_Name = new TallaNia.LinkedTextBox();
            this.label_kind = new System.Windows.Forms.Label();
            this.linkedComboBox_Type = new TallaNia.LinkedComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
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
        330,
        110};
            this.editTable_Parameters.ComboBox_toolStrip = false;
            this.editTable_Parameters.Count_Columns = 2;
            this.editTable_Parameters.Count_Rows = 5;
            this.editTable_Parameters.FirstColumn_Numbers = false;
            this.editTable_Parameters.Fit_CountRows_ToHeight = false;
            this.editTable_Parameters.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Parameters.Font_Caption = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Parameters.Font_RowTitle = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editTable_Parameters.ForeColor = System.Drawing.SystemColors.ControlText;
            this.editTable_Parameters.Height_Heading = 0;
            this.editTable_Parameters.Label_toolStrip = false;
            this.editTable_Parameters.Location = new System.Drawing.Point(6, 95);
            this.editTable_Parameters.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.editTable_Parameters.MaxLength_EditString = 100;
            this.editTable_Parameters.MoveRow_UpDown = false;
            this.editTable_Parameters.Name = "editTable_Parameters";
            this.editTable_Parameters.Notify_Changes = true;
            this.editTable_Parameters.ScrollBar_Always = false;
            this.editTable_Parameters.Size = new System.Drawing.Size(444, 147);
            this.editTable_Parameters.TabIndex = 3;
            this.editTable_Parameters.TextPosition_HeadingCells = new int[] {1};
            this.editTable_Parameters.Tool_Strip = false;
            this.editTable_Parameters.Translate_Caption = true;
            this.editTable_Parameters.Translate_ColumnTitles = true;
            this.editTable_Parameters.Width_Design = 444;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 15);
            this.label1.TabIndex = 6;
            this.label1.Text = "xx_x";
            // 
            // linkedTextBox_Name
            // 
            this.linkedTextBox_Name.LabelAssociated = this.label1;
            this.linkedTextBox_Name.Location = new System.Drawing.Point(6, 63);
            this.linkedTextBox_Name.Name = "linkedTextBox_Name";
            this.linkedTextBox_Name.Notify_Changes = false;
            this.linkedTextBox_Name.Size = new System.Drawing.Size(445, 21);
            this.linkedTextBox_Name.TabIndex = 5;
            this.linkedTextBox_Name.TextChanged += new System.EventHandler(this.linkedTextBox_Name_TextChanged);
            // 
            // label_kind
            // 
            this.label_kind.AutoSize = true;
            this.label_kind.Location = new System.Drawing.Point(13, 2);
            this.label_kind.Name = "label_kind";
            this.label_kind.Size = new System.Drawing.Size(156, 15);
            this.label_kind.TabIndex = 8;
            this.label_kind.Text = "Type of predefined system_";
            // 
            // linkedComboBox_Type
            // 
            this.linkedComboBox_Type.FormattingEnabled = true;
            this.linkedComboBox_Type.Items_Dynamical = true;
            this.linkedComboBox_Type.LabelAssociated = this.label_kind;
            this.linkedComboBox_Type.Location = new System.Drawing.Point(6, 23);
            this.linkedComboBox_Type.Name = "linkedComboBox_Type";
            this.linkedComboBox_Type.Notify_Changes = true;
            this.linkedComboBox_Type.Size = new System.Drawing.Size(446, 23);
            this.linkedComboBox_Type.TabIndex = 7;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(8, 264);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(440, 248);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // Form_HVACsysPredefined
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(467, 535);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label_kind);
            this.Controls.Add(this.linkedComboBox_Type);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkedTextBox_Name);
            this.Controls.Add(this.editTable_Parameters);
            this.Name = "Form_HVACsysPredefined";
            this.Controls.SetChildIndex(this.editTable_Parameters, 0);
            this.Controls.SetChildIndex(this.linkedTextBox_Name, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.linkedComboBox_Type, 0);
            this.Controls.SetChildIndex(this.label_kind, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

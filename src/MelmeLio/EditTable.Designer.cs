using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using TallaNia;

namespace MelmeLio
{
	public partial class EditTable : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.VScrollBar vScrollBar1;
		private System.Windows.Forms.Label label1;
        private ToolStrip toolStrip1;
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
        private IContainer components;

        private ToolStripButton bNew;
		private ToolStripButton bDelete;
        private ToolStripButton bInsert;
        private ToolStripButton bCopy;
        private ToolStripButton bUp;
        private ToolStripButton bDown;
        private ToolStripComboBox toolStripComboBox1;
        private ToolStripLabel toolStripLabel1;
        /// <summary>
        /// Drag autoscroll timer. InitializeComponent sets 250 ms, so it scrolls four rows a
        /// second.
        /// </summary>
        private Timer timer1;
        /// <summary>
        /// Each editor is a single instance shared by all cells. SetEdit moves it onto the selected
        /// cell and loads the cell's value.
        /// </summary>
        private LinkedCheckBox linkedCheckBox1;
        private LinkedDateTimePicker linkedDateTimePicker1;
        private LinkedNumericUpDown linkedNumericUpDown1;
        private LinkedComboBox linkedComboBox1;
        private LinkedTextBox linkedTextBox1;
        /// <summary>
        /// Cell action button, placed by SetEdit at the selected cell's right edge. ExecuteForm
        /// anchors its popup below it.
        /// </summary>
        private Button button1;
        private ImageList imageList1;

		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditTable));
            this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.label1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.bNew = new System.Windows.Forms.ToolStripButton();
            this.bDelete = new System.Windows.Forms.ToolStripButton();
            this.bCopy = new System.Windows.Forms.ToolStripButton();
            this.bInsert = new System.Windows.Forms.ToolStripButton();
            this.bUp = new System.Windows.Forms.ToolStripButton();
            this.bDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBox1 = new System.Windows.Forms.ToolStripComboBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.linkedCheckBox1 = new TallaNia.LinkedCheckBox();
            this.linkedDateTimePicker1 = new TallaNia.LinkedDateTimePicker();
            this.linkedNumericUpDown1 = new TallaNia.LinkedNumericUpDown();
            this.linkedComboBox1 = new TallaNia.LinkedComboBox();
            this.linkedTextBox1 = new TallaNia.LinkedTextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linkedNumericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // vScrollBar1
            // 
            this.vScrollBar1.Enabled = false;
            this.vScrollBar1.Location = new System.Drawing.Point(250, 20);
            this.vScrollBar1.Name = "vScrollBar1";
            this.vScrollBar1.Size = new System.Drawing.Size(17, 124);
            this.vScrollBar1.TabIndex = 3;
            this.vScrollBar1.Visible = false;
            this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
            // 
            // label1
            // 
            this.label1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.RoyalBlue;
            this.label1.Location = new System.Drawing.Point(52, 6);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "label1";
            this.label1.Visible = false;
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDown);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bNew,
            this.bDelete,
            this.bCopy,
            this.bInsert,
            this.bUp,
            this.bDown,
            this.toolStripLabel1,
            this.toolStripComboBox1});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(319, 15);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(68, 166);
            this.toolStrip1.TabIndex = 13;
            this.toolStrip1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bNew_MouseDown);
            this.toolStrip1.Click += new System.EventHandler(this.toolStrip1_Click);
            // 
            // bNew
            // 
            this.bNew.Enabled = false;
            this.bNew.Image = ((System.Drawing.Image)(resources.GetObject("bNew.Image")));
            this.bNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bNew.Name = "bNew";
            this.bNew.Size = new System.Drawing.Size(66, 20);
            this.bNew.Text = "New";
            this.bNew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bNew_MouseDown);
            this.bNew.Click += new System.EventHandler(this.bNew_Click);
            // 
            // bDelete
            // 
            this.bDelete.Enabled = false;
            this.bDelete.Image = ((System.Drawing.Image)(resources.GetObject("bDelete.Image")));
            this.bDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(66, 20);
            this.bDelete.Text = "Delete";
            this.bDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bNew_MouseDown);
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // bCopy
            // 
            this.bCopy.Enabled = false;
            this.bCopy.Image = ((System.Drawing.Image)(resources.GetObject("bCopy.Image")));
            this.bCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bCopy.Name = "bCopy";
            this.bCopy.Size = new System.Drawing.Size(66, 20);
            this.bCopy.Text = "Copy";
            this.bCopy.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bNew_MouseDown);
            this.bCopy.Click += new System.EventHandler(this.bCopy_Click);
            // 
            // bInsert
            // 
            this.bInsert.Enabled = false;
            this.bInsert.Image = ((System.Drawing.Image)(resources.GetObject("bInsert.Image")));
            this.bInsert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.bInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bInsert.Name = "bInsert";
            this.bInsert.Size = new System.Drawing.Size(66, 20);
            this.bInsert.Text = "Insert";
            this.bInsert.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bNew_MouseDown);
            this.bInsert.Click += new System.EventHandler(this.bInsert_Click);
            // 
            // bUp
            // 
            this.bUp.Enabled = false;
            this.bUp.Name = "bUp";
            this.bUp.Size = new System.Drawing.Size(66, 20);
            this.bUp.Text = "Up";
            this.bUp.Visible = false;
            this.bUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bNew_MouseDown);
            this.bUp.Click += new System.EventHandler(this.bUp_Click);
            // 
            // bDown
            // 
            this.bDown.Enabled = false;
            this.bDown.Name = "bDown";
            this.bDown.Size = new System.Drawing.Size(66, 20);
            this.bDown.Text = "Down";
            this.bDown.Visible = false;
            this.bDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bNew_MouseDown);
            this.bDown.Click += new System.EventHandler(this.bDown_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(66, 15);
            this.toolStripLabel1.Text = "New/Insert:";
            this.toolStripLabel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripLabel1_MouseDown);
            // 
            // toolStripComboBox1
            // 
            this.toolStripComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBox1.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.toolStripComboBox1.MergeIndex = 0;
            this.toolStripComboBox1.Name = "toolStripComboBox1";
            this.toolStripComboBox1.Size = new System.Drawing.Size(64, 23);
            this.toolStripComboBox1.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox1_SelectedIndexChanged);
            this.toolStripComboBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bNew_MouseDown);
            // 
            // timer1
            // 
            this.timer1.Interval = 250;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // linkedCheckBox1
            // 
            this.linkedCheckBox1.BackColor = System.Drawing.SystemColors.Window;
            this.linkedCheckBox1.Location = new System.Drawing.Point(36, 175);
            this.linkedCheckBox1.Margin = new System.Windows.Forms.Padding(0);
            this.linkedCheckBox1.Name = "linkedCheckBox1";
            this.linkedCheckBox1.Notify_Changes = false;
            this.linkedCheckBox1.Set_Text = false;
            this.linkedCheckBox1.Size = new System.Drawing.Size(13, 13);
            this.linkedCheckBox1.TabIndex = 11;
            this.linkedCheckBox1.TabStop = false;
            this.linkedCheckBox1.UseVisualStyleBackColor = false;
            this.linkedCheckBox1.Visible = false;
            this.linkedCheckBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.linkedCheckBox1_KeyDown);
            // 
            // linkedDateTimePicker1
            // 
            this.linkedDateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.linkedDateTimePicker1.Location = new System.Drawing.Point(24, 133);
            this.linkedDateTimePicker1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.linkedDateTimePicker1.MinimumSize = new System.Drawing.Size(4, 21);
            this.linkedDateTimePicker1.Name = "linkedDateTimePicker1";
            this.linkedDateTimePicker1.Notify_Changes = false;
            this.linkedDateTimePicker1.Size = new System.Drawing.Size(153, 21);
            this.linkedDateTimePicker1.TabIndex = 10;
            this.linkedDateTimePicker1.TabStop = false;
            this.linkedDateTimePicker1.Visible = false;
            this.linkedDateTimePicker1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.linkedDateTimePicker1_KeyDown);
            // 
            // linkedNumericUpDown1
            // 
            this.linkedNumericUpDown1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.linkedNumericUpDown1.Location = new System.Drawing.Point(24, 98);
            this.linkedNumericUpDown1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.linkedNumericUpDown1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.linkedNumericUpDown1.Name = "linkedNumericUpDown1";
            this.linkedNumericUpDown1.Notify_Changes = false;
            this.linkedNumericUpDown1.Size = new System.Drawing.Size(100, 16);
            this.linkedNumericUpDown1.TabIndex = 9;
            this.linkedNumericUpDown1.TabStop = false;
            this.linkedNumericUpDown1.Visible = false;
            this.linkedNumericUpDown1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.EditTable_MouseDoubleClick);
            this.linkedNumericUpDown1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.linkedNumericUpDown1_KeyDown);
            // 
            // linkedComboBox1
            // 
            this.linkedComboBox1.FormattingEnabled = true;
            this.linkedComboBox1.Items_Dynamical = false;
            this.linkedComboBox1.LabelAssociated = null;
            this.linkedComboBox1.Location = new System.Drawing.Point(24, 61);
            this.linkedComboBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.linkedComboBox1.MaxDropDownItems = 20;
            this.linkedComboBox1.Name = "linkedComboBox1";
            this.linkedComboBox1.Notify_Changes = false;
            this.linkedComboBox1.Size = new System.Drawing.Size(100, 21);
            this.linkedComboBox1.TabIndex = 8;
            this.linkedComboBox1.TabStop = false;
            this.linkedComboBox1.Visible = false;
            this.linkedComboBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.EditTable_MouseDoubleClick);
            this.linkedComboBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.linkedComboBox1_KeyDown);
            // 
            // linkedTextBox1
            // 
            this.linkedTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.linkedTextBox1.LabelAssociated = null;
            this.linkedTextBox1.Location = new System.Drawing.Point(24, 29);
            this.linkedTextBox1.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.linkedTextBox1.Name = "linkedTextBox1";
            this.linkedTextBox1.Notify_Changes = false;
            this.linkedTextBox1.Size = new System.Drawing.Size(100, 13);
            this.linkedTextBox1.TabIndex = 7;
            this.linkedTextBox1.TabStop = false;
            this.linkedTextBox1.Visible = false;
            this.linkedTextBox1.WordWrap = false;
            this.linkedTextBox1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.linkedTextBox1_PreviewKeyDown);
            this.linkedTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.linkedTextBox1_KeyDown);
            this.linkedTextBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.EditTable_MouseDoubleClick);
            // 
            // button1
            // 
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.button1.ImageList = this.imageList1;
            this.button1.Location = new System.Drawing.Point(125, 182);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(37, 25);
            this.button1.TabIndex = 14;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.White;
            this.imageList1.Images.SetKeyName(0, "ToEnd_Vert.bmp");
            // 
            // EditTable
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.linkedCheckBox1);
            this.Controls.Add(this.linkedDateTimePicker1);
            this.Controls.Add(this.linkedNumericUpDown1);
            this.Controls.Add(this.linkedComboBox1);
            this.Controls.Add(this.linkedTextBox1);
            this.Controls.Add(this.vScrollBar1);
            this.Controls.Add(this.toolStrip1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.Name = "EditTable";
            this.Size = new System.Drawing.Size(462, 250);
            this.Load += new System.EventHandler(this.EditTable_Load);
            this.VisibleChanged += new System.EventHandler(this.EditTable_VisibleChanged);
            this.MouseCaptureChanged += new System.EventHandler(this.EditTable_MouseCaptureChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.EditTable_Paint_1);
            this.Click += new System.EventHandler(this.EditTable_Click);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.EditTable_MouseMove_1);
            this.MouseHover += new System.EventHandler(this.EditTable_MouseHover);
            this.BackColorChanged += new System.EventHandler(this.EditTable_BackColorChanged);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.EditTable_MouseDoubleClick);
            this.Leave += new System.EventHandler(this.EditTable_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.EditTable_MouseDown);
            this.Resize += new System.EventHandler(this.EditTable_Resize);
            this.Enter += new System.EventHandler(this.EditTable_Enter);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.EditTable_MouseUp);
            this.SizeChanged += new System.EventHandler(this.EditTable_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EditTable_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linkedNumericUpDown1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}

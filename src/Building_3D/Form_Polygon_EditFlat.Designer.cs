namespace Building_3D {
    partial class Form_Polygon_EditFlat {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows-Formular-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Polygon_EditFlat));
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_New = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_CopyMove = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_Delete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton_GroupAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonList = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ChangeView = new System.Windows.Forms.ToolStripButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 637);
            this.panel1.Size = new System.Drawing.Size(901, 47);
            this.panel1.Controls.SetChildIndex(this.panel2, 0);
            this.panel1.Controls.SetChildIndex(this.label1, 0);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(615, 0);
            this.panel2.Size = new System.Drawing.Size(286, 47);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(117, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "xxx";
            this.label1.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Controls.Add(this.toolStrip1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(901, 637);
            this.panel3.TabIndex = 5;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(24, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(877, 637);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.SizeChanged += new System.EventHandler(this.pictureBox1_SizeChanged);
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint_1);
            this.pictureBox1.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown_1);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_New,
            this.toolStripButton_CopyMove,
            this.toolStripSeparator1,
            this.toolStripButton_Delete,
            this.toolStripSeparator2,
            this.toolStripButton_GroupAll,
            this.toolStripButtonList,
            this.toolStripButton_ChangeView});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(24, 637);
            this.toolStrip1.TabIndex = 4;
            // 
            // toolStripButton_New
            // 
            this.toolStripButton_New.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_New.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_New.Image")));
            this.toolStripButton_New.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.toolStripButton_New.Name = "toolStripButton_New";
            this.toolStripButton_New.Size = new System.Drawing.Size(21, 20);
            this.toolStripButton_New.ToolTipText = "New";
            this.toolStripButton_New.Click += new System.EventHandler(this.toolStripButton_New_Click);
            // 
            // toolStripButton_CopyMove
            // 
            this.toolStripButton_CopyMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_CopyMove.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_CopyMove.Image")));
            this.toolStripButton_CopyMove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_CopyMove.Name = "toolStripButton_CopyMove";
            this.toolStripButton_CopyMove.Size = new System.Drawing.Size(21, 20);
            this.toolStripButton_CopyMove.ToolTipText = "New/Copy move";
            this.toolStripButton_CopyMove.Click += new System.EventHandler(this.toolStripButton_CopyMove_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(21, 6);
            // 
            // toolStripButton_Delete
            // 
            this.toolStripButton_Delete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_Delete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Delete.Image")));
            this.toolStripButton_Delete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_Delete.Name = "toolStripButton_Delete";
            this.toolStripButton_Delete.Size = new System.Drawing.Size(21, 20);
            this.toolStripButton_Delete.ToolTipText = "Delete";
            this.toolStripButton_Delete.Click += new System.EventHandler(this.toolStripButton_Delete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(21, 6);
            // 
            // toolStripButton_GroupAll
            // 
            this.toolStripButton_GroupAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_GroupAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_GroupAll.Image")));
            this.toolStripButton_GroupAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_GroupAll.Name = "toolStripButton_GroupAll";
            this.toolStripButton_GroupAll.Size = new System.Drawing.Size(21, 20);
            this.toolStripButton_GroupAll.ToolTipText = "Select all";
            this.toolStripButton_GroupAll.Click += new System.EventHandler(this.toolStripButton_GroupAll_Click);
            // 
            // toolStripButtonList
            // 
            this.toolStripButtonList.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonList.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonList.Image")));
            this.toolStripButtonList.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonList.Name = "toolStripButtonList";
            this.toolStripButtonList.Size = new System.Drawing.Size(21, 20);
            this.toolStripButtonList.Text = "xx";
            this.toolStripButtonList.ToolTipText = "Edit list";
            this.toolStripButtonList.Click += new System.EventHandler(this.toolStripButtonList_Click);
            // 
            // toolStripButton_ChangeView
            // 
            this.toolStripButton_ChangeView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton_ChangeView.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ChangeView.Image")));
            this.toolStripButton_ChangeView.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton_ChangeView.Name = "toolStripButton_ChangeView";
            this.toolStripButton_ChangeView.Size = new System.Drawing.Size(21, 20);
            this.toolStripButton_ChangeView.Text = "xx";
            this.toolStripButton_ChangeView.ToolTipText = "Change view from inside/outside";
            this.toolStripButton_ChangeView.Click += new System.EventHandler(this.toolStripButton_ChangeView_Click);
            // 
            // Form_Polygon_EditFlat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(901, 684);
            this.Controls.Add(this.panel3);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.MaximizeBox = true;
            this.Name = "Form_Polygon_EditFlat";
            this.ShowIcon = false;
            this.Text = "Component openings";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_Polygon_EditFlat_KeyDown);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_New;
        private System.Windows.Forms.ToolStripButton toolStripButton_CopyMove;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton_Delete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton_GroupAll;
        private System.Windows.Forms.ToolStripButton toolStripButton_ChangeView;
        private System.Windows.Forms.ToolStripButton toolStripButtonList;
    }
}

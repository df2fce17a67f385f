namespace RS_Output
{
    partial class Form_Output_Options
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
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.linkedCheckBoxHighlightTables = new TallaNia.LinkedCheckBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelTopicFont = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panelTopicBkg = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(259, 191);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(166, 191);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.linkedCheckBoxHighlightTables);
            this.groupBox1.Location = new System.Drawing.Point(13, 87);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(325, 62);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Highlight in tables";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(121, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Color";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Location = new System.Drawing.Point(156, 24);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(56, 21);
            this.panel3.TabIndex = 5;
            this.panel3.Click += new System.EventHandler(this.panel3_Click);
            // 
            // linkedCheckBoxHighlightTables
            // 
            this.linkedCheckBoxHighlightTables.AutoSize = true;
            this.linkedCheckBoxHighlightTables.Location = new System.Drawing.Point(11, 25);
            this.linkedCheckBoxHighlightTables.Name = "linkedCheckBoxHighlightTables";
            this.linkedCheckBoxHighlightTables.Notify_Changes = false;
            this.linkedCheckBoxHighlightTables.Size = new System.Drawing.Size(52, 17);
            this.linkedCheckBoxHighlightTables.TabIndex = 0;
            this.linkedCheckBoxHighlightTables.Text = "Apply";
            this.linkedCheckBoxHighlightTables.UseVisualStyleBackColor = true;
            // 
            // colorDialog1
            // 
            this.colorDialog1.FullOpen = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.panelTopicFont);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.panelTopicBkg);
            this.groupBox2.Location = new System.Drawing.Point(13, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(329, 62);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Main topic";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Font color";
            // 
            // panelTopicFont
            // 
            this.panelTopicFont.BackColor = System.Drawing.Color.White;
            this.panelTopicFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTopicFont.Location = new System.Drawing.Point(72, 25);
            this.panelTopicFont.Name = "panelTopicFont";
            this.panelTopicFont.Size = new System.Drawing.Size(56, 21);
            this.panelTopicFont.TabIndex = 7;
            this.panelTopicFont.Click += new System.EventHandler(this.panelTopicFont_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(160, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Color background";
            // 
            // panelTopicBkg
            // 
            this.panelTopicBkg.BackColor = System.Drawing.Color.White;
            this.panelTopicBkg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTopicBkg.Location = new System.Drawing.Point(261, 23);
            this.panelTopicBkg.Name = "panelTopicBkg";
            this.panelTopicBkg.Size = new System.Drawing.Size(56, 21);
            this.panelTopicBkg.TabIndex = 5;
            this.panelTopicBkg.Click += new System.EventHandler(this.panelTopicBkg_Click);
            // 
            // Form_Output_Options
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(360, 239);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Output_Options";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.Form_Output_Options_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Output_Options_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private TallaNia.LinkedCheckBox linkedCheckBoxHighlightTables;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelTopicBkg;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelTopicFont;
    }
}

namespace RS_Output
{
    partial class Form_PageSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelHeight = new System.Windows.Forms.Label();
            this.labelWidth = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelPaper = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelMiddle = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelMarginBottomScope = new System.Windows.Forms.Label();
            this.labelMarginBottom = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.linkedCheckBoxNewTableNewPage = new TallaNia.LinkedCheckBox();
            this.linkedCheckBoxNewTopcNewPage = new TallaNia.LinkedCheckBox();
            this.linkedTextBoxMarginBottom = new TallaNia.LinkedTextBox();
            this.linkedTextBoxLftMargin = new TallaNia.LinkedTextBox();
            this.linkedTextBoxTopMargin = new TallaNia.LinkedTextBox();
            this.linkedComboBoxPageSizes = new TallaNia.LinkedComboBox();
            this.groupBox1.SuspendLayout();
            this.panelBack.SuspendLayout();
            this.panelPaper.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(303, 427);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(89, 25);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(414, 427);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(83, 25);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // labelHeight
            // 
            this.labelHeight.AutoSize = true;
            this.labelHeight.Location = new System.Drawing.Point(11, 51);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(38, 13);
            this.labelHeight.TabIndex = 3;
            this.labelHeight.Text = "Height";
            // 
            // labelWidth
            // 
            this.labelWidth.AutoSize = true;
            this.labelWidth.Location = new System.Drawing.Point(11, 72);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(35, 13);
            this.labelWidth.TabIndex = 4;
            this.labelWidth.Text = "Width";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.linkedComboBoxPageSizes);
            this.groupBox1.Controls.Add(this.labelWidth);
            this.groupBox1.Controls.Add(this.labelHeight);
            this.groupBox1.Location = new System.Drawing.Point(10, 216);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(234, 95);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Paper size";
            // 
            // panelBack
            // 
            this.panelBack.Controls.Add(this.panelPaper);
            this.panelBack.Location = new System.Drawing.Point(135, 10);
            this.panelBack.Name = "panelBack";
            this.panelBack.Size = new System.Drawing.Size(200, 200);
            this.panelBack.TabIndex = 7;
            // 
            // panelPaper
            // 
            this.panelPaper.BackColor = System.Drawing.Color.White;
            this.panelPaper.Controls.Add(this.panelBottom);
            this.panelPaper.Controls.Add(this.panelTop);
            this.panelPaper.Controls.Add(this.panelMiddle);
            this.panelPaper.Location = new System.Drawing.Point(20, 6);
            this.panelPaper.Name = "panelPaper";
            this.panelPaper.Size = new System.Drawing.Size(147, 186);
            this.panelPaper.TabIndex = 0;
            // 
            // panelBottom
            // 
            this.panelBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottom.Location = new System.Drawing.Point(25, 158);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(91, 13);
            this.panelBottom.TabIndex = 2;
            // 
            // panelTop
            // 
            this.panelTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTop.Location = new System.Drawing.Point(24, 12);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(91, 13);
            this.panelTop.TabIndex = 1;
            // 
            // panelMiddle
            // 
            this.panelMiddle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMiddle.Location = new System.Drawing.Point(28, 36);
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.Size = new System.Drawing.Size(91, 114);
            this.panelMiddle.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.labelMarginBottomScope);
            this.groupBox2.Controls.Add(this.labelMarginBottom);
            this.groupBox2.Controls.Add(this.linkedTextBoxMarginBottom);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.linkedTextBoxLftMargin);
            this.groupBox2.Controls.Add(this.linkedTextBoxTopMargin);
            this.groupBox2.Location = new System.Drawing.Point(261, 217);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(240, 97);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Margins";
            // 
            // labelMarginBottomScope
            // 
            this.labelMarginBottomScope.AutoSize = true;
            this.labelMarginBottomScope.Location = new System.Drawing.Point(155, 74);
            this.labelMarginBottomScope.Name = "labelMarginBottomScope";
            this.labelMarginBottomScope.Size = new System.Drawing.Size(23, 13);
            this.labelMarginBottomScope.TabIndex = 8;
            this.labelMarginBottomScope.Text = "xx_";
            // 
            // labelMarginBottom
            // 
            this.labelMarginBottom.AutoSize = true;
            this.labelMarginBottom.Location = new System.Drawing.Point(17, 75);
            this.labelMarginBottom.Name = "labelMarginBottom";
            this.labelMarginBottom.Size = new System.Drawing.Size(23, 13);
            this.labelMarginBottom.TabIndex = 7;
            this.labelMarginBottom.Text = "xx_";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(155, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(23, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "xx_";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(155, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "xx_";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "xx_";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "xx_";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.linkedCheckBoxNewTableNewPage);
            this.groupBox3.Controls.Add(this.linkedCheckBoxNewTopcNewPage);
            this.groupBox3.Location = new System.Drawing.Point(11, 325);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(489, 88);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Preferences";
            // 
            // linkedCheckBoxNewTableNewPage
            // 
            this.linkedCheckBoxNewTableNewPage.AutoSize = true;
            this.linkedCheckBoxNewTableNewPage.Location = new System.Drawing.Point(18, 54);
            this.linkedCheckBoxNewTableNewPage.Name = "linkedCheckBoxNewTableNewPage";
            this.linkedCheckBoxNewTableNewPage.Notify_Changes = false;
            this.linkedCheckBoxNewTableNewPage.Set_Text = false;
            this.linkedCheckBoxNewTableNewPage.Size = new System.Drawing.Size(131, 17);
            this.linkedCheckBoxNewTableNewPage.TabIndex = 1;
            this.linkedCheckBoxNewTableNewPage.Text = "Not allow break tables";
            this.linkedCheckBoxNewTableNewPage.UseVisualStyleBackColor = true;
            // 
            // linkedCheckBoxNewTopcNewPage
            // 
            this.linkedCheckBoxNewTopcNewPage.AutoSize = true;
            this.linkedCheckBoxNewTopcNewPage.Location = new System.Drawing.Point(18, 25);
            this.linkedCheckBoxNewTopcNewPage.Name = "linkedCheckBoxNewTopcNewPage";
            this.linkedCheckBoxNewTopcNewPage.Notify_Changes = false;
            this.linkedCheckBoxNewTopcNewPage.Set_Text = false;
            this.linkedCheckBoxNewTopcNewPage.Size = new System.Drawing.Size(139, 17);
            this.linkedCheckBoxNewTopcNewPage.TabIndex = 0;
            this.linkedCheckBoxNewTopcNewPage.Text = "New topic on new page";
            this.linkedCheckBoxNewTopcNewPage.UseVisualStyleBackColor = true;
            // 
            // linkedTextBoxMarginBottom
            // 
            this.linkedTextBoxMarginBottom.LabelAssociated = this.labelMarginBottom;
            this.linkedTextBoxMarginBottom.Location = new System.Drawing.Point(76, 71);
            this.linkedTextBoxMarginBottom.Name = "linkedTextBoxMarginBottom";
            this.linkedTextBoxMarginBottom.Notify_Changes = false;
            this.linkedTextBoxMarginBottom.Size = new System.Drawing.Size(72, 20);
            this.linkedTextBoxMarginBottom.TabIndex = 6;
            this.linkedTextBoxMarginBottom.TextChanged += new System.EventHandler(this.linkedTextBox1_TextChanged);
            // 
            // linkedTextBoxLftMargin
            // 
            this.linkedTextBoxLftMargin.LabelAssociated = this.label2;
            this.linkedTextBoxLftMargin.Location = new System.Drawing.Point(76, 15);
            this.linkedTextBoxLftMargin.Name = "linkedTextBoxLftMargin";
            this.linkedTextBoxLftMargin.Notify_Changes = false;
            this.linkedTextBoxLftMargin.Size = new System.Drawing.Size(72, 20);
            this.linkedTextBoxLftMargin.TabIndex = 1;
            this.linkedTextBoxLftMargin.TextChanged += new System.EventHandler(this.linkedTextBox1_TextChanged);
            // 
            // linkedTextBoxTopMargin
            // 
            this.linkedTextBoxTopMargin.LabelAssociated = this.label1;
            this.linkedTextBoxTopMargin.Location = new System.Drawing.Point(76, 43);
            this.linkedTextBoxTopMargin.Name = "linkedTextBoxTopMargin";
            this.linkedTextBoxTopMargin.Notify_Changes = false;
            this.linkedTextBoxTopMargin.Size = new System.Drawing.Size(72, 20);
            this.linkedTextBoxTopMargin.TabIndex = 0;
            this.linkedTextBoxTopMargin.TextChanged += new System.EventHandler(this.linkedTextBox1_TextChanged);
            // 
            // linkedComboBoxPageSizes
            // 
            this.linkedComboBoxPageSizes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBoxPageSizes.FormattingEnabled = true;
            this.linkedComboBoxPageSizes.Items_Dynamical = true;
            this.linkedComboBoxPageSizes.LabelAssociated = null;
            this.linkedComboBoxPageSizes.Location = new System.Drawing.Point(10, 20);
            this.linkedComboBoxPageSizes.Name = "linkedComboBoxPageSizes";
            this.linkedComboBoxPageSizes.Notify_Changes = false;
            this.linkedComboBoxPageSizes.Size = new System.Drawing.Size(216, 21);
            this.linkedComboBoxPageSizes.TabIndex = 5;
            this.linkedComboBoxPageSizes.SelectedIndexChanged += new System.EventHandler(this.linkedComboBoxPageSizes_SelectedIndexChanged);
            // 
            // Form_PageSettings
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(509, 471);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panelBack);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_PageSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Page settings / Preferences";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_PageSettings_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelBack.ResumeLayout(false);
            this.panelPaper.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelHeight;
        private System.Windows.Forms.Label labelWidth;
        private TallaNia.LinkedComboBox linkedComboBoxPageSizes;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panelBack;
        private System.Windows.Forms.Panel panelPaper;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private TallaNia.LinkedTextBox linkedTextBoxLftMargin;
        private TallaNia.LinkedTextBox linkedTextBoxTopMargin;
        private System.Windows.Forms.Panel panelMiddle;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.GroupBox groupBox3;
        private TallaNia.LinkedCheckBox linkedCheckBoxNewTableNewPage;
        private TallaNia.LinkedCheckBox linkedCheckBoxNewTopcNewPage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labelMarginBottomScope;
        private System.Windows.Forms.Label labelMarginBottom;
        private TallaNia.LinkedTextBox linkedTextBoxMarginBottom;
    }
}

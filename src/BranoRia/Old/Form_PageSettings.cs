/*
 * A modal dialog for choosing the paper size, the top and left margins and two pagination flags
 * for a PrintDocument. setData must be called before the dialog is shown. It keeps the caller's
 * Csettings as the original, edits a working copy through linked controls and redraws a scaled
 * page preview whenever the paper or a margin changes. OK copies the working copy back into the
 * original and sets the chosen PaperSize on the printer settings. Closing any other way asks for
 * confirmation when the copy differs from the original.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace BranoRia
{
    public class Form_PageSettings : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelHeight;
        private System.Windows.Forms.Label labelWidth;
        private LinkedComboBox linkedComboBoxPageSizes;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panelBack;
        private System.Windows.Forms.Panel panelPaper;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private LinkedTextBox linkedTextBox2;
        private LinkedTextBox linkedTextBox1;
        private System.Windows.Forms.Panel panelPap;
        private System.Windows.Forms.Panel panelMiddle;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.GroupBox groupBox3;
        private LinkedCheckBox linkedCheckBoxNewTableNewPage;
        private LinkedCheckBox linkedCheckBoxNewTopcNewPage;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
      

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>

        protected override void Dispose( bool disposing )
        {
            // Only managed components are released, and only on an explicit dispose rather than
            // from the finalizer.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		
		#region Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
        /// 
        private void InitializeComponent()
		{
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelHeight = new System.Windows.Forms.Label();
            this.labelWidth = new System.Windows.Forms.Label();
            this.linkedComboBoxPageSizes = new BranoRia.LinkedComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelBack = new System.Windows.Forms.Panel();
            this.panelPaper = new System.Windows.Forms.Panel();
            this.panelPap = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.panelMiddle = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.linkedTextBox2 = new BranoRia.LinkedTextBox();
            this.linkedTextBox1 = new BranoRia.LinkedTextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.linkedCheckBoxNewTableNewPage = new BranoRia.LinkedCheckBox();
            this.linkedCheckBoxNewTopcNewPage = new BranoRia.LinkedCheckBox();
            this.groupBox1.SuspendLayout();
            this.panelBack.SuspendLayout();
            this.panelPaper.SuspendLayout();
            this.panelPap.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(306, 429);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 25);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(393, 429);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 25);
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
            // linkedComboBoxPageSizes
            // 
            this.linkedComboBoxPageSizes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkedComboBoxPageSizes.FormattingEnabled = true;
            this.linkedComboBoxPageSizes.Items_Dynamical = false;
            this.linkedComboBoxPageSizes.Location = new System.Drawing.Point(10, 20);
            this.linkedComboBoxPageSizes.Name = "linkedComboBoxPageSizes";
            this.linkedComboBoxPageSizes.Notify_Changes = false;
            this.linkedComboBoxPageSizes.Size = new System.Drawing.Size(216, 21);
            this.linkedComboBoxPageSizes.TabIndex = 5;
            this.linkedComboBoxPageSizes.SelectedValueChanged += new System.EventHandler(this.linkedComboBoxPageSizes_SelectedValueChanged);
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
            this.panelPaper.Controls.Add(this.panelPap);
            this.panelPaper.Location = new System.Drawing.Point(20, 6);
            this.panelPaper.Name = "panelPaper";
            this.panelPaper.Size = new System.Drawing.Size(147, 186);
            this.panelPaper.TabIndex = 0;
            // 
            // panelPap
            // 
            this.panelPap.BackColor = System.Drawing.Color.White;
            this.panelPap.Controls.Add(this.panelBottom);
            this.panelPap.Controls.Add(this.panelTop);
            this.panelPap.Controls.Add(this.panelMiddle);
            this.panelPap.Location = new System.Drawing.Point(16, 10);
            this.panelPap.Name = "panelPap";
            this.panelPap.Size = new System.Drawing.Size(111, 169);
            this.panelPap.TabIndex = 0;
            // 
            // panelBottom
            // 
            this.panelBottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBottom.Location = new System.Drawing.Point(10, 149);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(91, 13);
            this.panelBottom.TabIndex = 2;
            // 
            // panelTop
            // 
            this.panelTop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTop.Location = new System.Drawing.Point(8, 5);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(91, 13);
            this.panelTop.TabIndex = 1;
            // 
            // panelMiddle
            // 
            this.panelMiddle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMiddle.Location = new System.Drawing.Point(11, 26);
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.Size = new System.Drawing.Size(91, 114);
            this.panelMiddle.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.linkedTextBox2);
            this.groupBox2.Controls.Add(this.linkedTextBox1);
            this.groupBox2.Location = new System.Drawing.Point(261, 217);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(211, 97);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Margins";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(149, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "(0,1 - 3,5)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(148, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "(1,5 - 3 cm)";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Left [cm]";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Top [cm]";
            // 
            // linkedTextBox2
            // 
            this.linkedTextBox2.Location = new System.Drawing.Point(75, 53);
            this.linkedTextBox2.Name = "linkedTextBox2";
            this.linkedTextBox2.Notify_Changes = false;
            this.linkedTextBox2.Size = new System.Drawing.Size(72, 20);
            this.linkedTextBox2.TabIndex = 1;
            this.linkedTextBox2.TextChanged += new System.EventHandler(this.linkedTextBox1_TextChanged);
            // 
            // linkedTextBox1
            // 
            this.linkedTextBox1.Location = new System.Drawing.Point(74, 23);
            this.linkedTextBox1.Name = "linkedTextBox1";
            this.linkedTextBox1.Notify_Changes = false;
            this.linkedTextBox1.Size = new System.Drawing.Size(72, 20);
            this.linkedTextBox1.TabIndex = 0;
            this.linkedTextBox1.TextChanged += new System.EventHandler(this.linkedTextBox1_TextChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.linkedCheckBoxNewTableNewPage);
            this.groupBox3.Controls.Add(this.linkedCheckBoxNewTopcNewPage);
            this.groupBox3.Location = new System.Drawing.Point(11, 325);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(461, 88);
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
            this.linkedCheckBoxNewTopcNewPage.Size = new System.Drawing.Size(139, 17);
            this.linkedCheckBoxNewTopcNewPage.TabIndex = 0;
            this.linkedCheckBoxNewTopcNewPage.Text = "New topic on new page";
            this.linkedCheckBoxNewTopcNewPage.UseVisualStyleBackColor = true;
            // 
            // Form_PageSettings
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(485, 471);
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
            this.Text = " Page settings / Preferences";
            this.Load += new System.EventHandler(this.Form_PageSettings_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_PageSettings_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelBack.ResumeLayout(false);
            this.panelPaper.ResumeLayout(false);
            this.panelPap.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
        /// <summary>
        /// Stays null unless designer components are added; Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Drawing.Printing.PrintDocument PrintDoc;
        /// <summary>
        /// The working copy that the linked controls edit; it is compared with settingsOrig to
        /// detect unsaved edits.
        /// </summary>
        private Csettings settings = new Csettings();
        /// <summary>
        /// The caller's settings object; it is written only when OK is accepted.
        /// </summary>
        private Csettings settingsOrig;

        public Form_PageSettings()
        {
            InitializeComponent();
            // Translation runs after InitializeComponent so the control texts it replaces already
            // exist; it is skipped in the designer.
            if (!DesignMode) SC_D.Translate_Form(this);
        }

        public void setData(System.Drawing.Printing.PrintDocument pd, Csettings cs)
        {
            // PrintDoc is stored first because setGraph reads its printable area, and setGraph can
            // be reached from the controls' change handlers while they are filled below.
            PrintDoc = pd;
            settingsOrig = cs;
            settings.Assign(settingsOrig);
            // The combo box gets exactly one entry, the document's current default paper size,
            // keyed by its RawKind.
            linkedComboBoxPageSizes.Add_Item(pd.DefaultPageSettings.PaperSize.PaperName,
              pd.DefaultPageSettings.PaperSize.RawKind, pd.DefaultPageSettings.PaperSize);
            // Selects the entry whose key matches the stored rawkind. If none matches,
            // getActObject may return null and the preview stays hidden.
            linkedComboBoxPageSizes.setData(settings.rawkind);
            linkedTextBox1.setData(settings.TopMargin);
            linkedTextBox2.setData(settings.LeftMargin);
            linkedCheckBoxNewTopcNewPage.setData(settings.NewTopicNewPage);
            linkedCheckBoxNewTableNewPage.setData(settings.TryOutputWholeTables);
            // Called directly so the size labels and the preview reflect the initial data even if
            // no selection event fires.
            linkedComboBoxPageSizes_SelectedValueChanged(null, null);
        }

        private void linkedComboBoxPageSizes_SelectedValueChanged(object sender, System.EventArgs e)
        {
            PaperSize ps = (PaperSize)linkedComboBoxPageSizes.getActObject();
            // With no paper selected the labels are cleared and the whole preview is hidden.
            if (ps == null)
            {
                labelHeight.Text = "";
                labelWidth.Text = "";
                panelBack.Visible = false;
            }
            else
            {
                // Resets the vertical offset before setGraph rescales the sheet.
                panelPaper.Top = 0;
                double h = C_Draw.HundretsOfInch_Cm(ps.Height);     // in cm
                double w = C_Draw.HundretsOfInch_Cm(ps.Width);
                // PaperSize is in hundredths of an inch, converted here to cm. For example, A4 is
                // 827 × 1169, which shows as 21 cm and 29,7 cm, or 29.7 depending on culture.
                labelHeight.Text = SC_D.tr("Height") + ": " + h.ToString("#0.#") + " cm";
                labelWidth.Text = SC_D.tr("Width") + ": " + w.ToString("#0.#") + " cm";
                setGraph();
            }
        }

        private bool ValidateMargins(out string ertext)
        {
            ertext = "";
            return true;

          
        }

        /// <summary>
        /// Rebuilds the preview from scratch. Every panel is hidden first, so a null paper leaves
        /// nothing drawn. The scale is panel pixels per paper centimetre.
        /// </summary>
        private void setGraph()
        {
            panelBack.Visible = false;
            panelPap.Visible = false;
            panelMiddle.Visible = false;
            panelTop.Visible = false;
            panelBottom.Visible = false;
            PaperSize ps = (PaperSize)linkedComboBoxPageSizes.getActObject();

            if (ps != null)
            {
                double h = C_Draw.HundretsOfInch_Cm(ps.Height);     // in cm
                double w = C_Draw.HundretsOfInch_Cm(ps.Width);
                // For a portrait sheet the height fills panelBack (200 px) and the width is scaled
                // and centred. For A4 (21 × 29.7 cm), kw ≈ 0.707, so the width is 141 px and the
                // left offset is (200 − 141) / 2 = 29.
                if (h > w)
                {
                    double kw = w / h;
                    panelPaper.Width = (int)(kw * panelBack.Height);
                    panelPaper.Height = panelBack.Height;
                    panelPaper.Left = (panelBack.Width - panelPaper.Width) / 2;
                }
                else
                {

                }

                panelBack.Visible = true;

                string ertext;

                if (ValidateMargins(out ertext))
                {
                    // The left margin is measured from the printer's printable edge and clamped at
                    // zero.
                    double dx = Math.Max(0, settings.LeftMargin.Val - C_Draw.HundretsOfInch_Cm(PrintDoc.DefaultPageSettings.PrintableArea.Left));
                    double dy = C_Draw.HundretsOfInch_Cm(PrintDoc.DefaultPageSettings.PrintableArea.Top);

                    // The text column is a fixed 17 cm wide. On A4 with a 141 px sheet, this gives
                    // 141 × 17 / 21 = 114 px.
                    panelPap.Width = (int)(panelPaper.Width * 17.0 / w);
                    panelPap.Left = (int)(panelPaper.Width * dx / w);
                    panelPap.Top = 0;
                    panelPap.Height = panelPaper.Height;
                    panelPap.Visible = true;

                    double dystart = Math.Max(0, settings.TopMargin.Val - dy);
                    // The body starts where the top margin exceeds the printable top, then
                    // converts to pixels with panelPap.Height / h, the pixels per cm.
                    panelMiddle.Top = (int)(dystart * panelPap.Height / h);
                    int padbottom = (int)((0.5 + dy) * panelPap.Height / h);
                    panelMiddle.Left = 0;
                    panelMiddle.Height = panelPap.Height - padbottom - panelMiddle.Top - 2;
                    panelMiddle.Width = panelPap.Width;
                    panelMiddle.Visible = true;


                    
                    // The header strip sits at least 0.35 cm down and is one centimetre tall.
                    double ystarttop= Math.Max(dy, 0.35);
                    panelTop.Left = 0;
                    panelTop.Top = (int)(( ystarttop ) * panelPap.Height / h);
                    panelTop.Height = (int)(panelPap.Height / h);
                    panelTop.Width = panelMiddle.Width;
                    panelTop.Visible = true;


                    // The footer strip is 0.4 cm tall and sits one pixel below the body.
                    panelBottom.Height = (int)(0.4 * panelPap.Height / h);
                    panelBottom.Left = 0;
                    panelBottom.Top = panelMiddle.Top + panelMiddle.Height + 1;
                    panelBottom.Width = panelTop.Width;
                    panelBottom.Visible = true;

                }

              

            }
        }

        /// <summary>
        /// True when the working copy no longer matches the original.
        /// </summary>
        private bool Changed()
        {
            return !settingsOrig.IdenticalAs(settings);
        }

        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            PaperSize ps = (PaperSize)linkedComboBoxPageSizes.getActObject();
            if (ps == null)
                System.Windows.Forms.MessageBox.Show(SC_D.tr("Paper size not selected."), SC_D.tr("Warning"));
            else
            {
                string ertext = "";
                if (ValidateMargins(out ertext))
                {
                    // The original is overwritten before Close, so the FormClosing check sees no
                    // difference and no prompt appears.
                    settingsOrig.Assign(settings);

                    PrintDoc.PrinterSettings.DefaultPageSettings.PaperSize = ps;

                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    Close();
                }
                else System.Windows.Forms.MessageBox.Show(ertext, SC_D.tr("Warning"));
            }
        }

        /// <summary>
        /// Both margin boxes share this handler, and each edit redraws the preview.
        /// </summary>
        private void linkedTextBox1_TextChanged(object sender, System.EventArgs e)
        {
            setGraph();
        }

        private void Form_PageSettings_Load(object sender, System.EventArgs e)
        {

        }

        private void Form_PageSettings_FormClosing(object sender,
                System.Windows.Forms.FormClosingEventArgs e)
        {
            // Only a non-OK close, such as Cancel, Esc or the title-bar close, is checked. The
            // close is cancelled unless the user answers Yes.
            if (!(DialogResult == System.Windows.Forms.DialogResult.OK))
            {
                if (Changed())
                {
                    e.Cancel = !(System.Windows.Forms.MessageBox.Show(SC_D.tr("Data has been changed.´`´`Do you really want to Cancel ?"),
                    SC_D.tr("Warning"), System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes);
                }

            }

        }
    }
}

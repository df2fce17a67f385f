/*
 * Builds and shows a modal message box whose buttons, icon and translation are chosen from a loose
 * list of typed arguments. The constructor scans those arguments, creates the caller's own buttons
 * or a standard set through createButton, grows the form to fit the measured message, and picks a
 * system icon. Each button's result is stored in eRes under the index encoded in the button's
 * name. button_Click decodes that index, stores the result in iresult and closes the form, and
 * show returns it once ShowDialog ends.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BranoRia
{
    /// <summary>
    /// Zusammenfassung für Form_Message_Ext.
    /// </summary>
    public class Form_Message_Ext : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.PictureBox pictureBoxIcon;
        private System.Windows.Forms.Label labelMessage;
        /// <summary>
        /// Result returned by show; it stays No unless a button click replaces it.
        /// </summary>
        private enDialoResultEx iresult = enDialoResultEx.No;
        /// <summary>
        /// Result for each created button, indexed by the number in the button's name; ten slots,
        /// so indexes 0 to 9.
        /// </summary>
        private enDialoResultEx[] eRes = new enDialoResultEx[10];
        /// <summary>
        /// Distance from the panel's right edge to the left edge of the last placed button plus its
        /// gap; buttons are laid out right to left.
        /// </summary>
        private int distButtonLeft = 0;
        private int indexButton = 0;

        private System.ComponentModel.IContainer components = null;
        public Form_Message_Ext(string smessage, entext enTitle, params object[] oo)
        {
            // Erforderlich für die Unterstützung des Windows Form-Designers
            InitializeComponent();

            MessageBoxButtons mButtons = MessageBoxButtons.OK;
            MessageBoxIcon mIcon = MessageBoxIcon.None;
            int ii = oo.Length;
            int labelHeight = labelMessage.Height;
            int oldLabelHeight = labelHeight;
            int k;
            bool bTrans = true;
            string s, sTitle = SC_D.enText(enTitle);

            distButtonLeft = panelBottom.Height / 2;
            // Arguments are matched by type. An enDialoResultEx adds a button, and a string right
            // after it becomes that button's caption. A later MessageBoxButtons, icon or bool
            // overwrites an earlier one.
            for (int i = 0; i < ii; i++)
            {
                if (oo[i] is MessageBoxButtons) mButtons = (MessageBoxButtons)oo[i];
                if (oo[i] is MessageBoxIcon) mIcon = (MessageBoxIcon)oo[i];
                if (oo[i] is bool) bTrans = (bool)oo[i];
                if (oo[i] is enDialoResultEx)
                {
                    string sText = "";
                    k = i + 1;
                    if (k < ii)
                    {
                        if (oo[k] is string)
                            sText = (string)oo[k];
                    }
                    createButton(indexButton, (enDialoResultEx)oo[i], sText);
                    indexButton++;
                }
            }
            // The standard set from mButtons is used only when no custom buttons were passed. The
            // first button created sits rightmost, so for YesNoCancel the order from the right is
            // Cancel, No, Yes.
            if (indexButton == 0)
            {
                if (mButtons == MessageBoxButtons.OKCancel || mButtons == MessageBoxButtons.RetryCancel || mButtons == MessageBoxButtons.YesNoCancel)
                    createButton(indexButton++, enDialoResultEx.Cancel, "");
                if (mButtons == MessageBoxButtons.RetryCancel)
                    createButton(indexButton++, enDialoResultEx.Retry, "Retry");
                if (mButtons == MessageBoxButtons.YesNo || mButtons == MessageBoxButtons.YesNoCancel)
                {
                    createButton(indexButton++, enDialoResultEx.No, "");
                    createButton(indexButton++, enDialoResultEx.Yes, "");
                }
                if (mButtons == MessageBoxButtons.AbortRetryIgnore)
                {
                    createButton(indexButton++, enDialoResultEx.Ignore, "");
                    createButton(indexButton++, enDialoResultEx.Retry, "Retry");
                    createButton(indexButton++, enDialoResultEx.Abort, "");
                }
                // Covers OK and any value not handled above, so the form always gets a button; for
                // OKCancel it puts OK to the left of Cancel.
                if (indexButton == 0 || mButtons == MessageBoxButtons.OKCancel)
                    createButton(indexButton++, enDialoResultEx.OK, "");
            }

            if (bTrans)
            {
                s = SC_D.tr(smessage);
                sTitle = SC_D.tr(sTitle);
            }
            else
            { s = smessage; }

            Text = sTitle;
            // DrawText 
            using (Graphics g = this.CreateGraphics())
            {
                // Wrapping at the label's width gives the height the text needs. A label 48 high
                // with text measuring 75 grows both label and form by 27, while shorter text
                // leaves both sizes unchanged.
                labelHeight = (int)Math.Ceiling(g.MeasureString(s, labelMessage.Font, labelMessage.Width).Height);
            }
            int diffHeight = labelHeight - oldLabelHeight;
            if (diffHeight > 0)
            {
                // Line Height 
                Height = Height + diffHeight;
                labelMessage.Height = labelHeight;
            }
            labelMessage.Text = s;
            Bitmap bm = null;
            if (mIcon == MessageBoxIcon.Asterisk) bm = SystemIcons.Asterisk.ToBitmap();
            else if (mIcon ==MessageBoxIcon.Error) bm = SystemIcons.Error.ToBitmap();
            else if (mIcon ==MessageBoxIcon.Exclamation) bm = SystemIcons.Exclamation.ToBitmap();
            else if (mIcon ==MessageBoxIcon.Hand) bm = SystemIcons.Hand.ToBitmap();
            else if (mIcon ==MessageBoxIcon.Information) bm = SystemIcons.Information.ToBitmap();
            else if (mIcon ==MessageBoxIcon.Question) bm = SystemIcons.Question.ToBitmap();
            else if (mIcon ==MessageBoxIcon.Stop) bm = SystemIcons.Shield.ToBitmap();
            else if (mIcon ==MessageBoxIcon.Warning) bm = SystemIcons.Warning.ToBitmap();

            if (bm != null)
            {
                // Centres the icon horizontally in the strip left of the label and aligns its top
                // with the label.
                pictureBoxIcon.Left = (labelMessage.Left - bm.Width) / 2;
                pictureBoxIcon.Top = labelMessage.Top;
                pictureBoxIcon.Image = bm;
            }
        }
        /// <summary>
        /// Creates one result button and places it left of those already made; an empty bText picks
        /// a default caption from eres. On the 40-high panel distButtonLeft starts at 20. A button
        /// 75 wide and 23 high moves it to 95, sits at Left 490 - 95 = 395, and leaves 95 + 11 =
        /// 106 for the next button.
        /// </summary>
        private void createButton(int indexB, enDialoResultEx eres, string bText)
        {
            string s = "";
            if (bText != "") s = bText;
            else
            {
                if (eres == enDialoResultEx.OK) s = "OK";
                else if (eres == enDialoResultEx.Cancel) s = SC_D.tr("Cancel");
                else if (eres == enDialoResultEx.Yes) s = SC_D.tr("Yes");
                else if (eres == enDialoResultEx.Ignore) s = SC_D.tr("Ignore");
                else if (eres == enDialoResultEx.YesForAll) s = SC_D.tr("Yes for all");
                else if (eres == enDialoResultEx.No) s = SC_D.tr("No");
                else if (eres == enDialoResultEx.Abort) s = SC_D.tr("Abort");
            }

            Button b = new Button();
            // The name encodes indexB so button_Click can find the matching entry in eRes.
            b.Name = "b" + indexB.ToString();
            b.Text = SC_D.tr(s);
            b.Click += new System.EventHandler(button_Click);
            b.Parent = panelBottom;
            panelBottom.Controls.Add(b);
            b.Top = (panelBottom.Height - b.Height) / 2;
            // Width is the measured caption plus half the button height, unless the default width
            // is already larger.
            int w = b.Height/2;
            using (Graphics g = this.CreateGraphics())
            {
                SizeF sizef = g.MeasureString(s, b.Font, Width);
                w += (int)sizef.Width;
                if(b.Width <w) b.Width = w;
            }
            distButtonLeft += b.Width;
            b.Left = panelBottom.Width - distButtonLeft; // slight bug: rightest button should not come last
            distButtonLeft += b.Height / 2;
            eRes[indexB] = eres;
        }

        public enDialoResultEx show()
        {
            ShowDialog();
            return iresult;
        }

        private void button_Click(object sender, System.EventArgs e)
        {
            if (sender is Button)
            {
                string s = (sender as Button).Name;
                // Drops the leading "b" added in createButton, leaving the index into eRes.
                s = s.Remove(0, 1);
                int ii = int.Parse(s);
                iresult = eRes[ii];
                this.Close();
            }
        }

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.panelBottom = new System.Windows.Forms.Panel();
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.labelMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.SystemColors.Control;
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 68);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(490, 40);
            this.panelBottom.TabIndex = 1;
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBoxIcon.Location = new System.Drawing.Point(12, 4);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new System.Drawing.Size(57, 53);
            this.pictureBoxIcon.TabIndex = 1;
            this.pictureBoxIcon.TabStop = false;
            // 
            // labelMessage
            // 
            this.labelMessage.Location = new System.Drawing.Point(79, 8);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(397, 48);
            this.labelMessage.TabIndex = 3;
            this.labelMessage.Text = "label1";
            // 
            // Form_Message_Ext
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(490, 108);
            this.ControlBox = false;
            this.Controls.Add(this.labelMessage);
            this.Controls.Add(this.pictureBoxIcon);
            this.Controls.Add(this.panelBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Message_Ext";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form_Message_Ext";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

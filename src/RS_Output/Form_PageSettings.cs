/*
 * Edits a working copy of the shared paper settings and previews the page as scaled panels.
 * setData copies SC_Output.paperSettings into psettings and binds each control to one of its
 * fields, so the controls change the copy. Page-size changes and margin text changes both redraw
 * the preview. OK validates the margins and copies the working copy back. Closing any other way
 * asks for confirmation if the copy differs from the shared settings.
 */
using System;

using System.Windows.Forms;
using BranoRia;
using TallaNia;

namespace RS_Output
{
    public partial class Form_PageSettings : Form
    {
        /// <summary>
        /// Working copy edited by the bound controls; it is written back to SC_Output.paperSettings
        /// only when OK passes validation.
        /// </summary>
        private d_PaperSettings psettings = new d_PaperSettings(SC_Output.indexListPaperSize);
        /// <summary>
        /// Paper width and height in centimetres, 21 x 29.7 until the page-size handler reads them
        /// from psettings; setGraph divides by both.
        /// </summary>
        private double w = 21;
        private double h = 29.7;

        public Form_PageSettings()
        {
            InitializeComponent();
            if (!DesignMode) SC_D.Translate_Form(this);
        }
        public void setData()
        {
            SC_Output.paperSettings.unitsChanged(); //sync with user units
            psettings.Assign(SC_Output.paperSettings);
            linkedComboBoxPageSizes.setData(psettings.paperSize);
            linkedTextBoxTopMargin.setData(psettings.TopMargin);
            linkedTextBoxLftMargin.setData(psettings.LeftMargin);
            linkedTextBoxMarginBottom.setData(psettings.BottomMargin);
            linkedCheckBoxNewTopcNewPage.setData(psettings.NewTopicNewPage);
            linkedCheckBoxNewTableNewPage.setData(psettings.TryOutputWholeTables);
            // Called directly with null arguments, which the handler never reads, to set w and h,
            // fill the size labels and draw the first preview.
            linkedComboBoxPageSizes_SelectedIndexChanged(null, null);
            // The allowed ranges come from the shared settings, not from the copy.
            setlabel(label4, SC_Output.paperSettings.LeftMargin);  
            setlabel(label3, SC_Output.paperSettings.TopMargin);
            setlabel(labelMarginBottomScope, SC_Output.paperSettings.BottomMargin);
            
        }
        private void setlabel(Label l, String_NV dd)
        {
            // The named data holds each margin's minimum and maximum, shown in margin units with
            // at most two decimals, e.g. "(0.5 - 5)".
            NamedData cd = (dd as C_BaseData_N).getNamedData();
            l.Text = "(" + SC_D.ConvertToIPifNecessary(cd.MinVal, SC_Output.unitMargins).ToString("#0.##") + " - " + SC_D.ConvertToIPifNecessary(cd.MaxVal, SC_Output.unitMargins).ToString("#0.##") + ")";
        }
        private bool ValidateMargins(out String ertext)
        {
            ertext = "";
            return SC_D.isOK(out ertext,psettings.LeftMargin,psettings.TopMargin,psettings.BottomMargin);       
        }
        private void setGraph()
        {
            panelBack.Visible = false;
            panelPaper.Visible = false;
            panelMiddle.Visible = false;
            panelTop.Visible = false;
            panelBottom.Visible = false;
            // The paper keeps the page's aspect ratio at panelBack's height minus one pixel. For
            // 21 x 29.7 cm and a height of 200, the paper is 199 high and (int)(0.707 * 199) = 140
            // wide, with Left (200 - 140) / 2 = 30.
            double wh = (w / h);
            panelPaper.Top = 0;
            panelPaper.Height = panelBack.Height - 1;
            panelPaper.Width=(int)((double)wh * panelPaper.Height);
            panelPaper.Left = (panelBack.Width - panelPaper.Width) / 2;
            panelBack.Visible = true;
            panelPaper.Visible = true;
             String ertext;
             // While the margins are invalid the inner panels stay hidden, so only the blank page
             // shows.
             if (ValidateMargins(out ertext)) 
             {
                 // Height / h is pixels per centimetre. The width uses the same ratio, so the left
                 // margin can be scaled by it too; the body width is a fixed 17 cm.
                 panelMiddle.Top = (int)(panelPaper.Height  * psettings.TopMargin.Val / h);
                 panelMiddle.Left = (int)(panelPaper.Height  * psettings.LeftMargin.Val / h);
                 panelMiddle.Height = (int)(panelPaper.Height * (h - psettings.TopMargin.Val - psettings.BottomMargin.Val) / h);
                 panelMiddle.Width = (int)(panelPaper.Width  * 17 / w);
                 panelMiddle.Visible = true;

                 panelTop.Left = panelMiddle.Left;
                 panelTop.Top = (int)(panelPaper.Height * SC_Output.TopDistance_PrintableAreaCm / h);
                 panelTop.Height = (int)(panelPaper.Height * SC_Output.HeightHeaderCm / h);
                 panelTop.Width = panelMiddle.Width;
                 panelTop.Visible = true;

                 // The footer is at least one pixel high and sits its own height above the bottom
                 // printable distance.
                 panelBottom.Height = Math.Max(1,(int)(panelPaper.Height * SC_Output.HeightFooterCm / h));
                 panelBottom.Left = panelMiddle.Left;
                 panelBottom.Top = (int)(panelPaper.Height * (h-SC_Output.BottomDistance_PrintableAreaCm-SC_Output.HeightFooterCm)/ h);
                 panelBottom.Width = panelTop.Width;
                 panelBottom.Visible = true;
             }

        }

        private bool Changed()
        {
            return !(SC_Output.paperSettings.IdenticalAs(psettings));
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            String ertext;
            if (ValidateMargins(out ertext))
            {
                // Setting DialogResult to OK before Close lets the FormClosing handler skip the
                // confirmation.
                SC_Output.paperSettings.Assign(psettings);

                DialogResult = DialogResult.OK;
                Close();

            }
            else MessageBox.Show(ertext, SC_D.tr("Warning"));
        }

        private void linkedTextBox1_TextChanged(object sender, EventArgs e)
        {
            setGraph();
        }

        private void Form_PageSettings_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Cancel, Escape or the title bar leave DialogResult not OK. If the copy was changed,
            // answering anything but Yes keeps the dialog open.
            if (DialogResult!=DialogResult.OK)
            {
                if (Changed())
                {
                    e.Cancel = (MessageBox.Show(SC_D.sGener("Data has been changed.","\n","\n","Do you really want to Cancel ?"), SC_D.tr("Warning"),
                    MessageBoxButtons.YesNo) != DialogResult.Yes);  
                }
            }
        }

        private void linkedComboBoxPageSizes_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Sizes are read from the copy in centimetres and converted to page-size units only
            // for the labels.
            w = psettings.paperWidth_cm();
            h = psettings.paperHeight_cm();
            labelHeight.Text = SC_D.tr("Width") + ": " + SC_D.ConvertToIPifNecessary(w, SC_Output.unitPageSize).ToString("#0.##") + " " + SC_D.sUnit(SC_Output.unitPageSize, false);
            labelWidth.Text = SC_D.tr("Height") + ": " + SC_D.ConvertToIPifNecessary(h, SC_Output.unitPageSize).ToString("#0.##") + " " + SC_D.sUnit(SC_Output.unitPageSize, false); ;
            setGraph();

        }
    }
}

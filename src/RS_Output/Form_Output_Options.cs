/*
 * Lets the user edit the output colours on a working copy of the global output options: the
 * constructor copies SC_Output.OutputOptions into OutputOptions_ and shows each colour as a panel
 * background. Clicking a panel opens the colour dialog and writes the choice into both the panel
 * and the matching option of the copy. OK copies the working copy back to the global options only
 * when it differs. Any other close asks for confirmation if edits would be lost.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using BranoRia;

namespace RS_Output
{
    public partial class Form_Output_Options : Form
    {

        dOutputOptions OutputOptions_ = new dOutputOptions();

	    public Form_Output_Options()
	    {
		    InitializeComponent();

            if (!DesignMode) SC_D.Translate_Form(this);

            // Edits go to this copy, so the global options stay untouched until OK and DataChanged
            // can compare the two.
            OutputOptions_.Assign(SC_Output.OutputOptions);
            linkedCheckBoxHighlightTables.setData(OutputOptions_.UseColorBkgTables_);
            panel3.BackColor         = OutputOptions_.ColorBkgTables.Val;
            panelTopicFont.BackColor = OutputOptions_.ColorFontTopic.Val;
            panelTopicBkg.BackColor  = OutputOptions_.ColorBkgTopic.Val;

        }
        /// <summary>
        /// Seeds the dialog with the panel's current colour. Only an OK in the dialog updates both
        /// the panel and the option, so cancelling the dialog leaves both unchanged.
        /// </summary>
        private void panel_ColorEdit(Panel panel, Color_N cc)
        {
            colorDialog1.Color = panel.BackColor;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                panel.BackColor = colorDialog1.Color;
                cc.Val = panel.BackColor;
            }
        }
		
        private void panel3_Click(object sender, EventArgs e)
        {
            panel_ColorEdit(panel3, OutputOptions_.ColorBkgTables);
        }

        //
        // Datas Changed?
        //
        bool DataChanged()
        {
            return !OutputOptions_.IdenticalAs(SC_Output.OutputOptions);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // When nothing changed, DialogResult is not set to OK. The FormClosing check still
            // finds no change, so the form closes without a prompt.
            if (DataChanged())
            {
                SC_Output.OutputOptions.Assign(OutputOptions_);
                DialogResult = DialogResult.OK;
            }
            Close();
        }

        private void Form_Output_Options_FormClosing(object sender, FormClosingEventArgs e)
        {
           	if (DialogResult != DialogResult.OK)
		    {
                if (DataChanged())
		        {
                    // Answering No sets e.Cancel, so the form stays open with the edits kept.
                    e.Cancel = (System.Windows.Forms.MessageBox.Show(SC_D.sGener("Data has been changed.", "\n", "\n", "Do you really want to Cancel ?"), SC_D.tr("Warning"), System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.No);
                }
            }           
        
        }

        private void Form_Output_Options_Load(object sender, EventArgs e)
        {

        }

        private void panelTopicFont_Click(object sender, EventArgs e)
        {
            panel_ColorEdit(panelTopicFont, OutputOptions_.ColorFontTopic);
        }

        private void panelTopicBkg_Click(object sender, EventArgs e)
        {
            panel_ColorEdit(panelTopicBkg, OutputOptions_.ColorBkgTopic);
        }

    }
}

/*
 * Shows progress for one of three calculation kinds chosen in the constructor: a thermal
 * calculation, a preprocess run, or a shading month-mean preprocess. When the form is shown, a
 * thermal run is handed to SC_WUFIplus.Start_and_Calculate_WUFIplus, and the public setProgress
 * updates the bar and labels. Each preprocess kind runs its routine on a background thread, and a
 * 500 ms timer polls that routine's status until it finishes or fails, then closes the form.
 * Cancel and error handling talk to the calculation only through static flags on SC_WUFIplus,
 * mainly coContinue and coPreProcessAborted.
 */
#define F_DIN18599

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

using BranoRia;


namespace Building_3D
{
    public partial class Form_WUFICalcProgress : Form
    {

        enumForm_WUFICalcProgress enumType;
        int HelpID = 52;
        Thread PreProcessThread = null;
        /// <summary>
        /// While true, each timer tick forwards the status text to setProgress. After a preprocess
        /// cancel the display freezes, but polling goes on until the routine reports it has
        /// finished.
        /// </summary>
        bool coNotCacellingPreprocess = true;   // set false before real cancelling / closing wufi dll


        public Form_WUFICalcProgress(enumForm_WUFICalcProgress enumType)
        {
            InitializeComponent();

            this.enumType = enumType;
            // The aborted flag is static, so it is cleared here to keep an earlier cancel from
            // marking this run as aborted.
            SC_WUFIplus.coPreProcessAborted = false;

            if (enumType == enumForm_WUFICalcProgress.WufiPreprocess)
            {
                // The date labels around it are hidden, so the time label moves up by a third of
                // its height (18 / 3 = 6 px).
                label_ActTime.Top -= label_ActTime.Height / 3;
                this.Text = SC_D.tr("Preprocess calculations") + " ...";

                label1.Visible = false;
                label3.Visible = false;
                label_Start.Visible = false;
                label_End.Visible = false;
                label2.Visible = false;
                label_ActTime.Text = "";
                label_ActTime.BringToFront();
                groupBox_Progress.Text = SC_D.tr("Progress");
            }
            else if (enumType == enumForm_WUFICalcProgress.ThermalCalc)
            {
                this.Text = SC_D.tr("Thermal calculation") + " ...";
                SC_WUFIplus.coShowResults = false;

                progressBar1.Value = 0;
                // The start and end labels show the active variant's calculation period as "date /
                // time", and the current-time label starts at the start value.
                label_Start.Text = SC_ProgData.VariantAct.CalcStart.Val.ToShortDateString() + " / " + SC_ProgData.VariantAct.CalcStart.Val.ToShortTimeString();
                label_End.Text = SC_ProgData.VariantAct.CalcEnd.Val.ToShortDateString() + " / " + SC_ProgData.VariantAct.CalcEnd.Val.ToShortTimeString();
                label_ActTime.Text = label_Start.Text;
            }
            else if (enumType == enumForm_WUFICalcProgress.PHShadingCalc)
            {
                label_ActTime.Top -= label_ActTime.Height / 3;
                this.Text = SC_D.tr("Preprocess shading month mean calculations") + " ...";

                label1.Visible = false;
                label3.Visible = false;
                label_Start.Visible = false;
                label_End.Visible = false;
                label2.Visible = false;
                label_ActTime.Text = "";
                label_ActTime.BringToFront();
                groupBox_Progress.Text = SC_D.tr("Progress");
            }

            // Batch mode has no cancel button, so the run can only end by itself or by error.
            if (SC_ProgData.coBatchMode) button2.Visible = false;

        }


        // set % , time text


        public void setProgress(string sActDateTime, double percent)
        {

            // The bar keeps the default Maximum of 100, so percent must lie within 0..100. It is
            // truncated for the bar (42.7 → 42), and the bar is repainted only when that integer
            // changes.
            int p = (int)percent;
            if (progressBar1.Value != p)
            {
                progressBar1.Value = p;
                progressBar1.Update();
            }

            // With "#0.#", 42.75 shows as "42.8 %" and 5 shows as "5 %".
            label_percent.Text = percent.ToString("#0.#") + " %";
            label_ActTime.Text = sActDateTime;

            if (!SC_ProgData.coBatchMode) this.Refresh();
        }


        private void button3_Click(object sender, EventArgs e)
        {
            // WinForms timers still tick while the modal question is open, so polling stops here
            // to keep a tick from closing the form during the question.
            timer1.Enabled = false;

            // The inner-loop flag is saved and cleared while the user decides. It is restored only
            // for a thermal run that is not cancelled.
            bool inInnerLoop = SC_WUFIplus.coInnerLoopDo;
            SC_WUFIplus.coInnerLoopDo = false;

            if (MessageBox.Show(SC_D.tr("You have activated 'Cancel'. Do you want cancel the calculation now ?"), SC_D.tr("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {   // cancell calculations
                SC_WUFIplus.coContinue = false;
                SC_WUFIplus.coPreProcessAborted = true;

                // A thermal run is stopped through coContinue alone. A preprocess run also gets a
                // native cancel call, and polling restarts so the timer sees the routine finish
                // and closes the form.
                if (enumType == enumForm_WUFICalcProgress.ThermalCalc)
                {
                    if (SC_WUFIplus.coThread) SC_WUFIplus.ShowHide_InfoWaitingCalcEnd(true, false);
                }
                else
                {
                    coNotCacellingPreprocess = false;
                    SC_WUFIplus.PreProcessCancell_dll(SC_WUFIplus.idVar);

                    button2.Enabled = false;
                    timer1.Enabled = true;
                }
            }
            else
            {
                if (enumType == enumForm_WUFICalcProgress.ThermalCalc) SC_WUFIplus.coInnerLoopDo = inInnerLoop;    // next time continue the cancelling 
                else
                {
                    timer1.Enabled = true;   // continue with status checkings
                }
            }
        }

        private void Form_WUFICalcProgress_Shown(object sender, EventArgs e)
        {
            if (!SC_ProgData.coBatchMode) this.Update();
            
            if (enumType == enumForm_WUFICalcProgress.ThermalCalc) SC_WUFIplus.Start_and_Calculate_WUFIplus();
            else if (enumType == enumForm_WUFICalcProgress.WufiPreprocess)
            {
                // The lambda reads idVar and the preprocess options when the thread starts
                // running, not when the Thread object is created.
                PreProcessThread = new Thread(() => SC_WUFIplus.PreProcessCalculations_dll(SC_WUFIplus.idVar, SC_D.BoolInt (SC_WUFIplus.VariantCalc.coPreprocessShading), SC_D.BoolInt(SC_WUFIplus.VariantCalc.coPreprocessViewFactors)));
                PreProcessThread.Start();
                timer1.Enabled = true;
            }
            else if (enumType == enumForm_WUFICalcProgress.PHShadingCalc)
            {
                PreProcessThread = new Thread(() => SC_WUFIplus.PreProcessCalculationsPH_dll(SC_WUFIplus.idVar));
                PreProcessThread.Start();
                timer1.Enabled = true;
            }
        }


        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick stops the timer first so that status calls never overlap. The timer
            // restarts only while the routine reports it is still running.
            timer1.Enabled = false;

            int NumberPart, Part, hours, ready;
            double percent;
            int preprocStatErr = SC_WUFIplus.getPreprocessStatus_dll(SC_WUFIplus.idVar, out NumberPart, out Part, out hours, out ready, out percent);

            // The returned status code indexes the message table directly.
            string st = SC_WUFIplus.dllErTex[preprocStatErr];

            // A positive NumberPart with a positive Part keeps polling. A positive NumberPart with
            // Part zero or less closes the form. NumberPart zero or less is handled as an error.
            if (NumberPart > 0)
            {      // no error   
                if (Part > 0)
                {   // not ready
                    if (coNotCacellingPreprocess)
                    {
                        // The text is "hours/ready  message", so hours 120 and ready 3 give "120/3
                        // " followed by the message.
                        st = hours.ToString() + "/" + ready.ToString() + "  " + st;
                        setProgress(st, percent);
                    }
                    timer1.Enabled = true;
                }
                else
                {
                    this.Close();
                    this.Dispose();
                }
            }
            else
            {
                int preprocErr, Component, Zone, Object;

                st = SC_WUFIplus.LastErrorFrom_dll(out preprocErr, out Component, out Zone, out Object);
                // Only when Object is 1 is the failing component described. The zone is appended
                // only if the component was also found.
                if (Object == 1)
                {
                    d_Component c = SC_ProgData.VariantAct.Building.ListComponent.getComponent(Component);
                    d_Zone z = (d_Zone)SC_WUFIplus.VariantCalc.Building.ListZones.getObjectWithNr(Zone);
                    if (c != null)
                    {
                        st += ".\n" + c.ToString();
                        if (z != null) st += "\n" + z.ToString();
                    }
                }
                SC_WUFIplus.coContinue = false;
                MessageBox.Show(st, SC_D.tr("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                this.Close();
                this.Dispose();
            }
        }


        private void Form_WUFICalcProgress_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so every key press reaches this handler before the focused control
            // and is passed on with help id 52.
            SC_ProgData.setHelp(HelpID, ref e);
        }

    }
}

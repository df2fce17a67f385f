/*
 * Hosts a component's air flow settings in two visible tabs. The first tab shows the data, and the
 * second shows either an opening-factor schedule or a "Not relevant." notice. setData picks the
 * second tab from the component's air flow state. The static tabIndex is passed on, so all
 * instances share it.
 */
using System.Windows.Forms;

using RS_Forms;
using RS_Output;
using BranoRia;
using TallaNia;


namespace Building_3D
{
    public class Form_Component_AirFlowModel : Form_BaseIntDialog
    {
        private System.ComponentModel.IContainer components = null;
        public static Int_N tabIndex = new Int_N(0);
        public d_Component dC;

        public Form_Component_AirFlowModel( int IndexRowTabs_)
        {
            InitializeComponent();

            IndexRowTabs = IndexRowTabs_;
            HelpID = 1384;

            // The tab forms are created once here; setData only chooses among them by index.
            Form[] formAufrrufA = {(Form)new Form_Surface_AirFlow(),
                                   (Form)new Form_File_Period_WUFIplus(PeriodsNr.AirFlowModel_OpeningFacor),
                                   (Form)new Form_Info(SC_D.tr("Not relevant."))};

            base.CreateTabs(3, new string[] { "Data", "Schedule", "Schedule" }, formAufrrufA);
        }

        public override void setData(object o)
        {
            dC = (d_Component)o;
            // The schedule tab requires time-changeable air flow plus relevance that is allowed or
            // required; otherwise index 2 replaces it.
            if (((dC.AirFlow.Relevant.Val && dC.AirFlow.canBeAirFlowRelevant()) || dC.AirFlow.mustBeChecked()) && dC.AirFlow.isTimeChangeAble())
                base.setDataTabs(o, tabIndex, new int[] { 0, 1 });
            else base.setDataTabs(o, tabIndex, new int[] { 0, 2 });
        }

        public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
        {
            // Re-running setData repeats the tab choice; other defaults do nothing.
            if (BaseDialogDefault == Num_BaseDialogDefault.NextFieldFocus)
                setData(dC);
        }

        #region Vom Windows Form-Designer generierter Code

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form_Component_AirFlowModel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(444, 313);
            this.Name = "Form_Component_AirFlowModel";
            this.ResumeLayout(false);

        }

        #endregion
    }
}

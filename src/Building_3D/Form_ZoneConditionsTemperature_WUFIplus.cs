using System.Windows.Forms;
using BranoRia;
using RS_Forms;
using RS_Film;
using TallaNia;
using MelmeLio;
using RS_Calculator;
using RS_Output;


namespace Building_3D
{
    /// <summary>
    /// Summary description for Form_ZoneConditionsTemperature_WUFIplus.
    /// </summary>
    public class Form_ZoneConditionsTemperature_WUFIplus : RS_Forms.Form_BaseIntDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form_ZoneConditionsTemperature_WUFIplus()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            HelpID = 46;
            IndexRowTabs = 1;

            // Tab 0 holds the minimal temperature periods and tab 1 the maximal.
            base.CreateTabs(3, new string[] { "Minimal", "Maximal" },
            new System.Windows.Forms.Form[] 
                                     { new Form_File_Period_WUFIplus(PeriodsNr.Zone_MinTemperature),
                                       new Form_File_Period_WUFIplus(PeriodsNr.Zone_MaxTemperature)});

        }// end constructor

        public override void setData(object o)
        {
            // In DIN 4108-2 scope, a derived conditions object is created on each call and bound
            // instead of the passed one. Only the minimal tab is shown. The cast throws if o is
            // not d_ZoneConditions.
            if (SC_ProgData.Scope_DIN4108_2())
            {
                d_ZoneConditions zc = ((d_ZoneConditions)o);
                object zc1 = zc.create_ZoneConditions_DIN4108_2();

                base.setDataTabs(zc1, tabIndex, new int[] { 0 });
            }
            else base.setDataTabs(o, tabIndex, new int[] { 0, 1 });
        }// end void setData(object o)

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary>
        /// This is static, so it is shared by all instances of this dialog.
        /// </summary>
        public static Int_N tabIndex = new Int_N(0);

    }// end class Form_ZoneConditionsTemperature_WUFIplus
}// end namespace Building_3D

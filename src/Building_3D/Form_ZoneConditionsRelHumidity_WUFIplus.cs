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
    /// Summary description for Form_ZoneConditionsRelHumidity_WUFIplus.
    /// </summary>
    public class Form_ZoneConditionsRelHumidity_WUFIplus : RS_Forms.Form_BaseIntDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form_ZoneConditionsRelHumidity_WUFIplus()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            HelpID = 47;
            IndexRowTabs = 1;

            // Two tabs hold the minimal and maximal relative humidity periods of the zone.
            base.CreateTabs(3, new string[] { "Minimal", "Maximal" },
            new System.Windows.Forms.Form[] 
                                     { new Form_File_Period_WUFIplus(PeriodsNr.Zone_MinRelHumidity),
                                       new Form_File_Period_WUFIplus(PeriodsNr.Zone_MaxRelHumidity)});
           
        }// end constructor

        public override void setData(object o)
        {
            // Both tabs are always shown. The static tabIndex is passed along with them.
            base.setDataTabs(o, tabIndex, new int[] { 0, 1 });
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
        /// This is static, so all instances of this dialog share one value, and it outlives each
        /// dialog.
        /// </summary>
        public static Int_N tabIndex = new Int_N(0);

    }// end class Form_ZoneConditionsRelHumidity_WUFIplus
}// end namespace Building_3D

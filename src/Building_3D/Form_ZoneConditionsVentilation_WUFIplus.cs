/*
 * Hosts the ventilation conditions of a zone as tabs. The constructor builds natural, mechanical
 * and interzone period editors plus an info page, and setData decides which of those tabs to show
 * for the given zone conditions. The tab order fixes the indexes 0 to 3 that setData passes to
 * setDataTabs. The static tabIndex is shared by every instance, so the selected tab carries over
 * between dialogs.
 */
using System.Collections;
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
    /// Summary description for Form_ZoneConditionsVentilation_WUFIplus.
    /// </summary>
    public class Form_ZoneConditionsVentilation_WUFIplus : RS_Forms.Form_BaseIntDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form_ZoneConditionsVentilation_WUFIplus()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            IndexRowTabs = 1;

            HelpID = 45;

            base.CreateTabs(3,
                            new string[] { "Natural", "Mechanical", "Interzone", "Info" },
                            new System.Windows.Forms.Form[] { new Form_File_Period_WUFIplus(PeriodsNr.Zone_Ventilation),
                                                              new Form_File_Period_WUFIplus(PeriodsNr.Zone_VentilationMechanical),
                                                              new Form_File_Period_WUFIplus(PeriodsNr.Zone_VentilationInterzone),
                                                              new RS_Forms.Form_Info(SC_D.tr("Not relevant. Zone uses air flow model."))});
        }// end constructor

        public override void setData(object o)
        {

            // Any becomes true only when the building has more than one zone.
            bool Any = false;

            // If o is not a d_ZoneConditions, setDataTabs is never called and no tab data is
            // bound.
            if (o is d_ZoneConditions)
            {
                d_ZoneConditions zc = ((d_ZoneConditions)o);

                // In DIN 4108-2 scope, a derived conditions object is shown instead of o, with
                // only the natural and mechanical tabs.
                if (SC_ProgData.Scope_DIN4108_2())
                {
                    object zc1 = zc.create_ZoneConditions_DIN4108_2();
                    
                    base.setDataTabs(zc1, tabIndex, new int[] { 0, 1 });
                }
                else
                {
                    // A zone on the air flow model shows only the info tab at index 3.
                    if (zc.dZ.UseAirFlowModel())
                    {
                        base.setDataTabs(o, tabIndex, new int[] { 3 });
                    }
                    else
                    {
                        d_Variant d = zc.dZ.pVar;

                        // The interzone tab is shown only when more than one zone exists. For
                        // example, 1 zone shows tabs 0 and 1, and 3 zones show tabs 0, 1 and 2.
                        // The cast throws if ListZones is not an ArrayList.
                        Any = ((ArrayList)d.Building.ListZones).Count > 1;

                        if (Any) base.setDataTabs(o, tabIndex, new int[] { 0, 1, 2 });
                        else base.setDataTabs(o, tabIndex, new int[] { 0, 1 });
                    }
                }
            }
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
        /// Static, so the last selected tab is remembered across instances of this form.
        /// </summary>
        public static Int_N tabIndex = new Int_N(0);
 
    }// end class Form_ZoneConditionsVentilation_WUFIplus
}// end namespace Building_3D

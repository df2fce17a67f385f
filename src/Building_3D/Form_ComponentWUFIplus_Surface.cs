/*
 * Shows a component's surface properties as tabs: thermal, moisture, air flow, external climate
 * and window ventilation for WUFIplus or DIN4108_2, or a single thermal tab for Passive House.
 * setData chooses which tabs to show from the component's transparency, its zone-to id and whether
 * its air flow can be relevant. DoDefault repeats that choice.
 */
using BranoRia;
using RS_Forms;
using System.ComponentModel;
using System.Windows.Forms;

namespace Building_3D
{
    public class Form_ComponentWUFIplus_Surface : Form_BaseIntDialog
    {
        public d_Component dC;

        /// <summary>
        /// Static indices keep the selected tab across dialog instances, one index for each tab
        /// set.
        /// </summary>
        public static Int_N tabIndex = new Int_N(0);
        public static Int_N tabIndexPH = new Int_N(0);

        private System.ComponentModel.IContainer components = null;

        public Form_ComponentWUFIplus_Surface()
        {
            InitializeComponent();

            HelpID = 1324;
            IndexRowTabs = 1;

            if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
            {
                CreateTabs(3, new string[] { "Thermal", "Moisture", "Air flow", "Climate on external surface", "Window ventilation" },
                           new Form[] { new Form_ComponentWUFIplus_Surface_Thermal(), new Form_ComponentWUFIplus_Surface_Moisture(), new Form_Component_AirFlowModel(2), new Form_ComponentWUFIplus_OptionalClimate(), new FormWindow_Ventilation() });            
                }
            else if (SC_ProgData.Scope_PassiveHouse())
            {
                CreateTabs(3, new string[] { "Thermal"},
                           new Form[] { new FormPH_Component_Surface()});
            }
        }

        public override void setData(object o)
        {
            dC = (d_Component)o;

            // Indices point into the CreateTabs lists (0 thermal, 1 moisture, 2 air flow, 3
            // external climate). For example, a transparent component with zone-to id -1 and
            // relevant air flow gets {0, 2, 3}, and transparent components never get the moisture
            // tab.
            if (SC_ProgData.Scope_WUFIplus())
            {
                if (dC.is_Transparent())
                {
                    if (dC.IdentNrZoneTo.Val < 0)
                    {
                        if (dC.AirFlow.canBeAirFlowRelevant()) setDataTabs(o, tabIndex, new int[] { 0, 2, 3 });
                        else setDataTabs(o, tabIndex, new int[] { 0, 3 });
                    }
                    else
                    {
                        if (dC.AirFlow.canBeAirFlowRelevant()) setDataTabs(o, tabIndex, new int[] { 0, 2 });
                        else setDataTabs(o, tabIndex, new int[] { 0 });
                    }
                }
                else
                {
                    // Zone-to ids -1 and -2 both get the climate tab, but -2 never gets air flow.
                    // Other zone-to ids get no climate tab, and a component whose two zone ids
                    // match gets no air flow.
                    if (dC.IdentNrZoneTo.Val == -1)
                    {
                        if (dC.AirFlow.canBeAirFlowRelevant()) setDataTabs(o, tabIndex, new int[] { 0, 1, 2, 3 });
                        else setDataTabs(o, tabIndex, new int[] { 0, 1, 3 });
                    }

                    else if (dC.IdentNrZoneTo.Val == -2) { setDataTabs(o, tabIndex, new int[] { 0, 1, 3 }); }

                    else
                    {
                        if (dC.IdentNrZone.Val == dC.IdentNrZoneTo.Val) setDataTabs(o, tabIndex, new int[] { 0, 1 });
                        else
                        {
                            if (dC.AirFlow.canBeAirFlowRelevant()) { setDataTabs(o, tabIndex, new int[] { 0, 1, 2 }); }
                            else setDataTabs(o, tabIndex, new int[] { 0, 1 });
                        }
                    }
                }
            }
            else if (SC_ProgData.Scope_DIN4108_2())
            {
                setDataTabs(o, tabIndex, new int[] { 0, 3 });
            }

            // This is a separate if rather than else-if, and it uses its own tab index.
            if (SC_ProgData.Scope_PassiveHouse())
            {
                setDataTabs(o, tabIndexPH, new int[] { 0});
            }
        }

        /// <summary>
        /// Base handling runs first. In the Passiv case setData runs again, so the tab set follows
        /// any change to the component's zone ids, transparency or air flow.
        /// </summary>
        public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
        {
            base.DoDefault(BaseDialogDefault);

            if (BaseDialogDefault == Num_BaseDialogDefault.Passiv) setData(dC);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}

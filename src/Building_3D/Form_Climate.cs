/*
 * Builds a tabbed climate dialog whose tabs depend on the active program scope. The WUFIplus or
 * DIN4108_2 scope gets weather data and optional climates, and the Passive House scope gets
 * localization, monthly climate and primary energy tabs. The constructor creates the tab forms
 * once, and setData later passes the climate object to them along with a shared static tab index.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;

namespace Building_3D
{
    public class Form_Climate : RS_Forms.Form_BaseIntDialog
    {
        /// <summary>
        /// Static, so the selected tab survives each dialog instance and other forms can set it;
        /// the optional-climate tab of the component dialog sets tabIndex3 to 1 before opening this
        /// dialog.
        /// </summary>
        public static Int_N tabIndex3 = new Int_N(0);
        public static Int_N tabIndex4 = new Int_N(0);

        private System.ComponentModel.IContainer components = null;

        public Form_Climate()
        {
            InitializeComponent();

            HelpID = 26;

            if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
            {
                CreateTabs(3, new string[] { "Weather data", "Optional climates" },
                           new Form[] { new Form_ClimateGenerallData_WUFIplus(), new Form_ClimateOptional_WUFIplus() });
            }


            if (SC_ProgData.Scope_PassiveHouse())
            {
                Form_ClimateGenerall_PH fcP = new Form_ClimateGenerall_PH();
                FormPH_ClimateMonthVals fcM = new FormPH_ClimateMonthVals(false);
                
                CreateTabs(3, new string[] { "Localization", "Climate", "Primary energy/CO2-factor" },

                              new Form[] { fcP,                fcM,       new FormPH_PECO2Factor() }  );
            }
        }
        /// <summary>
        /// Scope is tested with else-if here, so the WUFIplus/DIN branch takes precedence; each
        /// index array selects tabs by their position in the lists given to CreateTabs.
        /// </summary>
        public override void setData(object o)
        {
            set_Data(o, null);

            if (SC_ProgData.Scope_WUFIplus() || SC_ProgData.Scope_DIN4108_2())
            {
                if (o is d_Climate) (o as d_Climate).Translate_hoursfromUTC(); //Hier die Uhrzeit in Zeitzone der Klimadaten umwandeln

                setDataTabs(o, tabIndex3, new int[] { 0,1 });
            }
            else if (SC_ProgData.Scope_PassiveHouse())
            {
                setDataTabs(o, tabIndex4, new int[] { 0, 1,2 });
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form_Climate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(519, 433);
            this.Name = "Form_Climate";
            this.ResumeLayout(false);
        }
    }
}

/*
 * Hosts a zone's conditions as tabs for temperature, relative humidity, maximum CO2 concentration
 * and HVAC control, where the first two tabs are nested tab forms. setData casts its argument to
 * d_ZoneConditions and throws if it is another type. It rebuilds a dynamic list from the project's
 * file list, then picks the tabs to show from the program scope and the zone's use of the air flow
 * model. The static tabIndex keeps the selected tab across instances.
 */
using System.Drawing;
using System.Windows.Forms;
using BranoRia;
using RS_Output;
using RS_Forms;
using MelmeLio;

namespace Building_3D
{
	/// <summary>
	/// Summary description for Form_ZoneConditions_WUFIplus.
	/// </summary>
	public class Form_ZoneConditions_WUFIplus : RS_Forms.Form_BaseIntDialog
	{
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form_ZoneConditions_WUFIplus()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            HelpID = 48;

            base.CreateTabs(3,
                            new string[] { "Temperature", "Relative humidity", "Max. CO2 concentration", "HVAC control options" },
                            new System.Windows.Forms.Form[] { new Form_ZoneConditionsTemperature_WUFIplus(),
                                                              new Form_ZoneConditionsRelHumidity_WUFIplus(),
                                                              new Form_File_Period_WUFIplus(PeriodsNr.Zone_MaxCO2Concentration),
                                                              new Form_ZoneConditions_HeatingControl()});



        }

        public override void setData(object o)
        {
            d_ZoneConditions zc = ((d_ZoneConditions)o);

            d_Zone d = zc.dZ;

            // When the zone uses the air flow model, the CO2 tab is left out.
            bool dataApply = d.UseAirFlowModel();

            // The dynamic list is rebuilt from the project's file list on every setData call,
            // before any tab is bound.
            SC_D.CreateDynamicList(SC_ProgData.indexListGenerallDynamic1, (C_BasicArrayList)(SC_ProgData.d.FilesData.ListFiles), false);

            // DIN 4108-2 scope shows only the temperature tab. The setDataTabs calls in this
            // method never include the HVAC control tab at index 3.
            if (SC_ProgData.Scope_DIN4108_2()) base.setDataTabs(o, tabIndex, new int[] { 0 });
            else
            {
                // Air flow model zones show temperature and humidity; other zones also get the CO2
                // tab at index 2.
                if (dataApply) base.setDataTabs(o, tabIndex, new int[] { 0, 1 });
                else
                base.setDataTabs(o, tabIndex, new int[] { 0, 1,2 });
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
			this.SuspendLayout();
			// 
			// Form_ZoneConditions_WUFIplus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(532, 298);
			this.Name = "Form_ZoneConditions_WUFIplus";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shared by every instance of this form, so the chosen tab persists between openings.
		/// </summary>
		public static Int_N tabIndex = new Int_N(0);
    }
}

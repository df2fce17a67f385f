/*
 * Builds a tabbed dialog for HVAC distribution, with six tabs. The DHW tab is itself a nested
 * two-tab form. On each setData, only the tabs whose distribution type is used are shown, and the
 * auxiliary tab is added after them. When none are used, only the "Not relevant" tab is shown. The
 * selected-tab indexes are static, so they are shared by every instance.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using RS_Forms;
using BranoRia;

namespace Building_3D
{
    public partial class FormPH_Distribution : Form_BaseIntDialog
    {   
        d_HVACsys dhs;
        /// <summary>
        /// Static, so the chosen tab is kept between instances. It is reset to 0 when only the info
        /// tab is shown.
        /// </summary>
        public static Int_N tabIndex4 = new Int_N(0);
        public static Int_N tabIndex5 = new Int_N(0);
        //-------------------------------------------------
        public FormPH_Distribution(d_HVACsys dp)
        {
            InitializeComponent();
            HelpID = 1410;
            IndexRowTabs = 1;

            CreateTabs(3,
                new string[] { "Not relevant", "Hydronic heating", "DHW", "Cooling",
                "Ventilation", "Supportive device / auxiliary energy" }, new Form[] {
                new Form_Info(SC_D.tr("Not relevant, no heating or DHW or ventilation has been chosen.")),
                new FormPH_Distribution_Heating(),

               SC_ProgData.CreateFormTabs(7,2, dp, tabIndex5,"General",  new FormPH_Distribution_DHW(), "Hot water piping", new FormPH_Distribution_DHW_HotWaterPiping()) ,

               new FormPH_Distribution_Cooling(),

                new FormPH_Distribution_Ventilation(),

                new FormPH_Distribution_SupportDevice () });
        }

        public override void setData(object o)     // setData of FormPH_Distribution
        {
            dhs = (d_HVACsys)o;
            base.set_Data(o);

            List<int> lTabs = new List<int>();
            if (dhs.ListHVACdevice.iUsed((int)NumHVAC_Distribution.Heat)) lTabs.Add(1);
            if (dhs.ListHVACdevice.iUsed((int)NumHVAC_Distribution.DHW)) lTabs.Add(2);
            if (dhs.ListHVACdevice.iUsed((int)NumHVAC_Distribution.Cool)) lTabs.Add(3);
            if (dhs.ListHVACdevice.iUsed((int)NumHVAC_Distribution.Vent)) lTabs.Add(4);

            // With no used type, the info tab is the only one. The index is forced to 0 so that it
            // points to that tab.
            if (lTabs.Count == 0) // none
            {
                FormPH_Distribution.tabIndex4.Val = 0;
                base.setDataTabs(o, FormPH_Distribution.tabIndex4, new int[] { 0 });
            }
            else
            {
                // The auxiliary tab is shown only with at least one used type, and it always comes
                // last.
                lTabs.Add(5); // auxiliary
                base.setDataTabs(o, FormPH_Distribution.tabIndex4, lTabs.ToArray());
            }

        }
        public override void YourTabSelected()
        {
            // Rebuilds the visible tab set, because the used device types may have changed on
            // other tabs.
            setData(dhs);
        }

    }
}

/*
 * Flags certification as "ja" or "nein" by rounding heating demand and the primary energy value to
 * whole numbers and testing them against 15 and 120, then rescales a primary energy value by area
 * ratio.
 */
using System;

 //* calc_verification*/ 
namespace phpp
{
    public partial class c_phpp 
    {
        private void calc_nachweis() {
            if (Math.Round(this.SpecificHeatingDemand_kWh_m2a, 0) <= 15) {
                this.Zertifikat_Heizwärme = "ja";
            } else {
                this.Zertifikat_Heizwärme = "nein";
            }
            if (Math.Round(this.PE_Kennwert_WW_Heizung_Cooling_Hilfs_Haushalts_Strom, 0) <= 120) {
                this.Zertifikat_PE_Kennwert = "ja";
            } else {
                this.Zertifikat_PE_Kennwert = "nein";
            }
            this.PE_Kennwert_WW_Heizung_Hilfsstrom_EnEV = this.TreatedFloorArea_m2 * this.PE_Kennwert_WW_Heizung_Hilfsstrom / this.Nutzfläche_nach_EnEV;

        }
    }
}

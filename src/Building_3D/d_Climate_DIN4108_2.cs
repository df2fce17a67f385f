/*
 * Holds the climate and location inputs: a region, a climate choice, latitude, longitude, height
 * above mean sea level and the time zone offset, each with an initial value and a range.
 * getObjects exposes them as tagged pairs for import and export and as a plain list, in a
 * different order, for any other request.
 */
using BranoRia;
using System.Linq;

namespace Building_3D
{
    public class d_Climate_DIN4108_2 : C_Basic
    {
        public Int_NV ClimateRegion_DIN4108_2 = new Int_NV("Climate region", 2, SC_ProgData.indexListDIN4108_ClimateRegion);
        public Int_NV ChoiceClimateRegion_DIN4108_2 = new Int_NV("Choice climate", 1, SC_ProgData.indexListDIN4108_ChoiceClimate);
        public String_NV Latitude = new String_NV("Latitude", UNITid.deg, 52.38, 6, -90.0, 90.0);
        public String_NV HeightNN = new String_NV("Height MSL", UNITid.m, 81.0, 6, -500.0, 10000.0);
        public String_NV Longitude = new String_NV("Longitude", UNITid.deg, 13.07, 6, -180.0, 180.0);
        /// <summary>
        /// The time zone takes a translated unit text instead of a UNITid, starts at "1" and is
        /// limited to -12 to 12 hours.
        /// </summary>
        public String_NV dUTC = new String_NV("Time zone", SC_D.tr("Hours from UTC"), "1", 4, -12.0, 12.0);

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.ExportDataFlags ||
                NumGetObjects == Num_GetObjects.ImportDataFlags)
                base.getObjects(ChoiceClimateRegion_DIN4108_2, "ChoiceClimateRegion_DIN4108_2", ClimateRegion_DIN4108_2, "ClimateRegion_DIN4108_2",
                    Latitude, "Latitude", Longitude, "Longitude", HeightNN, "HeightNN", dUTC, "dUTC");
            else
                base.getObjects(ClimateRegion_DIN4108_2, Latitude, HeightNN, Longitude, dUTC, ChoiceClimateRegion_DIN4108_2);
        }
    }
}

/*
 * Represents one hour entry of a period: an Hour value declared with bounds 0 and 24, plus a
 * HourData payload whose type is chosen by the period kind. Kinds above 100 get a
 * d_HourDataUniversal built from def, and Zone_Loads gets a d_Load_HeatMoistureCO2. The other
 * listed kinds get a String_NV with a kind-specific unit and bounds. getObjects and
 * getObjectsDB_InsertInTable expose the hour and payload for storage, with the Data_Nr numbering
 * that List_HourData.ReadFromDB reads back. getData and OK_ give indexed access and validation
 * across the three payload types.
 */
using BranoRia;
using JALLELIO;

namespace Building_3D
{
    public class d_HourData : C_Basic
    {
        //
        // Data
        //  
        // private
        private PeriodsNr kind_;

        // public
        public String_NV Hour = new String_NV("Hour", UNITid.Hour__1_h, "", 5, 0.0d, 24.0d);


        /// <summary>
        /// HourData stays null for kinds not above 100 that have no case in the constructor's
        /// switch.
        /// </summary>
        public object HourData = null;

        // Constructor
        public d_HourData(PeriodsNr kind, d_PeriodsProfilesUniversal def)
        {
            // The name from d_Period.getName labels every String_NV payload created below.
            string name = d_Period.getName(kind, 0, def);

            kind_ = kind;
            // Only kinds strictly above 100 take the universal payload. Kind 100 itself goes
            // through the switch.
            if ((int)kind_ > 100)
                HourData = new d_HourDataUniversal(def);
            else
                switch (kind)
                {
                    case PeriodsNr.Zone_MinTemperature:
                        HourData = new String_NV(name, UNITid.Temperature__Degree,
                            "", 5, -50.0d, 90.0d);
                        break;
                    case PeriodsNr.Zone_MaxTemperature:
                        HourData = new String_NV(name, UNITid.Temperature__Degree,
                            "", 5, -50.0d, 90.0d);
                        break;
                    case PeriodsNr.Zone_MinRelHumidity:
                        HourData = new String_NV(name, UNITid.RelHumidity__,
                            "", 5, 0.0d, 100.0d);
                        break;
                    case PeriodsNr.Zone_MaxRelHumidity:
                        HourData = new String_NV(name, UNITid.RelHumidity__,
                            "", 5, 0.0d, 100.0d);
                        break;
                    case PeriodsNr.Zone_MaxCO2Concentration:
                        HourData = new String_NV(name, UNITid.Concentration__mg_m3,
                            "", 12, 0.0d, 1.0e20d);
                        break;
                    case PeriodsNr.Zone_Ventilation:
                        HourData = new String_NV(name, UNITid.MoistureAbsoluteChange__kg,
                            "", 12, 0.0d, 1.0e20d);
                        break;
                    case PeriodsNr.Zone_VentilationMechanical:
                        HourData = new String_NV(name, UNITid.MoistureAbsoluteChange__kg,
                            "", 12, 0.0d, 1.0e20d);
                        break;
                    case PeriodsNr.HVACsys_MaxHeatingPower:
                        HourData = new String_NV(name, UNITid.Power__W,
                            "", 12, 0.0d, 1.0e20d);
                        break;
                    case PeriodsNr.HVACsys_MaxCoolingPower:
                        HourData = new String_NV(name, UNITid.Power__W,
                            "", 12, 0.0d, 1.0e20d);
                        break;
                    case PeriodsNr.HVACsys_HumidificationCapacity:
                        HourData = new String_NV(name, UNITid.MoistureAbsoluteChange__kg,
                            "", 12, 0.0d, 1.0e20d);
                        break;
                    case PeriodsNr.HVACsys_DeHumidificationCapacity:
                        HourData = new String_NV(name, UNITid.MoistureAbsoluteChange__kg,
                            "", 12, 0.0d, 1.0e20d);
                        break;
                    case PeriodsNr.HVACsys_CapacityMechanicalSystem:
                        HourData = new String_NV(name, UNITid.MoistureAbsoluteChange__kg,
                            "", 12, 0.0d, 1.0e20d);
                        break;
                    case PeriodsNr.Zone_Loads:
                        // The load payload is built without the name, because it holds several
                        // quantities rather than one labelled value.
                        HourData = new d_Load_HeatMoistureCO2();
                        break;
                    case PeriodsNr.Zone_VentilationInterzone:
                        HourData = new String_NV(name,
                            UNITid.VolumeFlow__m3_h, "",
                            12, 0.0d, 1.0e20d);
                        break;
                    case PeriodsNr.SolarProtection_ReductionFacor:
                        HourData = new String_NV(name, UNITid.__, "", 5, 0.0d, 1.0d);
                        break;
                    case PeriodsNr.AirFlowModel_OpeningFacor:
                        HourData = new String_NV(name, UNITid.__, "", 5, 0.0d, 1.0d);
                        break;
                    case PeriodsNr.HVACsys_WaterUptake:
                        HourData = new String_NV(name, UNITid.Volume_L,
                            "", 6, 0.0d, 500.0d);
                        break;
                    case PeriodsNr.HVACsys_ColdWaterTemperature:
                        HourData = new String_NV(name, UNITid.Temperature__Degree,
                            "", 6, 0.0d, 30.0d);
                        break;
                }

            // setup hint-values
            SC_ProgData.setHintNrs(this);

            // setup singular hint-values
            if (kind != PeriodsNr.Zone_Loads &&
                (int)kind < 100)
            {
                (HourData as String_NV).HintNr = HintNrFirstFree + (int)kind;
            }
        }


        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // In these two modes the hour and payload are registered under names, with "Values"
            // for the composite payloads. Other modes pass them without names.
            if (NumGetObjects == Num_GetObjects.GetObjects ||
                NumGetObjects == Num_GetObjects.GetObjectsDB)
            {
                string val = "Value";

                if (HourData is d_Load_HeatMoistureCO2 ||
                    HourData is d_HourDataUniversal)
                    val = "Values";

                base.getObjects(Hour, "Hour",
                    HourData, val);
            }
            else
            {
                // For water uptake, when SC_LS reports loading with a DataVersion below 21, only
                // Hour is passed and the payload is left as constructed.
                bool special = (kind_ == PeriodsNr.HVACsys_WaterUptake);

                if (special)
                    special = SC_LS.coLoadingReading && SC_LS.coLoad && SC_LS.DataVersion < 21;

                if (special)
                    base.getObjects(Hour, null);
                else
                    base.getObjects(Hour, HourData);
            }
        }

        // because different mapping of fields
        public override void getObjectsDB_InsertInTable(int Nr,
            out string sTable, out object[] oo, out string[] FieldNames,
            out bool NextAvailable)
        {

            // Nr is the row number asked for. A scalar payload yields one row, Nr 1. A load
            // payload yields rows 1 to 5 for convective, radiant, moisture, CO2 and activity. Any
            // higher Nr is handed to the base implementation.
            sTable = "WP_DayProfile_Data";
            bool cont = false;
            oo = null;
            FieldNames = null;

            NextAvailable = true;

            // Clothing, air velocity and people count have no row here, so they are not stored in
            // WP_DayProfile_Data.
            double val = 0; // WP

            if (HourData is String_NV)
            {
                String_NV nv = (String_NV)HourData;
                if (Nr == 1) val = nv.Val; else cont = true;
            }
            else
            {
                d_Load_HeatMoistureCO2 lmc = (d_Load_HeatMoistureCO2)HourData;

                if (Nr == 1)
                    val = lmc.sumListHeatConvective.Val;
                else if (Nr == 2)
                    val = lmc.sumListHeatRadiant.Val;
                else if (Nr == 3)
                    val = lmc.sumListMoisture.Val;
                else if (Nr == 4)
                    val = lmc.sumListCO2.Val;
                else if (Nr == 5)
                    val = lmc.sumListHumanActivity.Val;
                else cont = true;
            }

            if (cont) base.getObjectsDB_InsertInTable(Nr, out sTable, out oo, out FieldNames, out NextAvailable);
            else
            {
                // Each row carries the current profile number, the row number, the hour and the
                // value. These are the columns List_HourData.ReadFromDB reads back.
                oo = new object[]    {   SC_DBActParams.IDNrDB,
                        Nr, Hour.Val, val};
                FieldNames = new string[] { "Profile_Nr", "Data_Nr", "d HourDay", "d ValueHour" };
            }
        }

        // liefert Zeiger auf die Daten in HourData
        public C_BaseData_N getData(int index_)
        {
            C_BaseData_N d = null;

            // Kinds above 100 index straight into the universal list, so index_ must be within its
            // range.
            if ((int)kind_ > 100)
            {
                d_HourDataUniversal hdu = (d_HourDataUniversal)HourData;
                d = hdu.listData[index_];
            }
            else
            {
                // A scalar payload ignores index_ and returns itself.
                if (HourData is String_NV)
                    d = (String_NV)HourData;
                else
                {
                    d_Load_HeatMoistureCO2 lmc = (d_Load_HeatMoistureCO2)HourData;

                    // For load data, indices 0 to 6 map to convective, radiant, moisture, CO2,
                    // activity, clothing and air velocity. Any other index returns null.
                    if (index_ == 0)
                        d = lmc.sumListHeatConvective;
                    else if (index_ == 1)
                        d = lmc.sumListHeatRadiant;
                    else if (index_ == 2)
                        d = lmc.sumListMoisture;
                    else if (index_ == 3)
                        d = lmc.sumListCO2;
                    else if (index_ == 4)
                        d = lmc.sumListHumanActivity;
                    else if (index_ == 5)
                        d = lmc.Clothing;
                    else if (index_ == 6)
                        d = lmc.AirVelocity;
                }
            }
            return d;
        }



        public bool OK_(out string ertext)
        {
            // ertext holds the message of the last check that ran. An empty string with true means
            // every check passed.
            bool ok = true;
            ertext = "";

            if (HourData is String_NV)
            {
                ok = SC_D.isOK(out ertext, Hour, HourData);
            }
            else if (HourData is d_Load_HeatMoistureCO2)
            {
                d_Load_HeatMoistureCO2 lmc = (d_Load_HeatMoistureCO2)HourData;
                ok = SC_D.isOK(out ertext, Hour, lmc.sumListMoisture, lmc.sumListHeatConvective,
                    lmc.sumListHeatRadiant, lmc.sumListCO2, lmc.sumListHumanActivity);

                // Clothing and air velocity are checked only when at least one person is present.
                if (ok && lmc.CountPeople.Val > 0)
                    ok = SC_D.isOK(out ertext, lmc.Clothing, lmc.AirVelocity);
            }
            else if (HourData is d_HourDataUniversal)
            {
                d_HourDataUniversal hdu = (d_HourDataUniversal)HourData;

                for (int i = 0; i < hdu.listData.Count; i++)
                {
                    // After the first failing universal item the remaining items are skipped, so
                    // ertext keeps that item's message.
                    if (ok)
                        ok = SC_D.isOK(out ertext, hdu.listData[i]);
                }
            }

            return ok;
        }
    }
}

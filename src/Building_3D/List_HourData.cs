/*
 * Holds the hourly data points of one period kind and loads and stores them in the
 * WP_DayProfile_Data table. The constructor builds one d_HourData at hour 0. For scalar kinds
 * below 100 other than Zone_Loads, it gives that entry a default value picked by the numeric kind.
 * createObject is the factory that ReadFromDB uses to add more entries with the same kind and
 * definition. WriteToDB deletes the rows of the current profile number before the base class
 * writes the list again. ReadFromDB rebuilds the list from those rows and starts a new entry on
 * each row whose Data_Nr is 1.
 */
using BranoRia;
using JALLELIO;

namespace Building_3D
{
    public class List_HourData : C_BasicArrayList
    {
        // Periodendefinition
        public d_PeriodsProfilesUniversal def;

        // Art der Periode
        public PeriodsNr kind;

        // Constructor
        public List_HourData(PeriodsNr kind, d_PeriodsProfilesUniversal def)
        {
            // set variable
            this.kind = kind;
            // kind and def are kept so that createObject can later build entries that match the
            // seeded one.
            this.def = def;

            // create first hourData
            d_HourData hd = new d_HourData(kind, def);
            // The seeded entry sits at hour 0, so a new list starts with one value for the whole
            // day.
            hd.Hour.setValue_SI(0.0);

            // Zone_Loads carries a d_Load_HeatMoistureCO2 and kinds above 100 carry a
            // d_HourDataUniversal. Only the remaining kinds reach the String_NV cast below.
            if (kind != PeriodsNr.Zone_Loads &&
                (int)kind < 100)
            {

                String_NV hd_ = (String_NV)hd.HourData;

                // The switch uses the numeric enum value. Kinds without a case, and kind 17 whose
                // case has no assignment, keep the value the d_HourData constructor gave them.
                switch ((int)kind)
                {
                    case 1: //Minimale Raumlufttemperatur, Einstellwert
                        hd_.setValue_SI(20.0);
                        break;
                    case 2: //Maximale Raumlufttemperatur, Einstellwert
                        hd_.setValue_SI(27.0);
                        break;
                    case 3: //Minimale relative Feuchte, Einstellwert
                        hd_.setValue_SI(40.0);
                        break;
                    case 4: //Maximale relative Feuchte, Einstellwert
                        hd_.setValue_SI(70.0);
                        break;
                    case 5: //Maximale CO2-Konzentration, Einstellwert
                        hd_.setValue_SI(3000.0);
                        break;
                    case 6: //Luftwechselraten
                        hd_.setValue_SI(0.5);
                        break;
                    case 14: //Luftwechselraten
                        hd_.setValue_SI(0.0);
                        break;
                    case 7: //Luftwechselraten mechanisch
                        hd_.setValue_SI(0.0);
                        break;
                    case 8: //Maximales HZG Leistungstufe der HVAC-Anlage
                        hd_.setValue_SI(50.0);
                        break;
                    case 9: //Maximale KLG Leistungstufe der HVAC-Anlage
                        hd_.setValue_SI(50.0);
                        break;
                    case 10: //Maximale BLG Aufnahmevermögen 
                        hd_.setValue_SI(50);
                        break;
                    case 11: //Maximale ENTF Entfeuchtungsvermögen
                        hd_.setValue_SI(50);
                        break;
                    case 12: //Mechanische Entlüftung Volumenstrom V3
                        hd_.setValue_SI(1000.0);
                        break;
                    case 16: //Wasserverbrauch
                        hd_.setValue_SI(0.0);
                        break;
                    case 17: //Kaltwasservorlauftemperatur
                        break;
                    case 18: //Luftwechselrate nächster Zone
                        hd_.setValue_SI(10.0);
                        break;
                }

            }
            // The entry is added whether or not a default was set, so the list never starts empty.
            Add(hd);
        }

        /// <summary>
        /// Entries made here get no default value. Their value and hour are expected to be set by
        /// the caller, as ReadFromDB does.
        /// </summary>
        public override object createObject()
        {
            return new d_HourData(this.kind, this.def);
        }

        // vorher löschen
        public override void WriteToDB()
        {
            // Removing every row of the current SC_DBActParams.IDNrDB first stops rows of hours
            // that were deleted from the list from surviving the rewrite done by base.WriteToDB.
            SC_ADO.deleteFromTables("Profile_Nr = " + SC_DBActParams.IDNrDB.ToString(),
                "WP_DayProfile_Data");

            base.WriteToDB();
        }

        // Stundendaten aus DB lesen
        public override void ReadFromDB()
        {
            // Sorting by HourDay and then Data_Nr keeps the rows of one hour together with Data_Nr
            // 1 first. The loop relies on this to open a new entry before filling it.
            string s1 = "SELECT * FROM WP_DayProfile_Data WHERE Profile_Nr = " + SC_DBActParams.IDNrDB.ToString() + " ORDER BY HourDay, Data_Nr";
            SC_ADO.CreateCommandReader(s1);

            // Clearing drops the seeded hour-0 entry from the constructor, so the list holds
            // exactly what the table holds.
            this.Clear();
            int Data_Nr;

            // used for additional d_HourData for Load_HeatMoistureCO2
            d_HourData hd = null;

            // Example: rows (hour 0, Data_Nr 1..5) then (hour 6, Data_Nr 1..5) give two load
            // entries. The five rows of each hour fill the convective, radiant, moisture, CO2 and
            // activity sums.
            while (SC_ADO.Read()) //for each row
            {
                Data_Nr = SC_ADO.getInt("Data_Nr");

                // first create a new d_HourData
                if (Data_Nr == 1)
                {
                    hd = (d_HourData)createObject();
                    Add(hd);
                }

                // use old (additional) hd
                if (hd != null)
                {
                    // Every row of a group writes the hour again. The rows of one hour carry the
                    // same HourDay, so this is harmless.
                    hd.Hour.setValue_SI(SC_ADO.getDouble("HourDay"));
                    double val = SC_ADO.getDouble("ValueHour");

                    // For load data, Data_Nr values above 5 are ignored. For scalar data each row
                    // overwrites the single value, so the last row of the group wins.
                    if (hd.HourData is d_Load_HeatMoistureCO2)
                    {
                        d_Load_HeatMoistureCO2 lmc = (d_Load_HeatMoistureCO2)hd.HourData;

                        if (Data_Nr == 1)
                            lmc.sumListHeatConvective.setValue_SI(val);
                        else if (Data_Nr == 2)
                            lmc.sumListHeatRadiant.setValue_SI(val);
                        else if (Data_Nr == 3)
                            lmc.sumListMoisture.setValue_SI(val);
                        else if (Data_Nr == 4)
                            lmc.sumListCO2.setValue_SI(val);
                        else if (Data_Nr == 5)
                            lmc.sumListHumanActivity.setValue_SI(val);
                    }
                    else
                    {
                        String_NV nv = (String_NV)hd.HourData;
                        nv.setValue_SI(val);
                    }
                }//if (hd != null)
            }

            // The reader is released only after all rows have been consumed.
            SC_ADO.DisposeCommandReader();
        }
    }
}

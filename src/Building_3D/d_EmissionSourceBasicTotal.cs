/*
 * Turns specific emission loads into absolute loads and combines them per room. Each
 * d_EmissionSourceBasicTotal multiplies its source's per-person or per-area values by the person
 * count or reference area. The list can fill missing reference areas from a zone's floor area.
 * d_Load_HeatMoistureCO2 then adds up the already computed source totals, counts people and forms
 * a mean human activity, blanking any total that cannot be formed from valid inputs. Because the
 * room sums read stored source totals, each source's CalcSums must run first for the room to
 * reflect current inputs.
 */
using BranoRia;
using RS_Calculator;

namespace Building_3D
{
    /// <summary>
    /// Data Explorer > Heat Moisture CO2 > Emission Sources
    /// </summary>
    public class d_EmissionSourceBasicTotal : C_Basic
    {
        #region Public Variables

        public String_NV sumMoisture = new String_NV("Moisture", UNITid.kg_s, "", 6, 0.0, 1e+20);
        public String_NV sumHeat_Convective = new String_NV("Heat convective", UNITid.W, "", 6, 0.0, 1e+20);
        public String_NV sumHeat_Radiant = new String_NV("Heat radiant", UNITid.W, "", 6, 0.0, 1e+20);
        public String_NV sumCO2 = new String_NV("CO2", UNITid.kg_s, "", 6, 0.0, 1e+20);
        public String_NV sumHumanActivity = new String_NV("Human activity", UNITid.W_m2_Activity, "", 6, 0.0, 1e+20);
        public String_NV ReferenceArea = new String_NV("Area", UNITid.m2, "", 8, 1e-05, 1e+20);
        public Int_NV CountPersons = new Int_NV("Count", "-", 1, 0, int.MaxValue);
        public d_Calculator Calculator_ReferenceArea = new d_Calculator();

        /// <summary>
        /// The specific loads this total multiplies; its ReferenceUnit decides between CountPersons
        /// and ReferenceArea as multiplier.
        /// </summary>
        public d_EmissionSourceBasic EmissionBasic = new d_EmissionSourceBasic();

        #endregion

        #region Constructor

        public d_EmissionSourceBasicTotal()
        {
        }

        #endregion

        #region Functions

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.Dialog || NumGetObjects == Num_GetObjects.CheckInput)
                base.getObjects(new object[] { 
                    sumMoisture, "Moisture", 
                    sumHeat_Convective, "HeatConvective",
                    sumHeat_Radiant, "Heat_Radiant", 
                    sumCO2, "CO2",
                    sumHumanActivity, "HumanActivity",
                    CountPersons, "CountPersons",
                    ReferenceArea, "ReferenceArea",
                    EmissionBasic, "SpecificLoads",
                    Calculator_ReferenceArea, "Calculator_ReferenceVolume" });
            else
                base.getObjects(new object[] { sumMoisture, sumHeat_Convective, sumHeat_Radiant, sumCO2, 
                    CountPersons, EmissionBasic, ReferenceArea, Calculator_ReferenceArea, sumHumanActivity });
        }

        public void CalcSums()
        {
            bool isOK;
            double cv = 0;
            // ReferenceUnit 1 multiplies by the person count and any other value by the reference
            // area; e.g. 3 persons at 70 W per person give 210 W convective heat.
            if (EmissionBasic.ReferenceUnit.Val == 1)
            {
                isOK = CountPersons.isOK();
                cv = (double)CountPersons.Val;
            }
            else
            {
                isOK = ReferenceArea.isOK();
                cv = (double)ReferenceArea.Val;
            }

            // An invalid multiplier blanks every total. Otherwise each total is blanked on its own
            // when its specific value is invalid, and each result is formatted with at most two
            // decimals.
            if (isOK)
            {
                if (EmissionBasic.Moisture.OK)
                    sumMoisture.setValue_SI(cv * EmissionBasic.Moisture.Val, "#0.##");
                else
                    sumMoisture.s = "";

                if (EmissionBasic.Heat_Convective.isOK())
                    sumHeat_Convective.setValue_SI(cv * EmissionBasic.Heat_Convective.Val, "#0.##");
                else
                    sumHeat_Convective.s = "";

                if (EmissionBasic.Heat_Radiant.isOK())
                    sumHeat_Radiant.setValue_SI(cv * EmissionBasic.Heat_Radiant.Val, "#0.##");
                else
                    sumHeat_Radiant.s = "";

                if (EmissionBasic.CO2.isOK())
                    sumCO2.setValue_SI(cv * EmissionBasic.CO2.Val, "#0.##");
                else
                    sumCO2.s = "";

                if (EmissionBasic.HumanActivity.isOK())
                    sumHumanActivity.setValue_SI(cv * EmissionBasic.HumanActivity.Val, "#0.##");
                else
                    sumHumanActivity.s = "";

            }
            else
            {
                sumMoisture.s = "";
                sumHeat_Convective.s = "";
                sumHeat_Radiant.s = "";
                sumCO2.s = "";
                sumHumanActivity.s = "";
            }
        }

        #endregion
    }

    /// <summary>
    /// Data Explorer > Heat Moisture CO2 > Emission Sources
    /// </summary>
    public class List_EmissionSourceBasicTotal : C_BasicArrayList
    {
        #region Functions

        public override object createObject()
        {
            return new d_EmissionSourceBasicTotal();
        }

        /// <summary>
        /// Fills only areas left empty, so entered areas are kept; nothing changes when the zone
        /// floor area is invalid.
        /// </summary>
        public void setAreasIfNotDef(d_Zone dz)
        {
            if (dz.FloorArea.isOK())
            {
                foreach (d_EmissionSourceBasicTotal item in this)
                {
                    if (item.ReferenceArea.s == "")
                        item.ReferenceArea.setValue_SI(dz.FloorArea.ActValue());
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Data Explorer > Heat Moisture CO2
    /// </summary>
    public class d_Load_HeatMoistureCO2 : C_Basic
    {
        #region Public Variables

        /// <summary>
        /// Part of the stored data but not of the dialog list.
        /// </summary>
        public List_EmissionSourceBasicTotal ListEmisSourceTotal = new List_EmissionSourceBasicTotal();

        public String_NV sumListMoisture = new String_NV("Moisture", UNITid.kg_s, 0.0, 6, 0.0, 1e+20);
        public String_NV sumListHeatConvective = new String_NV("Heat convective", UNITid.W, 0.0, 6, 0.0, 1e+20);
        public String_NV sumListHeatRadiant = new String_NV("Heat radiant", UNITid.W, 0.0, 6, 0.0, 1e+20);
        public String_NV sumListCO2 = new String_NV("CO2", UNITid.kg_s, 0.0, 6, 0.0, 1e+20);
        public String_NV Clothing = new String_NV("Clothing", UNITid.clo, 0.7, 6, 0.0, 100.0);
        public String_NV AirVelocity = new String_NV("Air velocity", UNITid.m_s, 0.1, 6, 0, 10);
        public String_NV sumListHumanActivity = new String_NV("Human activity", UNITid.W_m2_Activity, 0.0, 7, 0.0, 10000.0);

        public Int_NV CountPeople = new Int_NV("Count people", "-", 0, 0, 100000000);

        #endregion

        #region Constructor

        public d_Load_HeatMoistureCO2()
        {
            SC_ProgData.setHintNrs(this);
        }

        #endregion

        #region Functions

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.Dialog || NumGetObjects == Num_GetObjects.CheckInput)
                base.getObjects(new object[] {
                    sumListMoisture, "MoistureLoad", 
                    sumListHeatConvective, "HeatConvectiveLoad", 
                    sumListHeatRadiant, "HeatRadiantLoad", 
                    sumListCO2, "CO2Load", 
                    Clothing, "Clothing", 
                    CountPeople, "CountPeople", 
                    AirVelocity, "AirVelocity", 
                    sumListHumanActivity, "HumanActivity" });
            else
                base.getObjects(new object[] { ListEmisSourceTotal, 
                    sumListMoisture, sumListHeatConvective, sumListHeatRadiant, sumListCO2, 
                Clothing, CountPeople, AirVelocity, sumListHumanActivity });
        }

        /// <summary>
        /// Fixed indices 1 to 7 map to moisture, convective heat, radiant heat, CO2, clothing, air
        /// velocity and human activity; any other index returns -1.
        /// </summary>
        public double getValJSON(int inr)
        {
            if (inr == 1)
                return sumListMoisture.Val;
            else if (inr == 2)
                return sumListHeatConvective.Val;
            else if (inr == 3)
                return sumListHeatRadiant.Val;
            else if (inr == 4)
                return sumListCO2.Val;
            else if (inr == 5)
                return Clothing.Val;
            else if (inr == 6)
                return AirVelocity.Val;
            else if (inr == 7)
                return sumListHumanActivity.Val;
            else
                return -1.0;
        }

        /// <summary>
        /// Calculate sums of moisture, heat convective, heat radiant and CO2 of all rooms
        /// </summary>
        public void CalcSums()
        {
            // init 
            bool isOK_HC = true;
            // Each flag is sticky: once one source has an invalid value, later sources are no
            // longer added and that room total is blanked. With an empty list every total comes
            // out as 0.
            bool isOK_HR = true;
            bool isOK_Mo = true;
            bool isOK_CO2 = true;
            bool isOK_HA = true;

            double sumHC = 0.0;
            double sumHR = 0.0;
            double sumMo = 0.0;
            double sumCO2 = 0.0;

            double humanactivitySum=0.0;
            double humanactivityAreaSum = 0.0;
            double area=0.0;
            double arrCount = 0.0;
            double arrSumPerson = 0.0;

            // Reset so that repeated calls don't accumulate the person count.
            CountPeople.Val = 0;

            foreach (d_EmissionSourceBasicTotal src in ListEmisSourceTotal)
            {
                isOK_HC = isOK_HC && src.sumHeat_Convective.isOK();
                if (isOK_HC)
                    sumHC += src.sumHeat_Convective.Val;

                isOK_HR = isOK_HR && src.sumHeat_Radiant.isOK();
                if (isOK_HR)
                    sumHR += src.sumHeat_Radiant.Val;

                isOK_Mo = isOK_Mo && src.sumMoisture.isOK();
                if (isOK_Mo)
                    sumMo += src.sumMoisture.Val;

                isOK_CO2 = isOK_CO2 && src.sumCO2.isOK();
                if (isOK_CO2)
                    sumCO2 += src.sumCO2.Val;

                isOK_HA = isOK_HA && src.sumHumanActivity.isOK();
                if(isOK_HA)
                {
                    // Human activity totals are kept apart by reference unit: per-person totals
                    // are later divided by persons, per-area totals by area.
                    if (src.EmissionBasic.ReferenceUnit.Val == 1)
                    {
                        arrCount+= (double)src.CountPersons.Val;
                        humanactivitySum += src.sumHumanActivity.Val;
                    }
                    else
                    {
                        area += (double)src.ReferenceArea.Val;
                        humanactivityAreaSum += src.sumHumanActivity.Val;
                    }
                }

                // Persons are counted for every per-person source, whatever the validity flags
                // say.
                if (src.EmissionBasic.ReferenceUnit.Val == 1)
                {
                    CountPeople.Val = CountPeople.Val + src.CountPersons.Val;

                    if (isOK_HC & isOK_HR)
                        arrSumPerson += src.sumHeat_Convective.Val + src.sumHeat_Radiant.Val;
                }
            }

            if (isOK_HC)
            {
                sumListHeatConvective.setValue_SI(sumHC, "#0.##");
            }
            else
                sumListHeatConvective.s = "";

            if (isOK_HR)
            {
                sumListHeatRadiant.setValue_SI(sumHR, "#0.##");
            }
            else
                sumListHeatRadiant.s = "";

            if (isOK_Mo)
            {
                sumListMoisture.setValue_SI(sumMo, "#0.##");
            }
            else
                sumListMoisture.s = "";

            if (isOK_CO2)
            {
                sumListCO2.setValue_SI(sumCO2, "#0.##");
            }
            else
                sumListCO2.s = "";

            if (isOK_HA)
            {
                double hA = 0;
                double tmpVal1 = 0.0;
                double tmpVal2 = 0.0;
                // Each mean is formed only when its weight is positive; the tiny area threshold
                // keeps a practically zero area from being divided by.
                if (arrCount > 0)
                    tmpVal1 = humanactivitySum / arrCount;
                if(area > 0.000000000001)
                    tmpVal2 = humanactivityAreaSum  / area;
                // When both means are present they are averaged equally, otherwise the one present
                // is used. For example, 2 persons totalling 120 give 60 and 20 m2 totalling 1600
                // give 80, so the result is 70; with neither kind present the result is 0.
                if (tmpVal1 > 0.0000000001 && tmpVal2 > 0.0000000001)
                    hA = (tmpVal1 + tmpVal2) * 0.5;
                else
                    hA = tmpVal1 + tmpVal2;

                sumListHumanActivity.setValue_SI(hA, "#0.##");
            }
            else
            {
                sumListHumanActivity.s = "";
            }
        }

        #endregion
    }
}

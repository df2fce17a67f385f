/*
 * Manages an ordered list of d_Period objects of one kind. Each period has begin and end dates,
 * seven weekday flags and its own list of hour entries. The list is filled by the constructor's
 * start period, by setOneAddValue, or by setdata, which parses a flat object stream.
 * sendDataToDLL_ passes the periods to DLL setter calls, the OK overloads and OK_ValueRange
 * validate them, and CreateOutput_WUFIplus writes tables. The first period doubles as the default
 * value, so output presents later periods as exceptions to it. Hour payloads can be a scalar
 * String_NV, a d_Load_HeatMoistureCO2 for loads, or a d_HourDataUniversal, and most methods branch
 * on that type.
 */
using System;

using System.Collections;

using BranoRia;
using JALLELIO;

using RS_Output;

namespace Building_3D
{

    /// <summary>
    /// 
    /// </summary>
    public class List_Period : C_BasicArrayList
    {
        // Periodendefinition
        public d_PeriodsProfilesUniversal def;

        // Art der Periode
        public PeriodsNr kind;

        // im Constructor wird eine 'Start'-Periode angelegt
        public List_Period(PeriodsNr kind, d_PeriodsProfilesUniversal def = null)
        {
            // sett variable
            this.kind = kind;
            // def may be null. It is passed unchanged to every d_Period built by createObject and
            // setdata.
            this.def = def;
            Add(createObject()); // WP must have at least 1 object
        }

        public override object createObject()
        {
            return new d_Period(kind, def);
        }

        // setzt alle units in allen Perioden auf defUnit
        public void setUnits(Int_N numUnit)
        {
            // Zone_Loads entries hold several quantities with different units, so one unit cannot
            // be applied to them. The String_NV check below also leaves universal payloads
            // untouched.
            if (kind != PeriodsNr.Zone_Loads)
            {
                foreach (d_Period p in this)
                {
                    foreach (d_HourData hd in p.ListHourData)
                    {
                        if (hd.HourData is String_NV) // WP
                            (hd.HourData as String_NV).Change_UNITidIfDifferent((UNITid)numUnit.Val);
                    }
                }
            }
        }

        // liefert Maximalen Wert
        public double getMaxValue()
        {

            // If no hour entry holds a String_NV, for example with load data or an empty list, the
            // method returns double.MinValue. Callers must treat that as "no value".
            double max = double.MinValue, value;

            foreach (d_Period p in this)
            {
                foreach (d_HourData hd in p.ListHourData)
                {
                    if (hd.HourData is String_NV)
                    {
                        value = (hd.HourData as String_NV).Val;

                        if (value > max) max = value;
                    }
                }
            }

            return max;
        }

        // set data without units
        public void setOneAddValue(bool coOne,
                                   string sFormat,
                                   DateTime dtBegin, DateTime dtEnd,
                                   params double[] val)
        {
            // 1. Liste loeschen
            if (coOne) 
                Clear();

            // 20. Eine Periode anlegen
            Add(createObject());
            // The period just added is fetched back through last() so that its hour list can be
            // rebuilt.
            d_Period p = last() as d_Period;
            // Clearing first guarantees that the new period ends up with exactly one hour entry,
            // whatever the d_Period constructor put there.
            p.ListHourData.Clear();
            p.ListHourData.Add(p.ListHourData.createObject()); // WP

            // 30. Stundendaten hinzufuegen
            d_HourData hd = p.ListHourData[0] as d_HourData;
            // The single entry starts at hour 0, so its value applies to the whole day.
            hd.Hour.setValue_SI(0.0);

            // WP
            if (hd.HourData is String_NV)
            {
                String_NV nv = hd.HourData as String_NV;
                // A scalar payload uses only val[0]. Any further values are ignored.
                nv.setValue_SI(val[0], sFormat);
            }
            else if (hd.HourData is d_Load_HeatMoistureCO2)
            {
                // Load data needs eight values in this order: moisture, convective heat, radiant
                // heat, CO2, clothing, air velocity, activity and people count. The count is
                // truncated by the cast, so 2.9 becomes 2. This order differs from setdata and
                // ReadFromDB, where convective heat comes first.
                d_Load_HeatMoistureCO2 lmc = hd.HourData as d_Load_HeatMoistureCO2;
                lmc.sumListMoisture.setValue_SI(val[0], sFormat);
                lmc.sumListHeatConvective.setValue_SI(val[1], sFormat);
                lmc.sumListHeatRadiant.setValue_SI(val[2], sFormat);
                lmc.sumListCO2.setValue_SI(val[3], sFormat);
                lmc.Clothing.setValue_SI(val[4], sFormat);
                lmc.AirVelocity.setValue_SI(val[5], sFormat);
                lmc.sumListHumanActivity.setValue_SI(val[6], sFormat);
                lmc.CountPeople.Val = (int)val[7];
            }

            // 90. DatumsWerte falls die Liste nicht geloescht wurde
            if (!coOne)
            {
                // After a clear, the new period is the only one and keeps the dates it was created
                // with. When appended, it gets dtBegin to dtEnd so that it can override the first
                // period for that span.
                p.Begin.Val = dtBegin;
                p.End.Val = dtEnd;
            }
        }
        // setzt Daten
        // aus OutputPeriod kommt eine Liste von Listen.
        // Reihenfolge: Begin, End, Wochentage, stundenDaten
        public void setdata(params object[] oo)
        {
            // The object stream is parsed by type. "NewPeriod" opens a period and "NewStd" opens
            // an hour entry. Any other string replaces the number format. DateTime values give
            // begin and then end, bools give weekday flags, and numbers fill the current hour
            // entry. Example: "NewPeriod", d1, d2, seven trues, "NewStd", 8, 21.5 gives one period
            // from d1 to d2 on all weekdays with a single entry at hour 8 holding 21.5.
            int i = 0;
            int L = oo.Length;

            int indTime = -1;   // index DateTime 0: Begin; 1: End
            int indVal = -1;    // index der stuendlichen Werte
            int indDay = -1;    // index Wochentage
            d_Period dp = null;
            d_HourData hd = null;

            // The format is not reset by "NewPeriod", so a format string stays in force for all
            // following periods.
            string sFormat = "#0.##";

            // Only periods opened by "NewPeriod" tokens remain afterwards. The constructor's start
            // period is gone.
            this.Clear();

            for (; i < L; i++)
            {
                // manchmal kommt eine neue Periode
                if (oo[i] is string)
                {
                    string s = (string)oo[i];

                    if (s == "NewPeriod") // der Beginn einer neuen Periode
                    {
                        dp = new d_Period(kind, def);
                        // The period's own hour entries are dropped, so the period holds only the
                        // entries opened by "NewStd".
                        dp.ListHourData.Clear();
                        // Resetting the three counters makes the next DateTime the begin date, the
                        // next bool the first weekday flag and the next number an hour.
                        indTime = -1;
                        indVal = -1;
                        indDay = -1;
                        Add(dp);
                    }
                    else if (s == "NewStd")
                    {
                        // With indVal back at -1, the first number after "NewStd" becomes the hour
                        // and the following ones become values.
                        indVal = -1;
                        hd = new d_HourData(kind, this.def);
                        dp.ListHourData.Add(hd);
                    }
                    else sFormat = s;    // Format merken
                }

                else if (oo[i] is DateTime)
                {
                    DateTime d = (DateTime)oo[i];
                    // Every DateTime after the first goes to End, so a third date overwrites the
                    // second.
                    ++indTime;
                    if (indTime == 0)
                        dp.Begin.Val = d;
                    else
                        dp.End.Val = d;
                }

                else if (oo[i] is bool)
                {
                    bool b = (bool)oo[i];
                    ++indDay;
                    // Bools past the seventh are counted but not stored.
                    if (indDay < 7)
                        dp.DayWeek[indDay].Val = b;
                }

                else if (oo[i] is double || oo[i] is float || oo[i] is int)
                {
                    ++indVal;
                    double d = Convert.ToDouble(oo[i]);

                    // Index 0 is the hour. For a scalar payload every later number overwrites the
                    // same value, so only the last one counts.
                    if (indVal == 0)
                        hd.Hour.setValue_SI(d);
                    else
                    {
                        if (hd.HourData is String_NV)
                        {
                            String_NV nv = hd.HourData as String_NV;
                            nv.setValue_SI(d, sFormat);
                        }
                        else if (hd.HourData is d_Load_HeatMoistureCO2)
                        {
                            d_Load_HeatMoistureCO2 lmc = hd.HourData as d_Load_HeatMoistureCO2;

                            // The load order is convective, radiant, moisture, CO2, activity,
                            // clothing, air velocity, then people count truncated to int. Numbers
                            // after index 8 are ignored. A universal payload receives only its
                            // hour in this method.
                            if (indVal == 1)
                                lmc.sumListHeatConvective.setValue_SI(d, sFormat);
                            else if (indVal == 2)
                                lmc.sumListHeatRadiant.setValue_SI(d, sFormat);
                            else if (indVal == 3)
                                lmc.sumListMoisture.setValue_SI(d, sFormat);
                            else if (indVal == 4)
                                lmc.sumListCO2.setValue_SI(d, sFormat);
                            else if (indVal == 5)
                                lmc.sumListHumanActivity.setValue_SI(d, sFormat);
                            else if (indVal == 6)
                                lmc.Clothing.setValue_SI(d, sFormat);
                            else if (indVal == 7)
                                lmc.AirVelocity.setValue_SI(d, sFormat);
                            else if (indVal == 8)
                                lmc.CountPeople.Val = (int)d;
                        }
                    }
                }
            }
        }

        // Die Perioden werden an die WUFIplus-DLL gesendet
        // Die Perioden haben maximale Anzahl Werte
        public void sendDataToDLL_(int target, int index_o, int index_o1, int indexPeriods, int nrAdd,
                                   double Multiplication_1_h,
                                   params Int_N[] DefUnit)
        {
            // The method makes fix_part1 passes, one per quantity the hour data carries. Each pass
            // announces a profile with setPeriod_dll, then sends every period's header (dates,
            // weekday flags and unit) followed by its hour values. The profile index j is
            // indexPeriods when that is 0 or more, otherwise the pass number p.
            int i, j_;
            
            int unit = 0;
            d_Period dp;
            d_HourData hd;
            d_Load_HeatMoistureCO2 lmc;
            d_HourDataUniversal hdu;

            double val = 0;
            int j = indexPeriods;

            // There is one conversion factor per DefUnit. The callers' DefUnit order must match
            // how the factors are indexed below: [0] for scalar data, [0] to [3] for convective,
            // radiant, moisture and CO2, and [p] for universal data.
            double[] _Multiplication_duu_1_h = new double[DefUnit.Length];

            // Calculate a multiplication-Factor
            for (int k = 0; k < DefUnit.Length; k++)
            {
                _Multiplication_duu_1_h[k] = SC_ProgData.MultiplicationData_Unit_1_h(true, DefUnit[k], Multiplication_1_h);
                // unit ends up as the last DefUnit value. A period without hour entries is sent
                // with that value, or with the unit carried over from the period before.
                unit = DefUnit[k].Val; // write in last Period
            }

            // fix values for different splitting
            int fix_part1 = 1;

            // The first hour entry of the first period sets the number of passes. Scalar data
            // makes 1 pass, load data makes 7, and universal data makes one per entry of
            // def.listAdditionalData. An empty list keeps 1.
            if (Count > 0)
            {
                dp = (d_Period)this[0];
                i = dp.ListHourData.Count;

                if (i > 0)
                {
                    // Definition of data depend on d_HourData
                    hd = (d_HourData)dp.ListHourData[0];

                    if (hd.HourData is d_Load_HeatMoistureCO2)
                        fix_part1 = 7;

                    else if (hd.HourData is d_HourDataUniversal)
                    {
                        fix_part1 = def.listAdditionalData.Count;
                    }
                }
            }

            //for j = 0, indexPeriods = -1 -> all
            for (int p = 0; p < fix_part1; p++)
            {
                // Example: with scalar data and indexPeriods = 2, one pass is sent as profile 2.
                // With indexPeriods = -1 and universal data with three entries, profiles 0, 1 and
                // 2 are sent.
                if (indexPeriods < 0)
                    j = p;

                // Count is the number of periods that the following setPeriodValues_dll calls
                // fill, one per fill_period.
                SC_WUFIplus.setPeriod_dll(SC_WUFIplus.idVar, target, index_o, index_o1,
                    j, // index of Profile
                    Count, // count
                    -1, // len of Periodcommand
                    nrAdd
                    );

                for (int fill_period = 0; fill_period < Count; fill_period++)
                {
                    dp = (d_Period)this[fill_period];
                    i = dp.ListHourData.Count;

                    // get unit for Period
                    if (dp.ListHourData.Count > 0)
                    {
                        hd = (d_HourData)dp.ListHourData[0];

                        // The unit is decided per period from its first hour entry, so all entries
                        // of a period are assumed to share one payload type.
                        if (hd.HourData is String_NV)
                            unit = DefUnit[0].Val;

                        else if (hd.HourData is d_Load_HeatMoistureCO2)
                        {
                            // maximal case
                            if (p == 4)
                                unit = (int)UNITid.Clothing__Degree;
                            else if (p == 5)
                                unit = (int)UNITid.Speed__m_s;
                            else if (p == 6)
                                unit = (int)UNITid.Activity__Degree;
                            else
                            {
                                int p_ = 0;
                                if (p == 0) p_ = 2;
                                else if (p == 1) p_ = 0;
                                else if (p == 2) p_ = 1;
                                else if (p == 3) p_ = 3;

                                unit = DefUnit[p_].Val;
                            }
                        }
                        else if (hd.HourData is d_HourDataUniversal)
                        {
                            unit = DefUnit[p].Val; // take unit from Def
                        }
                    }

                    // Each of the seven weekday flags is passed through SC_D.BoolInt for the DLL
                    // call. Begin_WJD and End_WJD give the period's dates.
                    SC_WUFIplus.setPeriodValues_dll(SC_WUFIplus.idVar, target, index_o, index_o1,
                            j, // who
                            fill_period,
                            i,// count(p Periode)
                            dp.Begin_WJD,
                            dp.End_WJD,
                            SC_D.BoolInt(dp.DayWeek[0].Val), SC_D.BoolInt(dp.DayWeek[1].Val),
                            SC_D.BoolInt(dp.DayWeek[2].Val), SC_D.BoolInt(dp.DayWeek[3].Val),
                            SC_D.BoolInt(dp.DayWeek[4].Val), SC_D.BoolInt(dp.DayWeek[5].Val),
                            SC_D.BoolInt(dp.DayWeek[6].Val),
                            unit
                            );

                    for (j_ = 0; j_ < i; j_++)
                    {
                        hd = (d_HourData)dp.ListHourData[j_];

                        if (hd.HourData is String_NV)
                        {
                            // Scalar values are scaled by the first factor. For example, 2.0 with
                            // factor 0.5 is sent as 1.0.
                            val = (hd.HourData as String_NV).Val * _Multiplication_duu_1_h[0];

                            SC_WUFIplus.setPeriodHourValue_dll(SC_WUFIplus.idVar, target, index_o, index_o1,
                                    j, // who
                                    fill_period,
                                    j_,// count(p Periode)
                                    hd.Hour.Val,
                                    val
                                    );
                        }
                        else if (hd.HourData is d_Load_HeatMoistureCO2)
                        {
                            lmc = (d_Load_HeatMoistureCO2)hd.HourData;

                            // For load data the hour values go to profile p rather than j, so the
                            // seven quantities land in profiles 0 to 6 whatever indexPeriods is.
                            // Clothing, air velocity and activity are sent without scaling.
                            if (p == 0)
                                SC_WUFIplus.setPeriodHourValue_dll(SC_WUFIplus.idVar, target, index_o, index_o1,
                                    p, // for wufi-plus alle Wärmeebenen gemeinsam
                                    fill_period,
                                    j_,// count(p Periode)
                                    hd.Hour.Val,
                                    lmc.sumListMoisture.Val * _Multiplication_duu_1_h[2]
                                    );
                            else if (p == 1)
                                SC_WUFIplus.setPeriodHourValue_dll(SC_WUFIplus.idVar, target, index_o, index_o1,
                                    p, // for wufi-plus alle Wärmeebenen gemeinsam
                                    fill_period,
                                    j_,// count(p Periode)
                                    hd.Hour.Val,
                                    lmc.sumListHeatConvective.Val * _Multiplication_duu_1_h[0]
                                    );
                            else if (p == 2)
                                SC_WUFIplus.setPeriodHourValue_dll(SC_WUFIplus.idVar, target, index_o, index_o1,
                                    p, // for wufi-plus alle Wärmeebenen gemeinsam
                                    fill_period,
                                    j_,// count(p Periode)
                                    hd.Hour.Val,
                                    lmc.sumListHeatRadiant.Val * _Multiplication_duu_1_h[1]
                                    );
                            else if (p == 3)
                                SC_WUFIplus.setPeriodHourValue_dll(SC_WUFIplus.idVar, target, index_o, index_o1,
                                    p, // for wufi-plus alle Wärmeebenen gemeinsam
                                    fill_period,
                                    j_,// count(p Periode)
                                    hd.Hour.Val,
                                    lmc.sumListCO2.Val * _Multiplication_duu_1_h[3]
                                    );
                            else if (p == 4)
                                SC_WUFIplus.setPeriodHourValue_dll(SC_WUFIplus.idVar, target, index_o, index_o1,
                                    p, // for wufi-plus alle Wärmeebenen gemeinsam
                                    fill_period,
                                    j_,// count(p Periode)
                                    hd.Hour.Val,
                                    lmc.Clothing.Val
                                    );
                            else if (p == 5)
                                SC_WUFIplus.setPeriodHourValue_dll(SC_WUFIplus.idVar, target, index_o, index_o1,
                                    p, // for wufi-plus alle Wärmeebenen gemeinsam
                                    fill_period,
                                    j_,// count(p Periode)
                                    hd.Hour.Val,
                                    lmc.AirVelocity.Val
                                    );
                            else if (p == 6)
                                SC_WUFIplus.setPeriodHourValue_dll(SC_WUFIplus.idVar, target, index_o, index_o1,
                                    p, // for wufi-plus alle Wärmeebenen gemeinsam
                                    fill_period,
                                    j_,// count(p Periode)
                                    hd.Hour.Val,
                                    lmc.sumListHumanActivity.Val
                                    );
                        }
                        else if (hd.HourData is d_HourDataUniversal)
                        {
                            hdu = (d_HourDataUniversal)hd.HourData;

                            // The universal value is read as a double from a String_NV, an Int_NV
                            // or getValue(), then scaled by factor p. DefUnit therefore needs at
                            // least as many entries as there are passes.
                            if (hdu.listData[p] is String_NV)
                                val = (hdu.listData[p] as String_NV).Val;
                            else if (hdu.listData[p] is Int_NV)
                                val = (hdu.listData[p] as Int_NV).Val;
                            else
                                val = (double)hdu.listData[p].getValue();


                            val *= _Multiplication_duu_1_h[p];

                            SC_WUFIplus.setPeriodHourValue_dll(SC_WUFIplus.idVar, target, index_o, index_o1,
                                    j, // who
                                    fill_period,
                                    j_,// count(p Periode)
                                    hd.Hour.Val,
                                    val
                                    );
                        }
                    }

                    // special case for Additional Data
                    if (kind == PeriodsNr.Zone_VentilationMechanical)
                    {
                        // Mechanical ventilation periods also send the extra values of their
                        // AddData, together with their count, after the hour values.
                        double[] addData  = (dp.AddData as d_PeriodicDataVentZone).getValsForDll();
                        SC_WUFIplus.setPeriodAdditionalValues_dll(SC_WUFIplus.idVar, target, index_o, index_o1,
                             j, // who
                             fill_period,
                             addData, addData.Length);
                    }
                }// for (int fill_period = 0; fill_period < Count; fill_period++)

                // geht danach an das zweite Ziel, aber nur am Anfang
                if (target == 8)
                {
                    // After the first pass to target 8, the remaining passes go to target 9 with
                    // profile index 1. Because target is no longer 8, this switch happens once.
                    // For load data, pass 0 goes to target 8 and passes 1 to 6 go to target 9.
                    target = 9;
                    indexPeriods = 1;
                    j = indexPeriods;
                }
            } //for (int p=0;
        }



        // Okay testen einzeln + Uebergreifend
        public bool OK(out string ertext, out string stextOuterCalcPeriods)
        {
            // The loop stops at the first failing period. ertext then describes only that period,
            // prefixed by its 1-based number. Periods after it are not checked at all, not even
            // against the calculation time.
            bool ok = true;
            d_Period p;

            ertext = "";
            stextOuterCalcPeriods = "";
            // addCom starts as a single space and becomes ", " after the first hit, which builds a
            // list such as " 2, 4".
            string addCom = " ";

            for (int fill_period = 0; fill_period < Count && ok; fill_period++)
            {
                p = this[fill_period] as d_Period;
                
                ok = p.OK(kind, out ertext, true);

                if (!ok)
                    ertext = SC_D.tr("Period") + ": " + (fill_period + 1).ToString() + ", " + ertext;

                // A period counts as outside when it begins before CalcStart_WJD or ends after
                // CalcEnd_WJD of SC_ProgData.VariantAct. It is reported without making ok false.
                if (p.Begin_WJD < SC_ProgData.VariantAct.CalcStart_WJD ||
                    p.End_WJD > SC_ProgData.VariantAct.CalcEnd_WJD)
                {
                    stextOuterCalcPeriods += addCom + (fill_period + 1).ToString();
                    addCom = ", ";
                }
            }

            // The heading is added only when at least one period was listed, so an empty text
            // still means "all inside".
            if (stextOuterCalcPeriods != "")
            {
                stextOuterCalcPeriods = SC_D.tr("Begin or/and End outer calculation time") + ", " +
                    SC_D.tr("Period") + ":" + stextOuterCalcPeriods;
            }
            return ok;
        }
        public bool OK(out string ertext, out string stextOuterCalcPeriods,
                       d_PeriodsProfilesUniversal def)
        {
            // Both texts get the period name from d_Period.getName as a prefix, but only when
            // there is something to report. Empty texts stay empty.
            bool ok = OK(out ertext, out stextOuterCalcPeriods);

            if (!ok || stextOuterCalcPeriods != "")
            {
                string shead = d_Period.getName(this.kind, 0, def) + ", ";
                ertext = shead + ertext;
                stextOuterCalcPeriods = shead + stextOuterCalcPeriods;
            }
            return ok;
        }


        public bool OK_ValueRange(double wmin, double wmax, out int indexNotOK_Period, out int indexNotOK_Profile)
        {
            // The loop stops at the first period out of range and records its 0-based index. On
            // success indexNotOK_Period stays 0, so the return value must be checked before using
            // the indices.
            bool ok = true;
            indexNotOK_Period = 0;
            indexNotOK_Profile = 0;
            d_Period p;

            for (int fill_period = 0; fill_period < Count && ok; fill_period++)
            {
                p = this[fill_period] as d_Period;
                ok = p.OK_ValueRange(wmin, wmax, out indexNotOK_Profile);

                if (!ok)
                    indexNotOK_Period = fill_period;
            }

            return ok;
        }

        // use the first period as default-value
        public bool coHasDefaultValue(int indexData, out C_BaseData_N dSNV)
        {
            dSNV = null;

            // A default exists only when the list has a period and the first period reports one
            // for indexData. Otherwise dSNV stays null.
            bool ok = this.Count > 0; // WP

            if (ok)
            {
                d_Period dp = this[0] as d_Period;
                ok = dp.coHasDefaultValue(indexData, out dSNV);
            }

            return ok;
        }

        // create Output for d_PeriodicData<d_SortBasic<d_Load_HeatMoistureCO2>>
        public void CreateOutput_WUFIplus(string title, UNITid ui, int indexData, object dpu)
        {
            d_Period dp;

            string addTitle = "";

            C_BaseData_N dSNV;
            // When the first period is a default, the static overload shows it in the header row.
            // This method then starts at index 1 so it is not printed twice.
            int index0 = 0; // 0: with default Values in array; 1: Standard-Output

            // Head ? default-value
            if (coHasDefaultValue(indexData, out dSNV))
            {
                index0 = 1;
            }

            for (int index = index0; index < Count; index++)
            {
                // Index 0 keeps the plain title. Later periods get ", " plus SC_D.tr("exeption")
                // and their index, for example ", exeption 2" before that text is run through
                // SC_D.tr.
                if (index > 0)
                    addTitle = ", " + SC_D.tr("exeption") + " " + index.ToString();

                dp = this[index] as d_Period;
                dp.CreateOutput_WUFIplus(kind,
                    indexData, title + addTitle,
                    ui, index, dpu);

            }// for (int index;...

        }// public void CreateOutput_WUFIplus(string title, UNITid ui, int indexData)



        /// <summary>
        /// oo is a flat list of groups. A d_File_Data group is followed by a List_Period, a UNITid,
        /// a title string and a column index, which is 5 items. A List_Period group is followed by
        /// a UNITid, a title and a column index, which is 4 items. Doubles set column widths, and
        /// any other non-null item is a single cell. The first loop builds one header row and the
        /// second writes the period tables.
        /// </summary>
        public static void CreateOutput_WUFIplus(Output_SmallTable ost, object dpu,
            params object[] oo)
        {
            int i = 0;
            int L = oo.Length;

            // generate Head of Table
            int indexColumn;

            // Header
            int fillhead = 0;
            List_Period listPeriod;
            d_File_Data fd;
            string s;
            UNITid ui;
            C_BaseData_N dSNV;

            // Data-Columns
            ArrayList al = new ArrayList();
            String_NV snv;

            // wr and wl are the default widths, replaced by the first and the second double found
            // in oo.
            double wr = 11;
            double wl = 6;

            // Fill header
            while (i < L)
            {
                if (oo[i] is d_File_Data) // From File
                {
                    fd = (d_File_Data)oo[i];
                    listPeriod = (List_Period)oo[i + 1];
                    ui = (UNITid)oo[i + 2];
                    indexColumn = (int)oo[i + 4];

                    // Selection 2 puts a copy of the first hour entry's data for that column in
                    // the header, converted to ui and relabelled. Selection 1 uses the list's
                    // default value. Any other selection adds no cell but still consumes the five
                    // items.
                    if (fd.Selection.Val == 2) // File
                    {
                        // but for displaying
                        d_Period dp = listPeriod[0] as d_Period;
                        d_HourData hd = (dp.ListHourData[0] as d_HourData);
                        dSNV = hd.getData(indexColumn);
                        dSNV.Change_UNITid(ui);

                        // make new header
                        snv = new String_NV();
                        snv.Assign(dSNV);
                        snv.s = SC_D.tr("Data from external file");
                        al.Add(snv);
                    }
                    else if (fd.Selection.Val == 1) // List
                    {
                        if (listPeriod.coHasDefaultValue(indexColumn, out dSNV))
                        {
                            dSNV.Change_UNITid(ui);
                            al.Add(dSNV);
                        }
                    }
                    i += 5;
                }

                else if (oo[i] is List_Period)
                {
                    listPeriod = (List_Period)oo[i];
                    ui = (UNITid)oo[i + 1];
                    indexColumn = (int)oo[i + 3];

                    if (listPeriod.coHasDefaultValue(indexColumn, out dSNV))
                    {
                        dSNV.Change_UNITid(ui);
                        al.Add(dSNV);
                    }
                    i += 4;
                }

                // numbers before table for width
                else if (oo[i] is double)
                {
                    // Every double after the first goes to wl, so a third double overwrites the
                    // second.
                    if (fillhead == 0)
                        wr = (double)oo[i];
                    else
                        wl = (double)oo[i];

                    ++fillhead;
                    ++i;
                }

                else // add to table
                {
                    // Null items are skipped, so they take no cell.
                    if (oo[i] != null) // to prevent NullReferenceException

                        al.Add(oo[i]);
                    ++i;
                }
            }// while (i < L)

            if (al.Count > 0)
            {
                // Without ost a new table is started. Otherwise the header cells are appended as
                // one row to the given table.
                if (ost == null)
                    (SC_Output.OP.NewTable_ArraycBasic_AddFirstColumn(
                        "", 0.5, wr, wl, al.ToArray(), new int[1])).dYTop = 0.1;
                else
                    ost.AddRow_AddFirstColumn(al.ToArray(), new double[] { wr, wl }, new int[2], new int[1]);
            }

            // for values
            i = 0;
            // type is the step to the next group. It is 5 for a file group, 4 for a period list
            // and 1 for any other item, doubles included.
            int type = 0; // 5: file, 4 periods, 1: other items with cBasic
            int add = 1;
            bool die = false;
            while (i < L)
            {
                type = 1;
                die = false;

                if (oo[i] is d_File_Data)
                {
                    type = 5;
                    fd = (d_File_Data)oo[i];

                    // A file group with selection 2 writes the file column. Any other selection
                    // sets add to 1 so that the List_Period stored after the d_File_Data is output
                    // instead.
                    if (fd.Selection.Val == 2)
                    {
                        fd.FileFileColumn.CreateOutput_WUFIplus(
                            (string)oo[i + 3], false, (UNITid)oo[i + 2]);
                    }
                    else
                    {
                        die = true;
                        add = 1;
                    }
                }
                else if (oo[i] is List_Period)
                {
                    die = true;
                    type = 4;
                    add = 0;
                }

                if (die)
                {
                    // With add 0 the items are read relative to the List_Period. With add 1 they
                    // are read relative to the d_File_Data, which shifts every index by one.
                    listPeriod = (List_Period)oo[i + add];
                    ui = (UNITid)oo[i + 1 + add];
                    s = (string)oo[i + 2 + add];
                    indexColumn = (int)oo[i + 3 + add];

                    listPeriod.CreateOutput_WUFIplus(s, ui, indexColumn, dpu);
                }

                i += type;
            }// while (i < L)

        }


    }

}

/*
 * Holds one dated period of a day profile: begin and end dates, seven weekday flags, a list of
 * hourly rows and, for mechanical ventilation zones, extra ventilation data. The constructor fills
 * defaults, and getObjects hands the parts to the shared object walk either paired with names or
 * bare. OK checks the dates and the hour order, and both output methods rely on it before drawing.
 * CreateOutput_WUFIplus writes the period table and then either one constant value or a
 * day-profile table beside a step diagram from CreateOutputDiagram_WUFIplus, whose daily sum gives
 * the printed average. The static getName and getStandardUnit look up labels and units for each
 * profile kind and sub-index.
 */
using Building_3D.Properties;
using RS_Calculator;
using RS_Output;
using System;
using System.Linq;

namespace Building_3D
{
    public class d_Period : BranoRia.C_Basic
    {
        public BranoRia.DateTime_N Begin;
        public BranoRia.DateTime_N End;
        /// <summary>
        /// Index 0 is Monday through index 6 Sunday, matching the names paired in getObjects and
        /// the column order of the output table.
        /// </summary>
        public BranoRia.Bool_N[] DayWeek = new BranoRia.Bool_N[7];
        public List_HourData ListHourData;
        /// <summary>
        /// Begin_WJD and End_WJD are only refreshed by OK when coNotDB is true, so they can be
        /// stale after the dates change.
        /// </summary>
        public double Begin_WJD;
        public double End_WJD;
        /// <summary>
        /// Only created for Zone_VentilationMechanical; OK casts it to d_PeriodicDataVentZone for
        /// that kind, so it must not be replaced with another type.
        /// </summary>
        public BranoRia.C_Basic AddData = null;

        public d_Period(PeriodsNr kind, d_PeriodsProfilesUniversal def)
        {
            // Both dates start on the same day, the DIN 4108-2 calculation end when that scope is
            // active and otherwise the current time, so a new period passes the begin-before-end
            // check.
            if (SC_ProgData.Scope_DIN4108_2())
            {
                Begin = new BranoRia.DateTime_N(SC_ProgData.EndCalc_DIN4108_2);
                End = new BranoRia.DateTime_N(SC_ProgData.EndCalc_DIN4108_2);
            }
            else
            {
                Begin = new BranoRia.DateTime_N(DateTime.Now);
                End = new BranoRia.DateTime_N(DateTime.Now);
            }
            // Each weekday gets its own Bool_N, all true, so a fresh period applies to every day.
            for (int i = 0; i < DayWeek.Length; i++) DayWeek[i] = new BranoRia.Bool_N(true);
            ListHourData = new List_HourData(kind, def);

            if (kind == PeriodsNr.Zone_VentilationMechanical) AddData = new d_PeriodicDataVentZone();

            // The weekday hint numbers are assigned after setHintNrs, because they are offsets
            // from HintNrFirstFree: Monday gets HintNrFirstFree, Sunday HintNrFirstFree + 6.
            SC_ProgData.setHintNrs(this);
            for (int i = 0; i < DayWeek.Length; i++) DayWeek[i].HintNr = HintNrFirstFree + i;
        }

        public override void getObjects(BranoRia.Num_GetObjects NumGetObjects)
        {
            // Modes 3 and 4 take object/name pairs, so every element is followed by its label; the
            // other modes take the same objects without labels and the weekday array as one item.
            if (NumGetObjects == (BranoRia.Num_GetObjects)3 | NumGetObjects == (BranoRia.Num_GetObjects)4)
            {
                base.getObjects(
                    new object[] { Begin, "Begin", End, "End",
                            DayWeek[0], "Monday", DayWeek[1], "Tuesday", DayWeek[2],"Wednesday", DayWeek[3], "Thursday", DayWeek[4], "Friday", DayWeek[5], "Saturday", DayWeek[6], "Sunday",
                            ListHourData, "DayProfile", "Item"});
                // AddData is walked in a separate call and only when present, so periods of other
                // kinds add nothing here.
                if (AddData != null) base.getObjects(
                    new object[] { AddData, "" });
            }
            else
            {
                base.getObjects(
                    new object[] { Begin, End,
                            DayWeek, ListHourData});
                if (AddData != null) base.getObjects(new object[] {
                    AddData});
            }
        }

        public static string getName(PeriodsNr kind, int kind2, object def)
        {
            string Result = "";

            // Kinds above 100 name a universal additional data entry, and kind2 indexes its
            // listAdditionalData; a null def or another type leaves the result empty.
            if ((int)kind > 100)
            {
                if (def != null)
                {
                    if (def is d_PeriodsProfilesUniversal)
                    {
                        d_PeriodsProfilesUniversal d = (d_PeriodsProfilesUniversal)def;
                        Result = BranoRia.SC_D.Name_(d.listAdditionalData[kind2].Index_NamedData);
                    }
                }
            }
            else if (kind == PeriodsNr.Zone_Loads)
            {
                // For zone loads kind2 selects one of five fixed labels, 0 to 4, which are then
                // translated; any other kind2 translates the empty string.
                if (kind2 == 0) Result = "Heat gain convective";
                else if (kind2 == 1) Result = "Heat gain radiant";
                else if (kind2 == 2) Result = "Moisture source";
                else if (kind2 == 3) Result = "CO2-source";
                else if (kind2 == 4) Result = "Human activity";
                Result = BranoRia.SC_D.tr(Result);
            }
            else Result = BranoRia.SC_D.getListDatafromNr_Name(SC_ProgData.IndexListTypeDayProfile, (int)kind);

            return Result;
        }


        public static UNITid getStandardUnit(PeriodsNr kind, int kind2, int NrReferenceUnit)
        {
            // A kind2 outside 0 to 4 for zone loads keeps this zero unit.
            UNITid Result = (UNITid)0;

            if (kind == PeriodsNr.Zone_Loads)
            {
                // The reference unit read from column 2 of the reference-unit list picks between
                // the per-surface and the per-person unit sets.
                UNITid rUnit = ((UNITid)BranoRia.SC_D.getListDatafromNr_Object(SC_ProgData.IndexList_ReferenceUnitDayProfile, NrReferenceUnit, 2));

                if (rUnit == (UNITid)38)     // heat gain per surface
                {
                    if (kind2 == 0) Result = (UNITid)21; // =W_m2
                    else if (kind2 == 1) Result = (UNITid)21; // =W_m2
                    else if (kind2 == 2) Result = (UNITid)126;
                    else if (kind2 == 3) Result = (UNITid)126;
                    else if (kind2 == 4) Result = (UNITid)60;   // Met
                }
                else
                {
                    if (kind2 == 0) Result = (UNITid)53; // WperPerson
                    else if (kind2 == 1) Result = (UNITid)53; // WperPerson
                    else if (kind2 == 2) Result = (UNITid)56;  // gPerhPerson
                    else if (kind2 == 3) Result = (UNITid)56;  // gPerhPerson
                    else if (kind2 == 4) Result = (UNITid)60;  // Met
                }
            }
            else Result = (UNITid)BranoRia.SC_D.getListDatafromNr_Object(SC_ProgData.IndexListTypeDayProfile, (int)kind, 2);

            return Result;
        }

        /// <summary>
        /// With coNotDB false only the hour rows are checked, and the dates and the ventilation
        /// data are skipped; ertext holds the last failure message, or an empty string on success.
        /// </summary>
        public bool OK(PeriodsNr kind, out string ertext, bool coNotDB)
        {
            d_HourData HourData_before;
            d_HourData HourData;
            bool Result = true;

            ertext = "";
            HourData_before = null;
            if (coNotDB)
            {
                Result = !SC_WUFIplus.is29February(Begin.Val, ref ertext);
                if (Result) Result = !SC_WUFIplus.is29February(End.Val, ref ertext);
                if (!Result) ertext = ertext + " (" + BranoRia.SC_D.tr("Begin or end") + ")";
            }
            if (Result)
            {
                if (coNotDB)
                {
                    // Stores the converted dates in the fields as a side effect of validation.
                    Begin_WJD = SC_WUFIplus.DateTime_WJD(Begin.Val);
                    End_WJD = SC_WUFIplus.DateTime_WJD(End.Val);
                    if (Begin_WJD > End_WJD)
                    {
                        Result = false;
                        ertext = BranoRia.SC_D.tr("Begin later then end");
                    }
                    if (Result)
                    {
                        if (Math.Abs(End_WJD - Begin_WJD) < 0)
                        {
                            Result = false;
                            ertext = BranoRia.SC_D.tr("Begin is later than end") + ".";
                        }
                    }
                }

                if (Result)
                {
                    // Stops checking after the first failing row; each row's OK_ message replaces
                    // ertext, and hours must rise strictly, so rows at 0, 6 and 6 h fail with
                    // "Hour not ascending (Row: 3)".
                    for (int i = 0; i < ListHourData.Count; i++)
                    {
                        if (Result)
                        {
                            HourData = (d_HourData)ListHourData[i];
                            Result = Result && HourData.OK_(out ertext);
                            if (HourData_before != null & Result)
                            {
                                if (HourData_before.Hour.Val >= HourData.Hour.Val)
                                {
                                    Result = false;
                                    ertext = BranoRia.SC_D.tr("Hour not ascending");
                                }
                            }
                            HourData_before = HourData;
                            if (!Result)
                            {
                                // Row numbers in the message are 1-based, while i is 0-based.
                                ertext = ertext + " (" + BranoRia.SC_D.tr("Row") + ": " + (i + 1).ToString() + ")";
                            }
                        }
                    }
                }
            }
            if (Result & coNotDB)
            {
                // Ventilation data is checked last and its result and message replace those of the
                // date and row checks.
                if (kind ==  PeriodsNr.Zone_VentilationMechanical)   // ist Lueftung
                {
                    Result = ((d_PeriodicDataVentZone)AddData).OK(out ertext);
                }
            }

            return Result;
        }

        /// <summary>
        /// Bounds are inclusive and the first failing row's 0-based index is returned; indexNotOK
        /// is also 0 when every row passes or the list is empty, so only the return value tells
        /// success.
        /// </summary>
        public bool OK_ValueRange(double wmin, double wmax, out int indexNotOK)
        {
            BranoRia.String_NV s1;
            d_HourData HourData;
            bool Result = true;

            indexNotOK = 0;
            for (int i = 0; i < ListHourData.Count; i++)
            {
                if (Result)
                {
                    HourData = (d_HourData)ListHourData[i];
                    s1 = (BranoRia.String_NV)HourData.HourData;
                    if (s1.Val < wmin | s1.Val > wmax)
                    {
                        Result = false;
                        indexNotOK = i;
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// dd shifts every value before drawing and summing; dailySum_SI_IP returns the area under
        /// the step curve over 0 to 24 h, converted to IP units when NumUnit needs it.
        /// </summary>
        public bool CreateOutputDiagram_WUFIplus(double Xpos, double Ypos, double dYtop, double WidthGrid, double HeightGrid,
            PeriodsNr kind, bool coName, int index_, out double dailySum_SI_IP, UNITid NumUnit, double dd, bool coNotDB, object def)
        {
            dailySum_SI_IP = 0;
            d_HourData HourData;
            string ertext = "";
            double value, value_before, hour_before;

            if (def != null)
            {
                if (def is d_PeriodsProfilesUniversal)
                {
                    d_PeriodsProfilesUniversal d = (d_PeriodsProfilesUniversal)def;
                    // A universal profile whose entry at index_ is flagged as not drawable prints
                    // a notice and draws nothing.
                    if (!d.listAdditionalData[index_].coDrawDiagram)
                    {
                        SC_Output.OP.NewText(0.5, 0, BranoRia.SC_D.tr("No diagram available."));
                        return false;
                    }
                }
            }


            ertext = "";
            value = 0;
            value_before = 0;
            hour_before = 0;

            if (OK(kind, out ertext, coNotDB))
            {
                double ymin = 0.0;
                double ymax = ymin;
                double ymin_, ymax_;
                double hour_ = 0.0;
                double hourMax_ = 24;
                double dY;
                double dx_ = 2;
                // The step curve needs one point for the first row, two for each later row and one
                // closing point at 24 h, so 1 + 2(n-1) + 1 = 2n; the minimum of 1 leaves room for
                // that closing point when the list is empty.
                int index2 = Math.Max(1, 2 * ListHourData.Count + 0);
                int index2_ = -1;
                double[] curve = new double[index2];
                double[] curve2 = new double[index2];
                Output_Diagram OD;

                for (int i = 0; i < ListHourData.Count; i++)
                {
                    HourData = (d_HourData)ListHourData[i];
                    value = (double)HourData.getData(index_).getValue() + dd;
                    if (i == 0)
                    {
                        ymin = value;
                        ymax = value;
                    }
                    else
                    {
                        if (ymin > value) ymin = value;
                        if (ymax < value) ymax = value;
                        index2_++;
                        curve[index2_] = HourData.Hour.Val;
                        // Each later row first repeats the previous value at its own hour, giving
                        // a vertical step instead of a slope, and adds the previous value times
                        // the elapsed hours; any time before the first row's hour adds nothing to
                        // the sum.
                        curve2[index2_] = curve2[index2_ - 1];
                        dailySum_SI_IP += (HourData.Hour.Val - hour_before) // in SI-X
                            * BranoRia.SC_D.ConvertToIPifNecessary(value_before, NumUnit);
                    }
                    index2_++;
                    curve[index2_] = HourData.Hour.Val;
                    curve2[index2_] = value;

                    hour_before = HourData.Hour.Val;
                    value_before = value;
                }
                // The last value holds until midnight; rows (0 h, 10) and (8 h, 20) give points
                // (0,10), (8,10), (8,20), (24,20) and a sum of 8*10 + 16*20 = 400.
                dailySum_SI_IP += (24d - hour_before)
                    * BranoRia.SC_D.ConvertToIPifNecessary(value_before, NumUnit);
                index2_++;
                curve[index2_] = 24;
                curve2[index2_] = value;

                // The y range comes from the unconverted minimum and maximum with about five
                // divisions, while the x axis is fixed at 0 to 24 h in steps of 2.
                SC_Output.Calc_Min_Max_dXY(ymin, ymax, 5, NumUnit, false, out ymin_, out ymax_, out dY);
                OD = SC_Output.OP.NewDiagram(Xpos, Ypos, dYtop, WidthGrid, HeightGrid, hour_, hourMax_, dx_, ymin_, ymax_, dY, NumUnit, (UNITid)30, true);
                OD.YGlob = Ypos;
                OD.descrBottom = BranoRia.SC_D.tr("Time") + " [h]";
                OD.distTextBottom = 0.5;

                OD.AddCurve(1, "", (enumPen)10, curve, curve2);

                return true;
            }
            else
            {
                SC_Output.OP.NewText(0.5, 0, ertext);
                return false;
            }
        }

        /// <summary>
        /// True when every row's value at indexData matches the first within 0.00001; dSNV ends as
        /// the last row's data item. An empty list returns true with dSNV null, so callers check
        /// Count first.
        /// </summary>
        public bool coHasDefaultValue(int indexData, out BranoRia.C_BaseData_N dSNV)
        {
            bool Result = true;
            d_HourData HourData;
            double number0 = 0;

            dSNV = null;
            for (int i = 0; i < ListHourData.Count; i++)
            {
                HourData = (d_HourData)ListHourData[i];
                dSNV = HourData.getData(indexData);
                if (i == 0) number0 = (double)dSNV.getValue();
                else
                {
                    if (!BranoRia.SC_D.NearlyEqual(number0, (double)dSNV.getValue(), 0.00001)) // ==, Timesteps von 0,25h
                    {
                        Result = false;
                    }
                }
            }
            return Result;
        }

        public void CreateOutput_WUFIplus(PeriodsNr kind, int indexData, string title, UNITid ui, int indexPeriod, object def)
        {
            double y = 0;
            double Y_p = 0;
            // This is 10/7, so the seven weekday columns share 10 units and with the two 3.5-wide
            // date columns fill the 17-unit page width.
            double hCell = 1.4285714285714285598;
            d_HourData HourData;
            BranoRia.C_BaseData_N dSNV = null;
            Output_SmallTable table1 = null;
            bool coDefault = ListHourData.Count > 0 && coHasDefaultValue(indexData, out dSNV);

            SC_Output.OP.NewGroup();
            // A positive indexPeriod shows the dates and weekday flags in a titled table;
            // otherwise only the title is printed and content starts 0.35 below it.
            if (indexPeriod > 0)
            {
                table1 = SC_Output.OP.NewSmallTable(title);
                table1.dYTop = 0;
                table1.BoolAsThick = true;
                table1.AddRow(BranoRia.SC_D.ColumnHeader("Begin", "End", "Mo", "Tue", "We", "Th", "Fr", "Sa", "Su"),
                    new double[] { 3.5, 3.5, hCell, hCell, hCell, hCell, hCell, hCell, hCell },
                    new int[] { 1, 1, 1, 1, 1, 1, 1, 1, 1 },
                    new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 });
                table1.AddRow(0.5, new object[] { Begin, End, DayWeek[0], DayWeek[1], DayWeek[2] , DayWeek[3] , DayWeek[4] , DayWeek[5], DayWeek[6] }, new int[] { -1 });
            }
            else
            {
                SC_Output.OP.NewText(0, 0, title, (enumFont)6);
                y = 0.35;
            }

            // A profile that is constant all day prints just that value with its unit as one row
            // of the period table.
            if (coDefault)
            {
                table1.AddRow(0.5, new object[] { dSNV.getValue().ToString() + " " + BranoRia.SC_D.sUnit(ui, false) }, new double[] { 17 }, new int[] { 1 }, new int[] { -1 });
                y = table1.getHeight();
            }
            else
            {
                double colHeader = 2;
                double diagramXsplit = 7;
                double hDiagram;
                double dailySum;
                string s1;

                // The day-profile table begins 0.15 below the period table, or below the title
                // when there is no period table.
                if (table1 != null) y = table1.getHeight();
                Y_p = 0.15;

                table1 = SC_Output.OP.NewSmallTable(BranoRia.SC_D.tr("Day-profile") + " " + BranoRia.SC_D.sUnit(ui, true));
                table1.dYTop = 0;
                table1.Y = y + Y_p;
                table1.YGlob = y + Y_p;

                table1.AddRow(BranoRia.SC_D.tr("Hour"), BranoRia.SC_D.tr("Value"), 0.5, 1.5, colHeader, 1, 1, new int[] { 0, 1 });
                for (int i = 0; i < ListHourData.Count; i++)
                {
                    HourData = (d_HourData)ListHourData[i];
                    dSNV = HourData.getData(indexData);
                    table1.AddRow(HourData.Hour, dSNV, 0.5, 1.5, colHeader, 1, 1, new int[] { 0 });
                }

                dailySum = 0;
                // The diagram sits right of the table, starting at x 7.5 with width 9.5, and is at
                // least 5 high or as high as the table, aligned below the table title.
                hDiagram = Math.Max(5, table1.getHeight());
                CreateOutputDiagram_WUFIplus(0.5 + diagramXsplit, y + Y_p + table1.HeightTitle, 0,  //XPos, YPos, YTop,
                    17 - 0.5 - diagramXsplit, hDiagram,//WidthGrid, HeightGrid,
                    kind,       //Zonedatenart
                    false,     // ()Name/Datum-Feld anzeigen
                    indexData,   //index in der Liste
                    out dailySum,//ergibt Summe in der Liste
                    ui, //Einheit
                    0,        //Verschiebung
                    true,
                    def); //default (wenn vorhanden)

                // The daily sum divided by 24 h gives the average, so a sum of 400 prints as
                // 16.67.
                s1 = BranoRia.SC_D.tr("Daily average") + " " + (dailySum / 24).ToString("#0.##");
                SC_Output.OP.NewText(17 - 0.5, y + Y_p, 0, s1, (enumFont)5, false, 2, 0);

                // Y_p grows by the diagram height plus 1.4 so that the frame and the group end
                // cover the table, the diagram and the text under it.
                hDiagram = hDiagram + 1.4;
                Y_p = Y_p + hDiagram;

                SC_Output.OP.NewRectangle(0, y, 17, Y_p);
            }

            SC_Output.OP.lastOutputGroup.dYTop = 0.15;
            // The group is closed with its full height y + Y_p and the page width of 17.
            SC_Output.OP.EndGroup(y + Y_p, 17, 0, 0, true);
        }
    }
}

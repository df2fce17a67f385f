/*
 * Holds one result curve of a graph. On each simulation step it pulls a value from the calculation
 * library, chosen by the identity's object type. It tracks minimum, maximum, a time-weighted sum,
 * thaw/freeze sign changes and per-month totals, and writes each value to a temporary results
 * file. Frequency plots later read the values back through Values_fVal, or use the last value
 * while the calculation is still running. NewMonth_CalcWUFIplus appends the month entries that the
 * per-step calls address by month index, and CalcMeanValeMonth_ finishes a month.
 * d_Curve_Identification carries the keys that pick the result source and match curves, and the
 * list classes create curves and identities.
 */
using System;
using BranoRia;

namespace Building_3D
{
    /// <summary>
    /// A Graph contains a List of Curves represented by d_Curve
    /// </summary>
    public class d_Curve : C_Basic
    {
        #region Public Variables

        public Int_N inde_x = new Int_N(-1);
        public Int_N UNITid_ = new Int_N(-1);
        /// <summary>
        /// A value below zero makes getNextValue_dll_ skip the curve entirely, so no value is read,
        /// tracked or written to the temporary file.
        /// </summary>
        public Int_N indexTmpFileResults = new Int_N(-1);
        public String_N Name = new String_N("", "Name", 100);
        public Double_N MinVal = new Double_N(0.0);
        public Double_N MaxVal = new Double_N(0.0);
        public Double_N MeanVal = new Double_N(0.0);
        /// <summary>
        /// Counted only for TypeObject 3 results with Nr_Result strictly between 1000000 and
        /// 2000000, and reset to zero by the initial-state call.
        /// </summary>
        public Double_N ThawFreezeCycles = new Double_N(0);
        public Double_N Weight = new Double_N(1.0);
        /// <summary>
        /// When set, month entries stay as time sums instead of being divided into means by
        /// CalcMeanValeMonth_.
        /// </summary>
        public Bool_N SumOverTime = new Bool_N(false);
        public Bool_N SelectedForExport = new Bool_N(false);  // checked if Results shall be displayed in function display results

        public C_SimpleArrayList Values = new C_SimpleArrayList(kindSimpleArrayList.Double);                       // Value over time
        public C_SimpleArrayList ValuesMonth = new C_SimpleArrayList(kindSimpleArrayList.List_Double_ListDataMonth);     // Value over time grouped by month
        /// <summary>
        /// Not part of any getObjects list; for thaw/freeze results getNextValue_dll_ stores the
        /// previous step's value here to detect sign changes.
        /// </summary>
        public double valMin;
        public double valMax;
        public double valMean;
        public d_Curve_Identification Identity = new d_Curve_Identification();
        
        public object o;            // object instance such as d_GroundCoupling
        public d_Graph graph;
        public int index_ = 0;
        /// <summary>
        /// Running sum of value × TimeStep_h, restarted by the initial-state call; not persisted
        /// and carried over only by setNotSavedDataToCurve.
        /// </summary>
        public double sum_Val_dTime = 0;
        /// <summary>
        /// Most recent step value, returned by Values_fVal while the calculation is running.
        /// </summary>
        public double lastValue = 0;
        public bool co;
        /// <summary>
        /// Stays 1 unless setmaterialDensity finds a layer density, e.g. a density of 1200 gives
        /// 12.
        /// </summary>
        public double MaterialDensity_kg_m3_div100 = 1;

        #endregion

        #region Constructor

        /// <summary>
        /// The owning graph is needed later by ToString for the case number.
        /// </summary>
        public d_Curve(d_Graph graph)
        {
            this.graph = graph;
            SC_ProgData.setHintNrs(this);
        }

        #endregion

        #region Functions

        /// <summary>
        /// Dialog and input check get labelled entries without the raw Values, optimization only
        /// the keys, SumOverTime, Weight and Identity, and every other mode the full list including
        /// Values. Runtime fields such as graph, index_, sum_Val_dTime and lastValue appear in none
        /// of these lists.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.Dialog || NumGetObjects == Num_GetObjects.CheckInput)
                base.getObjects(new object[] {  inde_x, "index",
                                                UNITid_, "UNITid",
                                                indexTmpFileResults, "indexTmpFileResults",
                                                Name, "Name",
                                                MinVal, "MinVal",
                                                MaxVal, "MaxVal",
                                                ValuesMonth, "ValuesMonth",
                                                "VelueMonth", SumOverTime, "SumOverTime",
                                                MeanVal, "MeanVal",
                                                ThawFreezeCycles, "ThawFreezeCycles",
                                                Weight, "Weight",
                                                SelectedForExport, "SelectedForExport",
                                                Identity, "Identity"});
            else if (NumGetObjects == Num_GetObjects.Optimization)
                base.getObjects(new object[] {  inde_x, UNITid_, indexTmpFileResults, SumOverTime, Weight,
                                                Identity});
            else
                base.getObjects(new object[] {  inde_x, UNITid_, indexTmpFileResults, 
                                                Name, 
                                                MinVal, 
                                                MaxVal,
                                                Values, 
                                                ValuesMonth, 
                                                SumOverTime, 
                                                MeanVal, 
                                                Weight, SelectedForExport,
                                Identity, ThawFreezeCycles});
        }

        /// <summary>
        /// Copies the runtime fields that no getObjects list carries onto another curve, so that
        /// curve keeps its graph, position, accumulated sum, extremes and object reference;
        /// lastValue and MaterialDensity_kg_m3_div100 are not copied.
        /// </summary>
        public void setNotSavedDataToCurve(d_Curve dc)
        {
            dc.graph = this.graph;
            dc.index_ = this.index_;
            dc.sum_Val_dTime = this.sum_Val_dTime;
            dc.valMin = this.valMin;
            dc.valMax = this.valMax;
            dc.valMean = this.valMean;
            dc.o = this.o;
        }

        public override string ToString()
        {
            // Case number, name without unit, a space and the unit text; graph must be set or this
            // throws.
            return graph.CaseNr() + getNameNotUnit() + " " + SC_D.sUnit((UNITid)UNITid_.Val, true);
        }

        /// <summary>
        /// Heat storage capacity = Specific heat capacity (J kg-1 K-1) x mass (kg); 
        /// Specific heat capacity = mass density (kg m-3) x specific heat capacity (J kg-1 K-1)
        /// for [J/(kg K)]: Water 4180, Air 1007
        /// </summary>
        public void setmaterialDensity(d_ComponentResults dcr)
        {
            // Reset first so a curve that is not a material result, or has no layer index, keeps
            // the neutral factor 1.
            this.MaterialDensity_kg_m3_div100 = 1.0;
			
			if(dcr != null)
				if (Identity.TypeObject.Val == 3 && Identity.AddInfo_Double.CountVal()>2)
				{
					// The third additional entry holds the layer index into dcr.ListLayers,
					// truncated to int; the layer's first basic parameter is taken as density and
					// divided by 100, e.g. 1200 becomes 12.
					int id = (int)Identity.AddInfo_Double.dVal(2);
					d_Layer currL = (d_Layer)dcr.ListLayers[id];
					double mDensity = currL.BasicParams.dVal(0);
					MaterialDensity_kg_m3_div100 = mDensity / 100.0;
				}
        }

        /// <summary>
        /// !Caution, this function is individual for every variable in the calculation program !
        /// </summary>
        /// <returns></returns>
        public string getNameNotUnit()
        {
            string s = "";
            if (Identity.TypeSubObject.Val > 0)
            {
                // The codes 100, 200, 1100 and 700 get a translated device name. Every positive
                // code appends the sub-object number, e.g. "Radiator 2, ", while unknown codes get
                // only " 2, ".
                if (Identity.TypeSubObject.Val == 100)
                    s = SC_D.tr("Radiator");
                else if (Identity.TypeSubObject.Val == 200)
                    s = SC_D.tr("TABS");
                else if (Identity.TypeSubObject.Val == 1100)
                    s = SC_D.tr("Cooling fountain");
                else if (Identity.TypeSubObject.Val == 700)
                    s = SC_D.tr("Inndoor air distribution unit");

                s += " " + Identity.NrSubObject.ToString() + ", ";
            }
                // Prefix, stored name, object type, object reference and additional doubles go to
                // d_Graph.getNameNotUnit, which builds the final text.
                return d_Graph.getNameNotUnit(s, Name.s, Identity.TypeObject.Val, o, Identity.AddInfo_Double.ToDoubleArray());
        }

        /// <summary>
        /// Only this function is used for optimization
        /// </summary>
        /// <param name="indexMonth">Index of month in this year 0-11</param>
        /// <param name="coNotInitialCond">
        /// True if no initial state, means value is from current state
        /// False if initial state
        /// </param>
        public void getNextValue_dll_(int indexMonth, bool coNotInitialCond)
        {
            // Curves without a temporary-file slot are skipped, and lastValue keeps its old value.
            if (indexTmpFileResults.Val > -1)
            {
                double cd = 0;
                // TypeObject picks the library call: 3 a component result at step position index_,
                // 4 a 3D monitor result, 5 external data filled into cd by reference, any other
                // type a plain result by kind and index. The positions of index_ and
                // KindResult_dll differ between the calls for types 3 and 4.
                if (Identity.TypeObject.Val == 3)
                    cd = SC_WUFIplus.getComponent_Result_dll_(SC_WUFIplus.idVar, Identity.index_o_dll.Val,
                        Identity.KindResult_dll.Val, index_);
                else if (Identity.TypeObject.Val == 4)
                    cd = SC_WUFIplus.getResultObject3DMonitor_dll(SC_WUFIplus.idVar, Identity.index_o_dll.Val,
                        index_, Identity.KindResult_dll.Val);
                else if (Identity.TypeObject.Val == 5)
                {
                    SC_WUFIplus.GetSetDataExt_dll(SC_WUFIplus.idVar, Identity.KindResult_dll.Val,
                        Identity.index_o_dll.Val, index_, Identity.Nr_Result.Val,
                        0, ref cd, null);
                }
                else
                    cd = SC_WUFIplus.getResult_dll(Identity.KindResult_dll.Val, Identity.index_o_dll.Val);

                // Extremwerte berechnen
                if (coNotInitialCond) // nicht Starttemperatur
                {
                    // Extremes only widen here, because the initial-state call seeded both with
                    // the first value.
                    if (this.MinVal.Val > cd)
                        this.MinVal.Val = cd;

                    if (this.MaxVal.Val < cd)
                        this.MaxVal.Val = cd;

                    // Time-weighted sum; e.g. values 10 then 12 at a 0.5 h step add 5 + 6 = 11.
                    sum_Val_dTime += (cd * SC_WUFIplus.TimeStep_h);

                    //Count Thaw Freeze cycles for a meterial and for "water ice total volume"
                    if (Identity.TypeObject.Val == 3)
                    {
                        // For these results valMin holds the previous step value, and a cycle
                        // counts only on a strict sign change. For example, 0.3 then -0.1 adds
                        // one, while passing through exactly 0 adds nothing.
                        if (Identity.Nr_Result.Val > 1000000 && Identity.Nr_Result.Val < 2000000)
                        {
                            if (valMin > 0 && cd < 0 || (valMin < 0 && cd > 0))
                                ThawFreezeCycles.Val++;

                            this.valMin = cd;
                        }
                    }

                    // Adds the step's value × TimeStep_h to the entry of the given month; the
                    // initial-state call adds nothing to any month.
                    ValuesMonth.AddValue(indexMonth, cd * SC_WUFIplus.TimeStep_h);
                }
                else    // Starttemperatur
                {
                    // The initial state seeds extremes and sum with the starting value and clears
                    // the cycle counter; valMin is not set here, so the first sign comparison uses
                    // its earlier content.
                    this.MinVal.Val = cd;
                    this.MaxVal.Val = cd;
                    sum_Val_dTime = cd * SC_WUFIplus.TimeStep_h;
                    ThawFreezeCycles.Val = 0;
                }

                // Every processed step, initial or not, writes its value to the temporary file
                // that Values_fVal later reads from.
                SC_WUFIplus.writeToTmpFile(cd);

                lastValue = cd;
            }
        }

        /// <summary>
        /// For one new month
        /// </summary>
        public void NewMonth_CalcWUFIplus()
        {
            // Appends one zeroed month entry; the indexMonth argument of later calls addresses
            // these entries.
            ValuesMonth.Add(0.0);
        }

        /// <summary>
        /// Unless SumOverTime is set, the month entry is divided by sumHours, turning accumulated
        /// value-hours into a mean; e.g. 14400 over 720 hours gives 20.
        /// </summary>
        public void CalcMeanValeMonth_(int indexMonth, double sumHours)
        {
            // Zeitliche Summe oder Mittelwert Berechnung:
            if (!SumOverTime.Val)
                ValuesMonth.DivideValue(indexMonth, sumHours);
        }

        /// <summary>
        /// Calculate frequency
        /// </summary>
        /// <param name="CentralValue">Central value of range</param>
        /// <param name="dX">Half of range value in Kelvin</param>
        /// <param name="xx">Output value: x values </param>
        /// <param name="yy">Output value: y values </param>
        /// <param name="Count">Count of all measurement values</param>
        /// <param name="multiplication">Multiplication factor</param>
        public void getXYvals_Frequency(double CentralValue, double dX, out double[] xx, out double[] yy, int Count, double multiplication)
        {
            xx = null;
            yy = null;

            // Init
            System.Collections.ArrayList xa = new System.Collections.ArrayList();
            System.Collections.ArrayList ya = new System.Collections.ArrayList();

            // Lower bound of range
            double tmpLowerValue = CentralValue;
            // Steps outward from CentralValue in whole dX steps until the bounds enclose MinVal
            // and MaxVal; dX must be positive or these loops never end. For example, centre 20, dX
            // 2 and a range of 15 to 24 give bounds 14 and 24.
            while (tmpLowerValue > MinVal.Val)
                tmpLowerValue = tmpLowerValue - dX;

            // Upper bound of range
            double tmpUpperValue = CentralValue;
            while (tmpUpperValue < MaxVal.Val)
                tmpUpperValue = tmpUpperValue + dX;

            double d = tmpLowerValue;
            double sum;
            double t1, t2;
            int i;

            // Each bin is centred on d with width dX, i.e. [d - dX/2, d + dX/2); the leading point
            // at the first lower edge with 0 % starts the curve.
            double dd = 0.5 * dX;
            xa.Add(d - dd);
            ya.Add(0.0);

            double val;
            // co is true only on the first pass, so the body runs at least once. In the example
            // the bin centres run from 14 to 24, the bins from [13,15) to [23,25), and xx becomes
            // 13, 15, …, 25.
            for (bool co = true; d <= tmpUpperValue | co; co = false)
            {
                sum = 0.0;
                t1 = d - dd;
                t2 = d + dd;

                // Scans the first Count values through Values_fVal and expresses each bin's hits
                // as a percent of Count; with Count 0 each percentage is 0/0, i.e. NaN.
                for (i = 0; i < Count; i++)
                {
                    val = (double)Values_fVal(i, multiplication);
                    if (val >= t1 && val < t2) sum++;
                }

                xa.Add(t2);
                ya.Add(sum * 100.0 / (double)Count);
                d += dX;
            }

            // Convert ArrayList to double[] array
            xx = xa.ToArray(typeof(double)) as double[];
            yy = ya.ToArray(typeof(double)) as double[];
        }

        /// <summary>
        /// While the calculation runs it ignores i and returns the last step value times
        /// multiplication, so every index gives the same number; otherwise it reads entry i from
        /// the temporary results file.
        /// </summary>
        public double Values_fVal(int i, double multiplication = 1.0)
        {
            if (SC_ProgData.isWUFIplusCalculating)
                return lastValue * multiplication;
            else
                return SC_WUFIplus.getValueFromTmpFileResults(i, this, multiplication);
        }

        /// <summary>
        /// Runs after both loading and saving, because coLoad is not checked; data below version 7
        /// drops its stored Values list.
        /// </summary>
        public override void BeforeAfter_LoadSave(bool before, bool coLoad)
        {
            if (!before) //after
            {
                // in Future all data / backward compatibility not needed
                if (SC_LS.DataVersion < 7)
                    Values.List.Clear();
            }
        }

        #endregion
    }

    /// <summary>
    /// A Graph contains a List of Curves represented by d_Curve
    /// </summary>
    public class List_Curve : C_BasicArrayList
    {
        #region Public Variables

        public d_Graph graph;

        #endregion

        #region Constructor

        public List_Curve(d_Graph g)
        {
            graph = g;
        }

        #endregion

        #region Functions

        /// <summary>
        /// Each created curve is bound to the graph this list was built for.
        /// </summary>
        public override object createObject()
        {
            return new d_Curve(graph);
        }
        #endregion
    }

    /// <summary>
    /// is used for identification of the type of an existing Curve
    /// </summary>
    public class d_Curve_Identification : C_Basic
    {
        #region Public Variables

        /// <summary>
        /// Together with Object_IdNr and Nr_Result it forms the key CurveIsChoosen compares; it
        /// also selects the library call in getNextValue_dll_, and the value 3 enables the layer
        /// lookup in setmaterialDensity.
        /// </summary>
        public Int_N TypeObject = new Int_N(-1);
        public Int_N Object_IdNr = new Int_N(-1);
        public Int_N Nr_Result = new Int_N(-1);
        public Int_N KindResult_dll = new Int_N(-1);
        public Int_N index_o_dll = new Int_N(-1);   // nr at dll function in c++
        public Int_N TypeSubObject = new Int_N(-1); // for every object type Radiator etc...
        public Int_N NrSubObject = new Int_N(-1);   // object nr inside of object  etc...

        /// <summary>
        /// Entry 2 holds the layer index read by setmaterialDensity.
        /// </summary>
        public C_SimpleArrayList AddInfo_Double = new C_SimpleArrayList(kindSimpleArrayList.List_Double_ListDataMonth);  // e.g. channelheight in duct

        public d_Curve dc = null;

        #endregion

        #region Functions

        /// <summary>
        /// Searches the variant's own graph first, then each component's result graph in order,
        /// keeping the first match; dc stays null when pV is null or no graph returns a curve.
        /// </summary>
        public void setCurve(d_Variant pV)
        {
            dc = null;
            if (pV != null)
            {
                dc = pV.Graph.getCurve_(this);

                if (dc == null)
                {
                    foreach (d_Component item in pV.Building.ListComponent)
                    {
                        if (dc == null)
                            dc = item.Results.Graph.getCurve_(this);
                    }
                }
            }
        }

        /// <summary>
        /// index_o_dll is left out of the dialog list but kept for optimization and storage, while
        /// AddInfo_Double is left out of the optimization list.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.Dialog || NumGetObjects == Num_GetObjects.CheckInput)
                base.getObjects(new object[] { TypeObject, "TypeObject", 
                    Object_IdNr, "Object_IdentNr", Nr_Result, "NrResult", 
                    KindResult_dll, "kindResult", 
                    TypeSubObject, "TypeSubObject", 
                    NrSubObject, "NrSubObject", 
                    AddInfo_Double, "AdditionalParams", "Param"});
            else if (NumGetObjects == Num_GetObjects.Optimization)
                base.getObjects(new object[] { TypeObject, Object_IdNr, Nr_Result, KindResult_dll, index_o_dll,
                                                TypeSubObject, NrSubObject});
            else
                base.getObjects(new object[] { TypeObject, Object_IdNr, Nr_Result, AddInfo_Double, 
                    KindResult_dll, index_o_dll, TypeSubObject, NrSubObject});
        }

        #endregion
    }

    /// <summary>
    /// Is used for every Graph as a List of identification of the type of an existing Curve
    /// </summary>
    public class List_Curve_Identification : C_BasicArrayList
    {
        #region Functions

        public override object createObject()
        {
            return new d_Curve_Identification();
        }

        /// <summary>
        /// Compares only TypeObject, Object_IdNr and Nr_Result; once a match is found, later items
        /// are not compared, and an empty list gives false.
        /// </summary>
        public bool CurveIsChoosen(d_Curve dc)
        {
            bool isNew = true;
            foreach (d_Curve_Identification item in this)
            {
                if (isNew)
                {
                    if (dc.Identity.TypeObject.Val == item.TypeObject.Val &&
                        dc.Identity.Object_IdNr.Val == item.Object_IdNr.Val &&
                        dc.Identity.Nr_Result.Val == item.Nr_Result.Val)
                        isNew = false;
                        
                }
            }

            return !isNew;
        }

        #endregion
    }
}

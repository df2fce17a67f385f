/*
 * Collects the result curves of one variant's calculation, arranges them in pages of diagrams, and
 * derives statistics and series for drawing and export. During a run,
 * ResetBeforeNewCalculateWUFIplus clears curves, pages and month buckets, and NewCurve_ registers
 * curves. NewMonth_CalcWUFIplus opens each month that After_CalcStep_WUFIplus then fills with step
 * values and hours. End_Calculate_WUFIplus computes monthly and overall means, or drops all curves
 * when at most one step ran. Pages are built with NewPage and makeDiagram, pruned by
 * SetGraphAfterGenerated_, and can be saved to or restored from a template list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BranoRia;

namespace Building_3D
{
    /// <summary>
    /// Bound to one d_Variant given at construction: its case number feeds CaseNr, its calculation
    /// period seeds the start and end values, and its IdentNr filters curve draws for export.
    /// typeResults is compared with typeGraph.batch to switch on batch-only selection and counting.
    /// </summary>
    public class d_Graph:C_Basic
    {
        /// <summary>
        /// Static, so it affects every graph at once: when true CaseNr returns the variant's case
        /// number followed by ", ", otherwise an empty string.
        /// </summary>
        public static bool coNameWithCaseNr = true;

        /// <summary>
        /// Curves are appended by NewCurve_ and addressed by position elsewhere: curve draws store
        /// indices into this list, getValueFromCurve reads by index, and the two
        /// operative-temperature methods take entry 0 as their reference curve.
        /// </summary>
        public List_Curve ListCurves;
		public d_Variant pVar;
        /// <summary>
        /// Set by CanExport: reset to 0 on every call and set to the counted number of export
        /// elements only when export is allowed.
        /// </summary>
        public int CountElExport ;
        public int typeResults;

        public DateTime_N DateTimeCalulation = new DateTime_N( DateTime.Now );
        /// <summary>
        /// Reset sets this to the calculation step length in hours. The series methods turn step
        /// indices into hours by multiplying with it, and DynamicMean and DailyMean divide by it,
        /// so it must be non-zero before they run.
        /// </summary>
        public String_NV TimeStep = new String_NV("Time step", UNITid.time, "1", 5, 0.1, 1);
        /// <summary>
        /// Both multiply factors must pass SC_D.isOK in CanExport before a non-batch export is
        /// allowed.
        /// </summary>
        public String_NV ExportTimeMultiply = new String_NV("Time multiply factor", UNITid.nodim, "1", 8, -1e20, 1e20);
        public String_NV ExportValuesMultiply = new String_NV("Values multiply factor", UNITid.nodim, "1", 8, -1e20, 1e20);
        /// <summary>
        /// These four values count in days, since the end is derived from hours divided by 24. The
        /// constructor seeds them from the variant, and End_Calculate_WUFIplus recomputes the end
        /// and resets the export window to the whole run.
        /// </summary>
        public Double_N CalcStart_WJD_ = new Double_N(0.0);
        public Double_N CalcEnd_WJD = new Double_N(0.0);
        public Double_N ExportStart_WJD = new Double_N(0.0);
        public Double_N ExportEnd_WJD = new Double_N(0.0);

        /// <summary>
        /// Used by CanExport in batch-mode runs for graphs that are not batch graphs: a curve
        /// counts toward export when it is chosen here or when ChooseAllCurves is true.
        /// </summary>
        public List_Curve_Identification ListCurveIdentification_Chosen = new List_Curve_Identification();
        /// <summary>
        /// Cleared both by the reset and by the end of a run, then rebuilt with NewPage and pruned
        /// by SetGraphAfterGenerated_.
        /// </summary>
        public List_Page ListPage = new List_Page();    // results gained from calculation thermal, thermal balance, moisture balance, batch
        /// <summary>
        /// CopyToRestoreTemplate copies between this list and ListPage in either direction.
        /// </summary>
        public List_Page ListPageTemplate = new List_Page();    // pages are saved in Page, used in normal mode 

        /// <summary>
        /// ResultsAvailable and End_Calculate_WUFIplus treat more than one step as having results;
        /// with one step or none the curves are discarded.
        /// </summary>
        public Int_N CountStepsCalc = new Int_N(0);   // number of steps calculated
        /// <summary>
        /// Index of the current month bucket in sumHoursMonthCalculated and DescrValuesMonth_. It
        /// is -1 until NewMonth_CalcWUFIplus runs, which increments it and adds one entry to both
        /// lists.
        /// </summary>
        public int indexMonth = -1;
        public Bool_N AttachHeading = new Bool_N(true);
        public Bool_N AttachDate = new Bool_N(true);
        public Bool_N AttachTime = new Bool_N(true);
        public Bool_N OnlyThermalCalculated = new Bool_N(false);
        public Bool_N MoistureBalanceThermalCalculated = new Bool_N(false);
        public String_N ExportFileName = new String_N("");
        /// <summary>
        /// One double per month holding the step hours added by After_CalcStep_WUFIplus for steps
        /// that are not the initial condition. End_Calculate_WUFIplus divides monthly sums by it,
        /// and MeanMonthly_Operative_Temperature uses it to find month ends.
        /// </summary>
        public C_SimpleArrayList sumHoursMonthCalculated = new C_SimpleArrayList(kindSimpleArrayList.Double);
        /// <summary>
        /// One label per month, made of the month number, a tilde and the year, kept in the same
        /// order as the hour buckets.
        /// </summary>
        public C_SimpleArrayList DescrValuesMonth_ = new C_SimpleArrayList(kindSimpleArrayList.String);
        public Int_NV SelectionGraphics = new Int_NV("Selection", 999, SC_ProgData.indexList_SelectionGraphics);
        /// <summary>
        /// Total hours for the overall mean. Reset seeds it from the hours the calculation has
        /// already counted, each non-initial step adds one step length, and the end of a run raises
        /// it to at least one step before dividing.
        /// </summary>
        public double sumHorsCalculated = 0.0;
        public bool coHasResults = false;
        public Bool_N ChooseAllCurves = new Bool_N("Choose all curves",true);


        /// <summary>
        /// Both page lists get a back reference to this graph before use. The export window starts
        /// equal to the variant's calculation period, converted to day values.
        /// </summary>
        public d_Graph(d_Variant pVar, int typeResults) 
        {
            this.pVar = pVar;
            this.typeResults = typeResults;
            ListCurves = new List_Curve(this);
            ListPage.graph = this;
            ListPage.SetMinUniqeIdentNr(1);
            ListPageTemplate.graph = this;
            CalcStart_WJD_.Val = SC_WUFIplus.DateTime_WJD(pVar.CalcStart.Val);
            CalcEnd_WJD.Val = SC_WUFIplus.DateTime_WJD(pVar.CalcEnd.Val);
            ExportStart_WJD.Val = CalcStart_WJD_.Val;
            ExportEnd_WJD.Val = CalcEnd_WJD.Val;
       }


        public string CaseNr()
        { 
            if (coNameWithCaseNr) return pVar.Case_Nr() + ", ";
            else return "";
        }


        /// <summary>
        /// After loading, rebuilds the identification data of every curve draw from the indices it
        /// stores into ListCurves, and stamps each draw with the given variant id. Must run after
        /// ListCurves is filled, since each stored index reads a curve from it.
        /// </summary>
        public void supplenent_d_Curve_IdentificationAfterLoad(int IdNr_Variant)
        {
            d_Curve act;
            d_Curve_Identification dci;
            foreach (d_Page d in ListPage)
            {
                foreach (d_Diagram dd in d.ListDiagram)
                {
                    foreach (d_CurveDraw dcd in dd.ListCurveDraw)
                    {
                        dcd.Case_IdNr.Val = IdNr_Variant;
                        // Cleared first so that a repeated call rebuilds the list instead of
                        // appending duplicates.
                        dcd.ListCurveIdentification.Clear();
                        for (int j = 0; j < dcd.Index_Curves_NU.CountVal(); j++)
                        {
                            // A negative stored index marks an empty slot and is skipped.
                            if (dcd.Index_Curves_NU.iVal(j) >= 0)
                            {
                                act = (d_Curve)ListCurves[dcd.Index_Curves_NU.iVal(j)];
                                // The curve's Nr_Result is overwritten with its position, so the
                                // identification built next records where the curve sits in
                                // ListCurves.
                                act.Identity.Nr_Result.Val = dcd.Index_Curves_NU.iVal(j);
                                dci = new d_Curve_Identification();
                                dci.Assign(act.Identity);
                                dcd.ListCurveIdentification.Add(dci);
                                // The object id goes into the field that matches the curve's
                                // object type. With several curves of one type on a draw, the last
                                // one processed sets the field; other types set none.
                                if (act.Identity.TypeObject.Val == (int)typeObject.Zone)
                                {
                                    dcd.Zone_IdNr.Val = act.Identity.Object_IdNr.Val;
                                }
                                else if (act.Identity.TypeObject.Val == (int)typeObject.Component)
                                { 
                                    dcd.Component_IdNr.Val = act.Identity.Object_IdNr.Val;
                                }
                                else if (act.Identity.TypeObject.Val == (int)typeObject.Object3D)
                                {
                                    dcd.Object3D_IdNr.Val = act.Identity.Object_IdNr.Val;
                                }
                                else if (act.Identity.TypeObject.Val == (int)typeObject.HVACSys)
                                {
                                    dcd.HVACSys_IdNr.Val = act.Identity.Object_IdNr.Val;
                                }
                            }
                        }
                        // The X-axis curve follows the same index rule: a negative index leaves
                        // CurveIdentX as it was.
                        if (dcd.Index_CurveX_NU.Val >= 0)
                        {
                            act = (d_Curve)ListCurves[dcd.Index_CurveX_NU.Val];
                            dcd.CurveIdentX.Assign(act.Identity);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Scans all curves and keeps the last one whose identity matches under the
        /// RSWUFILIGHTproject_ comparison mode; returns null when none matches.
        /// </summary>
        public d_Curve getCurve_(d_Curve_Identification dci)
        {
            d_Curve curve = null;
            foreach (d_Curve d in ListCurves)
            {
                if (dci.IdenticalAs(d.Identity, Num_GetObjects.RSWUFILIGHTproject_))
                {
                    curve = d;
                }
            }
            return curve;
        }

        /// <summary>
        /// Passes fields to the base class in one of three sets, chosen by mode. Batch and
        /// BatchCarry send each field with a label, and lists with an extra element label.
        /// ExportOptions sends only the six export settings. Any other mode sends the fields
        /// unlabelled in two calls, and only this set includes TimeStep, SelectionGraphics and
        /// ListPageTemplate.
        /// </summary>
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.Batch || NumGetObjects == Num_GetObjects.BatchCarry)
            {
                // The label strings travel with the fields, so renaming one changes what
                // base.getObjects receives for that field; spellings such as "ChoseAllCurves" are
                // passed exactly as written.
                base.getObjects(DateTimeCalulation, "DateTimeCalculation",
                                CalcStart_WJD_, "CalcStart_WJD_",
                                CalcEnd_WJD, "CalcEnd_WJD",
                                ListCurves, "Curves", "Curve",
                                ListPage, "Pages", "Page", 
                                CountStepsCalc, "CountStepsCalc_", 
                                ExportStart_WJD, "ExportStart_WJD", 
                                ExportEnd_WJD, "ExportEnd_WJD",
                                ExportTimeMultiply, "ExportTimeMultiply",
                                ExportValuesMultiply, "ExportValuesMultiply",
                                AttachHeading, "AttachHeading",
                                AttachDate, "AttachDate",
                                AttachTime, "AttachTime",
                                ExportFileName, "ExportFileName",
                                sumHoursMonthCalculated, "SumHoursMonthCalculated", "SumHourMonthCalculated",
                                DescrValuesMonth_, "DescrValuesMonth", "DescrValueMonth",
                                OnlyThermalCalculated, "OnlyThermalCalculated",
                                MoistureBalanceThermalCalculated, "MoistureBalanceThermalCalculated",
                                ChooseAllCurves, "ChoseAllCurves",
                                ListCurveIdentification_Chosen, "ListCurvesIdentityChosen", "CurveIdentity");
            }
            else if (NumGetObjects == Num_GetObjects.ExportOptions)
            {
                base.getObjects(AttachHeading,  AttachDate,  AttachTime, ExportFileName, ExportTimeMultiply, ExportValuesMultiply);
            }
            else
            { 
                base.getObjects(DateTimeCalulation,
                                CalcStart_WJD_,
                                CalcEnd_WJD,
                                ListCurves,
                                ListPage,
                                CountStepsCalc,
                                ExportStart_WJD,
                                ExportEnd_WJD,
                                ExportTimeMultiply,
                                ExportValuesMultiply,
                                AttachHeading,
                                AttachDate,
                                AttachTime,
                                ExportFileName,
                                sumHoursMonthCalculated,
                                DescrValuesMonth_,
                                OnlyThermalCalculated);
                // The second call adds the fields that the batch set leaves out, along with the
                // chosen-curve settings.
                base.getObjects(SelectionGraphics, 
                                ListPageTemplate, 
                                TimeStep, 
                                ListCurveIdentification_Chosen,
                                ChooseAllCurves,
                                MoistureBalanceThermalCalculated);
            }
        }


        /// <summary>
        /// Creates a curve, fills its identity from the arguments and appends it. inde_x is set to
        /// the count before the Add, so it equals the curve's position as long as ListCurves is
        /// only appended to: with 3 curves present, the new one gets 3.
        /// </summary>
        public d_Curve NewCurve_(int TypeObject, 
                                 UNITid PQ_Nr, 
                                 string Name, 
                                 int KindResult_dll, 
                                 bool SumOverTime, 
                                 int index_o_dll, 
                                 int IdNr, 
                                 int Nr_Result,
                                 params double[] AddInfoDouble)
        {
            d_Curve act = new d_Curve( this);
            act.inde_x.Val = ListCurves.Count;
            act.Name.s = Name;
            act.UNITid_.Val = (int)PQ_Nr;
            act.Identity.KindResult_dll.Val = KindResult_dll;
            act.Identity.index_o_dll.Val = index_o_dll;
            act.SumOverTime.Val = SumOverTime;
            act.Identity.TypeObject.Val = TypeObject;
            act.Identity.Object_IdNr.Val = IdNr;
            act.Identity.Nr_Result.Val = Nr_Result;
            // A params array is null only when a caller passes null explicitly; an omitted
            // argument gives an empty array and the loop adds nothing.
            if (AddInfoDouble != null)
            {
                for (int j = 0; j < AddInfoDouble.Length; j++)
                { 
                    act.Identity.AddInfo_Double.Add(AddInfoDouble[j]);
                }
            }
            ListCurves.Add(act);
            return act;
        }


        /// <summary>
        /// Runs the basic overload, then records the grid component index and the weight on the new
        /// curve.
        /// </summary>
        public d_Curve NewCurve_(    int TypeObject, 
                                     UNITid PQ_Nr, 
                                     string Name, 
                                     int KindResult_dll, 
                                     bool SumOverTime, 
                                     int index_o_dll, 
                                     int indexGridComponent,
                                     double Weight,
                                     int IdNr,
                                     int Nr_Result,
                                     params double[] AddInfoDouble)
        {
            d_Curve act = NewCurve_( TypeObject, PQ_Nr, Name, KindResult_dll, SumOverTime, index_o_dll, IdNr, Nr_Result, AddInfoDouble);
            act.index_ = indexGridComponent;
            act.Weight.Val = Weight;
            return act;
        }


        /// <summary>
        /// Creates one curve per entry of PQ_Nr, so Name, KindResult_dll and SumOverTime must be at
        /// least that long. Nr_Result rises by one per curve: a start of 10 with three units gives
        /// 10, 11 and 12. All the curves share the object, the index and the extra info.
        /// </summary>
        public void NewCurve_( int TypeObject, 
                               UNITid[] PQ_Nr, 
                               string[] Name, 
                               int[] KindResult_dll, 
                               bool[] SumOverTime, 
                               int index_o_dll, 
                               int IdNr, 
                               int Nr_Result,
                               params double[] AddInfoDouble)
        {
            int j;
            for (j = 0; j < PQ_Nr.Length; j++)
                NewCurve_( TypeObject, PQ_Nr[j], Name[j], KindResult_dll[j], SumOverTime[j], index_o_dll, IdNr, Nr_Result + j, AddInfoDouble);
        }


        /// <summary>
        /// Reads oo in groups of five: name, unit, result kind, sum-over-time flag and result
        /// number, so its length must be a multiple of five. Each slot must hold a boxed value of
        /// that type, because the casts unbox rather than convert; a boxed double in the
        /// result-kind slot throws.
        /// </summary>
        public void NewCurve_( int TypeObject, //for batch mode results
                               int IdNr_o,
                               int index_o_dll,
                               int index_,
                               int TypeSubObject,
                               int NrSubObject,
                               params object[] oo)
        {
            int n = oo.Length;
            UNITid PQ_Nr; 
            string Name;
            int KindResult_dll;
            int Nr_Result;
            bool SumOverTime;
            d_Curve act;
            // Ten entries create two curves, which share the object, the index and the sub-object
            // values.
            for (int j = 0; j < n; j += 5)
            {
                Name = (string)oo[j];
                PQ_Nr = (UNITid)oo[j + 1];
                KindResult_dll = (int)oo[j + 2];
                SumOverTime = (bool)oo[j + 3];
                Nr_Result = (int)oo[j + 4];
                // No extra info is passed here, so this call adds no AddInfo_Double values to
                // batch curves.
                act = NewCurve_(TypeObject, PQ_Nr, Name, KindResult_dll, SumOverTime, index_o_dll, IdNr_o, Nr_Result);
                act.index_ = index_;
                act.Identity.TypeSubObject.Val = TypeSubObject;
                act.Identity.NrSubObject.Val = NrSubObject;
            }
        }


        public d_Curve getCurveFromNr(int NrIdentCurve)
        {
            // Looks a curve up by its ident number through the list rather than by position, and
            // casts the result to d_Curve.
            return (d_Curve)this.ListCurves.getObjectWithNr(NrIdentCurve);
        }


        /// <summary>
        /// Prepares a new calculation. It empties curves, pages and month buckets and sets
        /// indexMonth back to -1, so NewMonth_CalcWUFIplus starts at bucket 0. Run parameters are
        /// copied from the static calculation state at this moment.
        /// </summary>
        public void ResetBeforeNewCalculateWUFIplus()
        {
            indexMonth = -1;
            ListCurves.Clear();
            sumHoursMonthCalculated.List.Clear();
            DescrValuesMonth_.List.Clear();
            ListPage.Clear();

            DateTimeCalulation.Val = DateTime.Now;
            CalcStart_WJD_.Val = pVar.CalcStart_WJD;
            TimeStep.Val = SC_WUFIplus.TimeStep_h;
            CountStepsCalc.Val = SC_WUFIplus.CountStepsEffectiveCalculated_;
            // The total starts from the hours the calculation has already counted, not from zero.
            sumHorsCalculated = SC_WUFIplus.CalcHoursAct;
            coHasResults = false;
        }


        /// <summary>
        /// Called after each calculation step, and every curve takes its next value for the current
        /// month. The month bucket and the total gain one step length only when coNotInitialCond is
        /// true, so the initial-condition step adds values but no hours.
        /// </summary>
        public void After_CalcStep_WUFIplus(bool coNotInitialCond)
        {
            foreach (d_Curve d in ListCurves)
            {
                d.getNextValue_dll_(indexMonth,coNotInitialCond);
            }
            if (coNotInitialCond)
            {
                // Writes into bucket indexMonth, which stays -1 until NewMonth_CalcWUFIplus has
                // run once.
                this.sumHoursMonthCalculated.AddValue(indexMonth, SC_WUFIplus.TimeStep_h);
                this.sumHorsCalculated += SC_WUFIplus.TimeStep_h;
            }
        }


        /// <summary>
        /// Opens a new month: moves indexMonth to a new bucket of zero hours, lets every curve open
        /// its month, and adds a label built from the current calculation date.
        /// </summary>
        public void NewMonth_CalcWUFIplus()
        {
            indexMonth += 1;
            this.sumHoursMonthCalculated.Add( 0.0);
            foreach (d_Curve d in ListCurves)
                d.NewMonth_CalcWUFIplus();
            DescrValuesMonth_.Add(SC_WUFIplus.Act_DateTime.Month.ToString() + "~" + SC_WUFIplus.Act_DateTime.Year.ToString());
        }


        /// <summary>
        /// Creates a page that records the object and part orientation it was made for, appends it
        /// to ListPage and returns it.
        /// </summary>
        public d_Page NewPage(string name, int IdNrObjectCreated, int TypeObjectCreated, int indexPartOrientation)
        {
            d_Page act = new d_Page(name,this);
            act.IdentNr_ObjectCreated.Val = IdNrObjectCreated;
            act.Type_ObjectCreated.Val = TypeObjectCreated;
            act.index_PartOrientation.Val = indexPartOrientation;
            ListPage.Add(act);
            return act;
        }


        /// <summary>
        /// Same as the overload above, then sets the page category.
        /// </summary>
        public d_Page NewPage(string name, int IdNrObjectCreated, int Category_Nr, int TypeObjectCreated, int indexPartOrientation)
        {
            d_Page act = NewPage(name, IdNrObjectCreated,  TypeObjectCreated, indexPartOrientation);
            act.Category.Val = Category_Nr;
            return act;
        }


        /// <summary>
        /// Finishes a run. Pages are cleared so they can be generated from the final curves. With
        /// more than one step, monthly means are computed for months that have recorded hours, and
        /// each curve's overall mean is its time-weighted sum over the total hours; otherwise all
        /// curves are dropped.
        /// </summary>
        public void End_Calculate_WUFIplus()
        {
            ListPage.Clear();
            CountStepsCalc.Val = SC_WUFIplus.CountStepsEffectiveCalculated_;
            // End in days is start plus hours over 24, so 8760 hours put the end 365 days after
            // CalcStartPreliminary_WJD.
            CalcEnd_WJD.Val = pVar.CalcStartPreliminary_WJD + SC_WUFIplus.CalcHoursAct / 24.0; 
            ExportStart_WJD.Val = CalcStart_WJD_.Val;
            ExportEnd_WJD.Val = CalcEnd_WJD.Val;
            if (CountStepsCalc.Val > 1)
            {
                double sum;
                for(int j = 0; j <= indexMonth; j++)
                { 
                    sum = sumHoursMonthCalculated.dVal(j);
                    // Months with almost no recorded hours are skipped, so no monthly sum is
                    // divided by zero.
                    if (sum > 1e-6)
                    { 
                        foreach (d_Curve d in ListCurves)
                            d.CalcMeanValeMonth_(j, sum);
                    }
                }
                // If the total is below one step, for example 0.5 h with a 1 h step, it becomes 1
                // h, which keeps the division below finite.
                if (sumHorsCalculated < SC_WUFIplus.TimeStep_h) sumHorsCalculated = SC_WUFIplus.TimeStep_h;
                foreach (d_Curve d in ListCurves)
                {
                    d.MeanVal.Val = d.sum_Val_dTime / sumHorsCalculated;
                    // Curves get their back reference to this graph here.
                    d.graph = this;
                }
            }
            else ListCurves.Clear();
        }


        /// <summary>
        /// Prepares one diagram to draw the whole run. An empty s gives a description "(start -
        /// end)" built from the run's day values; otherwise s is used as given. Diagrams whose
        /// NrSpecialDiagram is 10 keep their time-description flag and axis settings.
        /// </summary>
        public void SetGraphAfterGenerated_(d_Diagram dd, string s)
        { 
            dd.StartDraw_WJD.Val = CalcStart_WJD_.Val;
            dd.EndDraw_WJD.Val = CalcEnd_WJD.Val;
            if (s == "") dd.DescrTime.s = "(" + SC_WUFIplus.WJD_String(CalcStart_WJD_.Val) + " - " + SC_WUFIplus.WJD_String(CalcEnd_WJD.Val) + ")";
            else dd.DescrTime.s = s;
            if (dd.NrSpecialDiagram.Val != 10)
            {
                // The time description is shown exactly when the bottom description is.
                dd.DisplayDescrTime.Val = dd.DisplayDescrBottom.Val;
                dd.SetAxisFirst(true);
            }
        }


        /// <summary>
        /// Finalises all generated pages. It can first give each curve material density data from
        /// dcr. It then prepares every diagram that has curve draws, or every diagram when
        /// coComponent is true, and removes the diagrams and pages left empty.
        /// </summary>
        public void SetGraphAfterGenerated_(bool coComponent, d_ComponentResults dcr)
        {
            if (coComponent) 
            {
                foreach (d_Curve d in ListCurves) d.setmaterialDensity(dcr);
            }
            if (ListPage.Count > 0)
            {
                d_Page dp;
                // The period text is built once and shared by every diagram.
                string s = "(" + SC_WUFIplus.WJD_String(CalcStart_WJD_.Val) + " - " + SC_WUFIplus.WJD_String(CalcEnd_WJD.Val) + ")";
                for (int j = 0; j < ListPage.Count; j++)
                {
                    dp = (d_Page)ListPage[j];
                    d_Diagram dd;
                    for (int a = 0; a < dp.ListDiagram.Count; a++)
                    {
                        dd = (d_Diagram)dp.ListDiagram[a];
                        // The non-short-circuit | evaluates both sides, which changes nothing here
                        // because both sides are plain reads.
                        if (dd.ListCurveDraw.Count > 0 | coComponent)
                        {
                            SetGraphAfterGenerated_(dd, s);
                            // This count is taken before pruning, so it includes diagrams of this
                            // page that are removed later. A page holding a single diagram shows X
                            // labels and both descriptions.
                            if (dp.ListDiagram.Count < 2)
                            {
                                dd.DisplayLabelsX.Val = true;
                                dd.DisplayDescrBottom.Val = true;
                                dd.DisplayDescrTime.Val = true;
                            }
                        }
                        else
                        {
                            // Entries are set to null during the loop and removed after it, so the
                            // indices a and j stay valid while iterating.
                            dp.ListDiagram[a] = null;
                        }
                    }
                    dp.ListDiagram.RemoveNullObjects();
                    if( dp.ListDiagram.Count == 0)
                    {
                        // A page with no diagram left is dropped the same way, through a null
                        // entry.
                        ListPage[j] = null;
                    }
                }
                ListPage.RemoveNullObjects();
            }
        }


        /// <summary>
        /// MinMaxSumMean selects the result: 1 minimum, 2 maximum, 3 sum of the monthly values, 4
        /// overall mean. Any other value, or an index at or past the end, gives 0. With monthly
        /// values 2, 3 and 5, selector 3 returns 10.
        /// </summary>
        public double getValueFromCurve(int indexCurve, int MinMaxSumMean)
        {
            double erg = 0.0;
            if (indexCurve < ListCurves.Count)
            { 
                d_Curve dc = (d_Curve)ListCurves[indexCurve];
                if (MinMaxSumMean == 1) erg = dc.MinVal.Val;
                else if (MinMaxSumMean == 2) erg = dc.MaxVal.Val;
                else if (MinMaxSumMean == 3)
                {
                    for (int j = 0; j < dc.ValuesMonth.CountVal(); j++)
                        erg += dc.ValuesMonth.dVal(j);
                }
                else if (MinMaxSumMean == 4) erg = dc.MeanVal.Val;
            }
            return erg;
        }


        /// <summary>
        /// Mean of one curve over only those steps where a second curve is non-zero (magnitude
        /// above 1e-15). Each step weighs TimeStep.Val, so the result equals the plain average of
        /// the selected values: values 2, 4, 6 with condition 1, 0, 1 give (2 + 6) / 2 = 4. Returns
        /// 0 when fewer than 1e-4 hours are selected.
        /// </summary>
        public double getMeanValueFromCurve(int IndexCurve, int IndexCurveNotZero, double multiplication = 1.0)
        {
            double erg = 0.0;
            double sum1 = 0.0;
            double sum0 = 0.0;
            double dh = 0.0;
            if (IndexCurve < ListCurves.Count && IndexCurveNotZero < ListCurves.Count)
            {
                d_Curve dcVal = (d_Curve)ListCurves[IndexCurve];
                d_Curve dcNotZero = (d_Curve)ListCurves[IndexCurveNotZero];
                // The step count comes from the static calculation state, not from CountStepsCalc.
                int nStepAct = SC_WUFIplus.CountStepsEffectiveCalculated_;
                for (int j = 0; j < nStepAct; j++)
                { 
                    // The condition curve is read unscaled; only the value curve gets the
                    // multiplication factor.
                    if (Math.Abs(dcNotZero.Values_fVal(j, 1.0)) > 1e-15)
                    {
                        dh = TimeStep.Val;
                        sum0 += dh;
                        sum1 += dcVal.Values_fVal(j, multiplication) * dh;
                    }
                }
                if (sum0 > 1e-4) erg = sum1 / sum0; 
            }
            return erg;
        }


        

        /// <summary>
        /// Centred moving mean of the curve over steps indexStart to indexEnd, with a window of
        /// dhoursPlusMinus hours on each side. X is hours since indexStart. Both outputs stay null
        /// when the window is shorter than one step or the range is empty.
        /// </summary>
        public void DynamicMean(double dhoursPlusMinus, d_Curve dcVal, double multiplication, int indexStart, int indexEnd, out double[] X, out double[] Y)
        {
            Y = null;
            X = null;
            List<double> Yact = new List<double>();
            List<double> Xact = new List<double>();
            List<double> Yout = new List<double>();
            for (int j = 0; j < this.CountStepsCalc.Val; j++)
            {
                if (j >= indexStart && j <= indexEnd)
                {
                    Yact.Add((double)dcVal.Values_fVal(j, multiplication));
                    Xact.Add((j - indexStart) * this.TimeStep.Val);
                }
            }
            double sum = 0.0;
            // Only whole steps count: 3 h with a 1 h step gives 3, a window of 7 points, while 0.5
            // h gives 0 and no output.
            int indexPlusMinus = (int)(dhoursPlusMinus / this.TimeStep.Val);
            int nact = Yact.Count;
            int nsum = 1 + 2 * indexPlusMinus;
            if (indexPlusMinus > 0)
            {
                for (int j = 0; j < nact; j++)
                {
                    sum = 0.0;
                    for (int i = j - indexPlusMinus; i <= j + indexPlusMinus; i++)
                    {
                        int ii;
                        // Wrap-around. With nact = 100 and indexPlusMinus = 2, point 0 reads
                        // indices 98, 99, 0, 1, 2. If the window is wider than the range, it
                        // wraps around more than once.
                        if (i < 0) ii = ((i % nact) + nact) % nact;
                        else if (i >= nact) ii = i % nact;
                        else ii = i;
                        sum += Yact[ii];
                    }
                    // Every point divides by the full window size, and the wrap-around keeps the
                    // window full.
                    Yout.Add(sum / nsum);
                }
                if (nact > 0)
                {
                    Y = Yout.ToArray();
                    X = Xact.ToArray();
                }
            }
        }
        

        /// <summary>
        /// Frequency distribution of a curve over integer classes from (int)(MinVal - 3) to
        /// (int)(MaxVal + 4), with both extremes scaled by multiplication, weighted by time step
        /// hours. In accumulated mode each value also adds
        /// to every lower class, so Y[k] is the time spent at or above class k.
        /// </summary>
        public void Frequency(bool coAccumulated, d_Curve dcVal, double multiplication, int indexStart, int indexEnd, out double[] X, out double[] Y)
        {
            X = null;
            Y = null;
            double valAct;
            int indexAct;
            // Classes run from the smaller scaled extreme minus 3 to the larger plus 4, cut to
            // whole numbers by truncation toward zero. MinVal 12.4 and MaxVal 25.7 with factor 1
            // give classes 9 to 29, so n is 21. A minimum of -2.5 gives -5.5, which truncates to
            // -5.
            int indexMinusMinVal = (int)(Math.Min(dcVal.MinVal.Val * multiplication, dcVal.MaxVal.Val * multiplication) - 3);
            int imax = (int)(Math.Max(dcVal.MinVal.Val * multiplication, dcVal.MaxVal.Val * multiplication) + 4);
            int n = imax - indexMinusMinVal + 1;
            int nAccu = 0;
            X = new double[n];
            Y = new double[n];
            for (int j = indexMinusMinVal; j <= imax; j++)
                X[j - indexMinusMinVal] = j;
            // Starts at step 1, so step 0 never counts.
            for (int j = 1; j < this.CountStepsCalc.Val; j++)
            {
                if (j >= indexStart && j <= indexEnd)
                {
                    valAct = (double)dcVal.Values_fVal(j, multiplication);
                    // A value is placed by truncation. A value below the lowest class or above
                    // the highest class gives an index outside Y.
                    indexAct = (int)valAct - indexMinusMinVal;
                    // In accumulated mode with classes 9 to 29, a value of 11.7 lands at index 2
                    // and adds one step length to indices 0, 1 and 2.
                    if (coAccumulated)
                    {
                        for (int indexAccu = 0; indexAccu <= indexAct; indexAccu++)
                            Y[indexAccu] += this.TimeStep.Val;
                    }
                    else
                        Y[indexAct] += this.TimeStep.Val;
                }
            }
        }

        
        /// <summary>
        /// Returns daily means as a step line: each day gives two points, at its start hour and end
        /// hour, both at the day's mean. The first segment runs to the next whole day value after
        /// the calculation start, later ones a full day each, and the last one closes at step
        /// indexEnd - 1 with its own step count. Outputs stay null unless at least one segment
        /// closes.
        /// </summary>
        public void DailyMean( d_Curve dcVal, double multiplication, int indexStart, int indexEnd, out double[] X, out double[] Y)
        {
            X = null;
            Y = null;
            List<double> Yact = new List<double>();
            List<double> Xact = new List<double>();
            double sum = 0.0;
            // Hours from the start to the next whole day value: a start fraction of 0.25 gives (1
            // - 0.25) * 24 = 18 hours.
            double timeOffsetFirst = (Math.Ceiling(this.CalcStart_WJD_.Val) - this.CalcStart_WJD_.Val) * 24.0;
            double timeBefore = 0.0;
            double valAct;
            double timeAct;
            double iact = 0.0;
            // With a 1 h step a day has 24 steps, and the 18 h offset above gives a first segment
            // of 18 steps.
            int nStepsDay = (int)(24.0 / this.TimeStep.Val);
            int actC = (int)(timeOffsetFirst / this.TimeStep.Val); 
            int indexEndM = indexEnd - 1;
            int indexNumPointsDay;
            bool coLast = false;
            // A start exactly on a whole day gives an offset of 0, so the first segment is a full
            // day.
            if (actC < 1) actC = nStepsDay;
            for (int j = 1; j < this.CountStepsCalc.Val; j++)
            {
                if (j >= indexStart && j <= indexEndM)
                {
                    coLast = j == indexEndM;
                    sum += (double)dcVal.Values_fVal(j, multiplication);
                    iact += 1;
                    if (iact == actC || coLast)
                    {
                        if (coLast)
                        {
                            // The last segment averages over the steps it actually collected.
                            actC = (int)iact;
                        }
                        // X is hours since indexStart, and timeBefore starts at 0 for the first
                        // segment.
                        timeAct =  (j - indexStart) * this.TimeStep.Val;
                        valAct = sum / actC;
                        Xact.Add(timeBefore);
                        Yact.Add(valAct);
                        Xact.Add(timeAct);
                        Yact.Add(valAct);
                        indexNumPointsDay = indexEnd - j;
                        // The next segment is one day or the steps left up to indexEnd, whichever
                        // is fewer.
                        if (indexNumPointsDay < nStepsDay) actC = indexNumPointsDay;
                        else actC = nStepsDay;
                        sum = 0.0;
                        iact = 0;
                        timeBefore = timeAct;
                    }
                }
            }
            if (Xact.Count > 1)
            {
                X = Xact.ToArray();
                Y = Yact.ToArray();
            }
        }


        /// <summary>
        /// Pairs each curve value with a weighted running mean of daily means of the reference
        /// curve, entry 0 of ListCurves. Needs a run longer than 168 hours; otherwise X and Y stay
        /// null. Points are collected only from the step after the seventh daily mean is complete,
        /// and only within indexStart to indexEnd.
        /// </summary>
        public void MeanGliding_Operative_Temperature(d_Curve dcVal, double multiplication, int indexStart, int indexEnd, out double[] X, out double[] Y)
        {
            X = null;
            Y = null;
            ArrayList Xact = new ArrayList();
            ArrayList Yact = new ArrayList();
            ArrayList Yglide = new ArrayList();
            d_Curve dTemp = (d_Curve)ListCurves[0];    // Temperature must be the first Curve
            int nStepsAll = this.CountStepsCalc.Val;
            double timeAll = nStepsAll * this.TimeStep.Val;
            if (timeAll > 168) // 7 days
            {
                int day, month, year;
                double hour;
                double timeStep = this.TimeStep.Val;
                double sum = 0.0;
                double sumH = 0;
                double glidingMean = 0;
                bool coStart = false;
                // hour starts at the hour value returned for the calculation start, so the first
                // daily total closes when that value plus the collected step hours reaches 24.
                SC_WUFIplus.WJDtoDatum(this.CalcStart_WJD_.Val, SC_D.BoolInt(false), out year, out month, out day, out hour);
                for (int j = 0; j < nStepsAll; j++)
                {
                    /// activate reading  at startpoint
                    if (coStart)
                    {
                        // X takes the mean of the days already completed, because it is appended
                        // before the current step enters the day total.
                        if (j >= indexStart && j <= indexEnd)
                        {
                            Xact.Add(glidingMean);
                            Yact.Add((double)dcVal.Values_fVal(j, multiplication));
                        }
                    }
                    /// the mean daily values
                    sum += dTemp.Values_fVal(j,multiplication) * timeStep;
                    // The same multiplication factor scales the reference curve too.
                    hour += timeStep;
                    sumH += timeStep;
                    if (hour >= 24)
                    {
                        if( sumH > 0.001)
                        {
                            // The newest daily mean goes to the front. The list keeps growing, but
                            // only the first seven entries are read.
                            Yglide.Insert(0, (double)(sum / sumH));
                            if (Yglide.Count > 6)
                            {
                                // The weights 1, 0.8, 0.6, 0.5, 0.4, 0.3 and 0.2, newest first,
                                // sum to 3.8, hence the division: seven daily means of 20 give 20
                                // * 3.8 / 3.8 = 20.
                                glidingMean = (double)Yglide[0]      +
                                              (double)Yglide[1] * 0.8 +
                                              (double)Yglide[2] * 0.6 +
                                              (double)Yglide[3] * 0.5 +
                                              (double)Yglide[4] * 0.4 +
                                              (double)Yglide[5] * 0.3 +
                                              (double)Yglide[6] * 0.2;
                                glidingMean /= 3.8;
                                // From here on, every step in range is recorded.
                                coStart = true;
                            }
                        }
                        sumH = 0;
                        sum = 0;
                        hour = 0;
                    }

                }
                if (Xact.Count > 0)
                {
                    X = (double[])Xact.ToArray(typeof(double));
                    Y = (double[])Yact.ToArray(typeof(double));
                }

            }
        }


        /// <summary>
        /// Pairs each curve value with a monthly reference: the midpoint of the highest and lowest
        /// daily mean of curve 0 in that month. Month ends are found by adding step hours up to
        /// each entry of sumHoursMonthCalculated. Steps are stored with X = 0.0 and get the monthly
        /// value once their month ends; steps after the last month that ends keep 0.0.
        /// </summary>
        public void MeanMonthly_Operative_Temperature(d_Curve dcVal, double multiplication, int indexStart, int indexEnd, out double[] X, out double[] Y)
        {
            X = null;
            Y = null;
            d_Curve dTemp = (d_Curve)ListCurves[0];    // Temperature must be the first Curve
            int day, month, year;
            double GMTplus;
            int nStepsAll = this.CountStepsCalc.Val;
            int indexSumH = 0;
            int indexLastAktual = 0;
            if (nStepsAll > 1)
            {
                ArrayList Xact = new ArrayList();
                ArrayList Yact = new ArrayList();

                double timeStep = this.TimeStep.Val;
                double sumD = 0.0;
                double sumH = 0;
                double sumHMonthAct = 0;
                double meanAct;
                double sumHmonth;
                double monthlyMean = 0;
                double valMax = 0;
                double valMin = 0;
                bool coFirst = true;
               
                // GMTplus starts from the value returned for the calculation start, so the first
                // day total closes when it plus the collected hours reaches 24.
                SC_WUFIplus.WJDtoDatum(this.CalcStart_WJD_.Val, SC_D.BoolInt(false), out year, out month, out day, out GMTplus);
                sumHmonth = this.sumHoursMonthCalculated.dVal(0);
                for (int j = 0; j < nStepsAll; j++)
                {
                    if (j >= indexStart && j <= indexEnd)
                    {
                        Xact.Add(0.0);
                        Yact.Add((double)dcVal.Values_fVal(j, multiplication));
                    }
                    ///Tmean daily values
                    sumD += dTemp.Values_fVal(j, multiplication) * timeStep;
                    GMTplus += timeStep;
                    sumH += timeStep;
                    sumHMonthAct += timeStep;
                    ///Tmean minmax month values
                    if (GMTplus >= 24)
                    {
                        if (sumH > 0.001)
                        {
                            meanAct = (double)(sumD / sumH);
                            // Updates the month's extremes; coFirst makes the first daily mean of
                            // each month set both of them.
                            SC_D.controlMinMax(coFirst, meanAct, ref valMax, ref valMin);
                            coFirst = false;
                        }
                        sumH = 0;
                        sumD = 0;
                        GMTplus = 0;
                    }
                    ///monthly Tmean
                    if (sumHMonthAct >= sumHmonth)
                    {
                        sumHMonthAct = 0;
                        // Daily means ranging from 4 to 10 give a midpoint of 7.
                        monthlyMean = 0.5 * (valMax + valMin);
                        // Rewrites X for every step in the exported range since the previous month
                        // end. Xact[i - indexStart] matches step i because Xact gains one entry
                        // per step, in order, from indexStart.
                        for (int i = indexLastAktual; i <= j; i++)
                        {
                            if (i >= indexStart && i <= indexEnd)
                                Xact[i - indexStart] = (double)monthlyMean;
                        }
                        coFirst = true;
                        indexSumH = indexSumH + 1;
                        indexLastAktual = j + 1;
                        // Past the last bucket, sumHmonth keeps its value, so any later month ends
                        // are detected with the last month's length.
                        if (indexSumH < this.sumHoursMonthCalculated.CountVal())
                        {
                            sumHmonth = this.sumHoursMonthCalculated.dVal(indexSumH);
                        }
                    }

                }
                if (Xact.Count > 0)
                {
                    X = (double[])Xact.ToArray(typeof(double));
                    Y = (double[])Yact.ToArray(typeof(double));
                }

            }
        }


        /// <summary>
        /// More than one step counts as having results, the same test End_Calculate_WUFIplus
        /// applies before keeping curves.
        /// </summary>
        public bool ResultsAvailable()
        {return CountStepsCalc.Val > 1;}


        /// <summary>
        /// true saves ListPage into the template; false restores ListPage from the template and
        /// lets the variant rebind its objects to the graphics. An empty source list leaves the
        /// target unchanged.
        /// </summary>
        public void CopyToRestoreTemplate(bool coToTemplate)
        {
            if (coToTemplate)
            {
                if(ListPage.Count > 0)
                {
                    ListPageTemplate.Assign(ListPage);
                }
            }
            else
            {
                if (ListPageTemplate.Count > 0)
                {
                    ListPage.Assign(ListPageTemplate);
                    pVar.SetObjectsToGraphics();
                }
            }
        }


        /// <summary>
        /// Maximum, minimum and time-weighted mean of dc over the window, clipped to the run. Step
        /// j ends at CalcStart_WJD_ + (j + 1) step hours / 24 and counts when that end lies in
        /// (start, end]. With dcCondition set, only steps where it exceeds 1e-5 count. Returns
        /// false, with all outputs 0, when no results exist, the clipped window is empty or no step
        /// counts.
        /// </summary>
        public bool getMaxMinMeanCurve(d_Curve dc, d_Curve dcCondition, double Start_WJD, double End_WJD, out double wMax, out double wMin, out double wMean)
        {
            bool ok = false; wMax = 0; wMin = 0; wMean = 0;
            if (ResultsAvailable())
            {
                double start = Start_WJD;
                double end = End_WJD;
                if (start < CalcStart_WJD_.Val) start = CalcStart_WJD_.Val;
                if (end > CalcEnd_WJD.Val) end = CalcEnd_WJD.Val;
                if (end > start)
                {
                    // Example: run start 100.0, 1 h steps, window 100.5 to 101.0. Step ends are
                    // 100 + (j + 1) / 24, so steps 12 to 23 count, twelve in all. The loop stops
                    // once a step end has passed end.
                    double aktWJD = CalcStart_WJD_.Val;
                    double aktV; double aktTime; double dt;
                    double actSum = 0.0;
                    double sumTime = 0.0;
                    bool coF = true;
                    bool coCondition = dcCondition != null;
                    // Stays true without a condition curve, so every step in the window counts.
                    bool oldCondi = true;
                    for (int j = 0, n = CountStepsCalc.Val; aktWJD <= end && j < n; j++)
                    {
                        aktTime = (j + 1) * TimeStep.Val;
                        aktWJD = CalcStart_WJD_.Val + aktTime / 24.0;
                        if (aktWJD > start && aktWJD <= end)
                        {
                            if (coCondition)
                            {
                                oldCondi = dcCondition.Values_fVal(j, 1) > 1e-5;
                            }
                            if (oldCondi)
                            {
                                aktV = dc.Values_fVal(j, 1);
                                dt = TimeStep.Val;
                                if (coF)
                                {
                                    wMax = aktV;
                                    wMin = wMax;
                                    coF = false;
                                }
                                else
                                {
                                    if (aktV > wMax) wMax = aktV;
                                    if (aktV < wMin) wMin = aktV;
                                }
                                actSum += aktV * dt;
                                sumTime += dt;

                            }
                        }
                    }
                    if (sumTime > 1e-5)
                    {
                        wMean = actSum / sumTime;
                        ok = true;
                    }
                }
            }
            return ok;
        }


        /// <summary>
        /// Computes the statistics for every curve over the given dates, with no condition, and
        /// stores them on the curve. Returns true only when every curve succeeded; an empty list
        /// gives true.
        /// </summary>
        public bool getMaxMinMeanCurve(DateTime Start_DT, DateTime End_DT)
        {
            bool ok = true;
            bool oneOk;
            d_Curve dcCond = null;
            double Start_WJD = SC_WUFIplus.DateTime_WJD(Start_DT);
            double End_WJD = SC_WUFIplus.DateTime_WJD(End_DT);
            d_Curve d;
            for (int j = 0; j < ListCurves.Count; j++)
            {
                d = (d_Curve)ListCurves[j];
                oneOk = getMaxMinMeanCurve(d, dcCond, Start_WJD, End_WJD, out d.valMax, out d.valMin, out d.valMean);
                ok &= oneOk;
            }
            return ok;
        }


        /// <summary>
        /// Collects curve draws from diagrams whose X axis is time in hours. With
        /// coExcludeCurvesFromOtherVariants, only draws stamped with this variant's IdentNr are
        /// kept; otherwise curveOk stays true and all are kept.
        /// </summary>
        public ArrayList getAllCurvesDraw_XAxisIsTime_h(bool coExcludeCurvesFromOtherVariants)
        {
            bool curveOk = true;
            ArrayList o = new ArrayList();
            foreach (d_Page dp in ListPage)
            {
                foreach (d_Diagram dd in dp.ListDiagram)
                {
                    if (dd.XAxisIsTime_h())
                    {
                        foreach (d_CurveDraw dcDraw in dd.ListCurveDraw)
                        {
                            if (coExcludeCurvesFromOtherVariants) curveOk = dcDraw.Case_IdNr.Val == pVar.IdentNr.Val;
                            if (curveOk) o.Add(dcDraw);
                        }
                    }
                }
            }
            return o;
        }

        
        /// <summary>
        /// Returns the curves whose indexTmpFileResults is above -1.
        /// </summary>
        public ArrayList getAllCurvesCalculated()
        {
            ArrayList curves = new ArrayList();
            foreach (d_Curve dc in this.ListCurves)
            {
                if (dc.indexTmpFileResults.Val > -1) curves.Add(dc);               
            }
            return curves;
        }


        /// <summary>
        /// Works only for batch graphs; other types get an empty list. iart 1 takes time-axis draws
        /// that match an enabled batch output option. iart 2 takes draws on any diagram whose
        /// TypeSpecialCurve is 10. Any other value adds nothing.
        /// </summary>
        public ArrayList getAllCurvesDrawBatchMode(int iart)
        {
            ArrayList o = new ArrayList();
            if (this.typeResults == (int)typeGraph.batch)
            {
                foreach (d_Page dp in ListPage)
                {
                    foreach (d_Diagram dd in dp.ListDiagram)
                    {
                        if (iart == 1) //only aver time
                        {
                            if (dd.XAxisIsTime_h())
                            {
                                foreach (d_CurveDraw dcDraw in dd.ListCurveDraw)
                                {
                                    bool coAdd = true;
                                    // The nested ifs keep coAdd true as soon as one pairing holds:
                                    // WC layers with kindCurves 5, RH layers with 3, T layers with
                                    // 2, result windows, or fluxes. Only when none holds does the
                                    // boundary-condition option combined with isRandbedingung
                                    // decide. For example, kindCurves 3 with
                                    // Output_RHLayers_BatchMode on is added whatever the other
                                    // options are.
                                    if (!SC_ProgData.Options.Output_WCLayers_BatchMode.Val || dcDraw.kindCurves.Val != 5)
                                        if (!SC_ProgData.Options.Output_RHLayers_BatchMode.Val || dcDraw.kindCurves.Val != 3)
                                            if (!SC_ProgData.Options.Output_TLayers_BatchMode.Val || dcDraw.kindCurves.Val != 2)
                                                if (!SC_ProgData.Options.Output_ResultsWindows_BatchMode.Val || !dcDraw.isResultWindow)
                                                    if (!SC_ProgData.Options.Output_HeatMoistureFluxes_BatchMode.Val || !dcDraw.isFlux)
                                                        coAdd = SC_ProgData.Options.Output_BoundaryConditions_BatchMode.Val && dcDraw.isRandbedingung;
                                    if (coAdd)
                                    {
                                        o.Add(dcDraw);
                                    }
                                }
                            }
                        }
                        else if (iart == 2)// setspecial
                        {
                            foreach (d_CurveDraw dcDraw in dd.ListCurveDraw)
                            {
                                if (dcDraw.TypeSpecialCurve.Val == 10) o.Add(dcDraw);
                            }                            
                        }
                    }
                }
            }
            return o;
        }


        /// <summary>
        /// Counts what would be exported and decides whether export may go ahead. ertext and
        /// coResultsChosen report the reason when it may not, and CountElExport is set only on
        /// success.
        /// </summary>
        public bool CanExport(out ArrayList listCurveDrawXTime, out string ertext, out bool coResultsChosen, ArrayList ListCurvesMonPos)
        {
            bool ok = false;
            int num = 0;
            ertext = "";
            coResultsChosen = true;
            CountElExport = 0;
            d_Curve dc;
            d_CurveDraw dcdraw;
            // In a batch-mode run the count is the batch draws plus either the monitor positions,
            // for batch graphs when either option is on, or the chosen curves, for other graphs.
            if (SC_ProgData.coBatchModeR)
            {
                listCurveDrawXTime = getAllCurvesDrawBatchMode(1);
                num = listCurveDrawXTime.Count;
                if (typeResults == (int)typeGraph.batch)
                {
                    if (SC_ProgData.Options.Output_MonitorPos_BatchMode.Val || SC_ProgData.Options.Output_SurfaceConditions_BatchMode.Val)
                        num += ListCurvesMonPos.Count;
                }
                else
                {
                    for (int j = 0; j < this.ListCurves.Count; j++)
                    {
                        dc = (d_Curve)this.ListCurves[j];
                        if (this.ListCurveIdentification_Chosen.CurveIsChoosen(dc) || this.ChooseAllCurves.Val) num++;
                    }
                }
            }
            else
            {
                // Otherwise, curves and time-axis draws of this variant count when they are
                // flagged SelectedForExport.
                listCurveDrawXTime = getAllCurvesDraw_XAxisIsTime_h(true);
                for (int j = 0; j < this.ListCurves.Count; j++)
                {
                    dc = (d_Curve)this.ListCurves[j];
                    if (dc.SelectedForExport.Val) num++;
                }
                for (int j = 0; j < listCurveDrawXTime.Count; j++)
                {
                    dcdraw = (d_CurveDraw)listCurveDrawXTime[j];
                    if (dcdraw.SelectedForExport.Val) num++;
                }
            }
            if (num == 0)
            {
                coResultsChosen = false;
                ertext = SC_D.tr("No results choosen for export");
            }
            else if (SC_ProgData.coBatchModeR)
            {
                // Batch-mode runs skip the window check and the factor check.
                ok = true; 
                CountElExport = num;
            }
            else
            { 
                // The window must be longer than one step, converted to days: with a 1 h step, end
                // must be more than 1/24 day after start.
                if (ExportEnd_WJD.Val > ExportStart_WJD.Val + TimeStep.Val / 24)
                {
                    if (SC_D.isOK(out ertext, ExportTimeMultiply, ExportValuesMultiply))
                    {
                        ok = true;
                        CountElExport = num;
                    }
                    else
                    {
                        // A failed factor check shows a warning box as well as returning ertext.
                        MessageBox.Show(ertext, SC_D.tr("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else ertext = SC_D.tr("Export end <= start + time step");
            }
            return ok;
        }


        #region class methods

        /// <summary>
        /// Builds the label of a zone, 3D object or HVAC system from o, or a deleted-object text
        /// when o is null, and returns true for these three types only. Other types, Component
        /// among them, return false with an empty label. o must be of the class that matches
        /// TypeObject, because it is cast directly.
        /// </summary>
        public static bool Object_Nr(int TypeObject, object o, out string onr)
        {
            onr = "";
            bool ok = false;
            if (TypeObject == (int)typeObject.Zone)
            {
                if (o == null) onr = SC_D.tr("Zone (deleted)");
                else
                {
                    d_Zone dz = (d_Zone)o;
                    onr = dz.Z_Nr();
                }
                ok = true;
            }
            else if (TypeObject == (int)typeObject.Object3D)
            {
                if (o == null) onr = SC_D.tr("3D-Object (deleted)");
                else
                {
                    d_3Dobject do3d = (d_3Dobject)o;
                    onr = do3d.O_Nr();
                }
                ok = true;
            }
            else if (TypeObject == (int)typeObject.HVACSys)
            {
                if (o == null) onr = SC_D.tr("System (deleted)");
                else
                {
                    d_HVACsys dh = (d_HVACsys)o;
                    onr = dh.S_Nr();
                }
                ok = true;
            }
            return ok;
        }


        /// <summary>
        /// Builds a display name from beforeName and name passed through SC_D.tr, with the object
        /// label in front when Object_Nr supplies one. Component names also draw on AddInfo_Double:
        /// entry 0 selects the result kind, entry 1 a part orientation index, and entries 2 and 3 a
        /// layer index and a length.
        /// </summary>
        public static string getNameNotUnit(string beforeName, string name, int TypeObject, object o, params double[] AddInfo_Double)
        {
            string erg = beforeName + SC_D.tr(name);
            string snr;
            if (Object_Nr(TypeObject, o, out snr))
            {
                erg = snr + ": " + erg;
            }
            if (TypeObject == (int)typeObject.Component)
            {
                if (AddInfo_Double != null)
                {
                    if (o != null && AddInfo_Double.Length > 1)
                    {
                        d_Component dc = (d_Component)o;
                        int indexAddinfo_resultKind = (int)AddInfo_Double[0];
                        // Kinds below 4 with a non-negative orientation index put in front the
                        // one-based number, the short orientation name, the azimuth and the area
                        // with its unit; index 0 becomes "1: ".
                        if (indexAddinfo_resultKind < 4)
                        {
                            int indexPOrit_ = (int)AddInfo_Double[1];
                            if (indexPOrit_ >= 0)
                            {
                                d_PartOrientationLastCalc dpolc = (d_PartOrientationLastCalc)dc.Results.ListPartOrientationLastCalc[indexPOrit_];
                                int orit = dpolc.orientation.Val;
                                double aav = dpolc.Area.Val;
                                double azi = dpolc.Azimuth_N_.Val;
                                erg = (indexPOrit_ + 1).ToString() + ": " + SC_D.getListDatafromNr_Name(SC_ProgData.indexListOrientationShort, orit) + 
                                      " (" + SC_D.tr("A") + azi.ToString("#0.#") + "°, " + SC_D.ConvertToIPifNecessary(aav, UNITid.area).ToString("#0.##") + " " + SC_D.sUnit(UNITid.area, false) + "): " + erg;
                            }
                        }
                        // These branches read entries 2 and 3, so callers must pass that many
                        // values for these kinds. The Three case also reads the layer after
                        // indexLayAct, which must exist.
                        if (indexAddinfo_resultKind == (int)komp_dim.Two)
                        {
                            int indexLayAct = (int)AddInfo_Double[2];
                            d_Layer dl = (d_Layer)dc.Results.ListLayers[indexLayAct];
                            // The length goes through ConvertToIPifNecessary before formatting and
                            // is followed by the matching unit text.
                            double dt = SC_D.ConvertToIPifNecessary(AddInfo_Double[3], UNITid.length);
                            erg = erg + " (" + dl.name.s + ", " + dt.ToString("#0.###") + " " + SC_D.sUnit(UNITid.length, false) + ")";
                        }
                        else if (indexAddinfo_resultKind == (int)komp_dim.Three)
                        {
                            int indexLayAct = (int)AddInfo_Double[2];
                            d_Layer dl = (d_Layer)dc.Results.ListLayers[indexLayAct];
                            d_Layer dln = (d_Layer)dc.Results.ListLayers[indexLayAct + 1];
                            erg = erg + " (" + dl.name.s + "/" + dln.name.s + ")";
                        }
                    }

                }
            }
            return erg;
        }


        /// <summary>
        /// Numbers 1 to 22 map to fixed colours; 0, negatives and anything above 22 give black.
        /// </summary>
        public static Color getColor(int inr)
        {
            Color c = Color.Black;           
            switch (inr)
            {
                case 1: c = Color.Red; break;
                case 2: c = Color.Blue; break;
                case 3: c = Color.Green; break;
                case 4: c = Color.DarkGray; break;
                case 5: c = Color.Salmon; break;
                case 6: c = Color.DarkCyan; break;
                case 7: c = Color.LightGreen; break;
                case 8: c = Color.LightBlue; break;
                case 9: c = Color.LawnGreen; break;
                case 10: c = Color.LightSteelBlue; break;
                case 11: c = Color.SeaGreen; break;
                case 12: c = Color.Silver; break;
                case 13: c = Color.SkyBlue; break;
                case 14: c = Color.Teal; break;
                case 15: c = Color.YellowGreen; break;
                case 16: c = Color.Violet; break;
                case 17: c = Color.SaddleBrown; break;
                case 18: c = Color.SandyBrown; break;
                case 19: c = Color.Pink; break;
                case 20: c = Color.Olive; break;
                case 21: c = Color.Navy; break;
                case 22: c = Color.Moccasin; break;
            }
            return c;
        }


        //diagrams

        public d_Diagram makeDiagram(string Name,
                                     double Left, 
                                     double Top, 
                                     double Width, 
                                     double Height, 
                                     int TypeObjectCreated, 
                                     int IdentNrObjectCreated,
                                     int indexPartOrientation)
        {
            // Creates a diagram with the given geometry, each value passed through setValue_SI,
            // and records the object it was made for. The diagram is not added to a page; the
            // caller does that.
            d_Diagram d = new d_Diagram(this);
            d.Name.s = Name;
            d.Left.setValue_SI(Left);
            d.Top.setValue_SI(Top);
            d.Width.setValue_SI(Width);
            d.Height.setValue_SI(Height);
            d.Type_ObjectCreated.Val = TypeObjectCreated;
            d.IdentNr_ObjectCreated.Val = IdentNrObjectCreated;
            d.index_PartOrientation.Val = indexPartOrientation;
            return d;
        }


        /// <summary>
        /// NrPos picks a preset box as left, top, width, height: 0 is 4, 4, 12, 10; 1 and 10 are 4,
        /// 2, 12, 8; 2 is 4, 10.7, 12, 8; 20 is 4, 12.7, 12, 8; -1 is 4, 2, 10, 14. Any other value
        /// leaves all four at 0. Position 1 ends at 2 + 8 = 10, just above position 2 at 10.7.
        /// </summary>
        public d_Diagram makeDiagram(string Name, int NrPos, UNITid UNITidY, UNITid UNITidX, string descrLeft, string descrBottom, int TypeObjectCreated, int IdentNrObjectCreated, int indexPartOrientation)
        {
            double Top = 0;
            double Left = 0;
            double Width = 0;
            double Height = 0;
            if (NrPos == 0)
            {
                Left = 4;
                Top = 4;
                Width = 12;
                Height = 10;
            }
            else if (NrPos == 1)
            {
                Left = 4;
                Top = 2;
                Width = 12;
                Height = 8;
            }
            else if (NrPos == 10)
            {
                Left = 4;
                Top = 2;
                Width = 12;
                Height = 8;
            }
            else if (NrPos == 2)
            {
                Left = 4;
                Top = 10.7;
                Width = 12;
                Height = 8;
            }
            else if (NrPos == 20)
            {
                Left = 4;
                Top = 12.7;
                Width = 12;
                Height = 8;
            }
            else if (NrPos == -1) //extra time axis
            {
                Left = 4;
                Top = 2;
                Width = 10;
                Height = 14;
            }

            d_Diagram d = makeDiagram(Name, Left, Top, Width, Height, TypeObjectCreated, IdentNrObjectCreated, indexPartOrientation);
            // Only position 1 hides the X labels and the bottom description; 10 shares its box but
            // keeps them.
            if (NrPos == 1)
            {
                d.DisplayLabelsX.Val = false;
                d.DisplayDescrBottom.Val = false;
            }
            d.UNITid_Y.Val = (int)UNITidY;
            d.UNITid_X.Val = (int)UNITidX;
            d.DescrBottom.s = descrBottom;
            d.DescrLeft.s = descrLeft;
            return d;
        }
        

        public d_Diagram makeDiagram(string Name, int NrPos, UNITid UNITidY, UNITid UNITidX, int TypeObjectCreated, int IdentNrObjectCreated, int indexPartOrientation)
        {
            // The left description repeats Name, and the bottom one is "Time" passed through
            // SC_D.tr.
            return makeDiagram(Name, NrPos, UNITidY, UNITidX,  Name, SC_D.tr("Time"), TypeObjectCreated, IdentNrObjectCreated, indexPartOrientation);
        }


        public d_Diagram makeDiagram(string Name, int NrPos, UNITid UNITidY, UNITid UNITidX, string descrLeft, int TypeObjectCreated, int IdentNrObjectCreated, int indexPartOrientation)
        {
            // Same as the overload above, but the caller gives the left description.
            return makeDiagram(Name, NrPos, UNITidY, UNITidX, descrLeft, SC_D.tr("Time"), TypeObjectCreated, IdentNrObjectCreated, indexPartOrientation);
        }
	    #endregion

    

      
    }
}

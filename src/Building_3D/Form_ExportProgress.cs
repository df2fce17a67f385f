/*
 * Exports simulation result curves of one or more graphs into fixed-width text files while showing
 * a progress dialog with a cancel button. Before the form is shown, the caller sets the first
 * graph and its name through Initialize, plus the base file name in batch mode. Showing the form
 * runs DoExport. DoExport walks the first graph, the variant graph and the graphs of components in
 * heated zones, pointing the shared field g at each one in turn and calling Export_g. Export_g
 * opens one file per graph and writes the heading and column captions through Heading_. It then
 * writes one row per time step by calling ExportPartData repeatedly, 50 steps per call, so the
 * window can process a cancel click between batches. In batch mode, profile files are also
 * written.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using BranoRia;

using RS_Film;


namespace Building_3D
{
    public class Form_ExportProgress : Form
    {
        /// <summary>
        /// Base path for batch-mode files; zone, component and profile suffixes are appended in
        /// CreateFile_ExcelSheet. When empty in batch mode, Export_g exports nothing.
        /// </summary>
        public string fileNameBatchR = "";	// Export File for Batch Mode


        /// <summary>
        /// g is the graph currently being exported; DoExport reassigns it before each Export_g
        /// call, and every writing method reads it. gFirst is the graph passed to Initialize,
        /// skipped wherever it turns up again so it is not exported twice.
        /// </summary>
        private d_Graph         g, gFirst;
        /// <summary>
        /// indexGlob is the time-step index that ExportPartData advances across calls;
        /// InitializeExport resets it to 0 for each new file.
        /// </summary>
        private int 			iRowGlob = 0, indexGlob = 0,
            iRowOffset = 1, iColOffset = 1;
        private bool			coExportAllResults;

        private int			    HelpID;

        /// <summary>
        /// Cleared by a cancel click or at the end of DoExport; it stops ExportPartData, the row
        /// loop in Export_g and the remaining graphs in DoExport, and it switches button1 from
        /// cancelling to closing.
        /// </summary>
        private bool Exporting;				// is Exporting being performed ?
        private bool coExcel = false;       // Export Excel Sheets
        /// <summary>
        /// True while sw holds an open file, so the cancel handler and Export_g close it only once.
        /// </summary>
        private bool sw_opened;

        // hourly calculation
        private double Act_WJD;
        /// <summary>
        /// Hours of the last time step before the export window; subtracted so the time column
        /// starts counting from there.
        /// </summary>
        private double dHour = (double)0;

        private System.IO.StreamWriter sw;

        private ArrayList alistCurveDraw;
        private ArrayList ListCurvesMonPos;
        /// <summary>
        /// Column sources in file order, rebuilt by Heading_ and read by ExportPartData; holds both
        /// d_Curve and d_CurveDraw objects.
        /// </summary>
        private ArrayList ListAllOutputCurves;
        private ArrayList listSS = new ArrayList();
        private string NameFirst;

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.TextBox textBoxStatus;

        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Exporting starts true, so the first button click is treated as a cancel request.
        /// </summary>
        public Form_ExportProgress()
        {
            // init parts
            InitializeComponent();

            HelpID = 105;

            Exporting = true;
            sw_opened = false;

            // Translation is skipped in the designer, where the application's translation tables
            // are not loaded.
            if (!DesignMode)
                SC_D.Translate_Form(this);
        }
        /// <summary>
        /// Writes one heading line only when the graph asks for headings; the caption line of
        /// column labels written by Heading_ does not depend on this flag.
        /// </summary>
        public void Heading(string s)
        {
            if (g.AttachHeading.Val)
            {
                if (coExcel == true)
                {    
                    // Excel
                }
                else
                    sw.WriteLine(s);
            }
        }
        /// <summary>
        /// Writes the file header and a caption line, and fixes the column order that
        /// ExportPartData must follow: date, time, monitor-position curves, selected graph curves,
        /// then curve draws. For profiles the first column is X instead of date and time. Each
        /// caption is padded to the same width (25 for date, 15 for others) that the data rows use,
        /// so captions line up with values.
        /// </summary>
        public void Heading_(string Name, bool coProfiles)
        {
            List<string> listAppendix = new List<string>();
            List<int> listCharAppendix = new List<int>();
            ListAllOutputCurves = new ArrayList();

            string sApp = SC_D.tr("Col.") + " ";
            string Factor = "1";

            Heading(SC_D.tr("Export of WUFIplus results") + ": " + Name);
            Heading(SC_D.tr("Calculation time") + ": " + SC_WUFIplus.WJD_String(g.CalcStart_WJD_.Val) + " - " + SC_WUFIplus.WJD_String(g.CalcEnd_WJD.Val));
            Heading(SC_D.tr("Export time") + ": " + SC_WUFIplus.WJD_String(g.ExportStart_WJD.Val) + " - " + SC_WUFIplus.WJD_String(g.ExportEnd_WJD.Val));

            // Batch mode writes unscaled values (ExportPartData uses a multiplier of 1), so the
            // header reports 1 there.
            if (!SC_ProgData.coBatchModeR)
                Factor = g.ExportValuesMultiply.s;

            Heading(SC_D.tr("Values multiplied by") + " " + Factor);

            if (coProfiles)
            {
                // For profiles, Export_g sets CountElExport to the number of profile curves
                // beforehand; this adds the X column, so 3 profiles give 4 columns.
                g.CountElExport++;
            }
            else
            {
                // In batch mode the Date and Time columns are always counted and captioned, and
                // ExportPartData writes them in batch mode as well, so the count and the data agree.
                if (g.AttachDate.Val || SC_ProgData.coBatchModeR)
                    g.CountElExport++;
                if (g.AttachTime.Val || SC_ProgData.coBatchModeR)
                    g.CountElExport++;
            }

            int el = 1;
            Heading(SC_D.tr("Count of columns") + ": " + g.CountElExport.ToString());

            bool coCurveIsSelected = false;

            if (coProfiles)
            {
                Heading(el.ToString() + " - X " + SC_D.sUnit(UNITid.UNIT_LENGTH, true));
                listAppendix.Add(sApp + el.ToString());
                listCharAppendix.Add(15);
                el++;
            }
            else
            {
                if (g.AttachDate.Val || SC_ProgData.coBatchModeR)
                {
                    Heading(el.ToString() + " - " + SC_D.tr("Date / Time"));
                    listAppendix.Add(sApp + el.ToString());
                    listCharAppendix.Add(25);
                    el++;
                }

                if (g.AttachTime.Val || SC_ProgData.coBatchModeR)
                {
                    string s = el.ToString() + " - " + SC_D.tr("Time ascending") + " [h]";
                    if (!SC_ProgData.coBatchModeR)
                        s += ", " + SC_D.tr("multiplied by") + " " + g.ExportTimeMultiply.s;
                    Heading(s);
                    listAppendix.Add(sApp + el.ToString());
                    listCharAppendix.Add(15);
                    el++;
                }

                d_Curve cu;
                // Monitor-position curves are only added in batch mode when one of the two options
                // asks for them, and they come before the graph's own curves.
                if (SC_ProgData.coBatchModeR && (SC_ProgData.Options.Output_MonitorPos_BatchMode.Val || SC_ProgData.Options.Output_SurfaceConditions_BatchMode.Val))
                {
                    if (ListCurvesMonPos != null)
                    {
                        for (int i = 0; i < ListCurvesMonPos.Count; i++)
                        {
                            cu = (d_Curve)ListCurvesMonPos[i];
                            ListAllOutputCurves.Add(cu);
                            Heading(el.ToString() + " - " + cu.ToString());

                            listAppendix.Add(sApp + el.ToString());
                            listCharAppendix.Add(15);
                            el++;
                        }
                    }
                }
                for (int i = 0; i < g.ListCurves.Count; i++)
                {
                    cu = (d_Curve)g.ListCurves[i];

                    if (SC_ProgData.coBatchModeR)
                    {
                        // Batch mode chooses curves by the graph's curve list or the choose-all
                        // flag, and only when typeResults is 1. Interactive mode uses each curve's
                        // own export flag. Either way, curves with a negative indexTmpFileResults
                        // are left out.
                        coCurveIsSelected = (g.typeResults == 1) && (cu.indexTmpFileResults.Val > -1)
                            && (g.ListCurveIdentification_Chosen.CurveIsChoosen(cu) || g.ChooseAllCurves.Val);
                    }
                    else
                        coCurveIsSelected = (cu.SelectedForExport.Val) && (cu.indexTmpFileResults.Val > -1);

                    if (coCurveIsSelected)
                    {
                        ListAllOutputCurves.Add(cu);
                        Heading(el.ToString() + " - " + cu.ToString());

                        listAppendix.Add(sApp + el.ToString());
                        listCharAppendix.Add(15);
                        el++;
                    }
                }
            }

            d_CurveDraw cd;
            for (int i = 0; i < alistCurveDraw.Count; i++)
            {
                cd = (d_CurveDraw)alistCurveDraw[i];

                if (SC_ProgData.coBatchModeR)
                {
                    // In batch mode every curve draw returned by CanExport or
                    // getAllCurvesDrawBatchMode becomes a column.
                    coCurveIsSelected = true;
                }
                else
                    coCurveIsSelected = cd.SelectedForExport.Val;

                if (coCurveIsSelected)
                {
                    ListAllOutputCurves.Add(cd);
                    Heading(el.ToString() + " - " + cd.ToString());

                    listAppendix.Add(sApp + el.ToString());
                    listCharAppendix.Add(15);
                    el++;
                }
            }

            el = 1;
            // The caption line gives each column a "Col. N" label, padded to that column's width.
            for (int i = 0; i < listAppendix.Count; i++)
            {
                if (coExcel == true)
                {    
                    // Excel
                }
                else
                    SC_D.WriteConstDist(sw, listAppendix[i], listCharAppendix[i]);

                el++;
            }
            if (!coExcel)
                sw.WriteLine();
            iRowOffset++;
        }
        /// <summary>
        /// Must be called before the form is shown, because DoExport starts from gFirst and
        /// NameFirst.
        /// </summary>
        public void Initialize(d_Graph g, string NameFirst)
        {
            this.gFirst = g;             
            coExportAllResults = g.pVar.ExportAllOtherData.Val;
            this.NameFirst = NameFirst;
            coExcel = false;
        }
        /// <summary>
        /// Writes up to 50 time steps per call, starting at indexGlob, and returns false once
        /// indexGlob has passed CountStepsCalc. Steps 0 through CountStepsCalc are all visited.
        /// Only steps inside the export window become rows, and each row's values follow
        /// ListAllOutputCurves in the order set by Heading_.
        /// </summary>
        public bool ExportPartData()
        {
            bool result = true;
            string st;
            d_Curve crv;
            d_CurveDraw cd;
            float f = (float)0;
            double dMaxTime, dMinTime;
            double dMultVal = (double)1;
            double dMultTime = (double)1;

            if (!SC_ProgData.coBatchModeR)
            {
                // TimeStep is in hours, so TimeStep/240 days is a tenth of a step; this margin
                // keeps boundary steps from being lost to rounding. With a 1 h step the window
                // widens by 6 minutes on each side.
                dMinTime = g.ExportStart_WJD.Val - g.TimeStep.Val / (double)240;
                dMaxTime = g.ExportEnd_WJD.Val + g.TimeStep.Val / (double)240;
                dMultVal = g.ExportValuesMultiply.Val;
                dMultTime = g.ExportTimeMultiply.Val;
            }
            else
            {
                // Batch mode always exports the whole calculation period.
                dMinTime = g.CalcStart_WJD_.Val - g.TimeStep.Val / (double)240;
                dMaxTime = g.CalcEnd_WJD.Val + g.TimeStep.Val / (double)240;
                dMultVal = 1;
                dMultTime = 1;
            }

            for (int i = 0; i < 50; i++)
            {
                if (Exporting == true)
                {
                    //--- Execute all pending .......
                    result = indexGlob <= g.CountStepsCalc.Val;

                    if (result == true)
                    {
                        //--- Change value
                        double t = indexGlob * g.TimeStep.Val;
                        // t is in hours and WJD is in days, hence the division by 24.
                        Act_WJD = g.CalcStart_WJD_.Val + t / 24;

                        if (Act_WJD >= dMinTime && Act_WJD <= dMaxTime)
                        {
                            int el = 0;

                            //--- Date / Time / Profiles and x
                            if (g.AttachDate.Val || SC_ProgData.coBatchModeR)
                            {
                                // The option chooses between a system DateTime string and the
                                // program's own date format; the second gets 0.00001 day (under
                                // one second) added first.
                                if (SC_ProgData.Options.DateTime_System.Val)
                                    st = SC_WUFIplus.WJD_DateTime(Act_WJD, true).ToString();
                                else
                                    st = SC_WUFIplus.WJD_String(Act_WJD + 0.00001);

                                if (coExcel == true)
                                {    
                                    // Excel
                                }
                                else
                                {
                                    SC_D.WriteConstDist(sw, st, 25);
                                }
                                el++;
                            }
                            if (g.AttachTime.Val || SC_ProgData.coBatchModeR)
                            {
                                // Hours since the last step before the window. With a 1 h step and
                                // the window starting at step 10, dHour is 9, so the first row
                                // shows 1, then 2, and so on, before the time multiplier.
                                f = (float)((t - dHour) * dMultTime);

                                if (coExcel == true)
                                {    
                                    // Excel
                                }
                                else
                                {
                                    SC_D.WriteConstDist(sw, f.ToString(), 15);
                                }
                                el++;
                            }

                            for (int j = 0; j < ListAllOutputCurves.Count; j++)
                            {
                                if (ListAllOutputCurves[j] is d_Curve)
                                {
                                    crv = (d_Curve)ListAllOutputCurves[j];
                                    // Values are converted to IP units when needed and then scaled
                                    // by the export multiplier, using the curve's own unit.
                                    f = (float)(SC_D.ConvertToIPifNecessary(crv.Values_fVal(indexGlob), (UNITid)crv.UNITid_.Val) * dMultVal);
                                }
                                else if (ListAllOutputCurves[j] is d_CurveDraw)
                                {
                                    cd = (d_CurveDraw)ListAllOutputCurves[j];
                                    f = (float)(SC_D.ConvertToIPifNecessary(cd.getValueTimeDependend(indexGlob, false), cd.getUNITid()) * dMultVal);
                                }

                                if (coExcel == true)
                                {    
                                    // Excel
                                }
                                else
                                {
                                    SC_D.WriteConstDist(sw, f.ToString(), 15);
                                }
                                el++;
                            }

                            if (!coExcel)
                                sw.WriteLine();
                            
                            iRowGlob++;
                        }
                        else
                        {
                            // Updated for every step outside the window, so when the first
                            // in-window step arrives it holds the time of the step just before it.
                            dHour = t;
                        }

                    }

                    // The progress bar is only updated interactively. The integer arithmetic gives
                    // whole percent, capped at 100 because indexGlob can run past CountStepsCalc
                    // within the last batch.
                    if (!SC_ProgData.coBatchModeR)
                        progressBar1.Value = Math.Min(100, 100 * indexGlob / g.CountStepsCalc.Val);

                    indexGlob++;
                }
            }
            return result;
        }
        private void Form_ExportProgress_Shown(object sender, EventArgs e)
        {
            DoExport();
        }
        
        /// <summary>
        /// Runs between ExportPartData batches, through Application.DoEvents in Export_g. While the
        /// modal question is open the export is paused. If the user answers No, Exporting is set
        /// back to true and the export resumes. After a Yes, or once DoExport has finished, the
        /// next click closes and disposes the form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (Exporting == true)
            {   // If Exporting is true we can cancel the process
                // Cleared before asking, so nothing continues exporting while the question is
                // open.
                Exporting = false;
                if (MessageBox.Show(SC_D.tr("Do you want to cancel exporting data at this stage ?"),
                    SC_D.tr("Question"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    button1.Text = "Close";

                    AddInfo(" ", true, false);
                    AddInfo(SC_D.tr("Export cancelled by user") + ".", true, false);
                    if (sw_opened)
                    {
                        // The file is closed here, and sw_opened is reset so that Export_g does
                        // not close it a second time.
                        sw.Close();
                        sw_opened = false;
                    }
                }
                else
                    Exporting = true;
            }
            else
            {   // button1.Text == "Close"
                Close();
                Dispose();
            }
        }

        /// <summary>
        /// Resets the step counters and progress for a new file and writes its heading. It must run
        /// after the file is opened and before ExportPartData.
        /// </summary>
        public void InitializeExport(string Name)
        {
            iRowOffset = 1;
            indexGlob = 0;
            iRowGlob = 0;
            dHour = (double)0;
            progressBar1.Value = 0;

            Heading_(Name, false);
        }
        /// <summary>
        /// Status lines are always written in interactive mode; in batch mode they are written only
        /// when coAlsoBatchMode is true.
        /// </summary>
        private void AddInfo(string s, bool coNewLine, bool coAlsoBatchMode)
        {
            if (!SC_ProgData.coBatchModeR || coAlsoBatchMode)
            {
                textBoxStatus.AppendText(s);
                if (coNewLine)
                    textBoxStatus.AppendText(Environment.NewLine);
            }
        }

#region Excel/TextOutput
        /// <summary>
        /// Opens sw for the current graph and returns false if no file could be created.
        /// Interactive mode uses the graph's ExportFileName as is. Batch mode builds the name from
        /// fileNameBatchR: with base "out", zone 3 and component 2 visualized, it gives
        /// "out_Zone3_cv2.txt" or "out_Zone3_cv2_Profiles.txt". A component number below 0 gives
        /// "out.txt" or "out_Profiles.txt".
        /// </summary>
        private bool CreateFile_ExcelSheet(int nrZone, int nrComponent, bool coProfiles, bool coNoVisualized)
        {
            bool result = true;
            if (coExcel)
            {
                // 1. Create Excel sheet
            }
            else
            {
                
                string filename = g.ExportFileName.s;
                string i_zone = "_Zone" + nrZone.ToString();

                if (SC_ProgData.coBatchModeR)
                {
                    filename = fileNameBatchR;
                    string i_view = "_cv";

                    // "_cnv" marks a component that is not visualized.
                    if (coNoVisualized)
                        i_view = "_cnv";
                    // _Zone0 / _Zone123_cv4 (zone 123, component 4, chosen/visualized)
                    if (coProfiles)
                    {
                        if (nrComponent >= 0)
                            filename += i_zone + i_view + nrComponent.ToString();
                        filename += "_Profiles.txt";
                    }
                    else
                    {
                        if (nrComponent >= 0)
                            filename = filename + i_zone + i_view + nrComponent.ToString() + ".txt";
                        else
                            filename += ".txt";
                    }
                }
                if (filename.Length > 0)
                {
                    try
                    {
                        // File.CreateText replaces any existing file of that name.
                        sw = File.CreateText(filename); // erases always existing files !!!
                        sw_opened = true;
                    }
                    catch (Exception ex)
                    {
                        // Open failures are reported in batch mode too; the leading colon
                        // continues the status line that started with the graph name.
                        AddInfo(": " + SC_D.tr("failed") + ", " + ex.Message, true, true);
                        sw_opened = false;
                        return false;
                    }
                }
                else
                {
                    AddInfo(": " + SC_D.tr("failed") + ", " + SC_D.tr("File not defined"), true, false);
                    return false;
                }
            }
            return result;
        }
#endregion Excel/TextOutput

        /// <summary>
        /// Exports one graph. It writes the time-series file if CanExport finds something to
        /// export, then in batch mode a separate profile file when that option is on. Any reason
        /// returned by CanExport is reported last; coSelected decides whether that message also
        /// appears in batch mode.
        /// </summary>
        private void Export_g(string Name, int nrZone, int nrComponent, ArrayList ListCurvesMonPos, bool coNoVisualized)
        {
            this.ListCurvesMonPos = ListCurvesMonPos;

            if (SC_ProgData.coBatchModeR == true)
            {
                if (this.fileNameBatchR == "")
                    return;
            }
            else
                AddInfo(Name, false, false);

            string st = "";
            bool coSelected;

            //---------------------- SECTION A: EXPORT CURVES ----------------------
            if (g.CanExport(out alistCurveDraw, out st, out coSelected, ListCurvesMonPos))      ///  Test if something there to export
            {
                if (SC_ProgData.coBatchModeR == true)
                {
                    AddInfo(Name, false, true);
                }
                if (CreateFile_ExcelSheet(nrZone, nrComponent, false, coNoVisualized))
                {
                    InitializeExport(Name);
                    // Writes rows until every step is done or the user cancels; DoEvents between
                    // batches keeps the dialog responsive.
                    while (ExportPartData() && Exporting)
                    {
                        if (!SC_ProgData.coBatchMode) Application.DoEvents();          // To allow user the cancelling of export process
                    }
                    // After a cancel, no ": OK" is added, because the cancel handler already wrote
                    // its own message.
                    if (Exporting == true)
                        AddInfo(": OK", true, true);
                    if (sw_opened)
                    {
                        sw.Close();
                        sw_opened = false;
                    }
                }
            }
            //---------------------- END SECTION A: EXPORT CURVES ----------------------


            //---------------------- SECTION B: EXPORT PROFILES/LINES ------------------
            // B.1. ALL other element's are checked above ....
            // B.2. PROFILES...

            if (SC_ProgData.coBatchModeR && SC_ProgData.Options.Output_MaxMeanMinCycles_BatchMode.Val)
            {
                // Profile export: the first curve's X values set the row count, and each curve
                // fills one column of dball for the step range 0 to CountStepsCalc-1. Every other
                // curve must deliver at least as many values as the first.
                alistCurveDraw = g.getAllCurvesDrawBatchMode(2); // profiles
                if (alistCurveDraw != null)
                {
                    if (alistCurveDraw.Count > 0)
                    {
                        if (CreateFile_ExcelSheet(nrZone, nrComponent, true, coNoVisualized))
                        {
                            // INFO: g.CountElExport is Count of exported data list ...
                            g.CountElExport = alistCurveDraw.Count;

                            // Writes the header with X as the first column and one column per
                            // profile curve.
                            Heading_(Name, true);

                            d_CurveDraw cd;
                            double[] ds_x = null;
                            double[] db;
                            double[,] dball = null;
                            float f;

                            int gindex_a = g.CountStepsCalc.Val;
                            int gindex_b = 0;
                            int gindex_c = gindex_a - 1;
                            int gindex_n = 0;

                            for (int i = 0; i < alistCurveDraw.Count; i++)
                            {
                                cd = (d_CurveDraw)alistCurveDraw[i];

                                if (i == 0)
                                {
                                    ds_x = cd.getXYvalsProfile(true, gindex_b, gindex_c);
                                    gindex_n = ds_x.Length;
                                    dball = new double[gindex_n, alistCurveDraw.Count];
                                }
                                db = cd.getXYvalsProfile(false, gindex_b, gindex_c);

                                for (int j1 = 0; j1 < gindex_n; j1++)
                                    dball[j1, i] = db[j1];
                            }

                            for (int j = 0; j < gindex_n; j++)
                            {
                                if (coExcel == true)
                                {    
                                    // Excel
                                }
                                else
                                {
                                    // Each row is the X position, converted as a length, followed
                                    // by each curve's value at that position, converted with the
                                    // curve's unit.
                                    f = (float)SC_D.ConvertToIPifNecessary(ds_x[j], UNITid.UNIT_LENGTH);     // x-value
                                    SC_D.WriteConstDist(sw, f.ToString(), 15);

                                    for (int i = 0; i < alistCurveDraw.Count; i++)
                                    {
                                        cd = (d_CurveDraw)alistCurveDraw[i];

                                        f = (float)SC_D.ConvertToIPifNecessary(dball[j, i], (UNITid)cd.UNITid_.Val);
                                        SC_D.WriteConstDist(sw, f.ToString(), 15);
                                    }
                                    sw.WriteLine();
                                }
                            }                            
                            
                            if (sw_opened)
                            {
                                sw.Close();
                                sw_opened = false;
                            }
                        }

                    }
                }
            }
            //---------------------- END SECTION B: EXPORT PROFILES/LINES ------------------

            if (st != "")
                AddInfo(": " + SC_D.tr("failed") + ", " + st, true, coSelected);
        }







        /// <summary>
        /// Started by the form's Shown event. It exports the first graph, and then, if the
        /// variant's ExportAllOtherData is set or in batch mode, the variant graph and each
        /// heated-zone component's graph. Graphs equal to gFirst are skipped. A cancel stops
        /// further graphs. At the end the button becomes Close.
        /// </summary>
        public void DoExport()
        {
            if (!SC_ProgData.coBatchModeR) this.Refresh();

            d_Variant rvar = gFirst.pVar;

            //----------------------------- 1. Graphs outside db-View----------------
            g = gFirst;
            Export_g(NameFirst, -1, -1, null, false);
            if (rvar.ExportAllOtherData.Val || SC_ProgData.coBatchModeR)
            {
                //----------------------------- 2. Graphs of variant-----------------------------
                if (Exporting == true)
                {
                    g = rvar.Graph;
                    if (!(g == gFirst))
                        Export_g(rvar.Case_Nr(), -1, -1, null, false);


                    int zone_nr = 0;
                    bool is_Component, is_Layer;
                    bool ExportThisComponent = true;

                    is_Component = true;
                    is_Layer = true;

                    // In batch mode, is_Component is true when any component-level output is
                    // requested, and is_Layer also covers monitor positions, result windows and
                    // cycle profiles. Components are only visited when is_Layer is true; outside
                    // batch mode both are true.
                    if (SC_ProgData.coBatchModeR)
                    {
                        is_Component = SC_ProgData.Options.Output_WCLayers_BatchMode.Val ||
                            SC_ProgData.Options.Output_RHLayers_BatchMode.Val ||
                            SC_ProgData.Options.Output_TLayers_BatchMode.Val ||
                            SC_ProgData.Options.Output_HeatMoistureFluxes_BatchMode.Val ||
                            SC_ProgData.Options.Output_BoundaryConditions_BatchMode.Val ||
                            SC_ProgData.Options.Output_SurfaceConditions_BatchMode.Val;
                        is_Layer = is_Component ||
                            SC_ProgData.Options.Output_MonitorPos_BatchMode.Val ||
                            SC_ProgData.Options.Output_ResultsWindows_BatchMode.Val ||
                            SC_ProgData.Options.Output_MaxMeanMinCycles_BatchMode.Val;
                    }

                    if (is_Layer)
                    {
                        foreach (d_Component c in rvar.Building.ListComponent)
                        {
                            zone_nr++;
                            if (Exporting == true)
                            {
                                if (c.is_AtHeatedZone())
                                {
                                    if (c.Results.Graph != gFirst)
                                    {
                                        if (SC_ProgData.coBatchModeR)
                                        {
                                            // In batch mode a component is exported only if it
                                            // saves results; if no component-level output is
                                            // requested, its graph must also hold at least one
                                            // curve.
                                            ExportThisComponent = c.Results.SaveResults.Val;
                                            if (ExportThisComponent && !is_Component)
                                            {
                                                ExportThisComponent = c.Results.Graph.ListCurves.Count > 0;
                                            }
                                        }
                                        if (ExportThisComponent)
                                        {
                                            g = c.Results.Graph;
                                            if (g != gFirst)
                                            {
                                                
                                                // In batch mode the component's graphics objects are
                                                // set up first, before its graph is exported.
                                                if (SC_ProgData.coBatchModeR)
                                                    c.SetObjectsToGraphics();

                                                // The component number is its tree index plus 1, so
                                                // it starts at 1; components that are not visualized
                                                // get the "_cnv" file suffix.
                                                Export_g(c.Zone_Component_Nr(), c.Zone_Nr(), c.TN.Index + 1, c.Results.getAllCurvesMonPosSurfaceBatchMode_XAxisIsTime_h(), !c.Visual.Val);
                                            }
                                        }
                                    }
                                }
                            }
                        }// ENDFOR
                    }
                }
            }

            Exporting = false;
            button1.Text = "Close";
            if (!SC_ProgData.coBatchMode)
                BringToFront();
        }



        /// <summary>
        /// Copies the status lines into ListS for the caller, or adds a single "No results have
        /// been exported." line when the status box is empty.
        /// </summary>
        public void FillInfo(List <string> ListS)
        {
            if (textBoxStatus.Lines.Length == 0)
            {
                ListS.Add(SC_D.tr("No results have been exported")+".");
            }
            else
            {
                for (int i = 0; i < textBoxStatus.Lines.Length; i++)
                {
                    ListS.Add(textBoxStatus.Lines[i]);
                }
            }
        }

        /// <summary>
        /// Releases the designer's components container and then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: a cancel/close button, a progress bar and a read-only status box; the
        /// Shown event is wired here, so showing the form starts DoExport.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.textBoxStatus = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.Location = new System.Drawing.Point(188, 264);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(94, 25);
            this.button1.TabIndex = 0;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(8, 14);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(452, 23);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 1;
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Location = new System.Drawing.Point(10, 44);
            this.textBoxStatus.Multiline = true;
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxStatus.Size = new System.Drawing.Size(448, 206);
            this.textBoxStatus.TabIndex = 2;
            // 
            // Form_ExportProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(469, 302);
            this.ControlBox = false;
            this.Controls.Add(this.textBoxStatus);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ExportProgress";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Export progress ...";
            this.Shown += new System.EventHandler(this.Form_ExportProgress_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

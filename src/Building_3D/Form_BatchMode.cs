/*
 * Runs a batch calculation over the project files named in an argument array, loading each file
 * and calculating every variant it contains in turn. calculate drives an outer loop over files and
 * an inner loop over variants. Passive House cases go straight to batchCalcVariantEnded, which
 * adds result lines to the protocol, copies them under the case header, writes a results file and
 * can export further data; other cases are handed to StartCalc_. ListS grows for the whole run,
 * while ListSVariant holds only the current case and is emptied after each case. Failures from
 * calculate and setError add to CountErrors, which decides at the end between closing the main
 * window and showing a warning.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using RS_Forms;
using BranoRia;
using TallaNia;

namespace Building_3D
{
    /// <summary>
    /// Batch run over the project files in args, starting at IndexFile. Every step is logged to the
    /// protocol in textBox1, and each calculated case writes its own results file next to its
    /// project file.
    /// </summary>
    public class Form_BatchMode : Form_BaseIntDialog
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox textBox1;
        /// <summary>
        /// Takes LoadData's result in calculate and is cleared by setError with error 1; calculate
        /// reads it right after the load to decide whether to run the cases.
        /// </summary>
        private bool coFileLoaded;
        /// <summary>
        /// Total argument count, args[0] included; the file loop continues only while IndexFile is
        /// below it.
        /// </summary>
        public int CountElArgs;
        /// <summary>
        /// Goes false once no argument is left to process; the variant loop checks it as well.
        /// </summary>
        private bool coContinue = true;
        /// <summary>
        /// Cleared by button3_Click or UserAbort; this class never sets it back to true.
        /// </summary>
        private bool coUserContinue = true;
        /// <summary>
        /// args[0] is never treated as a project file. The first file read is args[1] unless
        /// IndexFile is changed before calculate runs.
        /// </summary>
        public int IndexFile = 1;
        /// <summary>
        /// Reset to zero at the start of calculate, then raised once per missing file, failed load,
        /// failed case or setError call.
        /// </summary>
        public int CountErrors;
        private Button button1;
        private Button button2;
        private Label label1;
        private Label label2;
        private Label label_ActAction;
        /// <summary>
        /// ListS is the full protocol shown and saved by button2. ListSVariant holds only the
        /// current case's lines and is cleared after each case file is written.
        /// </summary>
        private List<string> ListS = new List<string>();
        private List<string> ListSVariant = new List<string>();
        private Panel panel1;
        private Label label_Progress;
        private Panel panel2;
        private Label label4;
        /// <summary>
        /// Path of the file being processed; batchCalcVariantEnded uses it as the base of every
        /// result and export file name.
        /// </summary>
        private string fn;
        private SaveFileDialog saveFileDialog1;
        private LinkedCheckBox linkedCheckBox_ExitOnEnd;
        private Button button3;
        /// <summary>
        /// Written by calculate and read by batchCalcVariantEnded, which names its files with
        /// whatever value it holds when it runs.
        /// </summary>
        private int iv = 0;       

        /// <summary>
        /// Clears the designer's placeholder label texts. FilterIndex is 1-based, so 1 preselects
        /// the txt filter.
        /// </summary>
        public Form_BatchMode()
        {
            InitializeComponent();
            HelpID = 16;
            label_Progress.Text = "";
            label_ActAction.Text = "";
            linkedCheckBox_ExitOnEnd.Text = SC_D.tr("Exit on end");
            saveFileDialog1.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
        }

        /// <summary>
        /// Rebuilds the whole Lines array on every call, so cost grows with protocol length.
        /// </summary>
        public void setText(string s)
        {
            // ListS is the source of the protocol and textBox1 only mirrors it, so lines added to
            // ListS directly appear only at the next Lines assignment.
            ListS.Add(s);
            textBox1.Lines = ListS.ToArray();
        }

        public void calculate(string[] args)
        {
            // This returns before PreventFromSleeping, so there is no StopPreventFromSleeping to
            // pair with it.
            if (SC_ProgData.WarnVersionExit()) return;
            SC_D.PreventFromSleeping();
            // setData loads the stored option into the checkbox; its Checked state is read once
            // the loop ends.
            linkedCheckBox_ExitOnEnd.setData(SC_ProgData.Options.ExitOnEndBatchMode);

            // s0 is kept because it also becomes the first line of every per-case results file.
            string s0 = SC_D.tr("Calculation made in batch mode at") + " " + DateTime.Now.ToString();
            setText(s0);

            CountElArgs = args.Length;
            // If args holds no entry past IndexFile, the loop never runs and one error is counted.
            // That suppresses exit-on-end and shows the warning instead.
            coContinue = CountElArgs > IndexFile;
            CountErrors = 0;
            if (!coContinue)
            {
                setText(SC_D.tr("No file(s) specified"));
                CountErrors = 1;
            }
            // Number of files to process, e.g. 4 args with IndexFile 1 gives 3. calcCount1 is the
            // current file, shown as "2/3".
            int calcCount = CountElArgs - IndexFile;
            int calcCount1 = 1;
            while (coContinue && coUserContinue)
            {
                // A blank line separates one file's block from the next in the protocol.
                setText("");
                setText(SC_D.tr("File") + ":");
                // fn is set before the existence check, so a missing file still shows its raw
                // argument in the label and the protocol.
                fn = args[IndexFile];
                // s holds "File: name" on one line for the case file headers, whereas the protocol
                // shows the label and the name on separate lines.
                string s = SC_D.tr("File") + ": " + fn;
                setText(fn);
                label_ActAction.Text = SC_D.tr("Loading") + ": " + fn;
                // Refresh repaints now, so the label appears before the long load call returns.
                label_ActAction.Refresh();
                if (File.Exists(fn))
                {
                    SC_ProgData.fileName = fn;
                    coFileLoaded = SC_ProgData.LoadData(null);
                    if (coFileLoaded)
                    {
                        setText(SC_D.tr("loaded") + ".");

                        string s1 = "";
                        string sPH = "";
                        if (SC_ProgData.Scope_PassiveHouse()) sPH = ", " + SC_D.tr("Passive House");
                        // Case numbers restart at 1 for each file and are used in the result file
                        // names.
                        iv = 0;
                        // The foreach casts each element of the non-generic ArrayList to
                        // d_Variant, so an element of another type would throw
                        // InvalidCastException.
                        foreach (d_Variant v in (System.Collections.ArrayList)SC_ProgData.d.ListVariant)
                        {
                            // After a cancel, the remaining variants are still iterated but none
                            // is calculated.
                            if (coContinue && coUserContinue)
                            {
                                iv++;
                                // Example: case 2 named "Base" in Passive House scope gives "Case,
                                // Passive House: 2 Base" before translation.
                                s1 = SC_D.tr("Case") + sPH + ": " + iv.ToString() + " " + v.Name.s;
                                setText(s1);
                                // Example: second of three files, first case gives "Calculating
                                // 2/3 (a.wpx) | Case: 1 Base".
                                label_ActAction.Text = SC_D.tr("Calculating") + " " + calcCount1.ToString() + "/" + calcCount.ToString() + " (" + fn + ") | " + s1;

                                v.NewContinueCalculation.Val = 1;
                                SC_ProgData.setVariantAct( v);

                                if (SC_ProgData.Scope_PassiveHouse())
                                {
                                    if (v.coPreprocessShadingPH)
                                        v.CalcPreprocessPHShading();
                                }

                                SC_ProgData.Data_Changed(this, v);
                                SC_ProgData.Data_Changed(this, SC_ProgData.VariantAct);

                                // When OKcalc is false nothing is calculated for this case; one
                                // error is counted and the error details are written to the
                                // protocol.
                                if (SC_ProgData.OKcalc)
                                {
                                    // Header of the per-case results file: timestamp, blank line,
                                    // "File: name", case line.
                                    ListSVariant.Add(s0);
                                    ListSVariant.Add("");
                                    ListSVariant.Add(s);
                                    ListSVariant.Add(s1);


                                    // From this loop, only Passive House cases reach
                                    // batchCalcVariantEnded. Other cases are handed to StartCalc_.
                                    if (SC_ProgData.Scope_PassiveHouse())
                                    {
                                        // OKcalc was just tested true, so this call always takes
                                        // the saving branch.
                                        batchCalcVariantEnded(SC_ProgData.OKcalc, v);
                                    }
                                    else SC_ProgData.FormMainWindow.StartCalc_();
                                }
                                else
                                {
                                    CountErrors++;
                                    setText(SC_D.tr("Error") + ":-------------------------------------------------------------------------");
                                    // Object names come first, then the error list, both between
                                    // the Error and End error marker lines.
                                    foreach (string ss in SC_ProgData.ObjectNamesList) setText(ss);
                                    foreach (string ss in SC_ProgData.errorList) setText(ss);
                                    setText(SC_D.tr("End error") + "---------------------------------------------------------------------");
                                }
                            }
                        }
                    }
                    else
                    {
                        setText(SC_D.tr("Error when loading of") + ": " + fn);
                        CountErrors++;
                    }
                }
                else
                {
                    setText(SC_D.tr("not found") + ".");
                    CountErrors++;
                }
                // Advanced after found, missing and unloadable files alike, so one bad file does
                // not stop the rest of the batch.
                IndexFile++;
                calcCount1++;
                // Stops once the last argument has been processed.
                coContinue &= IndexFile < CountElArgs;
            }
            label_ActAction.Text = SC_D.tr("Done");
            label_Progress.Text = "";
            label4.Text = "";
            // The main window closes only when exit-on-end is checked and no error was counted,
            // including errors from setError.
            if (linkedCheckBox_ExitOnEnd.Checked && CountErrors == 0) SC_ProgData.FormMainWindow.Close();
            else 
                if (CountErrors > 0)
                {
                    MessageBox.Show(SC_D.tr("Error(s) occured durig batch mode, see protocol") + ".", SC_D.tr("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            // Pairs with PreventFromSleeping at the start and runs on every normal exit past the
            // version check.
            SC_D.StopPreventFromSleeping();
            button1.Enabled = true;
            button2.Enabled = true;
            // Exit and Save protocol become usable only after the run. Cancel is disabled.
            button3.Enabled = false;
        }

        /// <summary>
        /// Error 1 also marks the current file as not loaded. Every call adds to CountErrors, which
        /// blocks exit-on-end.
        /// </summary>
        public void setError(int nrError, string ertext)
        {
            if (nrError == 1)
            {
                coFileLoaded = false;
            }
            CountErrors++;
            setText(ertext);
        }

        /// <summary>
        /// While a calculation is running the main window is closed instead. Otherwise DataChanged
        /// is cleared before Application.Exit, and any exception from the exit is swallowed.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            if (SC_ProgData.isWUFIplusCalculating)
                SC_ProgData.FormMainWindow.Close();
            else
            {
                try
                {
                    SC_D.DataChanged = false;
                    Application.Exit();
                }
                catch { }
            }
        }

        /// <summary>
        /// Only ShowResults is handled; other BaseDialogDefault values leave the form unchanged.
        /// </summary>
        public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
        {
            if (BaseDialogDefault == Num_BaseDialogDefault.ShowResults)
            {
                // ProgressPercent goes through uint before int, and the label shows the integer
                // with a percent sign, e.g. "42 %".
                uint u = (uint)SC_WUFIplus.ProgressPercent;
                int i = (int)u;
                label_Progress.Text = i.ToString() + " %";
            }
        }
        /// <summary>
        /// Adds to ListS without refreshing textBox1; the caller sets Lines afterwards. With
        /// "#0.##", 15.456 becomes "15.46" and 3 stays "3".
        /// </summary>
        private void AddconverResPH(double val, UNITid ui, string comment)
        {
            double d = SC_D.ConvertToIPifNecessary(val, ui);
            string s1 = d.ToString("#0.##");
            // Line layout is value, tab, comment, space, unit text from sUnit, e.g. "15.46", tab,
            // "Heating demand " and the unit.
            s1 += "\t" + comment + " " + SC_D.sUnit(ui, true);
            ListS.Add(s1);
        }

        /// <summary>
        /// Adds the case results to ListS, copies them after the header that calculate already
        /// placed in ListSVariant, writes the case file and optionally exports. With coOKSaveData
        /// false only one protocol line is added and CountErrors is left unchanged.
        /// </summary>
        public void batchCalcVariantEnded(bool coOKSaveData, d_Variant pV)
        {
            if (coOKSaveData)
            {
                bool coPH = SC_ProgData.Scope_PassiveHouse();
                // Marks where this case's result lines start, so the loop at 242 can copy only
                // them into ListSVariant.
                int ListSCount = ListS.Count;
                setText(SC_D.tr("Results") + "-------------------------------------------------------------------------:");
                dBuildingPart_PH bph = null;
                if (coPH)
                {
                    // Only the first building type of the variant is reported.
                    bph = (dBuildingPart_PH)pV.PH_Variant.ListBuildingTypePH[0];
                    AddconverResPH(bph.phpp_case.SpecificHeatingDemand_kWh_m2a, UNITid.kWhPerM2a, "Heating demand");
                    AddconverResPH(bph.phpp_case.SpecificAnnualCoolingDemand_kWh_m2a, UNITid.kWhPerM2a, "Cooling demand");
                    AddconverResPH(bph.phpp_case.SpecificHeatingLoad_W_m2, UNITid.W_m2, "Heating load");
                    AddconverResPH(bph.phpp_case.SpecificCoolingLoad_W_m2, UNITid.W_m2, "Cooling load");
                    AddconverResPH(bph.phpp_case.PE_Value_Total_kWh_m2a, UNITid.kWhPerM2a, "Primary energy demand");
                    textBox1.Lines = ListS.ToArray();
                }
                else SC_ProgData.VariantAct.ResultsBatch(ListS);

                setText(SC_D.tr("End results") + "----------------------------------------------------------------------");
                // The note is written before the copy below, so the case results file records that
                // the batch was cancelled.
                if (!coUserContinue) setText(SC_D.tr("Calculation cancelled by user") + ".");

                // Copies everything from the Results marker to the end, including any cancel note,
                // after the header lines.
                for (int i = ListSCount; i < ListS.Count; i++)
                    ListSVariant.Add((string)ListS[i]);
                textBox1.Lines = ListS.ToArray();

                label_ActAction.Text = SC_D.tr("Saving data and results") + ": " + fn;
                label_Progress.Text = "";

                // results file
                string r = fn;
                // Names are fn plus a suffix, e.g. "a.wpx" case 2 gives
                // "a.wpx.MainResults_Case2.txt". An existing file of that name is overwritten.
                if (coPH)
                {
                    // Passive House results are written by reportToFile, not from ListSVariant, so
                    // that list's lines are cleared without being saved for these cases.
                    r += ".PHResults_Case" + iv.ToString();
                    bph.phpp_case.reportToFile(r + ".txt");
                }
                else
                {
                    // data file
                    SC_ProgData.SaveData(false, null);

                    r += ".MainResults_Case" + iv.ToString();
                    // No warning dialog, so a failed write cannot block an unattended run. The
                    // failure is not logged either.
                    SaveResults(r + ".txt", ListSVariant, false);
                }

                setText(SC_D.tr("Results exported into txt-file(s)"));

                // Cleared so the next case file starts only with its own header.
                ListSVariant.Clear();
                // Export
                if (SC_ProgData.coBatchModeR)
                {
                    label_ActAction.Text = SC_D.tr("Exporting data in txt-file(s)");
                    label_ActAction.Refresh();
                    label_Progress.Text = "";

                    if (!coPH)
                    {
                        SC_WUFIplus.VariantCalc.SetObjectsToGraphics();

                        // F is created, used, closed and disposed within this call. ListS is
                        // passed to FillInfo, and textBox1 is refreshed after the export block.
                        Form_ExportProgress F = new Form_ExportProgress();
                        // Export file names use the same fn plus case-number pattern as the
                        // results file.
                        F.fileNameBatchR = fn + ".Results_Case" + iv.ToString();
                        F.Initialize(SC_WUFIplus.VariantCalc.Graph, SC_WUFIplus.VariantCalc.Case_Nr());
                        F.DoExport();
                        F.FillInfo(ListS);
                        F.Close();
                        F.Dispose();                        
                    }

                    textBox1.Lines = ListS.ToArray();
                }
            }
            else setText(SC_D.tr("Error during calculation, results not available") + ".");
        }

        // save results
        private void SaveResults(string FileName, List<string> ls, bool showWarning)
        {
            // button2_Click passes showWarning true; batchCalcVariantEnded passes false.
            try
            {
                StreamWriter SW;
                SW = File.CreateText(FileName);
                // CreateText replaces any existing file. Exceptions are swallowed unless
                // showWarning is set.
                for (int i = 0; i < ls.Count; i++) SW.WriteLine((string)ls[i]);
                SW.Close();
            }
            catch (Exception er)
            {
                if (showWarning)
                    MessageBox.Show(er.Message, SC_D.tr("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Saves the whole protocol, every file and case, to the chosen path; a failed write shows
        /// the exception message.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                SaveResults(saveFileDialog1.FileName, ListS, true);
            }
        }

        /// <summary>
        /// Takes effect at the next coUserContinue check in calculate, so the running case is not
        /// interrupted.
        /// </summary>
        public void UserAbort() { coUserContinue = false; }

        private void button3_Click(object sender, EventArgs e)
        {
            // The inner loop is paused while the question is open and restored unchanged if the
            // user answers No.
            bool b = SC_WUFIplus.coInnerLoopDo;
            SC_WUFIplus.coInnerLoopDo = false;
            if (MessageBox.Show(SC_D.tr("You have activated 'Cancel'. Do you want cancel the batch process ?"), SC_D.tr("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Besides this form's own flag, two continuation flags of SC_WUFIplus are cleared.
                SC_WUFIplus.coContinue = false;
                SC_WUFIplus.coContinueCalcWUFICases = false;
                coUserContinue = false;
                // The waiting info is shown only when SC_WUFIplus reports a threaded calculation.
                if (SC_WUFIplus.coThread)
                {
                    SC_WUFIplus.ShowHide_InfoWaitingCalcEnd(true, false);
                }
                // Added to ListS directly, so the note enters the full protocol at once rather
                // than after the current case.
                ListS.Add(SC_D.tr("Calculation cancelled by user") + ".");
                textBox1.Lines = ListS.ToArray();
            }
            else SC_WUFIplus.coInnerLoopDo = b;
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// InitializeComponent never assigns components, so it stays null and only base.Dispose
        /// does any work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Exit and Save protocol start disabled until calculate finishes, while Cancel starts
        /// enabled. The read-only, non-wrapping Courier New protocol box has both scrollbars and is
        /// anchored on all four sides, so it resizes with the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label_ActAction = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkedCheckBox_ExitOnEnd = new TallaNia.LinkedCheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.label_Progress = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.textBox1.Font = new System.Drawing.Font("Courier New", 9F);
            this.textBox1.Location = new System.Drawing.Point(7, 28);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(812, 309);
            this.textBox1.TabIndex = 2;
            this.textBox1.TabStop = false;
            this.textBox1.WordWrap = false;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(449, 13);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(182, 27);
            this.button1.TabIndex = 0;
            this.button1.Text = "Exit";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(246, 13);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(182, 27);
            this.button2.TabIndex = 3;
            this.button2.Text = "Save protocol";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "Protocol:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "Current action:";
            // 
            // label_ActAction
            // 
            this.label_ActAction.AutoSize = true;
            this.label_ActAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_ActAction.Location = new System.Drawing.Point(96, 7);
            this.label_ActAction.Name = "label_ActAction";
            this.label_ActAction.Size = new System.Drawing.Size(41, 13);
            this.label_ActAction.TabIndex = 0;
            this.label_ActAction.Text = "label3";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.linkedCheckBox_ExitOnEnd);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label_ActAction);
            this.panel1.Controls.Add(this.label_Progress);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 349);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(827, 77);
            this.panel1.TabIndex = 7;
            // 
            // linkedCheckBox_ExitOnEnd
            // 
            this.linkedCheckBox_ExitOnEnd.AutoSize = true;
            this.linkedCheckBox_ExitOnEnd.Location = new System.Drawing.Point(7, 48);
            this.linkedCheckBox_ExitOnEnd.Name = "linkedCheckBox_ExitOnEnd";
            this.linkedCheckBox_ExitOnEnd.Notify_Changes = true;
            this.linkedCheckBox_ExitOnEnd.Set_Text = false;
            this.linkedCheckBox_ExitOnEnd.Size = new System.Drawing.Size(121, 19);
            this.linkedCheckBox_ExitOnEnd.TabIndex = 10;
            this.linkedCheckBox_ExitOnEnd.Text = "linkedCheckBox1";
            this.linkedCheckBox_ExitOnEnd.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 15);
            this.label4.TabIndex = 9;
            this.label4.Text = "Progress:";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.button3);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Location = new System.Drawing.Point(178, 28);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(649, 48);
            this.panel2.TabIndex = 8;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(39, 13);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(182, 26);
            this.button3.TabIndex = 4;
            this.button3.Text = "Cancel";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label_Progress
            // 
            this.label_Progress.AutoSize = true;
            this.label_Progress.Location = new System.Drawing.Point(68, 29);
            this.label_Progress.Name = "label_Progress";
            this.label_Progress.Size = new System.Drawing.Size(28, 15);
            this.label_Progress.TabIndex = 7;
            this.label_Progress.Text = "0 %";
            // 
            // Form_BatchMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(827, 426);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Name = "Form_BatchMode";
            this.Controls.SetChildIndex(this.textBox1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

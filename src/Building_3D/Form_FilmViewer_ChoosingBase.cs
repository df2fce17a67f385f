/*
 * Shows the calculated results of one building object at a time and lets the user step through
 * them. setData lists result items in the combo box for a component, zone, variant or HVAC system,
 * and restores the kind of result chosen last time. The combo handler docks the matching viewer
 * form in panel1, reusing it when it already has the right type. The playback buttons set a mode
 * code and arm timer1. Each tick moves indexStep, turns it into a date, weekday and percent in
 * setTime, and hands these to the embedded form. AVI export reuses forward playback with a stride
 * and a shortened range.
 */
using RS_Calculator;
using BranoRia;
using RS_Film;
using RS_Forms;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Building_3D
{
  /// <summary>
  /// Hosts one embedded result view at a time in panel1, chosen from the combo box, and steps
  /// through the calculated time steps with a one-shot timer.
  /// </summary>
  public class Form_FilmViewer_ChoosingBase : Form_BaseIntDialog
    {
        /// <summary>
        /// Replaced, not appended, on each combo choice, and compared item by item in setData to
        /// pick the default entry.
        /// </summary>
        private static List<int> LastKindResults = new List<int>();
        /// <summary>
        /// The viewer currently docked in panel1. setNewForm hides and disposes it before another
        /// one takes its place.
        /// </summary>
        private Form_BaseIntDialog ActForm = null;
        /// <summary>
        /// The embedded form, typed for stepping, for kinds 0, 3 and 4. It is not reassigned for
        /// kinds 1 and 2, so setData compares it with ActForm before drawing through it.
        /// </summary>
        private Form_BaseFilm ffv = null;
        /// <summary>
        /// Last step index that is drawn, inclusive: forward playback stops only once indexStep
        /// exceeds it. Narrowed to iEnd during AVI export.
        /// </summary>
        private int MaxIndexStep;
        /// <summary>
        /// Weekday of the step shown, from 1 for Monday to 7 for Sunday. setTime recomputes it from
        /// the elapsed hours.
        /// </summary>
        private int ActDayWeek;
        /// <summary>
        /// Weekday of the calculation start on the same 1 to 7 scale. It is set by setGraph only
        /// when there are steps and no calculation is running.
        /// </summary>
        private int CalcStartDayWeek;
        /// <summary>
        /// Source of the step count, the step length in hours and the start date for setGraph,
        /// setTime and the AVI export.
        /// </summary>
        private d_Graph Graph;
        /// <summary>
        /// The object last passed to setData. Its type decides which items are listed and whether
        /// the export button shows.
        /// </summary>
        private object o = null;
        /// <summary>
        /// Set true by the combo handler once a form is docked for the current item. DoDefault
        /// forwards nothing while it is false.
        /// </summary>
        bool CanReceiveData = false;
        /// <summary>
        /// Kept false while setData rebuilds the combo box, so selection changes raised by Clear or
        /// Add do nothing.
        /// </summary>
        bool CanReactOnItemChanged = false;
        int selectedIndex = -1;
        /// <summary>
        /// Index of the step drawn last. It stays -1 until setGraph resets it to 0, and it can move
        /// one step outside 0 to MaxIndexStep before a tick stops.
        /// </summary>
        private int indexStep = -1;
        /// <summary>
        /// Hour of the day at which the calculation starts, filled by WJDtoDatum in setGraph and
        /// added to the elapsed hours in setTime.
        /// </summary>
        private double CalcStartHour;
        /// <summary>
        /// Share of the range already passed, from 0 to 100, handed to the embedded form with each
        /// drawn step.
        /// </summary>
        private double ProgressPercent;
        /// <summary>
        /// Tick mode read by timer1_Tick: 1 plays backward, 2 plays forward, 3 steps one back and 4
        /// steps one forward. It is 0 until a button is clicked.
        /// </summary>
        private int NrLastButtonClicked = 0;
        /// <summary>
        /// The component cast from o in setItemsToDisplay. OGLselected and the film export read the
        /// selected polygon and the results from it.
        /// </summary>
        private d_Component dc = null;
        /// <summary>
        /// Date value, in days, of the step shown. setGraph starts it at the calculation start and
        /// setTime advances it.
        /// </summary>
        private double ActWJD = 0;
        public delegate void ClickExpandShrinkWindow(Control o);
        /// <summary>
        /// Called with this form by the expand/shrink button. The constructor points it at
        /// Form_Extern.ClickExpandShrinkWindow, and callers may replace it.
        /// </summary>
        public ClickExpandShrinkWindow ClickExpandShrinkW = null;
        private ToolStrip toolStrip1;
        private ToolStripComboBox toolStripComboBox_First;
        private ToolStripLabel toolStripLabel1;
        private Panel panel1;
        private ToolStripButton toolStripButton_StartBack;
        private ToolStripButton toolStripButton_Start;
        private Timer timer1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton_Back1Step;
        private ToolStripButton toolStripButton_Forth1Step;
        private ToolStripButton toolStripButton_ToEnd;
        private ToolStripButton toolStripButton_ToStart;
        private ToolStripButton toolStripButton_BigSmall;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolStripButton_ExportFilm;
        /// <summary>
        /// Export dialog of the AVI run. It supplies the first frame, last frame, stride and frame
        /// writer, and it is created anew for each export.
        /// </summary>
        private Form_AviExport AVIformProgress = null;
        /// <summary>
        /// While true, forward ticks advance by the export stride, add a frame after each drawn
        /// step and end the export past the last frame.
        /// </summary>
        private bool coAVIexporting = false;
        private ToolStripButton toolStripButton_Settings;
        private ToolStripButton toolStripButtonMakeAVI;
        private SaveFileDialog saveFileDialog1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the toolbar and translates its texts. The export buttons get their first
        /// visibility here, and setButtonsAtStart adjusts it later for each object.
        /// </summary>
        public Form_FilmViewer_ChoosingBase()
        {
            InitializeComponent();
            SC_D.SetFonts(this);
            Translate();
            HelpID = 99;
            ClickExpandShrinkW = Form_Extern.ClickExpandShrinkWindow;

            // The filter of the save dialog offers only .avi files, matching the dialog's default
            // extension.
            saveFileDialog1.Filter = SC_D.sGener(true, "AVI files", false, " (*.avi)|*.avi");

            toolStripButton_ExportFilm.Visible = true;
            toolStripButton_ExportFilm.Enabled = true;
            toolStripButtonMakeAVI.Visible = false;
        }

        /// <summary>
        /// Called for every new object. It stops playback, rebuilds the list, selects an item,
        /// refreshes the buttons and draws step 0 when the form supports stepping.
        /// </summary>
        public override void setData(object o)
        {
            set_Data(o, null);

            // Reacting to the combo box is switched off while its items are rebuilt, because
            // clearing and refilling it can raise SelectedIndexChanged before the new object is in
            // place.
            timer1.Enabled = false;
            CanReceiveData = false;
            CanReactOnItemChanged = false;
            this.o = o;
            setItemsToDisplay();
            // Falls back to the first item when none matches the previous choice.
            int selInd = 0;
            // The last item whose result kinds match the previous choice wins. LastKindResults is
            // static, so the choice carries over between objects and between viewer windows.
            for (int ii = 0; ii < toolStripComboBox_First.Items.Count; ii++)
            {
                var fitd = (FilmItemToDisplay)toolStripComboBox_First.Items[ii];
                if (fitd.KindResultsIdentical(LastKindResults))
                    selInd = ii;
            }
            if (toolStripComboBox_First.Items.Count > 0)
            {
                toolStripComboBox_First.SelectedIndex = selInd;
                CanReactOnItemChanged = true;
                // Called directly with a null sender so the choice is not sent back to the 3D view
                // as a polygon selection.
                toolStripComboBox_First_SelectedIndexChanged(null, null);
            }
            else
                setNewForm(null);
            setButtonsAtStart();
            // Step 0 is drawn with the start date and weekday that setGraph has just set. The
            // identity check skips an ffv that belongs to a form replaced by a later kind 1 or 2
            // item.
            if (!SC_ProgData.isWUFIplusCalculating && ffv != null && (object)ffv == (object)ActForm)
                ffv.TakeDataAndDisplayFilm(0, ActWJD, ActDayWeek, ProgressPercent);
        }

        /// <summary>
        /// Resets playback to step 0 at the calculation start. MaxIndexStep equals the step count,
        /// so steps run from 0 to that count inclusive. With 8760 steps, for example, there are
        /// 8761 drawable steps.
        /// </summary>
        private void setGraph(d_Graph graph)
        {
            Graph = graph;
            // The full step count is also what endAVIexport restores after an export narrows the
            // range.
            MaxIndexStep = Graph.CountStepsCalc.Val;
            indexStep = 0;
            ActWJD = Graph.CalcStart_WJD_.Val;
            if (!SC_ProgData.isWUFIplusCalculating)
            {
                if (MaxIndexStep > 0)
                {
                    int tag1 = 0;
                    int tag2 = 0;
                    int tag3 = 0;
                    // Only the start hour is kept; the three date parts are discarded.
                    SC_WUFIplus.WJDtoDatum(ActWJD, SC_D.BoolInt(false), out tag1, out tag2, out tag3, out CalcStartHour);
                    DateTime dt = SC_WUFIplus.WJD_DateTime(ActWJD, true);
                    CalcStartDayWeek = (int)dt.DayOfWeek;
                    // DayOfWeek counts Sunday as 0. It is moved to 7 so weeks run from Monday 1 to
                    // Sunday 7.
                    if (CalcStartDayWeek == 0)
                        CalcStartDayWeek = 7;
                    ActDayWeek = CalcStartDayWeek;
                }
            }
        }

        /// <summary>
        /// Fills the combo box with one FilmItemToDisplay per viewable result. The kind number
        /// passed in picks the viewer: 0 component profile, 1 diagram, 2 variant info, 3 HVAC
        /// system and 4 window. Clearing first means no item from the previous object survives.
        /// </summary>
        void setItemsToDisplay()
        {
            int nn = 0;
            toolStripComboBox_First.Items.Clear();
            FilmItemToDisplay fitd;
            if (o is d_Component)
            {
                dc = (d_Component)o;
                d_PartOrientationLastCalc pol;
                string pre0 = SC_D.tr("Profiles");
                string pre;
                // Profile items are listed when the component is opaque or its window frame is
                // detailed. Otherwise only the solar items can appear.
                bool all = dc.is_Opaque() || dc.WindowType.GlazingFrameDetailed.Val;
                if (all)
                {
                    int nr = 4;
                    // Window view (4) is the default; only when both the results and the component
                    // are opaque is the component view (0) used.
                    if (dc.Results.isOpaque.Val && dc.is_Opaque())
                        nr = 0;
                    for (int ii = 0; ii < dc.Results.ListPartOrientationLastCalc.Count; ii++)
                    {
                        pol = (d_PartOrientationLastCalc)dc.Results.ListPartOrientationLastCalc[ii];
                        pre = pre0 + ": " + pol.getName_();
                        // Every profile item shares the component's first film definition. The
                        // solar items below use the second one, at index 1.
                        fitd = new FilmItemToDisplay(o, pol, pre, nr, pol.index_dll.Val, 
                            (d_FilmItemToDisplay)dc.listFilmItemToDisplay[0]);
                        toolStripComboBox_First.Items.Add(fitd);
                    }
                    // The time axis is taken only when profile items are listed for the component.
                    setGraph(dc.Results.Graph);
                }
                // Solar radiation diagrams are listed only while a calculation is running.
                if (!SC_ProgData.isWUFIplusCalculating)
                    return;
                // Reached only during a calculation. The profile items stay listed, and one solar
                // diagram per part orientation follows them.
                pre0 = SC_D.tr("Solar radiation");
                for (int ii = 0; ii < dc.Results.ListPartOrientationLastCalc.Count; ii++)
                {
                    pol = (d_PartOrientationLastCalc)dc.Results.ListPartOrientationLastCalc[ii];
                    pre = pre0 + ": " + pol.getName_();
                    fitd = new FilmItemToDisplay(o, pol, pre, 1, pol.index_dll.Val,
                            (d_FilmItemToDisplay)dc.listFilmItemToDisplay[1]);
                    toolStripComboBox_First.Items.Add(fitd);
                }
            }
            else if (o is d_Zone)
            {
                // nn follows the foreach position, so each zone item gets the definition at the
                // same index as its name.
                nn = 0;
                d_Zone z = (d_Zone)o;
                foreach (d_FilmItemToDisplay fid in z.listFilmItemToDisplay)
                {
                    // Zone items are diagrams (kind 1) without a part orientation, so the handler
                    // skips the 3D highlighting for them.
                    fitd = new FilmItemToDisplay(o, null, fid.Name, 1, z.index_, z.listFilmItemToDisplay[nn]);
                    toolStripComboBox_First.Items.Add(fitd);
                    nn++;
                }
            }
            else if (o is d_Variant)
            {
                // A variant gets a single info item and no expand/shrink button.
                toolStripButton_BigSmall.Visible = false;
                toolStripSeparator3.Visible = false;
                fitd = new FilmItemToDisplay(o, null, "Calculation Info", 2, 0, null);
                toolStripComboBox_First.Items.Add(fitd);
            }
            else if (o is d_HVACsys)
            {
                // HVAC items take the time axis from the object's pVar graph, because the system
                // has no results graph of its own.
                setGraph(((d_HVACsys)o).pVar.Graph);
                fitd = new FilmItemToDisplay(o, null, "System performance", 3, 0, null);
                toolStripComboBox_First.Items.Add(fitd);
            }
        }

        /// <summary>
        /// Docks ff to fill panel1 in place of the current form. A null ff only removes the current
        /// one, which empties the panel.
        /// </summary>
        void setNewForm(Form_BaseIntDialog ff)
        {
            // The previous embedded form is hidden and disposed before the new one is docked to
            // fill panel1.
            if (ActForm != null)
            {
                ActForm.Visible = false;
                ActForm.Dispose();
                ActForm = null;
            }
            if (ff != null)
            {
                ActForm = ff;
                ActForm.Parent = panel1;
                ActForm.Left = 0;
                ActForm.Top = 0;
                ActForm.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Passes dialog default actions on to the embedded form, except for closing.
        /// </summary>
        public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
        {
            // Closing stops the timer so no further step is drawn into the closing form.
            if (BaseDialogDefault == Num_BaseDialogDefault.IsClosing)
            {
                timer1.Enabled = false;
                return;
            }
            // Forwarded only once an embedded form has been set up for the current item.
            if (CanReceiveData)
                ActForm.DoDefault(BaseDialogDefault);
        }

        /// <summary>
        /// Shows the chosen item. Each branch reuses ActForm when it already has the needed type;
        /// otherwise it creates and docks a new form, then gives it the item. setData also calls
        /// this handler with a null sender, as do the settings callback and OGLselected.
        /// </summary>
        private void toolStripComboBox_First_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared before the guards, so an early return leaves no Settings button and no
            // forwarding of DoDefault.
            toolStripButton_Settings.Visible = false;
            CanReceiveData = false;
            if (!CanReactOnItemChanged)
                return;
            int indItem = toolStripComboBox_First.SelectedIndex;
            // A negative index means nothing is selected.
            if (indItem < 0 || selectedIndex == indItem)
                return;
            FilmItemToDisplay fitd = (FilmItemToDisplay)toolStripComboBox_First.Items[indItem];
            // Remembered so the next setData can pick the same kind of result again.
            LastKindResults = fitd.getListKindResults();
            if (fitd.kind_Form == 0)
            {
                if (ActForm is Form_FilmViewer_Component)
                    ((Form_FilmViewer_Component)ActForm).setData_(fitd);
                else
                {
                    Form_FilmViewer_Component ffc = new Form_FilmViewer_Component();
                    setNewForm(ffc);
                    ffc.setData_(fitd);
                }
                // ffv is set only for the kinds that are driven by time steps, and the timer draws
                // through it.
                ffv = (Form_FilmViewer_Component)ActForm;
                ActForm.Visible = true;
                CanReceiveData = true;
                d_PartOrientationLastCalc pol = (d_PartOrientationLastCalc)fitd.o1;
                // Only a choice with a non-null sender highlights the matching polygons in the 3D
                // view.
                if (sender != null)
                    SC_ProgData.formOGL.OGL.PolygonsSelectedInFilm(pol.IDPolygons);
            }
            else if (fitd.kind_Form == 1)
            {
                // Every curve of the first diagram is pointed at this item's result index before
                // the diagram is handed over.
                foreach (TcurveFilm cf in fitd.DiagramFilm(0).ListCurvesFilm)
                    cf.index_dll = fitd.index_dll;
                if (ActForm is Form_FlimViewer_Diagram)
                    ((Form_FlimViewer_Diagram)ActForm).setData_(fitd.DiagramFilm(0));
                else
                {
                    Form_FlimViewer_Diagram ffc = new Form_FlimViewer_Diagram();
                    setNewForm(ffc);
                    ffc.setData_(fitd.DiagramFilm(0));
                }
                ActForm.Visible = true;
                CanReceiveData = true;
                d_PartOrientationLastCalc pol = (d_PartOrientationLastCalc)fitd.o1;
                if (pol != null)
                {
                    if (sender != null)
                        SC_ProgData.formOGL.OGL.PolygonsSelectedInFilm(pol.IDPolygons);
                }
            }
            else if (fitd.kind_Form == 2)
            {
                if (ActForm is Form_FilmViewer_VariantDiagnostics)
                    ((Form_FilmViewer_VariantDiagnostics)ActForm).setData_(fitd);
                else
                {
                    Form_FilmViewer_VariantDiagnostics ffc = new Form_FilmViewer_VariantDiagnostics();
                    setNewForm(ffc);
                    ffc.setData_(fitd);
                }
                ActForm.Visible = true;
                CanReceiveData = true;
            }
            else if (fitd.kind_Form == 3)
            {
                if (ActForm is Form_FlimViewer_HVACsys)
                    ((Form_FlimViewer_HVACsys)ActForm).setData_(fitd);
                else
                {
                    Form_FlimViewer_HVACsys ffc = new Form_FlimViewer_HVACsys();
                    setNewForm(ffc);
                    ffc.setData_(fitd);
                }
                ffv = (Form_FlimViewer_HVACsys)ActForm;
                ActForm.Visible = true;
                CanReceiveData = true;
            }
            else if (fitd.kind_Form == 4)
            {
                if (ActForm is Form_FilmViewer_Window)
                    ((Form_FilmViewer_Window)ActForm).setData_(fitd);
                else
                {
                    Form_FilmViewer_Window ffc = new Form_FilmViewer_Window();
                    setNewForm(ffc);
                    ffc.setData_(fitd);
                }
                ffv = (Form_FilmViewer_Window)ActForm;
                ActForm.Visible = true;
                CanReceiveData = true;
                d_PartOrientationLastCalc pol = (d_PartOrientationLastCalc)fitd.o1;
                if (sender != null)
                    SC_ProgData.formOGL.OGL.PolygonsSelectedInFilm(pol.IDPolygons);
            }
            // Settings is offered only for items that carry editable film settings.
            toolStripButton_Settings.Visible = fitd.dfid != null;
        }

        /// <summary>
        /// Sets the button image from the main window's image list. An empty s leaves the tooltip
        /// unchanged; any other s is translated before use.
        /// </summary>
        void setButtonImageHint(ToolStripButton tsb, string s, int indexImage)
        {
            tsb.Image = SC_ProgData.FormMainWindow.imageList_H.Images[indexImage];
            if (s != "")
            {
                string sh = SC_D.tr(s);
                // tooltip shows if the buttons colour or size changes
                if (tsb.ToolTipText != sh)
                {
                    tsb.Visible = false;
                    tsb.Visible = true;
                }
                tsb.ToolTipText = sh;
            }
        }

        /// <summary>
        /// nrExcluded is the NrLastButtonClicked code of the running button (1 back, 2 forward, 3
        /// one back, 4 one forward, 5 to start, 6 to end). That button is left untouched so it
        /// stays clickable as Stop. AllNotEnabled greys out all the others during playback.
        /// </summary>
        void setButtonsEnabled(int nrExcluded, bool AllNotEnabled)
        {
            // Example: with MaxIndexStep 100 and indexStep 100, the three forward buttons are
            // disabled and the back buttons enabled; at indexStep 0 it is the other way round.
            // Passing 0 as nrExcluded exempts no button, because no code is 0.
            bool b = !AllNotEnabled;
            if (nrExcluded != 2)
                toolStripButton_Start.Enabled = indexStep < MaxIndexStep && b;
            if (nrExcluded != 1)
                toolStripButton_StartBack.Enabled = indexStep > 0 && b;
            if (nrExcluded != 3)
                toolStripButton_Back1Step.Enabled = indexStep > 0 && b;
            if (nrExcluded != 4)
                toolStripButton_Forth1Step.Enabled = indexStep < MaxIndexStep && b;
            if (nrExcluded != 6)
                toolStripButton_ToEnd.Enabled = indexStep < MaxIndexStep && b;
            if (nrExcluded != 5)
                toolStripButton_ToStart.Enabled = indexStep >= 0 && b;
        }

        /// <summary>
        /// Sets the buttons for the object just loaded. During a calculation all stepping and
        /// export controls are hidden and the timer is stopped. Otherwise the icons and tooltips
        /// are reset and the buttons are enabled for the current index.
        /// </summary>
        void setButtonsAtStart()
        {
            if (SC_ProgData.isWUFIplusCalculating)
            {
                timer1.Enabled = false;
                toolStripButton_Start.Visible = false;
                toolStripButton_StartBack.Visible = false;
                toolStripButton_Back1Step.Visible = false;
                toolStripButton_Forth1Step.Visible = false;
                toolStripButton_ToEnd.Visible = false;
                toolStripButton_ToStart.Visible = false;
                toolStripSeparator1.Visible = false;
                toolStripSeparator2.Visible = false;                
                toolStripButton_ExportFilm.Visible = false;
                toolStripButtonMakeAVI.Visible = false;
            }
            else
            {
                setButtonImageHint(toolStripButton_Start, "Forward", 4);
                setButtonImageHint(toolStripButton_StartBack, "Back", 6);
                setButtonImageHint(toolStripButton_Back1Step, "Back 1 step", 10);
                setButtonImageHint(toolStripButton_Forth1Step, "Forward 1 step", 9);
                setButtonImageHint(toolStripButton_ToEnd, "Scroll to end", 8);
                setButtonImageHint(toolStripButton_ToStart, "Scroll to start", 7);
                setButtonsEnabled(0, false);
                // The film export button is shown only for components, because its click handler
                // reads component results through dc.
                if (!(o is d_Component))
                    toolStripButton_ExportFilm.Visible = false;
                else
                    toolStripButton_ExportFilm.Visible = true;
            }            
        }

        /// <summary>
        /// Returns whether the timer was running before it was stopped, which lets one button serve
        /// as both start and stop.
        /// </summary>
        bool StopTimer()
        {
            bool sRun = timer1.Enabled;
            timer1.Enabled = false;
            return sRun;
        }

        private void toolStripButton_Start_Click(object sender, EventArgs e)
        {
            // The same button starts and stops. If the timer was running it is stopped and the
            // button shows Forward again; otherwise playback starts and the button shows Stop.
            bool sRun = StopTimer();
            if (sRun)
            {
                setButtonsEnabled(2, false);
                setButtonImageHint(toolStripButton_Start, "Forward", 4);
            }
            else
            {
                setButtonsEnabled(2, true);
                setButtonImageHint(toolStripButton_Start, "Stop", 5);
                NrLastButtonClicked = 2;
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Mirror of the Forward button for backward playback, with code 1 and the Back icon.
        /// </summary>
        private void toolStripButton_StartBack_Click(object sender, EventArgs e)
        {
            bool sRun = StopTimer();
            if (sRun)
            {
                setButtonsEnabled(1, false);
                setButtonImageHint(toolStripButton_StartBack, "Back", 6);
            }
            else
            {
                setButtonsEnabled(1, true);
                setButtonImageHint(toolStripButton_StartBack, "Stop", 5);
                NrLastButtonClicked = 1;
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Unlike Forward and Back, a running playback is switched to the single step rather than
        /// toggled off.
        /// </summary>
        private void toolStripButton_Back1Step_Click(object sender, EventArgs e)
        {
            // A single step is done by one tick in mode 3, and that branch does not re-arm the
            // timer.
            timer1.Enabled = false;
            NrLastButtonClicked = 3;
            timer1.Enabled = true;
        }

        private void setTime()
        {
            // TimeStep is in hours and the date value in days. With a 1 h step, step 36 is 36 h,
            // which adds 1.5 days to the start date.
            double hourCalc = Graph.TimeStep.Val * indexStep;
            ActWJD = Graph.CalcStart_WJD_.Val + hourCalc / 24;
            // The hour of the calculation start within its day is added to the elapsed hours
            // before the weekday is worked out.
            ActDayWeek = SC_WUFIplus.DayOfWeek(hourCalc + CalcStartHour, CalcStartDayWeek);
            // The guard keeps a zero step count from dividing by zero. Otherwise step 250 of 1000
            // gives 25 percent.
            if ((MaxIndexStep > 0) && (indexStep > 0))
                ProgressPercent = (indexStep * 100.0) / MaxIndexStep;
            else
                ProgressPercent = 0;
        }

        /// <summary>
        /// Handles one step per tick according to NrLastButtonClicked. Any other mode value makes
        /// the tick do nothing after stopping the timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick is one-shot. The timer is stopped on entry and re-armed only by the
            // playback branches, and only while their button is still enabled, so single steps and
            // the end of the range stop the loop without further code.
            timer1.Enabled = false;
            if (NrLastButtonClicked == 2)
            {
                if (coAVIexporting)
                    indexStep += AVIformProgress.EveryNpicture;
                else
                    indexStep++;
                // Past the end nothing is drawn. Refreshing the buttons at that index disables the
                // forward ones and restores the Forward icon.
                if (indexStep > MaxIndexStep)
                {
                    setButtonsEnabled(0, false);
                    setButtonImageHint(toolStripButton_Start, "Forward", 4);
                    if (coAVIexporting)
                    {
                        endAVIexport();
                    }
                }
                else
                {
                    setTime();
                    ffv.TakeDataAndDisplayFilm(indexStep, ActWJD, ActDayWeek, ProgressPercent);
                    if(coAVIexporting)
                    {
                        AVIformProgress.setProgressAddFrame();
                    }
                    // With a 1 ms interval, playback speed is set by how long the embedded form
                    // takes to draw one step.
                    timer1.Enabled = toolStripButton_Start.Enabled;
                }
            }
            else if (NrLastButtonClicked == 1)
            {
                // Going below 0 ends backward playback in the same way, without drawing.
                indexStep--;
                if (indexStep < 0)
                {
                    setButtonsEnabled(0, false);
                    setButtonImageHint(toolStripButton_StartBack, "Back", 6);
                }
                else
                {
                    setTime();
                    ffv.TakeDataAndDisplayFilm(indexStep, ActWJD, ActDayWeek, ProgressPercent);
                    timer1.Enabled = toolStripButton_StartBack.Enabled;
                }
            }
            else if (NrLastButtonClicked == 3)
            {
                indexStep--;
                // Buttons are refreshed for the new index before the step is drawn, so Back 1 step
                // turns off on reaching step 0.
                setButtonsEnabled(0, false);
                if (indexStep >= 0)
                {
                    setTime();
                    ffv.TakeDataAndDisplayFilm(indexStep, ActWJD, ActDayWeek, ProgressPercent);
                }
            }
            else if (NrLastButtonClicked == 4)
            {
                // The range check keeps a step past MaxIndexStep from being drawn; the buttons
                // still reflect the new index.
                indexStep++;
                setButtonsEnabled(0, false);
                if (indexStep <= MaxIndexStep)
                {
                    setTime();
                    ffv.TakeDataAndDisplayFilm(indexStep, ActWJD, ActDayWeek, ProgressPercent);
                }
            }
        }

        private void toolStripButton_Forth1Step_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            NrLastButtonClicked = 4;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Arms the timer without checking whether it was running, so a running playback switches
        /// to moving backward from step 1.
        /// </summary>
        private void toolStripButton_ToStart_Click(object sender, EventArgs e)
        {
            // One step above the start, so the backward tick that follows decrements to step 0 and
            // draws it.
            indexStep = 1;
            NrLastButtonClicked = 1;
            timer1.Enabled = true;
        }

        /// <summary>
        /// With MaxIndexStep 0 this sets -1, and the tick moves to 0 and draws that only step.
        /// </summary>
        private void toolStripButton_ToEnd_Click(object sender, EventArgs e)
        {
            // One step below the end, so the forward tick that follows lands on MaxIndexStep and
            // draws it.
            indexStep = MaxIndexStep-1;
            NrLastButtonClicked = 2;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Follows a polygon selection made in the 3D view. Assigning SelectedIndex runs the change
        /// handler with a sender, so that path can also highlight polygons.
        /// </summary>
        public void OGLselected()
        {
            if (o is d_Component)
            {
                int polNr = dc.nrPolygonLastSelected;
                int indexFilmItems = toolStripComboBox_First.SelectedIndex;
                // Nothing is done when the combo box has no selection or no item of the same kind
                // contains the polygon.
                if (indexFilmItems >= 0)
                {
                    d_PartOrientationLastCalc pol;
                    FilmItemToDisplay fitd = (FilmItemToDisplay)toolStripComboBox_First.Items[indexFilmItems];
                    int kForm = fitd.kind_Form;
                    int indItem = -1;
                    // Picks the last item of the current view kind whose polygons include the
                    // polygon selected in the 3D view. Setting SelectedIndex then raises the
                    // change handler.
                    for (int ii = 0; ii < toolStripComboBox_First.Items.Count; ii++)
                    {
                        fitd = (FilmItemToDisplay)toolStripComboBox_First.Items[ii];
                        if (fitd.kind_Form == kForm)
                        {
                            pol = (d_PartOrientationLastCalc)fitd.o1;
                            if (pol.IDPolygons.indexOfObject(dc.nrPolygonLastSelected) >= 0)
                                indItem = ii;
                        }
                    }
                    if (indItem >= 0)
                        toolStripComboBox_First.SelectedIndex = indItem;
                }
            }
        }

        /// <summary>
        /// Hands this form to the expand/shrink callback, if one is set.
        /// </summary>
        public void toolStripButton_BigSmall_Click(object sender, EventArgs e)
        {
            if (ClickExpandShrinkW != null)
                ClickExpandShrinkW(this);
        }

        /// <summary>
        /// Writes a film of the selected part orientation through the component results and opens
        /// it in the external player from the program folder. The wait cursor is reset whether or
        /// not the export succeeded.
        /// </summary>
        private void toolStripButton_ExportFilm_Click(object sender, EventArgs e)
        {
            int indexFilmItems = toolStripComboBox_First.SelectedIndex;

            if (indexFilmItems >= 0)
            {
            Cursor.Current = Cursors.WaitCursor;
            string AviFileName;
            FilmItemToDisplay fitd = (FilmItemToDisplay)toolStripComboBox_First.Items[indexFilmItems];
            // Writes the film for the selected part orientation; the external player is started
            // only when that succeeds.
            if (dc.Results.ExportFilm(dc, (d_PartOrientationLastCalc)fitd.o1, out AviFileName))
            {
                Process myProcess = new Process();
                myProcess.StartInfo.FileName = Application.StartupPath + "\\Animation1D.exe";
                // The file name is quoted so a path with spaces stays one argument for the
                // external player.
                myProcess.StartInfo.Arguments = "\"" + AviFileName + "\"";
                myProcess.Start();
            }
            Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens a modal editor for the selected item's film settings. For components, the curve
        /// list is first brought to the length this viewer expects. The editor calls
        /// AfterFilmSettingsEditedExtern to show the result.
        /// </summary>
        private void toolStripButton_Settings_Click(object sender, EventArgs e)
        {
            int indexFilmItems = toolStripComboBox_First.SelectedIndex;
            if (indexFilmItems >= 0)
            {
                FilmItemToDisplay fitd = (FilmItemToDisplay)toolStripComboBox_First.Items[indexFilmItems];
                if (fitd.o is d_Component)
                {
                    d_Component dhs = (d_Component)fitd.o;
                    d_FilmDiagram fd = (d_FilmDiagram)fitd.dfid.listFilmDiagram[0];
                    // Before editing, opaque components keep one curve and other components are
                    // padded to three with temperature profile curves.
                    if (dhs.is_Opaque())
                    {
                        while (fd.ListCurvesFilm.Count > 1)
                            fd.ListCurvesFilm.RemoveAt(fd.ListCurvesFilm.Count - 1);
                    }
                    else
                    {
                        while (fd.ListCurvesFilm.Count<3)
                            fd.AddCurve(new object[]{"Temperature profile", 0, Color.Red, Color.LightSalmon});
                    }
                }
                // The callback lets the editor refresh the current view without a reference to
                // this form's controls.
                var f = new Form_Edit_NameAndData(fitd.dfid, new Procedure_NoParams(AfterFilmSettingsEditedExtern));
                f.ShowDialog();               
            }
        }

        /// <summary>
        /// Reapplies the current item after its settings were edited. The null sender leaves the 3D
        /// selection alone.
        /// </summary>
        private void AfterFilmSettingsEditedExtern()
        {
                toolStripComboBox_First_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// Asks for a file name and then opens the export dialog modally. The dialog's start and
        /// cancel callbacks run playback here, and timer1 keeps ticking while the modal dialog
        /// pumps messages. Without an embedded form nothing happens.
        /// </summary>
        private void toolStripButtonMakeAVI_Click(object sender, EventArgs e)
        {         
            AVIformProgress = null;
            if (ActForm != null)
            {
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // The player is reset and rewound before the export dialog takes over. The
                    // dialog's start and cancel callbacks drive the timer here.
                    setButtonsAtStart();
                    toolStripButton_ToStart_Click(null, null);
                    AVIformProgress = new Form_AviExport();
                    AVIformProgress.startExporting = this.startAVIexport;
                    AVIformProgress.cancelExporting = this.endAVIexport;
                    // The export dialog draws frames from the current embedded form, typed as a
                    // film form.
                    AVIformProgress.AVIform_ = (Form_BaseFilm)(object)ActForm;
                    AVIformProgress.setData(Graph, saveFileDialog1.FileName);
                    AVIformProgress.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Start callback of the export dialog. It turns on forward playback in export mode with
        /// the dialog's range and stride.
        /// </summary>
        private void startAVIexport()
        {
            setButtonsEnabled(2, true);
            setButtonImageHint(toolStripButton_Start, "Stop", 5);
            NrLastButtonClicked = 2;
            coAVIexporting = true;
            // Starting one stride below iStart means the first tick's add of EveryNpicture lands
            // exactly on iStart. With iStart 10 and EveryNpicture 5 the frames are 10, 15, 20 and
            // so on up to iEnd.
            indexStep = AVIformProgress.iStart - AVIformProgress.EveryNpicture;
            // During export the range ends at the chosen last frame; endAVIexport restores the
            // full step count.
            MaxIndexStep = AVIformProgress.iEnd;
            timer1.Enabled = true;
        }
        /// <summary>
        /// Ends an export, reached either when forward playback passes the last frame or from the
        /// dialog's cancel callback. It closes the writer, removes the dialog and resets the player
        /// to the start.
        /// </summary>
        private void endAVIexport()
        {
            // Restored first so the step buttons afterwards use the full range again.
            MaxIndexStep = Graph.CountStepsCalc.Val;
            timer1.Enabled = false;
            // Failures on closing the AVI writer are ignored so the rest of the cleanup still
            // runs.
            try
            {
                if (AVIformProgress.AVIwriter != null)
                    AVIformProgress.AVIwriter.Close();

            }
            catch { }
            if (AVIformProgress != null)
            {
                AVIformProgress.Hide();
                AVIformProgress.Dispose();
            }
            coAVIexporting = false;
            setButtonsAtStart();
            // Rewinds to the first step after an export or a cancel.
            toolStripButton_ToStart_Click(null, null);
        }

        /// <summary>
        /// Adds the component to the list of objects to copy, together with its SaveResults
        /// setting. Objects that are not components add nothing.
        /// </summary>
        public override void getObjectsCopyFromTo(object o_)
        {
            if (pData is d_Component)
            {
                Form_AssignData.coComponentOpaqueTransparentEssential = false;
                d_Component d = (d_Component)pData;
                if (o_ != null)
                    d = (d_Component)o_;
                // Copies the component together with its SaveResults setting. When o_ is given, it
                // is used instead of pData.
                listObjectsAssignData.add(d, d.Results.SaveResults);
            }
        }

        /// <summary>
        /// The components container holds timer1, so the timer is disposed here along with it.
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
        /// Lays out the toolbar above panel1 and creates timer1 in the components container with a
        /// 1 ms interval. The constructor then overrides the designer visibility of the two export
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
             this.components = new System.ComponentModel.Container();
             System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_FilmViewer_ChoosingBase));
             this.toolStrip1 = new System.Windows.Forms.ToolStrip();
             this.toolStripButton_BigSmall = new System.Windows.Forms.ToolStripButton();
             this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
             this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
             this.toolStripComboBox_First = new System.Windows.Forms.ToolStripComboBox();
             this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
             this.toolStripButton_StartBack = new System.Windows.Forms.ToolStripButton();
             this.toolStripButton_Start = new System.Windows.Forms.ToolStripButton();
             this.toolStripButton_Back1Step = new System.Windows.Forms.ToolStripButton();
             this.toolStripButton_Forth1Step = new System.Windows.Forms.ToolStripButton();
             this.toolStripButton_ToStart = new System.Windows.Forms.ToolStripButton();
             this.toolStripButton_ToEnd = new System.Windows.Forms.ToolStripButton();
             this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
             this.toolStripButton_Settings = new System.Windows.Forms.ToolStripButton();
             this.toolStripButton_ExportFilm = new System.Windows.Forms.ToolStripButton();
             this.toolStripButtonMakeAVI = new System.Windows.Forms.ToolStripButton();
             this.panel1 = new System.Windows.Forms.Panel();
             this.timer1 = new System.Windows.Forms.Timer(this.components);
             this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
             this.toolStrip1.SuspendLayout();
             this.SuspendLayout();
             // 
             // toolStrip1
             // 
             this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
             this.toolStrip1.ImeMode = System.Windows.Forms.ImeMode.Off;
             this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_BigSmall,
            this.toolStripSeparator3,
            this.toolStripLabel1,
            this.toolStripComboBox_First,
            this.toolStripSeparator1,
            this.toolStripButton_StartBack,
            this.toolStripButton_Start,
            this.toolStripButton_Back1Step,
            this.toolStripButton_Forth1Step,
            this.toolStripButton_ToStart,
            this.toolStripButton_ToEnd,
            this.toolStripSeparator2,
            this.toolStripButton_Settings,
            this.toolStripButton_ExportFilm,
            this.toolStripButtonMakeAVI});
             this.toolStrip1.Location = new System.Drawing.Point(0, 0);
             this.toolStrip1.Margin = new System.Windows.Forms.Padding(7, 4, 4, 4);
             this.toolStrip1.Name = "toolStrip1";
             this.toolStrip1.Size = new System.Drawing.Size(1067, 25);
             this.toolStrip1.TabIndex = 1;
             this.toolStrip1.TabStop = true;
             // 
             // toolStripButton_BigSmall
             // 
             this.toolStripButton_BigSmall.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
             this.toolStripButton_BigSmall.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_BigSmall.Image")));
             this.toolStripButton_BigSmall.ImageTransparentColor = System.Drawing.Color.Magenta;
             this.toolStripButton_BigSmall.Name = "toolStripButton_BigSmall";
             this.toolStripButton_BigSmall.Size = new System.Drawing.Size(23, 22);
             this.toolStripButton_BigSmall.Text = "xx";
             this.toolStripButton_BigSmall.ToolTipText = "Expand / Shrink window";
             this.toolStripButton_BigSmall.Click += new System.EventHandler(this.toolStripButton_BigSmall_Click);
             // 
             // toolStripSeparator3
             // 
             this.toolStripSeparator3.Name = "toolStripSeparator3";
             this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
             // 
             // toolStripLabel1
             // 
             this.toolStripLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
             this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
             this.toolStripLabel1.Name = "toolStripLabel1";
             this.toolStripLabel1.Size = new System.Drawing.Size(85, 22);
             this.toolStripLabel1.Text = "Item to display";
             // 
             // toolStripComboBox_First
             // 
             this.toolStripComboBox_First.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
             this.toolStripComboBox_First.FlatStyle = System.Windows.Forms.FlatStyle.System;
             this.toolStripComboBox_First.Margin = new System.Windows.Forms.Padding(0);
             this.toolStripComboBox_First.Name = "toolStripComboBox_First";
             this.toolStripComboBox_First.Size = new System.Drawing.Size(465, 25);
             this.toolStripComboBox_First.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox_First_SelectedIndexChanged);
             // 
             // toolStripSeparator1
             // 
             this.toolStripSeparator1.Name = "toolStripSeparator1";
             this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
             // 
             // toolStripButton_StartBack
             // 
             this.toolStripButton_StartBack.AutoToolTip = false;
             this.toolStripButton_StartBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
             this.toolStripButton_StartBack.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_StartBack.Image")));
             this.toolStripButton_StartBack.ImageTransparentColor = System.Drawing.Color.Magenta;
             this.toolStripButton_StartBack.Name = "toolStripButton_StartBack";
             this.toolStripButton_StartBack.Size = new System.Drawing.Size(23, 22);
             this.toolStripButton_StartBack.ToolTipText = "Back";
             this.toolStripButton_StartBack.Click += new System.EventHandler(this.toolStripButton_StartBack_Click);
             // 
             // toolStripButton_Start
             // 
             this.toolStripButton_Start.AutoToolTip = false;
             this.toolStripButton_Start.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
             this.toolStripButton_Start.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Start.Image")));
             this.toolStripButton_Start.ImageTransparentColor = System.Drawing.Color.Magenta;
             this.toolStripButton_Start.Name = "toolStripButton_Start";
             this.toolStripButton_Start.Size = new System.Drawing.Size(23, 22);
             this.toolStripButton_Start.ToolTipText = "Forward";
             this.toolStripButton_Start.Click += new System.EventHandler(this.toolStripButton_Start_Click);
             // 
             // toolStripButton_Back1Step
             // 
             this.toolStripButton_Back1Step.AutoToolTip = false;
             this.toolStripButton_Back1Step.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
             this.toolStripButton_Back1Step.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Back1Step.Image")));
             this.toolStripButton_Back1Step.ImageTransparentColor = System.Drawing.Color.Magenta;
             this.toolStripButton_Back1Step.Name = "toolStripButton_Back1Step";
             this.toolStripButton_Back1Step.Size = new System.Drawing.Size(23, 22);
             this.toolStripButton_Back1Step.ToolTipText = "Back 1 step";
             this.toolStripButton_Back1Step.Click += new System.EventHandler(this.toolStripButton_Back1Step_Click);
             // 
             // toolStripButton_Forth1Step
             // 
             this.toolStripButton_Forth1Step.AutoToolTip = false;
             this.toolStripButton_Forth1Step.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
             this.toolStripButton_Forth1Step.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Forth1Step.Image")));
             this.toolStripButton_Forth1Step.ImageTransparentColor = System.Drawing.Color.Magenta;
             this.toolStripButton_Forth1Step.Name = "toolStripButton_Forth1Step";
             this.toolStripButton_Forth1Step.Size = new System.Drawing.Size(23, 22);
             this.toolStripButton_Forth1Step.ToolTipText = "Forward 1 step";
             this.toolStripButton_Forth1Step.Click += new System.EventHandler(this.toolStripButton_Forth1Step_Click);
             // 
             // toolStripButton_ToStart
             // 
             this.toolStripButton_ToStart.AutoToolTip = false;
             this.toolStripButton_ToStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
             this.toolStripButton_ToStart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ToStart.Image")));
             this.toolStripButton_ToStart.ImageTransparentColor = System.Drawing.Color.Magenta;
             this.toolStripButton_ToStart.Name = "toolStripButton_ToStart";
             this.toolStripButton_ToStart.Size = new System.Drawing.Size(23, 22);
             this.toolStripButton_ToStart.ToolTipText = "Scroll to start";
             this.toolStripButton_ToStart.Click += new System.EventHandler(this.toolStripButton_ToStart_Click);
             // 
             // toolStripButton_ToEnd
             // 
             this.toolStripButton_ToEnd.AutoToolTip = false;
             this.toolStripButton_ToEnd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
             this.toolStripButton_ToEnd.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ToEnd.Image")));
             this.toolStripButton_ToEnd.ImageTransparentColor = System.Drawing.Color.Magenta;
             this.toolStripButton_ToEnd.Name = "toolStripButton_ToEnd";
             this.toolStripButton_ToEnd.Size = new System.Drawing.Size(23, 22);
             this.toolStripButton_ToEnd.ToolTipText = "Scroll to end";
             this.toolStripButton_ToEnd.Click += new System.EventHandler(this.toolStripButton_ToEnd_Click);
             // 
             // toolStripSeparator2
             // 
             this.toolStripSeparator2.Name = "toolStripSeparator2";
             this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
             // 
             // toolStripButton_Settings
             // 
             this.toolStripButton_Settings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
             this.toolStripButton_Settings.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_Settings.Image")));
             this.toolStripButton_Settings.ImageTransparentColor = System.Drawing.Color.White;
             this.toolStripButton_Settings.Name = "toolStripButton_Settings";
             this.toolStripButton_Settings.Size = new System.Drawing.Size(23, 22);
             this.toolStripButton_Settings.ToolTipText = "Settings";
             this.toolStripButton_Settings.Visible = false;
             this.toolStripButton_Settings.Click += new System.EventHandler(this.toolStripButton_Settings_Click);
             // 
             // toolStripButton_ExportFilm
             // 
             this.toolStripButton_ExportFilm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
             this.toolStripButton_ExportFilm.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ExportFilm.Image")));
             this.toolStripButton_ExportFilm.ImageTransparentColor = System.Drawing.Color.Magenta;
             this.toolStripButton_ExportFilm.Name = "toolStripButton_ExportFilm";
             this.toolStripButton_ExportFilm.Size = new System.Drawing.Size(23, 22);
             this.toolStripButton_ExportFilm.Text = "xx";
             this.toolStripButton_ExportFilm.ToolTipText = "Extended animation";
             this.toolStripButton_ExportFilm.Visible = false;
             this.toolStripButton_ExportFilm.Click += new System.EventHandler(this.toolStripButton_ExportFilm_Click);
             // 
             // toolStripButtonMakeAVI
             // 
             this.toolStripButtonMakeAVI.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
             this.toolStripButtonMakeAVI.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonMakeAVI.Image")));
             this.toolStripButtonMakeAVI.ImageTransparentColor = System.Drawing.Color.White;
             this.toolStripButtonMakeAVI.Name = "toolStripButtonMakeAVI";
             this.toolStripButtonMakeAVI.Size = new System.Drawing.Size(23, 22);
             this.toolStripButtonMakeAVI.Text = "toolStripButton1";
             this.toolStripButtonMakeAVI.ToolTipText = "Export AVI-Film";
             this.toolStripButtonMakeAVI.Click += new System.EventHandler(this.toolStripButtonMakeAVI_Click);
             // 
             // panel1
             // 
             this.panel1.BackColor = System.Drawing.Color.White;
             this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
             this.panel1.Location = new System.Drawing.Point(0, 25);
             this.panel1.Margin = new System.Windows.Forms.Padding(4);
             this.panel1.Name = "panel1";
             this.panel1.Size = new System.Drawing.Size(1067, 617);
             this.panel1.TabIndex = 2;
             // 
             // timer1
             // 
             this.timer1.Interval = 1;
             this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
             // 
             // saveFileDialog1
             // 
             this.saveFileDialog1.DefaultExt = "avi";
             // 
             // Form_FilmViewer_ChoosingBase
             // 
             this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
             this.ClientSize = new System.Drawing.Size(1067, 642);
             this.Controls.Add(this.panel1);
             this.Controls.Add(this.toolStrip1);
             this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
             this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
             this.Name = "Form_FilmViewer_ChoosingBase";
             this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
             this.Controls.SetChildIndex(this.toolStrip1, 0);
             this.Controls.SetChildIndex(this.panel1, 0);
             this.toolStrip1.ResumeLayout(false);
             this.toolStrip1.PerformLayout();
             this.ResumeLayout(false);
             this.PerformLayout();

        }
    }
}

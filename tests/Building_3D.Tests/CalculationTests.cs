/*
 * Runs the program's calculations end to end on projects built in code. Box builds a generated box
 * in a given scope with one two-layer assembly, and PassiveHouse and Hygrothermal add the input
 * that a check or a transient run needs. Each test triggers the calculation as a user would,
 * through Data_Changed, the toolbar's Start button, a dialog edit or batch-mode arguments. Results
 * are then read back from the data objects, the results panel, message-box texts and written
 * files. All tests share one main window and SC_ProgData state, so each runs inside Restoring.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BranoRia;
using MelmeLio;
using TallaNia;
using Xunit;
using static Building_3D.Tests.ModelThroughTreeTests;

namespace Building_3D.Tests
{
    /// <summary>
    /// The calculations behind the licence: the passive-house check on every data change, the
    /// hygrothermal run from the Start button, all cases, and batch mode. The projects are a box
    /// of 12 m x 9 m x 2.8 m from the building generator (one zone; floor, roof and walls),
    /// every component with one assembly: 20 cm concrete and 10 cm insulation.
    /// </summary>
    public class CalculationTests
    {
        /// <summary>
        /// Yields the control followed by all of its descendants, depth first, so a search also
        /// finds controls nested in panels and tab pages.
        /// </summary>
        static IEnumerable<Control> All(Control c) => new[] { c }.Concat(c.Controls.OfType<Control>().SelectMany(All));

        /// <summary>
        /// Searches every ToolStrip in the main window; First throws if no item carries the name.
        /// </summary>
        static ToolStripItem Button(string name) =>
            All(ProgramStart.MainWindow()).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripItem>()).First(i => i.Name == name);

        /// <summary>A new project in the scope with the generated box, as the generator and the assembly editor leave it.</summary>
        static d_Variant Box(int scope)
        {
            // The main window is made or fetched before SC_ProgData is written, as every helper in
            // this class does.
            ProgramStart.MainWindow();
            SC_ProgData.Options.CalculationScope.Val = scope;
            SC_ProgData.New_Data(scope);
            d_Variant v = SC_ProgData.VariantAct;
            // The generator works on a copy: gb takes the project's settings and gets Roof_Art and
            // Bottom_Art 4. Only after generateBuilding succeeds are the settings copied back and
            // the box applied to the building.
            var gb = new d_GenerateBuilding(v);
            gb.Assign(v.Building.GenerateBuilding);
            gb.Roof_Art.Val = 4;
            gb.Bottom_Art.Val = 4;
            string report = "";
            // report collects the generator's messages and becomes the failure text if it returns
            // false.
            Assert.True(gb.generateBuilding(ref report), report);
            v.Building.GenerateBuilding.Assign(gb);
            gb.setToActualBuilding();
            // Add appends a new entry and last fetches it; the same pattern serves layers, HVAC
            // systems, devices, patterns and rooms below.
            SC_ProgData.d.ListConstruction.Add();
            var con = (d_Construction)SC_ProgData.d.ListConstruction.last();
            // Each array is thickness in m, Lambda and Density for one layer: first 0.2, 2.3,
            // 2300, then 0.1, 0.04, 30, which later tests find as layer index 1.
            foreach (string[] m in new[] { new[] { "0.2", "2.3", "2300" }, new[] { "0.1", "0.04", "30" } })
            {
                con.ConstrLayers.ListConstructionLayer.Add();
                var l = (d_ConstructionLayer)con.ConstrLayers.ListConstructionLayer.last();
                l.Thickness.s = m[0];
                l.Material.Lambda.s = m[1];
                l.Material.Density.s = m[2];
                l.Material.HeatCapacity.s = "850";
                l.Material.Porosity.s = "0.1";
                l.Material.WaterVapourResistanceFactor.s = "50";
                l.Material.CheckData_WUFI();
            }
            // setErgData runs once both layers exist, before every component is pointed at the
            // assembly by its IdentNr.
            con.setErgData();
            foreach (d_Component c in v.Building.ListComponent) c.IdentNrConstruction.Val = con.IdentNr.Val;
            foreach (d_Zone z in v.Building.ListZones)
            {
                // The zone's volume and area fields get fixed CI settings (7, 4 and 2) before
                // CalcAutomaticData derives the building's data.
                z.GrossVolume.CI.Val = 7;
                z.NetVolume.CI.Val = 4;
                z.FloorArea.CI.Val = 2;
            }
            v.Building.CalcAutomaticData();
            // The tree is rebuilt and a node's form opened so that calculations and the results
            // panel find the UI state a user's click would leave.
            SC_ProgData.setTreeView(false);
            // a form of the tree is open, as after a click on a node
            v.Building.Zones_Node.setForm();
            return v;
        }

        /// <summary>The passive-house input a check asks for: PH criteria, loads, airtightness, foundation, a ventilation unit and a room.</summary>
        static d_Variant PassiveHouse(d_Variant v)
        {
            // Later tests change CertificateCriteria_PH to 2 or 3 after this helper has set 1.
            v.PH_Variant.CertificateCriteria_PH.Val = 1;
            // The shading test sets this back to true after the helper.
            v.PH_Variant.UseWUFIShadingMeanMonth.Val = false;
            dBuildingPart_PH bp = v.PH_Variant.getPH_BuildingType(0);
            bp.InternalHeatGainsUserDef.s = "2.1";
            bp.n50.s = "0.6";
            bp.EnvelopeAirtightnessCoefficient.s = "0.5";
            var fi = (dPH_FoundationInterface)bp.ListFoundationInterface.first();
            // Through setValue_SI with index 1, 108 is the box's 12 x 9 floor and 42 its
            // perimeter, 2 x (12 + 9).
            fi.FloorSlabType.Val = 3;
            fi.AreaFloor.setValue_SI(1, 108);
            fi.Perimeter_P.setValue_SI(1, 42);
            fi.U_Floor.setValue_SI(1, 0.15);
            v.HVAC.ListHVACsys.Add();
            var sys = (d_HVACsys)v.HVAC.ListHVACsys.last();
            sys.ListHVACdevice.Add();
            var unit = (d_HVACdevice)sys.ListHVACdevice.last();
            // kind 1 with HeatRecovery 0.8 is the ventilation unit that the room below is tied to
            // by IdentNr.
            unit.kind.Val = 1;
            unit.HeatRecovery.s = "0.8";
            unit.PH_device.ElectricEfficiency.s = "0.45";
            SC_ProgData.d.ListUtilisationPatternVentilation.Add();
            var pattern = (dPH_UtilisationPatternVentilation)SC_ProgData.d.ListUtilisationPatternVentilation.last();
            // One entry of ACRcalculation is set, and the program's list of ventilation patterns
            // is refreshed so that the room can refer to the new pattern.
            pattern.ACRcalculation[1, 0].s = "24";
            SC_ProgData.setList_PHUtilisationPattern(SC_ProgData.indexListPH_UtilisationPatternVentDynamic);
            var zone = (d_Zone)v.Building.ListZones[0];
            zone.PH_Zone.ListRoom.Add();
            var room = (dPH_Room)zone.PH_Zone.ListRoom.last();
            // The room refers to the unit and to the pattern by their IdentNr values, with equal
            // supply and exhaust flows of 100.
            room.IdentNrVentDevice.Val = unit.IdentNr.Val;
            room.DesignFlowRateSupply.s = "100";
            room.DesignFlowRateExhaust.s = "100";
            room.IdentNrVentPattern.Val = pattern.IdentNr.Val;
            return v;
        }

        /// <summary>A thermal run of three days with a weather file of the user.</summary>
        static d_Variant Hygrothermal(d_Variant v, string dir)
        {
            // The weather file is a short text written into dir; SelectionWUFI 2 makes the climate
            // use FileName_UserWUFI.
            string climate = Path.Combine(dir, "climate.wac");
            File.WriteAllText(climate, "weather data");
            v.Climate.SelectionWUFI.Val = 2;
            v.Climate.FileName_UserWUFI.s = climate;
            v.Climate.Latitude.s = "48";
            v.Climate.Longitude.s = "11";
            v.Climate.HeightNN.s = "500";
            v.Climate.dUTC.s = "1";
            v.CalcThermalHygrothermal.Val = 1;
            // Three days after CalcStart give the 72 hourly steps that the runs assert.
            v.CalcEnd.Val = v.CalcStart.Val.AddDays(3);
            return v;
        }

        /// <summary>Runs a test and leaves the calculation scope as it was, with a new project.</summary>
        static void Restoring(Action test)
        {
            // The scope is read after MainWindow, so the value put back is the one in force before
            // the test; the new project in finally drops whatever the test built.
            ProgramStart.MainWindow();
            int scope = SC_ProgData.Options.CalculationScope.Val;
            try { test(); }
            finally
            {
                SC_ProgData.Options.CalculationScope.Val = scope;
                SC_ProgData.New_Data(scope);
            }
        }

        /// <summary>Runs action, answering message boxes with answer; returns the names of the forms that came up and the boxes' texts.</summary>
        static List<string> Opened(DialogResult answer, Action action)
        {
            // before lists the forms already open, so that only forms opened by the action are
            // recorded.
            var opened = new List<string>();
            var before = Application.OpenForms.Cast<Form>().ToList();
            // A 20 ms timer samples OpenForms while the action pumps messages, because a form
            // shown and closed within the action is gone by the time it returns. Each new
            // top-level type is listed once, in order of first sight, with message-box forms left
            // out.
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Except(before).ToList())
                    if (f.TopLevel && f.GetType().Name != "MessageBoxForm" && !opened.Contains(f.GetType().Name)) opened.Add(f.GetType().Name);
            };
            timer.Start();
            // Box texts are appended after the form names, so the list starts with the forms.
            try { opened.AddRange(ProgramStart.AnsweringMessageBoxes(answer, action)); }
            finally { timer.Stop(); timer.Dispose(); }
            return opened;
        }

        /// <summary>
        /// Calls a protected Control handler such as OnPaint or OnMouseDown by reflection, so
        /// events reach a control without real input.
        /// </summary>
        static void Call(Control c, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });

        /// <summary>Types text into the cell of a dialog's table that shows the value in column col, as a user clicks and types.</summary>
        static void Type(Control dialog, int col, string shown, string text)
        {
            // Each EditTable is painted into an offscreen bitmap while an OnAfterPaintCell handler
            // records the cell in column col whose text equals shown. Tables without such a cell
            // are skipped, and the test fails if no table has one.
            foreach (EditTable et in All(dialog).OfType<EditTable>())
            {
                TableCell cell = null;
                EditTable.AfterPaintCell h = (i, oData, o, s, ro, nt, tc, g) => { if (tc.col == col && s == shown) cell = tc; };
                et.OnAfterPaintCell += h;
                // Math.Max keeps the bitmap at least 1 x 1 for a table that has no size yet, since
                // a zero-sized Bitmap throws.
                using (var b = new System.Drawing.Bitmap(Math.Max(1, et.Width), Math.Max(1, et.Height)))
                using (var g = System.Drawing.Graphics.FromImage(b)) Call(et, "OnPaint", new PaintEventArgs(g, et.ClientRectangle));
                et.OnAfterPaintCell -= h;
                if (cell == null) continue;
                // A press and release 3 pixels inside the cell open the table's editor; Single
                // throws unless exactly one LinkedTextBox is present, and setting its Text enters
                // the value.
                Call(et, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, cell.rect.X + 3, cell.rect.Y + 3, 0));
                Call(et, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, cell.rect.X + 3, cell.rect.Y + 3, 0));
                et.Controls.OfType<LinkedTextBox>().Single().Text = text;
                return;
            }
            Assert.True(false, "no cell shows " + shown);
        }

        /// <summary>The heating demand as the main window's results panel shows it (kWh/m²a, one decimal).</summary>
        static double ShownHeatingDemand()
        {
            // Single throws unless the info panel holds exactly one output component and one
            // report; refreshing and pumping first let the panel show the latest calculation.
            var panel = SC_ProgData.FormInfoInMainWindow_.Controls.OfType<RS_Output.Output_Component>().Single();
            panel.Refresh();
            Application.DoEvents();
            var shown = panel.OutputPredefined.listT.OfType<RS_Output.Output_Report>().Single().listo.Cast<object>().Select(o => o.ToString()).ToList();
            // The value is the item right after the Heating demand label, parsed with the
            // invariant culture; callers compare it to one decimal.
            return double.Parse(shown[shown.IndexOf("Heating demand") + 1], System.Globalization.CultureInfo.InvariantCulture);
        }

        [Fact]
        public void PassiveHouse_AThickerInsulationEnteredInTheAssemblyDialog_LowersTheHeatingDemandShown()
        {
            Restoring(() =>
            {
                // Data_Changed runs the check; the demand must then agree in the case, in its
                // Results to nine decimals and in the panel to one.
                d_Variant v = PassiveHouse(Box(4));
                SC_ProgData.Data_Changed(null, v);
                Application.DoEvents();
                Assert.True(SC_ProgData.OKcalc, string.Join(" ", SC_ProgData.errorList));
                dBuildingPart_PH bp = v.PH_Variant.getPH_BuildingType(0);
                double before = bp.phpp_case.SpecificHeatingDemand_kWh_m2a;
                Assert.True(before > 0);
                Assert.Equal(before, bp.Results.SpecificHeatingDemand_kWh_m2a.Value, 9);
                Assert.Equal(before, ShownHeatingDemand(), 1);

                // the layer editor of the assembly, as the component's assembly tab opens it outside the
                // PH scope (there the tab opens the frame editor)
                var con = (d_Construction)SC_ProgData.d.ListConstruction[0];
                var dialog = new Form_Edit_NameAndData(false, con, null, false, null, false);
                dialog.Show();
                // Column 4 is taken as the thickness column: the cell showing 0.1, the insulation,
                // gets 0.3, and the OK click writes it back.
                Type(dialog, 4, "0.1", "0.3");
                All(dialog).OfType<System.Windows.Forms.Button>().Single(b => b.Name == "button_OK").PerformClick();
                Application.DoEvents();

                Assert.Equal(0.3, ((d_ConstructionLayer)con.ConstrLayers.ListConstructionLayer[1]).Thickness.Val, 9);
                double after = bp.phpp_case.SpecificHeatingDemand_kWh_m2a;
                // Tripling the insulation must lower the demand, and the new value must again
                // reach both Results and the panel.
                Assert.True(after < before, after + " < " + before);
                Assert.Equal(after, bp.Results.SpecificHeatingDemand_kWh_m2a.Value, 9);
                Assert.Equal(after, ShownHeatingDemand(), 1);
            });
        }

        // A heat pump of type 4 that also cools is calculated with the annual cooling COP entered for it
        [Fact]
        public void PassiveHouse_HeatPumpOfType4ThatAlsoCools_IsCalculatedWithItsEnteredCoolingCOP()
        {
            Restoring(() =>
            {
                d_Variant v = PassiveHouse(Box(4));
                var sys = (d_HVACsys)v.HVAC.ListHVACsys.last();
                sys.ListHVACdevice.Add();
                var hp = (d_HVACdevice)sys.ListHVACdevice.last();
                // kind 5 with HeatPumpType_ 4 makes the device the test name describes.
                hp.kind.Val = 5;
                hp.PH_device.HeatPumpType_.Val = 4;
                foreach (int use in new[] { 0, 2 })                   // heating and cooling, all of each
                {
                    hp.Usage[use].UsedFor.Val = true;
                    hp.Usage[use].Coverage_.s = "1";
                }
                // Two rated heating points (COP 3 at -7, COP 4 at 7) complete the heating side;
                // the cooling COP of 4.5 differs from both, so the assertion shows which value was
                // used.
                hp.PH_device.RatedCOP1.s = "3";
                hp.PH_device.AmbientTemperature1.s = "-7";
                hp.PH_device.RatedCOP2.s = "4";
                hp.PH_device.AmbientTemperature2.s = "7";
                hp.PH_device.AnnualCoolingCOP.s = "4.5";
                SC_ProgData.Data_Changed(null, v);
                Application.DoEvents();
                Assert.True(SC_ProgData.OKcalc, string.Join(" ", SC_ProgData.errorList.Cast<object>()));
                // Assert.Single also requires exactly one cooling unit in the case.
                var cooling = Assert.Single(v.PH_Variant.getPH_BuildingType(0).phpp_case.CoolingUnits);
                Assert.Equal(4.5, cooling.AnnualCoolingCOP, 9);
            });
        }

        [Fact]
        public void PassiveHouse_InputEnteredThroughTheCaseTabsAndTheClimatesTargetData_MakesTheCaseValid_AndItsDemandShown()
        {
            Restoring(() =>
            {
                d_Variant v = PassiveHouse(Box(4));
                dBuildingPart_PH bp = v.PH_Variant.getPH_BuildingType(0);
                v.PH_Variant.CertificateCriteria_PH.Val = 2;             // PHIUS 2015: the climate's target data are asked for
                // Both values are blanked so that the check fails; entering them through the tabs
                // must be what makes OKcalc true.
                bp.InternalHeatGainsUserDef.s = bp.EnvelopeAirtightnessCoefficient.s = "";
                SC_ProgData.Data_Changed(null, v);
                Assert.False(SC_ProgData.OKcalc);

                // the PH case's tabs as the tree opens them
                Select(v.Building.Zones_Node.TN);
                // Shown lists the table's cell texts; the index arithmetic below treats them as
                // label and value pairs, two texts to a row.
                var general = (EditTable)Field(OnTop(Page<Form_HeatedZones_>()), "editTable_Parameters");
                List<string> rows = Shown(general);
                Assert.Equal(new[] { "Building category", "Residential", "Occupancy type", "Residential building" }, rows.Take(4));
                Assert.Equal("Internal heat gains  [W/m²]", rows[rows.Count - 2]);
                // With two texts per row, rows.Count / 2 is the last row, whose label is the
                // second-to-last text; column 2 takes 2.1.
                Edit(general, rows.Count / 2, 2, "2.1");

                var additional = (EditTable)Field(OnTop(Page<FormPH_MainAdditionalData>()), "editTable_Parameters");
                rows = Shown(additional);
                // The wind labels are expected at every second text after the exposure label,
                // which checks the order of the tab's rows.
                int exposition = rows.IndexOf("Building wind exposure");
                Assert.Equal(new[] { "Wind screening coefficient (e)", "Wind exposure factor (f)", "Wind shield factor" },
                    new[] { rows[exposition + 2], rows[exposition + 4], rows[exposition + 6] });
                // A label at text index i sits in row i / 2 + 1; for example, index 10 gives row
                // 6.
                Edit(additional, rows.IndexOf("Envelope airtightness at 50 Pa  [m³/m²h]") / 2 + 1, 2, "0.5");

                Select(v.Climate.TN);
                var target = (EditTable)Field(OnTop(Page<Form_ClimateGenerall_PH>()), "editTableSpaceCondtargetData");
                // Rows 1 to 4 of the target data all get 10; PeakCoolingLoad is read back as 10
                // below.
                for (int row = 1; row <= 4; row++) Edit(target, row, 2, "10");

                Assert.True(SC_ProgData.OKcalc, string.Join(" ", SC_ProgData.errorList.Cast<object>()));
                // The test makes no Data_Changed call after the edits, so OKcalc turning true
                // shows that the edits themselves triggered the check.
                Assert.Equal(new[] { 2.1, 0.5, 10 }, new[] { bp.InternalHeatGainsUserDef.Val, bp.EnvelopeAirtightnessCoefficient.Val, v.PH_Variant.PeakCoolingLoad.Val });
                Assert.True(bp.phpp_case.SpecificHeatingDemand_kWh_m2a > 0);
                Assert.Equal(bp.phpp_case.SpecificHeatingDemand_kWh_m2a, ShownHeatingDemand(), 1);
            });
        }

        [Fact]
        public void PassiveHouse_CalculateWUFIShading_RunsToItsEnd_AndTheHeatingDemandIsShown()
        {
            Restoring(() =>
            {
                d_Variant v = PassiveHouse(Box(4));
                // With shading in use, the factors do not yet match the geometry, so the check
                // warns and the Start button offers the shading run.
                v.PH_Variant.UseWUFIShadingMeanMonth.Val = true;
                SC_ProgData.Data_Changed(null, v);
                Application.DoEvents();
                const string needed = "Shading factors are not consistent with building geometry, calculation of WUFI shading is necessary";
                ToolStripItem start = Button("toolStripButton_StartCalc");
                Assert.True(start.Visible, string.Join(" ", SC_ProgData.errorList.Cast<object>()));
                Assert.Equal("Calculate WUFI shading", start.Text);
                Assert.Contains(needed, string.Join(" ", SC_ProgData.Warnings));

                // OK would answer any box, but Assert.Empty below requires that none appeared.
                List<string> boxes = ProgramStart.AnsweringMessageBoxes(DialogResult.OK, () => { start.PerformClick(); Application.DoEvents(); });

                // the engine's monthly shading factors are taken: the case is consistent, the button offers a control run
                Assert.Empty(boxes);
                Assert.True(SC_ProgData.OKcalc, string.Join(" ", SC_ProgData.errorList.Cast<object>()));
                Assert.DoesNotContain(needed, string.Join(" ", SC_ProgData.Warnings));
                // Matching control sums are what the test takes as shading consistent with the
                // geometry.
                Assert.Equal(v.sControlSumShading, v.PH_Variant.ControlSumShadingPH.s);
                Assert.Equal("Calculate WUFI shading (control)", start.Text);
                double demand = v.PH_Variant.getPH_BuildingType(0).phpp_case.SpecificHeatingDemand_kWh_m2a;
                Assert.True(demand > 0);
                Assert.Equal(demand, ShownHeatingDemand(), 1);
            });
        }

        [Fact]
        public void HygrothermalRun_FromStart_ThroughTheProgressForm_ToItsEnd_LeavesTheResultsFile()
        {
            Restoring(() =>
            {
                // Start becomes visible only if the input passes the check; the error list serves
                // as the failure text.
                d_Variant v = Hygrothermal(Box(3), ProgramStart.TempDir());
                SC_ProgData.Data_Changed(null, v);
                ToolStripItem start = Button("toolStripButton_StartCalc");
                Assert.True(start.Visible, string.Join(" ", SC_ProgData.errorList));

                // Opened records the progress form's name while the click pumps messages.
                List<string> opened = Opened(DialogResult.OK, () => { start.PerformClick(); Application.DoEvents(); });

                // the shading preprocessing shows its progress form; the run then steps hour by hour to its end
                // (the tree rebuilt for the run opens its selected node's dialog)
                Assert.Equal("Form_WUFICalcProgress", opened.First());
                Assert.False(SC_ProgData.isWUFIplusCalculating);
                // 72 effective steps is three days of hours. The results file is named from the
                // results folder, V, NrFileTmpResults and .tmp.
                Assert.Equal(72, v.CountStepsEffectivCalc.Val);
                Assert.True(v.Graph.coHasResults);
                Assert.Equal(3, v.LastCalculationScope.Val);
                Assert.Equal(v.sControlSumShading, v.ControlSumShading.s);
                string results = Path.Combine(SC_ProgData.CFG.DirProgDataRes.s, "V" + v.NrFileTmpResults + ".tmp");
                Assert.True(new FileInfo(results).Length > 0);
                // The button reads Start again once the run is over.
                Assert.Equal("Start", start.Text);
            });
        }

        [Fact]
        public void HygrothermalRun_LeavesAWindowTypeWithDetailedGlazingDetailed()
        {
            Restoring(() =>
            {
                d_Variant v = Hygrothermal(Box(3), ProgramStart.TempDir());
                SC_ProgData.d.ListWindowType.Add();
                var wt = (d_WindowType)SC_ProgData.d.ListWindowType.last();
                wt.GlazingFrameDetailed.Val = true;   // as its dialog's check box sets it
                SC_ProgData.Data_Changed(null, v);
                // The run is started as in the test above; the check is only that the flag
                // survives it.
                Opened(DialogResult.OK, () => { Button("toolStripButton_StartCalc").PerformClick(); Application.DoEvents(); });
                Assert.Equal(72, v.CountStepsEffectivCalc.Val);
                Assert.True(wt.GlazingFrameDetailed.Val);
            });
        }

        [Fact]
        public void HygrothermalRun_PausesContinuesShowsResults_AndCancelKeepsTheStepsDone()
        {
            Restoring(() =>
            {
                d_Variant v = Hygrothermal(Box(3), ProgramStart.TempDir());
                // Ten years keep the run going long enough for the timer to pause, continue and
                // cancel it. The final count must lie between one more than the paused count and
                // 10 x 8760 - 1, that is 87599, one short of a full run.
                v.CalcEnd.Val = v.CalcStart.Val.AddYears(10);
                SC_ProgData.Data_Changed(null, v);
                ToolStripItem start = Button("toolStripButton_StartCalc"), cancel = Button("toolStripButton_AbortCalc"),
                    show = Button("toolStripButton_ShowResultsCalc");
                int paused = -1;
                string shown = null;
                // what the user does while the run goes on, one step a tick
                var user = new Queue<Action>(new Action[]
                {
                    () => { Assert.Equal("Pause", start.Text); start.PerformClick(); paused = SC_WUFIplus.CountStepsCalculated; },
                    () =>
                    {
                        Assert.Equal("Continue", start.Text);
                        Assert.Equal(paused, SC_WUFIplus.CountStepsCalculated);
                        shown = show.Text;
                        show.PerformClick();
                        Assert.NotEqual(shown, show.Text);
                        show.PerformClick();
                        start.PerformClick();
                    },
                    () => { Assert.Equal("Pause", start.Text); Assert.True(SC_WUFIplus.CountStepsCalculated > paused); cancel.PerformClick(); },
                });
                // An exception inside a tick cannot reach the test directly. It is kept, the queue
                // is emptied and coContinue is cleared to end the run, and it is rethrown with its
                // stack after the click returns.
                Exception failed = null;
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    // A tick does nothing until the run is going or after the last action; with
                    // one action per tick, the run advances between actions.
                    if (!SC_ProgData.isWUFIplusCalculating || user.Count == 0) return;
                    try { user.Dequeue()(); }
                    catch (Exception ex) { failed = ex; user.Clear(); SC_WUFIplus.coContinue = false; }
                };
                // The click returns only when the run has ended, and the timer fires while it
                // runs; Yes answers the cancel confirmation box.
                List<string> boxes = ProgramStart.AnsweringMessageBoxes(DialogResult.Yes, () =>
                {
                    timer.Start();
                    start.PerformClick();
                    timer.Stop();
                    Application.DoEvents();
                });
                if (failed != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failed).Throw();

                Assert.Empty(user);
                // Show was clicked twice, so its text must be back to what it was before.
                Assert.Equal(shown, show.Text);
                Assert.Contains(boxes, b => b.Contains("Do you want cancel the calculation now"));
                Assert.False(SC_ProgData.isWUFIplusCalculating);
                Assert.InRange(v.CountStepsEffectivCalc.Val, paused + 1, 10 * 8760 - 1);
                Assert.True(v.Graph.coHasResults);
                Assert.Equal("Start", start.Text);
            });
        }

        [Fact]
        public void AllCases_RightClickOnStart_CalculatesEachCase_AndListsTheCaseThatFailsItsCheck()
        {
            Restoring(() =>
            {
                // Only the first case gets a run set up; the second, added empty, is expected to
                // fail its check and keep 0 steps.
                d_Variant first = Hygrothermal(Box(3), ProgramStart.TempDir());
                SC_ProgData.d.ListVariant.Add();
                var second = (d_Variant)SC_ProgData.d.ListVariant[1];
                SC_ProgData.setTreeView(false);
                SC_ProgData.Data_Changed(null, first);
                ToolStripItem start = Button("toolStripButton_StartCalc");

                // A right mouse-up on Start, sent through ToolStripItem's protected OnMouseUp,
                // calculates all cases; the summary is expected to be the only box.
                List<string> boxes = ProgramStart.AnsweringMessageBoxes(DialogResult.OK, () =>
                    typeof(ToolStripItem).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(start, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 1, 1, 0) }));

                Assert.Equal(72, first.CountStepsEffectivCalc.Val);
                Assert.True(first.Graph.coHasResults);
                Assert.Equal(0, second.CountStepsEffectivCalc.Val);
                string summary = Assert.Single(boxes);
                Assert.Matches("Case: 1.*Calculated OK.*Case: 2.*Error:", summary.Replace("\n", " "));
                // After the all-cases run, coThread must equal coThreadPossible again.
                Assert.Equal(SC_WUFIplus.coThreadPossible, SC_WUFIplus.coThread);
            });
        }

        [Fact]
        public void HygrothermalRun_StopsWithTheProgramsWarning_WhenThePassiveHouseCheckFailsOrItsRequirementsAreNotMet()
        {
            Restoring(() =>
            {
                string dir = ProgramStart.TempDir();
                // Two passes, without and with PH input. CalcThermalHygrothermal 2 requires the
                // passive-house check, and in both passes the run must not start, so no steps are
                // counted and the scope stays 3.
                foreach (bool phInput in new[] { false, true })
                {
                    d_Variant v = Box(3);
                    if (phInput) PassiveHouse(v);
                    Hygrothermal(v, dir);
                    v.CalcThermalHygrothermal.Val = 2;
                    SC_ProgData.Data_Changed(null, v);
                    ToolStripItem start = Button("toolStripButton_StartCalc");
                    Assert.True(start.Visible, string.Join(" ", SC_ProgData.errorList));

                    // PerformClick is passed as the action itself, with no DoEvents, since the run
                    // is expected to stop at the warning.
                    List<string> boxes = ProgramStart.AnsweringMessageBoxes(DialogResult.OK, start.PerformClick);

                    // without PH input the check fails; with it the 72 kWh/m²a of the box are no passive house
                    Assert.Contains(boxes, b => b.Contains(phInput
                        ? "only possible if the modeled building meets the passive house requirements"
                        : "Passive house requirements can not be verified"));
                    Assert.False(SC_ProgData.isWUFIplusCalculating);
                    Assert.Equal(0, v.CountStepsTotalCalc.Val);
                    Assert.Equal(3, SC_ProgData.Options.CalculationScope.Val);
                    Assert.True(start.Visible);
                }
            });
        }

        [Fact]
        public void HygrothermalRun_OfACopiedPassiveHouse_StartsWithoutAVisitToItsClimatePage()
        {
            Restoring(() =>
            {
                d_Variant v = Hygrothermal(PassiveHouse(Box(3)), ProgramStart.TempDir());
                v.CalcThermalHygrothermal.Val = 2;
                // PHIUS+ 2018, user target data: the requirements are set by the weather file's degree days
                v.PH_Variant.CertificateCriteria_PH.Val = 3;
                // The insulation is raised to 0.3 and the demands and loads entered as targets, so
                // this case is expected to meet the requirements the weather file sets.
                var con = (d_Construction)SC_ProgData.d.ListConstruction[0];
                ((d_ConstructionLayer)con.ConstrLayers.ListConstructionLayer[1]).Thickness.s = "0.3";
                con.setErgData();
                v.PH_Variant.AnnualHeatingDemand.s = "60";
                v.PH_Variant.AnnualCoolingDemand.s = v.PH_Variant.PeakCoolingLoad.s = "15";
                v.PH_Variant.PeakHeatingLoad.s = "20";
                Select(v.Climate.TN);                           // the original's Climate page analyses its weather file
                Select(v.TN);
                ((ToolStripButton)Field(W, "toolStripButton_NewCopy")).PerformClick();
                // The copy made by the toolbar button must be the active case; it is started
                // without its own Climate page being selected, and no requirements box may appear.
                var copy = (d_Variant)SC_ProgData.d.ListVariant[1];
                Assert.Same(copy, SC_ProgData.VariantAct);
                ToolStripItem start = Button("toolStripButton_StartCalc");
                Assert.True(start.Visible, string.Join(" ", SC_ProgData.errorList));

                List<string> boxes = ProgramStart.AnsweringMessageBoxes(DialogResult.OK, () => { start.PerformClick(); Application.DoEvents(); });

                Assert.DoesNotContain(boxes, b => b.Contains("passive house requirements"));
                Assert.Equal(72, copy.CountStepsEffectivCalc.Val);
            });
        }

        /// <summary>
        /// Checks the case first, so only a valid project is written; SaveData saves to fileName,
        /// and the path is returned for the batch arguments.
        /// </summary>
        static string Saved(d_Variant v, string file)
        {
            SC_ProgData.Data_Changed(null, v);
            Assert.True(SC_ProgData.OKcalc, string.Join(" ", SC_ProgData.errorList));
            SC_ProgData.fileName = file;
            Assert.True(SC_ProgData.SaveData(false, null));
            return file;
        }

        [Fact]
        public void BatchMode_OnTwoProjectFiles_CalculatesEachCase_AndWritesItsResultFiles()
        {
            Restoring(() =>
            {
                string dir = ProgramStart.TempDir();
                string hygrothermal = Saved(Hygrothermal(Box(3), dir), Path.Combine(dir, "box.mwp"));
                string passive = Saved(PassiveHouse(Box(4)), Path.Combine(dir, "passive.mwp"));
                string missing = Path.Combine(dir, "missing.mwp");
                // A new project replaces the saved ones, so the batch window must load them from
                // disk.
                SC_ProgData.New_Data(3);

                // The batch window replaces shared references: the main window, tree, active form,
                // assign button, batch flags and thread flag. They are kept here and put back in
                // finally for the tests that follow.
                Form_MainWindow main = ProgramStart.MainWindow();
                TreeView tree = SC_ProgData.Linked_TreeView;
                RS_Forms.Form_BaseIntDialog form = SC_ProgData.ActForm;
                ToolStripButton assign = RS_Forms.Form_BaseIntDialog.ButtonAssignData;
                Form_MainWindow batch = null;
                try
                {
                    List<string> boxes = ProgramStart.AnsweringMessageBoxes(DialogResult.OK, () =>
                    {
                        // C and R precede the three files; the constructor must set both batch
                        // flags, and missing names a file that does not exist.
                        batch = new Form_MainWindow(new[] { "C", "R", hygrothermal, passive, missing });
                        Assert.True(SC_ProgData.coBatchMode && SC_ProgData.coBatchModeR);
                        // the window's Shown runs the batch
                        batch.Show();
                        Application.DoEvents();
                    });
                    // the file that is not there is the one error of the run
                    Assert.Equal(1, batch.fbm.CountErrors);
                    Assert.Contains(boxes, b => b.Contains("Error(s) occured durig batch mode"));
                    // the passive house case's protocol gives its loads in W/m²
                    string[] protocol = ((TextBox)Field(batch.fbm, "textBox1")).Lines;
                    Assert.Contains(protocol, l => l.EndsWith("\tHeating load [W/m²]"));
                    Assert.Contains(protocol, l => l.EndsWith("\tCooling load [W/m²]"));
                }
                finally
                {
                    batch?.Dispose();
                    SC_ProgData.FormMainWindow = main;
                    SC_ProgData.Linked_TreeView = (LinkedTreeView)tree;
                    SC_ProgData.ActForm = form;
                    RS_Forms.Form_BaseIntDialog.ButtonAssignData = assign;
                    SC_ProgData.coBatchMode = SC_ProgData.coBatchModeR = false;
                    SC_ProgData.coNotBatchMode = true;
                    SC_WUFIplus.coThread = SC_WUFIplus.coThreadPossible;
                }
                // each case's main results, the project saved with its results, with R the result curves
                Assert.Contains("72\tCalculation period", File.ReadAllText(hygrothermal + ".MainResults_Case1.txt"));
                Assert.True(new FileInfo(hygrothermal + ".res").Length > 0);
                Assert.Contains("Temperature of interior air", File.ReadAllText(hygrothermal + ".Results_Case1.txt"));
                Assert.Contains("P A S S I V E   R E P O R T", File.ReadAllText(passive + ".PHResults_Case1.txt"));
            });
        }
    }
}

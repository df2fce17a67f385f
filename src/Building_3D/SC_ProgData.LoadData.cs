/*
 * Validates references that calculation inputs make to other project data (period files, optional
 * climates, component climates, TABS zones and layers), reports failures through addErrorText and
 * addWarning, and holds drawing, translation and project-loading helpers. Project-wide state lives
 * in static fields: d holds the loaded data, VariantAct and VariantRelated point into its variant
 * list, and fileName names the current file. New_Data and LoadData both replace d and must then
 * call setActVariant, so that VariantAct and the index tables refer to the new data rather than
 * the old one. LoadData reads into a separate d_Data and assigns it to d only when loading
 * succeeded, so a failed load leaves the open project in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using RS_Output;
using RS_Film;
using BranoRia;
using TallaNia;


namespace Building_3D
{
    public static partial class SC_ProgData 
    {
        /// <summary>
        /// Validates the data source chosen by dfp.Selection: 2 checks the file column, 1 checks
        /// the period list lp, and 3 checks an optional climate. Any other selection is not
        /// checked. Errors carry the translated sName as their first line and go to Owner with the
        /// given page indexes.
        /// </summary>
        public static void CheckPeriodFile_ 
            (List_Period lp, d_File_Data dfp, string sName, 
             object Owner,
             Object oUnit, params int[] indexPages)
        {
            if (!SC_ProgData.OKcalc) return;
            string er = "";
            if (dfp.Selection.Val == 2)
            {
                if (!dfp.FileFileColumn.OK_(out er, oUnit))
                {
                    addErrorText(SC_D.tr(sName) + "\n" + er, Owner, indexPages);                    
                }
            }
            else if (dfp.Selection.Val == 1)
            {                
                string teStr;
                if (!lp.OK(out er, out teStr))
                    addErrorText(SC_D.tr(sName) + "\n" + er, Owner, indexPages);
                // lp.OK also returns a warning text, which is reported even when the check itself
                // passed; unlike the errors, the warning gets no page indexes.
                if (teStr != "") 
                    addWarning(SC_D.tr(sName) + ", " + teStr, Owner);    
            }
            else if (dfp.Selection.Val == 3)
            {
                // The ID is validated before isOK tests it. A valid ID is then registered against
                // the active variant with kind 6 allowed, which counts this use of the climate.
                dfp.IdNr_OptionalClimte.validate();
                if (!SC_D.isOK(out er, dfp.IdNr_OptionalClimte))
                    addErrorText(SC_D.tr(sName) + "\n" + er, Owner, indexPages);
                else
                    CheckoptionalClimate(Owner, VariantAct, dfp.IdNr_OptionalClimte.Val, true, indexPages);
                
            }
        }

              
       
        //===========
        public static void CheckoptionalClimate(object cb, d_Variant pVar, 
             int IDNrOptClimate, bool KindCanBe6, params int[] IndexPages)
            
        {
            // Looks up the optional climate by its ident number in the variant's climate list; a
            // null result means no climate has that number.
            d_Climate_Optional clo = (d_Climate_Optional) pVar.Climate.ListClimateOptional.getObjectWithNr(IDNrOptClimate);
            
            if (clo == null)
            {
                addErrorText(SC_D.tr("No optional climate defined"), cb, IndexPages);
            }
            else
            {
                // A climate of kind 6 is accepted only when KindCanBe6 is set; otherwise it is
                // reported with the same message as a missing climate.
                if (clo.Kind.Val != 6 || KindCanBe6)
                {
                    // The first use of a climate gives it the next value of the shared counter
                    // ActIndexOptionalClimate, and later uses only raise CountUsed_. For example,
                    // if climates A, B and A are checked in that order while the counter is at n,
                    // A gets index n, B gets n+1, and A ends with a count of 2.
                    if (clo.CountUsed_ == 0)
                    {
                        clo.index_dll_ = ActIndexOptionalClimate;
                        ActIndexOptionalClimate++;
                    }
                    clo.CountUsed_++;
                }
                else
                    addErrorText(SC_D.tr("No optional climate defined"), cb, IndexPages);
            }
        }
        //===========
        public static void CheckCoomponentSurfaceClimate(object cb, d_Variant pVar, int IDNrComponent, params int[] IndexPages)
        {
            // The component is looked up by its ident number; a missing component and a component
            // that is not relevant for the WUFIplus calculation are reported as separate errors.
            d_Component co = (d_Component) pVar.Building.ListComponent.getObjectWithNr(IDNrComponent);

            if (co == null)
            {
                addErrorText(SC_D.tr("No coponent surface climate defined"), cb, IndexPages);
            }
            else
            {
                if (!co.isRelevantCalcWUFIplus()) 
                    addErrorText(SC_D.tr("No relevant coponent surface climate defined"), cb, IndexPages);
            }
        }
        //==============================================================================
        public static double R_AirLayer(int heatDirection, double LayerThickness_m)
        {
            //heatDirection: 1: upwards, 2: downwards, 3: horizontal
            double[,] LT4P25 = 
            {
                {0.0, 0.0, 0.0, 0.0},
                {0.005, 0.11, 0.11, 0.11},
                {0.007, 0.13, 0.13, 0.13},
                {0.01, 0.15, 0.15, 0.15},
                {0.015, 0.16, 0.17, 0.17},
                {0.025, 0.16, 0.18, 0.19},
                {0.05, 0.16, 0.18, 0.21},
                {0.1, 0.16, 0.18, 0.22},
                {0.3, 0.16, 0.18, 0.23},
            }; //table 2 Blatt 4, Tabelle 1, DIN EN ISO 6946:1999-03

            // The table's first column holds layer thickness in m and columns 1 to 3 hold the
            // resistances. heatDirection is used directly as the column index, so it must be 1, 2
            // or 3.
            int i1 = 0, i2 = 0;

            // The rows rise in thickness, so i1 ends as the last row whose thickness is below the
            // layer, which is the lower bracket. For example, with 0.02 m, rows up to 0.015
            // qualify, so i1 is 4 and i2 is 5, and the result is interpolated between (0.015,
            // column value) and (0.025, column value).
            for (int i = 1; i <= LT4P25.GetLength(0) - 1; i++)
            {
                if (LayerThickness_m > LT4P25[i, 0])
                    i1 = i;
            }
            i2 = i1 + 1;

            // For layers thicker than 0.3 m, i1 is already the last row, so both bracket points
            // are that row. For a thickness of zero or less, i1 stays 0 and the interpolation
            // starts from the all-zero row.
            if (i2 > LT4P25.GetLength(0) - 1)
                i2 = LT4P25.GetLength(0) - 1;


            return SC_D.Interpolate(LT4P25[i1, 0], LayerThickness_m, LT4P25[i2, 0], 
                                   LT4P25[i1, heatDirection], LT4P25[i2, heatDirection]);
        }
        //==============================================================================
        public static void CloseDatabase_()
        {
            // Each open database form gets nrstatus 999 before it is closed, and is then disposed.
            // Its slot is set to null rather than removed, so the list keeps its length. The
            // shared connection is closed only after every form is gone.
            for (int i = 0; i < listFormDBU.Count; i++)
                if (listFormDBU[i] != null)
                {
                    listFormDBU[i].nrstatus = 999;
                    listFormDBU[i].Close();
                    listFormDBU[i].Dispose();
                    listFormDBU[i] = null;
                }

            JALLELIO.SC_ADO.CloseConnection_();
        }
        //==============================================================================
        
        public static void setFragmentMap(double relX, double relY, double dX, double dY, EvreNia.GraphEdit_Points graphEdit_Points, bool strictDIN4108)
        {
            // In strict mode the passed fragment is ignored and a fixed one is used, given as
            // fractions of a 27.1 by 17 extent.
            if (strictDIN4108)
            {
                double Wx = 27.1, Wy = 17;
                graphEdit_Points.setFragment((13.0) / Wx, (5.55) / Wy, 0.85 / Wx, 1.5 / Wy);
            }
            else
                graphEdit_Points.setFragment(relX, relY, dX, dY);
        }

        /// <summary>
        /// Loads the world map metafile from the resources on first call only and caches it in
        /// MapClimate. The fragment is applied only when both the catalogue object and the point
        /// editor are given; the map is loaded in any case.
        /// </summary>
        public static void setMapAndPoints(TCatalogueAdditionalObject tco, EvreNia.GraphEdit_Points graphEdit_Points)
        {
            if (SC_ProgData.MapClimate == null)
            {
                Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                byte[] bytes = (byte[])Properties.Resources.ResourceManager.GetObject("World_Map");
                MemoryStream stBytes = new MemoryStream(bytes);
                System.Drawing.Imaging.Metafile bi = new System.Drawing.Imaging.Metafile(stBytes);
                MapClimate = bi;
            }
            if (graphEdit_Points != null && tco != null)
            {
                setFragmentMap(tco.relX.Val, tco.relY.Val, tco.dX.Val, tco.dY.Val, graphEdit_Points, false);
            }
        }
        /// <summary>
        /// Converts geographic coordinates into 0..1 map fractions. Longitude is shifted by 168.4
        /// degrees and divided by 360, then clamped: 0 degrees gives about 0.468, and -168.4
        /// degrees gives 0. Latitude is mapped through latitudeCoordinates, whose column 0 falls
        /// from row to row and whose column 1 is divided by 17.
        /// </summary>
        public static void MapRelPosition(double longitude, double latitude, out double relLongitude, out double relLatitude)
        {
            relLongitude = (longitude + 168.4) / 360;
            if (relLongitude < 0) relLongitude = 0;
            else if (relLongitude > 1) relLongitude = 1;
            int i = 0;
            int iMax = latitudeCoordinates.GetLength(0);
            // Latitudes at or above the first table row map to 0, and those at or below the last
            // row map to 1, not to the table's end values divided by 17.
            if (latitude >= latitudeCoordinates[0, 0])
            {
                relLatitude = 0;
            }
            else if (latitude <= latitudeCoordinates[iMax - 1, 0])
            {
                relLatitude = 1;
            }
            else
            {
                // This loop has an empty body and stops at the first row whose latitude is at or
                // below the given one. It always ends inside the table, and i is at least 1,
                // because the given latitude lies strictly between the first and last rows.
                for (; latitude < latitudeCoordinates[i, 0]; i++) ;
                double diffsy = latitudeCoordinates[i - 1, 0] - latitudeCoordinates[i, 0];
                double diffy = (double)latitudeCoordinates[i, 1] / 17 - (double)latitudeCoordinates[i - 1, 1] / 17;
                double diffylat = latitude - latitudeCoordinates[i, 0];
                // Linear interpolation between rows i-1 and i: at latitude equal to row i the
                // result is row i's value divided by 17, and at row i-1's latitude it is row i-1's
                // value divided by 17.
                relLatitude = latitudeCoordinates[i, 1] / 17 - diffy / diffsy * diffylat;
            }


        }
        //==============================================================================
        public static void GenerateOutput_NoResults(C_OutputPredefined OutputPredefined)
        {
            // Produces a single group that holds only the notice text, for outputs that have no
            // results to show.
            OutputPredefined.NewGroup(0, 0, false);
            OutputPredefined.NewText(0.2, 1.0, 0, 
                "No results available. Check data.", enumFont.MedB, false);
            OutputPredefined.EndGroup(4.0, 17.0, 0, 0, false);

        }

        /// <summary>
        /// exchange
        /// </summary>
        //===========    
        public static void ExchangeLabelsWithMonth_Diagram(Output_Diagram od, enumFont enFont)
        {
            //Labeling Values X
            od.labelX = false;
            od.GridLinesX = false;
            ListData ldm, ld; ;
            double m = 0, mBef = 0;
            // Month labels are placed below the lower axis limit by one twentieth of a grid unit,
            // converted to axis units as (max - min) / HeightGrid / 20.
            double y = od.YAmin_SI- (od.YAmax_SI - od.YAmin_SI) / od.HeightGrid/20;
            for (int i = 1; i < 13; i++)
            {
                ldm = SC_D.getListDatafromNr(IndexListMonthRoman, i);
                ld = SC_D.getListDatafromNr(IndexListMonth, i);
                // m adds up element 2 of each month entry, so it marks that month's right boundary
                // on the X axis. If the entries held 31 and 28, January's label would sit at 15.5
                // with a line at 31, and February's label at 45 with a line at 59. No line is
                // drawn after the twelfth month.
                m += (int)((Object[])ld.o)[2];
                od.AddString(ldm.Name, (m + mBef) / 2, y, Brushes.Black, true, 1, 0, enFont);
                if (i < 12)
                    od.AddLine(Color.Black, 0.02, m, od.YAmax_SI, m, od.YAmin_SI);
                mBef = m;
            }
        }
        //==============================================================================
        public static void NewOutputTopic(string title, C_OutputPredefined OutputPredefined)
        {
            string company; ;
            company = CFG.getUserCompany();
            OutputPredefined.NewOutputTopic( title, ProgName, company, 0, enumFont.Med, 0.65);

        }
        //==============================================================================
        public delegate bool ObjectConditionRemove (object o);

        /// <summary>
        /// Makes MainList hold the elements of List. Elements found only in MainList are removed
        /// when oc is null or oc returns true for them; elements for which oc returns false stay at
        /// the front. Example with oc null: MainList [A,B,C] and List [C,D,A] give [C,A,D], because
        /// B is dropped, the shared C and A return in List's order, and the new D comes last.
        /// </summary>
        public static void MergeLists(C_BasicArrayList MainList, C_BasicArrayList List, ObjectConditionRemove oc)
        {
            // oc: condition to remove
            bool FlagRemoveList = true;
            // FlagRemoveList is set only when oc exists; without oc it stays true, so every
            // element missing from List is nulled. The nulled slots are removed in one pass
            // afterwards, which keeps the indexes stable during the loop.
            for (int i = 0; i < MainList.Count; i++)
            {
                if (!(List).Contains(MainList[i]))
                {
                    // element from Main_List not in list_
                    if (oc != null)
                        FlagRemoveList = oc(MainList[i]);
                    if (FlagRemoveList)
                        MainList[i] = null;

                }
            }
            MainList.RemoveNullObjects();
            // al keeps the set of elements that were already present. Every List element is taken
            // out and added back: the already-present ones are added while
            // AllElements_UniqueIdentNr is off, and the new ones after it has been switched back
            // on.
            if (MainList.AllElements_UniqueIdentNr)
            {
                //hear order of existing elments
                ArrayList al = new ArrayList();
                
                foreach (object o in MainList)
                    al.Add(o);
                foreach (object o in List)
                    MainList.Remove(o);

                MainList.AllElements_UniqueIdentNr = false;
                foreach (object o in List)
                {
                    if (al.Contains(o))
                        MainList.Add(o);
                }
                MainList.AllElements_UniqueIdentNr = true;

                
                foreach (object o in List)
                {
                    if (!al.Contains(o))
                        MainList.Add(o);
                }
                al.Clear();
         
            }
            else
            {
                // Without unique ident numbers, all List elements are removed and appended again
                // in List's order, behind any elements that oc kept.
                foreach (object o in List)
                    MainList.Remove(o);

                foreach (object o in List)
                    MainList.Add(o);
            }
        }

        //==============================================================================
        private static void TranslateControlTree(Control dc)
        {
            // Translates a control and, recursively, its children. A LinkedGroupRadioButton whose
            // Translate is off, an EditTable and a DateTimePicker are skipped together with their
            // children. MenuStrip derives from ToolStrip, so it must be tested first; only
            // top-level menu items and their direct drop-down menu items are translated.
            if (dc is LinkedGroupRadioButton)
            {
                if (!((LinkedGroupRadioButton)dc).Translate) return;
            }
            else if (dc is MelmeLio.EditTable)
            {
                return;
            }
            else if (dc is MenuStrip)
            {
                foreach (ToolStripMenuItem tsmi in ((MenuStrip)dc).Items)
                {
                    tsmi.Text = SC_D.tr(1, tsmi, tsmi.Text);
                    foreach (object o in tsmi.DropDownItems)
                    {
                        if (o is ToolStripMenuItem)
                            ((ToolStripMenuItem)o).Text =
                                SC_D.tr(1, o, ((ToolStripMenuItem)o).Text);
                    }
                }
            }
            else if (dc is ToolStrip)
            {
                foreach (ToolStripItem tsi in ((ToolStrip)dc).Items)
                {
                    if (!(tsi is ToolStripSeparator))
                    {
                        tsi.Text = SC_D.tr(2, tsi, tsi.Text);
                        if (tsi.AutoToolTip)
                        {
                            tsi.ToolTipText = SC_D.tr(3, tsi, tsi.ToolTipText);
                        }
                    }
                }
            }
            else if (dc is Label)
            {
                // Labels that still hold placeholder text are left alone, along with their
                // children: any text with an underscore, text longer than four characters that
                // starts with "label", and text that is exactly "xxx". Other labels go on to the
                // general translation below.
                if (dc.Text.Contains("_"))
                {
                    return;
                }
                else if (dc.Text.Length > 4)
                {
                    if (dc.Text.Substring(0, 5) == "label")
                        return;
                }
                else if (dc.Text.Length > 2)
                {
                    if (dc.Text == "xxx")
                        return;
                }

            }
            else if (dc is DateTimePicker)
            {
                return;
            }
            else if (dc is DataGridView)
            {
                DataGridView AktDataGridView = (DataGridView)dc;
                foreach (DataGridViewColumn DataGVColumn in AktDataGridView.Columns)
                    DataGVColumn.HeaderText = SC_D.tr(DataGVColumn.HeaderText);
            }


            // Every control that did not return early gets its own Text translated, including menu
            // strips, tool strips and grids after their items or headers have been handled.
            dc.Text = SC_D.tr(0, dc, dc.Text);
            foreach (Control c in dc.Controls)
                TranslateControlTree(c);
        }
        //==============================================================================
        public static void TranslateForm(Form form)
        {
            // The form caption uses the one-argument tr. Unlike TranslateControl, this method does
            // not check SC_D.TRtranslate.
            form.Text =  SC_D.tr(form.Text);
            foreach (Control c in form.Controls)
                TranslateControlTree(c);

        }
        //==============================================================================
        public static void TranslateControl(Control dc)
        {
            if (SC_D.TRtranslate)
            {
                TranslateControlTree(dc);
            }
        }
        //==============================================================================
        public static bool UserHasAdminRights()
        {
            // Any exception while reading the Windows identity or its role counts as having no
            // administrator rights.
            try
            {
                System.Security.Principal.WindowsIdentity currentUser = System.Security.Principal.WindowsIdentity.GetCurrent();
                System.Security.Principal.WindowsPrincipal myPrincipal = new System.Security.Principal.WindowsPrincipal(currentUser);
                return myPrincipal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
            }
            catch
            {
                return false;
            }
        }
        //==============================================================================
        public static string Name_Orientation_Inclination(int orientaion, int indexList, double inclination)
        {
            string name = "";

            // An inclination within 0.01 of 0 or 180 degrees is named "horizontal", whatever the
            // orientation. Otherwise the name is the entry numbered orientaion in the list
            // indexList.
            if (SC_D.NearlyEqual(inclination, 0, 0.01) || SC_D.NearlyEqual(inclination, 180, 0.01))
                name = SC_D.tr("horizontal");
            else
                name = SC_D.getListDatafromNr_Name(indexList, orientaion);

            return name;
        }


        //==============================================================================
        /// <summary>
        ///    FileExists_Search: if file fn does not exists (SI or IP) and the option to search files is set true
        ///                       a file with the same name will be searching. If in the project's folder only
        ///                       one file with appropriate name will be found, that file will be declared active
        /// </summary>    
        public static bool FileExists_Search(string fndef, out string fn, int ister)
        {
            // The search starts at the directory of the current project file and goes through all
            // its subfolders, matching the file name only. It happens only when the file is
            // missing, the option is on and a project file name exists. Zero matches or several
            // matches leave fn equal to fndef and return false.
            fn = fndef;
            bool ok = File.Exists(fndef);
            if (!ok)
            {
                if (Options.AllowSearchFilesMeasuredData.Val)
                {
                    string dir = string.IsNullOrEmpty(fileName) ? "" : Path.GetDirectoryName(fileName);
                    if (!string.IsNullOrEmpty(dir))
                    {
                        string fn1   = Path.GetFileName(fndef);
                        string[] afn = Directory.GetFiles(dir, fn1, SearchOption.AllDirectories);

                        if (afn.Length == 1)
                        {
                            ok = File.Exists(afn[0]);
                            if (ok)
                            {
                                fn = afn[0];
                                string st1 = SC_D.tr("File");
                                string st2 = SC_D.tr("not found");
                                // ister selects how a replacement is confirmed: 1 accepts it and
                                // logs a warning, 2 asks the user, and any other value accepts it
                                // silently. If the user answers No, the result is false, but fn
                                // already holds the found path.
                                if (ister == 1)
                                {
                                    addWarning(st1 + ": " + fndef + " " + st2 + ", " +
                                        SC_D.tr("it was exchanged by") + ": " + fn, null);
                                }
                                else if (ister == 2)
                                {
                                    string st = st1 + ": \n" + fndef + " " + st2 + ".\n\n" +
                                        SC_D.tr("Do you want to change to file") + ": \n" + fn + " ?";
                                    ok = DialogResult.Yes == MessageBox.Show(st, SC_D.tr("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                }
                            }
                        }
                    }
                }
            }
            return ok;
        }
        //==============================================================================
        public static void CheckData_WUFIplusTABSAssign
            (object calcObject, d_Variant pVar, Int_NV IdentNrZone, Int_NV IdentNrComponent, Int_NV IdentNrLayerComponent, bool onlyInnerComponent)
        {
            // Checks a TABS assignment step by step, stopping at the first missing piece: the zone
            // must exist and be simulated, then the component, then its construction, then the
            // layer. All errors go to page indexes 1 and 0. A null IdentNrComponent skips every
            // component check, and a null IdentNrLayerComponent skips the layer check.
            if (OKcalc)
            {
                d_Zone zone = (d_Zone)pVar.Building.ListZones.getObjectWithNr(IdentNrZone.Val);
                if (zone == null)
                {
                    addErrorText(SC_D.tr("No zone choosen"), calcObject, 1, 0);
                }
                else
                {
                    if (!zone.isHeatedZone())
                    {
                        addErrorText(SC_D.tr("Choosen zone must be simulated"), calcObject, 1, 0);
                    }
                    else
                    {
                        if (IdentNrComponent != null)
                        {
                            d_Component component = pVar.Building.ListComponent.getComponent(IdentNrComponent.Val);
                            if (component == null)
                            {
                                addErrorText(SC_D.tr("No component choosen"), calcObject, 1, 0);
                            }
                            else
                            {
                                if (onlyInnerComponent)
                                {
                                    // A failed inner-partition test does not stop the transparency
                                    // and heated-zone test that follows, so both can report an
                                    // error.
                                    if (!component.is_InnerPartition())
                                        addErrorText(SC_D.tr("No appropriate component choosen"), calcObject, 1, 0);
                                }

                                if (component.is_Transparent() ||
                                    !component.is_AtHeatedZone())
                                {
                                    addErrorText(SC_D.tr("No appropriate component choosen"), calcObject, 1, 0);
                                }
                                else
                                {
                                    // getConstructionWindowType_ is called before Construction is
                                    // tested.
                                    component.getConstructionWindowType_();
                                    if (component.Construction == null)
                                    {
                                        addErrorText(SC_D.tr("Component construction not defined"), calcObject, 1, 0);
                                    }
                                    else
                                        if (IdentNrLayerComponent != null)
                                    {
                                        // Layer numbers start at 1, so valid values run from 1 to
                                        // the number of construction layers.
                                        if (IdentNrLayerComponent.Val < 1 ||
                                            IdentNrLayerComponent.Val > component.Construction.ConstrLayers.ListConstructionLayer.Count)
                                        {
                                            addErrorText(SC_D.tr("Component layer not defined"), calcObject, 1, 0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        //=============
        public static bool CalcLayerThicknessGraphics
               (C_BasicArrayList list, int WidthGraphics, bool coFilm, out double SumThickness)
        {
            //     list as List_ConstructionLayer, but also for other purposes
            //     Windows also

            int NrZeroLayers = 0;
            // Gives each layer a share of the drawing width and, when WidthGraphics is positive,
            // pixel left and right positions. The list must hold only construction layers or only
            // window layers. The first pass uses ProportionThickness as a flag (1 means the
            // thickness is valid, 0 means it is not), and the second pass overwrites it with the
            // layer's width fraction.
            double LeftPos = 0, GraphicWidth;
            d_ConstructionLayer cl = null, prevcl = null;
            d_WindowLayer wl = null, prevwl = null;
            bool IsConstructionLayerGraphics = list is List_ConstructionLayer;
            bool HasWidth = WidthGraphics > 0;
            SumThickness = 0;
            for (int i = 0; i < list.Count; i++)
            {
                if (IsConstructionLayerGraphics)
                {
                    cl = (d_ConstructionLayer)list[i];
                    if (SC_D.isOK(cl.Thickness))
                    {
                        cl.ProportionThickness = 1;
                        SumThickness += cl.Thickness.Val;
                    }
                    else
                    {
                        cl.ProportionThickness = 0;
                        NrZeroLayers++;
                    }
                }
                else
                {
                    // Window layers also get a colour from typeLayer (1, 2 or other) and a layer
                    // number starting at 1.
                    wl = (d_WindowLayer)list[i];
                    if (wl.typeLayer.Val == 1)
                        wl.color.Val = Color.LightBlue;
                    else if (wl.typeLayer.Val == 2)
                        wl.color.Val = Color.LightCyan;
                        
                    else
                        wl.color.Val = Color.Brown;


                    wl.NrLayer = i + 1;
                    if (SC_D.isOK(wl.Thickness))
                    {
                        wl.ProportionThickness = 1;
                        SumThickness += wl.Thickness.Val;
                    }
                    else
                    {
                        wl.ProportionThickness = 0;
                        NrZeroLayers++;
                    }
                }
            }
            double diffProp = 0, fraction = 1;
            // Layers without a thickness share 0.3 of the width equally, and the others share the
            // remaining 0.7 in proportion to their thickness. Example: layers of 0.1, 0.3 and
            // undefined give 0.175, 0.525 and 0.3. With a width of 400, their left edges fall at
            // 0, 70 and 280.
            if (NrZeroLayers > 0)
            {
                diffProp = 0.3;
                fraction = 1 - diffProp;
                diffProp /= NrZeroLayers;
            }
            else
            {
                fraction = 1;
                diffProp = 0;
            }
            // When the summed thickness is practically zero, every layer is treated as undefined
            // and gets 1 / Count of the width.
            if ((SumThickness < 10E-21) && ((list).Count > 0))
            {
                diffProp = 1.0 / (list).Count;
                fraction = 1;
            }
            int actualRightPos = 0;
            for (int i = 0; i < list.Count; i++)
            {
                // A layer's left edge is the running fraction times the width, cut to an int, and
                // it also becomes the previous layer's right edge so that neighbouring layers join
                // without gaps.
                if (HasWidth)
                    actualRightPos = (int)(LeftPos * WidthGraphics);
                if (IsConstructionLayerGraphics)
                {
                    cl = (d_ConstructionLayer)list[i];
                    if (cl.ProportionThickness > 0.5)
                        GraphicWidth = cl.Thickness.Val * fraction / SumThickness;
                    else
                        GraphicWidth = diffProp;
                    if (HasWidth)
                    {
                        // coFilm writes the separate film positions of construction layers instead
                        // of their normal ones; window layers have only one set of positions.
                        if (coFilm)
                        {
                            cl.GraphicLeftFilm = actualRightPos;
                            if (i > 0) prevcl.GraphicRightFilm = cl.GraphicLeftFilm;
                        }
                        else
                        {
                            cl.GraphicLeft = actualRightPos;
                            if (i > 0) prevcl.GraphicRight = cl.GraphicLeft;
                        }
                    }
                    LeftPos += GraphicWidth;
                    prevcl = cl;
                    cl.ProportionThickness = GraphicWidth;

                }
                else
                {
                    wl = (d_WindowLayer)list[i];
                    if (wl.ProportionThickness > 0.5)
                        GraphicWidth = wl.Thickness.Val * fraction / SumThickness;
                    else
                        GraphicWidth = diffProp;
                    if (HasWidth)
                    {
                        wl.GraphicLeft = actualRightPos;                        
                        if (i > 0) prevwl.GraphicRight = wl.GraphicLeft;
                    }
                    LeftPos += GraphicWidth;
                    prevwl = wl;
                    wl.ProportionThickness = GraphicWidth;
                }
                
            }


            // After the loop, cl or wl is the last layer, so its right edge is set to the full
            // width. Both stay null only for an empty list.
            if (HasWidth)
            {
                if (IsConstructionLayerGraphics)
                {
                    if (cl != null)
                    {
                        if (coFilm) cl.GraphicRightFilm = WidthGraphics;
                        else cl.GraphicRight = WidthGraphics;
                    }
                }
                else
                {
                    if (wl != null)
                    {
                        wl.GraphicRight = WidthGraphics;
                    }
                }
            }

            return NrZeroLayers == 0; //True, wenn alle Schichten eine Dicke haben
        }
        //==============================================================================

        public static void New_Data(int indexScope)
        //============
        {

            // Temporary files are deleted only when a project already exists. A negative
            // indexScope keeps the calculation scope of the new data unchanged.
            if (d != null)
                SC_WUFIplus.DeleteTmpFiles(false);
            //definition of var d                
            d = new d_Data();
            if (indexScope >= 0)
                d.CalculationScope.Val = indexScope;

            //set global List variables on actuel values
            setActVariant();

            // setActVariant has to run first, so that VariantAct points into the new data before
            // its shadow selection is set.
            VariantAct.PH_Variant.SelectionShadow_PH.Val = 3;
            
            setTreeView(false);
            // The new project starts unnamed and unchanged. Its caption is refreshed only outside
            // batch mode.
            fileName = "";
            
            if (coNotBatchMode) 
                FormMainWindow.setCaption(getMainWindowCaption());
            BranoRia.SC_D.DataChanged = false;

            d.setIndexes_();
        }
        //==============================================================================
        public static void setActVariant()
        {
            // Makes sure there is at least one variant, then selects the active variant by its
            // stored number. If no variant has that number, the first variant is used and the
            // stored number is corrected to match it.
            if (d.ListVariant.Count == 0)
                d.ListVariant.Add();
            
            VariantAct = (d_Variant)d.ListVariant.getObjectWithNr(d.NrActVariant.Val);

            if (VariantAct == null)
            {
                VariantAct = (d_Variant)d.ListVariant[0];
                d.NrActVariant.Val = VariantAct.IdentNr.Val;
            }

            if (d.ListVariant.Count == 1)
                VariantAct.RelativeVariant.Val = true;
            
            FillList_MainResultsInfoMainWindow();

            VariantRelated = null;
            // No break is used, so the last variant flagged as relative wins. If none is flagged,
            // the active variant becomes the related one and gets the flag.
            foreach (d_Variant dv1 in d.ListVariant)
            {
                if (dv1.RelativeVariant.Val)
                {
                    VariantRelated = dv1;
                }
            }
            if (VariantRelated == null)
            {
                VariantRelated = VariantAct;
                VariantRelated.RelativeVariant.Val = true;
            }

            // Every step that touches the OpenGL view or forms is skipped in batch mode; the
            // component attachment list and the indexes are rebuilt in all modes.
            if (coNotBatchMode)
                formOGL.OGL.AfterBuildingGenerationLoad(VariantAct.Building);

            setList_ComponentAttachement(VariantAct.Building);            

            d.setIndexes_();            

            if (coNotBatchMode)
            {
            //refresh Display
            setFontActVariant();
            
            FormInfoInMainWindow_.RefeshErrorResults();
            FormMainWindow.setButtonsCalcAfterCheck();

            Options.SetToolTip(VariantAct);
            }
        }
        //==============================================================================
        /// <summary>
        ///    CheckFileUnitSystem
        /// </summary>    
        public static void CheckFileUnitSystem()
        {
            // Batch mode adopts the file's unit system without asking. Data versions below 31 read
            // from a non-XML file take their unit system from the project data itself.
            if (SC_ProgData.coBatchMode)
            {
                TUnitSystem CurrentUnitSystem =
                    SC_LS.UnitSystemLoadingSaving;
                BranoRia.SC_D.UnitSystem = CurrentUnitSystem;
                return;
            }
            if (SC_LS.DataVersion < 31)
            {
                if (!SC_LS.coXML) SC_LS.UnitSystemLoadingSaving = (TUnitSystem)d.unitSystem.Val;
            }
            // When the file's system differs from the current one, the user chooses. Yes calls
            // d.unitsChanged, and No switches the program options and global unit system to the
            // file's system and refreshes the units. Only SI and IP are handled, so any system
            // other than SI is treated as IP.
            if (SC_LS.UnitSystemLoadingSaving !=
                    BranoRia.SC_D.UnitSystem)
            {
                //im Window leeren
                FormInfoInMainWindow_.Visible = false;

                string formerUnitSystem, actUnitSystem;
                if (SC_LS.UnitSystemLoadingSaving == TUnitSystem.SI)
                {
                    formerUnitSystem = "SI";
                    actUnitSystem = "IP";
                }
                else
                {
                    formerUnitSystem = "IP";
                    actUnitSystem = "SI";

                }

                string questionToEdit =
                    SC_D.tr("Loaded project was edited in") + " " +
                    formerUnitSystem + " " + SC_D.tr("units") + ". " +
                    SC_D.tr("Current unit system is") + " " +
                    actUnitSystem + ".\n\n" +
                    SC_D.tr("Use") + " " + actUnitSystem + " " + SC_D.tr("values") + " ?";


                if (MessageBox.Show(questionToEdit, "Warning/Question", MessageBoxButtons.YesNo,
                     MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    d.unitsChanged();
                }
                else
                {
                    SC_ProgData.Options.UnitSystem.Val = (int)SC_LS.UnitSystemLoadingSaving;

                    BranoRia.SC_D.UnitSystem = SC_LS.UnitSystemLoadingSaving;

                    ActualizeUnits();
                }

                FormInfoInMainWindow_.Visible = true;
            }
            SC_ProgData.FormMainWindow.setLabelUnitSystem();

        }
        //==============================================================================
        public static bool  LoadData(OpenFileDialog OFD)
        {
            // fileName is saved first so that it can be restored when loading fails. With no
            // dialog, the current fileName is loaded as it is; cancelling the dialog returns false
            // without a message.
            bool ok = true;
            bool coReadOnly = true;
            string ext="";            
            string FileNameOld = fileName;
            SC_LS.ErText = "";
            SC_LS.coAddInfoDataVersion = true;
            SC_LS.coAddInfoSystemUnit = true;
            SC_LS.NumGetObjects = Num_GetObjects.GO_LoadingOfComponent;
            if (OFD != null)
            {
                DialogResult r;
                r = OFD.ShowDialog();
                if (r == DialogResult.OK)
                {
                    string fn = OFD.FileName;
                    ok = fn != "";
                    if (ok) ok = File.Exists(fn);
                    if (ok)
                        fileName = fn;
                }
                else return false;
            }
            // The extension is not checked while a recovery copy is being loaded. A .WPS file is
            // imported instead of loaded and returns at once; only .MWP and .XML files are loaded
            // as projects.
            if (ok && !SavingLoadingRecovery)
            {
                ext = Path.GetExtension(fileName).ToUpper();
                if (ext == ".WPS")
                {
                    SC_LS.coLoadingProcess = false;
                    Import_SketchUp_Ruby(fileName);
                    return ok;
                }
                else ok = ext == ".MWP" || ext == ".XML";
                if (ok)
                {

                }
                else SC_LS.ErText = BranoRia.SC_D.tr("Incorrect file extension") + ".";
            }

            if (ok)
            {
                // In batch mode, a read-only project is refused only when another process of the
                // same executable is running.
                if (SC_ProgData.coBatchMode)
                {
                    //project can not be readOnly
                    if (SC_LS.isFileReadOnly(fileName))
                    {
                        bool processIsRunning =
                        Process.GetProcessesByName(Path.GetFileNameWithoutExtension
                             (Assembly.GetEntryAssembly().Location)).Length > 1;
                        if (processIsRunning)
                        {
                            SC_ProgData.FormMainWindow.fbm.setError(1,
                                SC_D.tr("File is used by another process") + ".");
                            return false;
                        }
                    }
                }

                SC_LS.coLoadingProcess = true;

                SC_WUFIplus.DeleteTmpFiles(false);

                // A recovery load always reads fnActRecovery as an .MWP file. A normal load
                // restarts the recovery timer.
                if (SavingLoadingRecovery)
                    ext = ".MWP";
                else
                {
                    setTimerRecovery();
                }
                d_Data d1;

                d1 = new d_Data();
                 if (ext == ".XML")
                {
                    SC_LS.NumGetObjects = Num_GetObjects.GO_New;
                    ok = SC_LS.LoadData(true,
                                        d1, null, fileName, false,
                                        "WUFIplusProject",
                                        out coReadOnly,
                                        true, ActDataVersion);
                    // A load counts as successful only when LoadData returns true and SC_LS.coOK
                    // is also set.
                    ok = ok && SC_LS.coOK;
                }
                else if (ext == ".MWP")
                {
                    SC_LS.NumGetObjects = Num_GetObjects.GO_LoadingOfComponent;
                    if (SavingLoadingRecovery)
                        ok = SC_LS.LoadData(false, d1, null, fnActRecovery, true, "", out coReadOnly, false,
                            ActDataVersion);
                    else
                        ok = SC_LS.LoadData(false, d1, null, fileName, true, "", out coReadOnly, true,
                            ActDataVersion);

                    ok = ok && SC_LS.coOK;
                    if (ok && SC_LS.DataVersion > 16 && d1.NrProgramm.Val > 0)
                    {

                    }
                }
                if (ok)
                {
                    if (!SavingLoadingRecovery)
                        coProjectLoadedReadOnly = coReadOnly;
                    // Only now does the loaded data replace d, so everything after this point
                    // works on the new project.
                    d = d1;
                    Options.CalculationScope.Val = d.CalculationScope.Val;
                    d.AfterLoad();

                    if (!SavingLoadingRecovery)
                    {
                        // Results are read only for normal loads, and the flag is true only for
                        // XML files with a data version above 38.
                        LoadResults(ext == ".XML" && SC_LS.DataVersion > 38);
                    }

                    SC_LS.coLoadingProcess = false;

                    if (coNotBatchMode)
                    {
                        // A recovered project is left without a file name.
                        if (SavingLoadingRecovery)
                            fileName = "";
                        else
                        {
                            if (OFD != null) fileName = OFD.FileName;
                        }

                        FormMainWindow.setCaption(getMainWindowCaption());

                        // setActVariant is needed so that VariantAct and VariantRelated point into
                        // the newly loaded data instead of the replaced one.
                        setActVariant();
                        if (ext == ".WPP")
                        {
                            foreach (d_Variant dvp in d.ListVariant)
                            {
                                foreach (d_Component dc in dvp.Building.ListComponent)
                                {
                                    dc.SetDefaultColor.Val = true;
                                    dc.setDefaultColors_(dc.Inclination());
                                }
                            }
                        }

                        setTreeView(false);
                    }
                    ok = true;
                    // The recent-files menu is updated only for normal loads. The unit system
                    // check runs before the change flags are cleared.
                    if (!SavingLoadingRecovery)
                    {
                        Options.NewFileName(fileName);
                        FormMainWindow.setMenuReopen(Options);
                    }
                    CheckFileUnitSystem();
                    BranoRia.SC_D.DataChanged = false;
                    BranoRia.SC_D.DataChangedRecovery = false;

                }
            }
            SC_LS.coLoadingProcess = false;
            // If no earlier step set an error text, a general one is used. Batch mode sends the
            // error to the batch form; otherwise it is shown in a message box.
            if (!ok)
            {
                if (SC_LS.ErText == "")
                    SC_LS.ErText = SC_D.tr("Error occured when loading file") + ".";
                // The open project stays, under its own name.
                fileName = FileNameOld;
                if (coBatchMode)
                    SC_ProgData.FormMainWindow.fbm.setError(1, SC_LS.ErText);
                else
                    MessageBox.Show(SC_LS.ErText, 
                    BranoRia.SC_D.tr("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
              //refresh Display
            foreach (d_Variant dva in d.ListVariant)
            {
                // This refresh runs after both successful and failed loads, on whichever project d
                // now holds.
                foreach (dBuildingPart_PH dr in dva.PH_Variant.ListBuildingTypePH)
                {
                    dr.Results.setComments_SI_IP();
                }
            }
            if (coNotBatchMode)
            {
                SC_ProgData.FormMainWindow.coShowResultsWarnings = true;
                FormInfoInMainWindow_.RefeshErrorResults();
            }
            
            if (!SavingLoadingRecovery) setTimerRecovery();

            return ok;
        }
        
        //===========
        private static void AddExtIfNotCorrect_(ref string fn)
        {
            // The .mwp extension is appended unless the name already ends in .MWP in any letter
            // case. For example, "a.xml" becomes "a.xml.mwp" and "a.MWP" stays as it is.
            if (Path.GetExtension(fn).ToUpper() != ".MWP") fn = fn + ".mwp";
        }		
    };
}

/*
 * Gathers helpers of the static program-data class that act on the shared active variant
 * (VariantAct), the variant under calculation (VariantCalc), the global Options and the 3D view:
 * warning dialogs, a pass/fail check of calculated results, the status panel output, and a
 * two-pass import that rebuilds a building's polygons and components from semicolon-separated text
 * lines. Deletion guards scan every variant for references before a zone or catalogue object may
 * be removed and report the referencing items in one dialog. Smaller helpers map an azimuth to an
 * orientation number, convert unit multipliers, fill a color combo box, set splash texts and draw
 * report page headings and footers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;
using Logo_W;
using BranoRia;
using RS_Calculator;
using TallaNia;
using RS_Output;

namespace Building_3D
{
    public static partial class SC_ProgData
    {
        /// <summary>
        /// Builds one of three warning texts from translated fragments and shows it in a modal box;
        /// sext1 is only used for type 3 and is placed before the translated lines. Any type other
        /// than 1, 2 or 3 leaves the message empty, so an empty box is shown.
        /// </summary>
        public static void ShowMessageWUFI_PH(int type, string sext1)
        {
            string s1 = "The input for passive house verification is not complete or not correct.";
            string s2 = "Prepopulating of design conditions is therefore not possible.";
            string s3 = "Dynamic hygrothermal simulations in WUFI® Passive are only possible if the modeled building meets the passive house requirements.";
            string s4 = "Passive house requirements can not be verified.";
            string sMessage = "";
            if (type == 1)
                sMessage = SC_D.tr(s1) + "\n" + SC_D.tr(s2);
            else if (type == 2)
                sMessage = SC_D.tr(s1) + "\n" + SC_D.tr(s4);
            else if (type == 3)
                sMessage = sext1 + "\n" + SC_D.tr(s3) + "\n\n" + SC_D.tr("Please use WUFI® Plus for all purpose hygrothermal simulations.");
            MessageBox.Show(sMessage, SC_D.tr("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Runs a temporary check under calculation scope 4 and returns whether building type 0
        /// passes; the scope is set back to 3 and the data rechecked afterwards, whatever the scope
        /// was before the call, so callers see scope 3 on return. It shows the type 2 warning when
        /// the check fails to run and the type 3 warning when it runs but the building does not
        /// pass.
        /// </summary>
        public static bool CheckIfMeetPHRequirements10Percent_()
        {
            bool meetPH10Percent_ = false;

            Options.CalculationScope.Val = 4;
            foreach (d_Component c in VariantCalc.Building.ListComponent)
                c.coCreateNewListPartOrientation = true; // because in 4. calculation scope no orientation will be set
            // CheckData sets OKcalc and fills the phpp_case results read below; it must run after
            // the scope change so the results belong to scope 4.
            CheckData();
            if (OKcalc)
            {
                dBuildingPart_PH bp = VariantCalc.PH_Variant.getPH_BuildingType(0);

                // The flag starts from the result field of the calculated case; only the value 1
                // counts as a pass, and any other value ends the test here.
                meetPH10Percent_ = bp.phpp_case.WUFIplusCalculation == 1;

                if (meetPH10Percent_)
                {
                    // Under this method four further limits apply, each a strict "less than"
                    // comparison: heating demand, cooling demand, heating load per treated floor
                    // area and total cooling load per treated floor area.
                    if (isPHIUS2015method(null))
                    {
                        // The area test guards the two divisions below; with an area of 0 or below
                        // 0.0001 the building fails before any load is divided.
                        meetPH10Percent_ = bp.phpp_case.TreatedFloorArea_m2 > 0.0001;
                        if (meetPH10Percent_)
                            meetPH10Percent_ = (bp.phpp_case.SpecificHeatingDemand_kWh_m2a < 55.0)
                                && (bp.phpp_case.SpecificAnnualCoolingDemand_kWh_m2a < 76.0)
                                && ((bp.phpp_case.HeatingLoad_W / bp.phpp_case.TreatedFloorArea_m2) < 17.35)
                                && ((bp.phpp_case.CoolingLoad_Total_W / bp.phpp_case.TreatedFloorArea_m2) < 31.5);
                    }
                }
                if (!meetPH10Percent_)
                    ShowMessageWUFI_PH(3, "");
            }
            else
            {
                ShowMessageWUFI_PH(2, "");
            }
            // Restoring scope 3 needs the same orientation reset and a second CheckData so the
            // main window state, error panel and calculation buttons match scope 3 again.
            Options.CalculationScope.Val = 3;
            foreach (d_Component c in VariantCalc.Building.ListComponent)
                c.coCreateNewListPartOrientation = true;
            CheckData();
            FormInfoInMainWindow_.RefeshErrorResults();
            FormMainWindow.setButtonsCalcAfterCheck();
            return meetPH10Percent_;
        }

        /// <summary>
        /// Makes the active variant the one results refer to, then refreshes the calculation
        /// buttons that depend on it.
        /// </summary>
        public static void setViewStateResults()
        {
            VariantCalc = VariantAct;
            FormMainWindow.setButtonsCalcAfterCheck();
        }

        /// <summary>
        /// Chooses what the info panel shows from the check state of the active variant: result
        /// tables or warnings for the two scopes listed, a status window for the passive house
        /// scope, and errors plus warnings after a shading preprocessing run or a failed check.
        /// </summary>
        public static void GenerateInfoErrorResults(C_OutputPredefined OutputPredefined)
        {
            Form_InfoInMainWindow f = FormInfoInMainWindow_;
            if (OKcalcActVar)
            {
                if(!VariantAct.coPreprocessShadingPH)
                {
                    if (Scope_WUFIplus() || Scope_DIN4108_2())
                    {
                        // The window flag decides between the full results table and the warnings
                        // list; both take the same predefined output settings.
                        if (FormMainWindow.coShowResultsWarnings)
                            f.GenerateOutputResultsStandardTable(OutputPredefined);
                        else
                            f.GenerateOutputWarnings(OutputPredefined);
                    }
                    else if (Scope_PassiveHouse())
                    {
                        // The passive house status window is drawn at a fixed scale and reads only
                        // building type 0 of the active variant.
                        f.setFixedScale(true);
                        dBuildingPart_PH bp = VariantAct.PH_Variant.getPH_BuildingType(0);
                        bp.Results.CreateOutput_StatusWindow(VariantAct.PH_Variant, f.coSmall);
                    }
                }
                else
                {//it was shading calculation
                    f.GenerateOutputError(OutputPredefined);
                    f.GenerateOutputWarnings(OutputPredefined);
                }
            }
            else
            {
                f.GenerateOutputError(OutputPredefined);
                // After a failed check, warnings are added only when the shading preprocessing
                // flag is set; otherwise errors alone are shown.
                if (VariantAct.coPreprocessShadingPH) // --> so it is sure shading calculation was done
                    f.GenerateOutputWarnings(OutputPredefined);
            }
        }

        /// <summary>
        /// Turns a zone token from an import line into a code: a zero-based zone index for "ZoneN",
        /// -2 for "Ground", -3 for "Adiabate" and -1 for anything else. The number is read after
        /// the first five characters, so "Zone 3" with CountZones 5 gives 2, while "Zone 7" with
        /// CountZones 5 is set to 0 and gives -1, as does "Zone 0".
        /// </summary>
        private static int indexIE(string s, int CountZones)
        {
            int i = -1;
            if (s.StartsWith("Zone"))
            {
                int iMod;
                if (int.TryParse(s.Substring(5), out iMod))
                {
                    if (iMod > CountZones)
                        iMod = 0;
                    i = iMod - 1;
                }
            }
            else if (s == "Ground")
                i = -2;
            else if (s == "Adiabate")
                i = -3;
            return i;
        }

        public static void Import_SketchUp_Ruby(string filename)
        {
            // disposed once its modal loop is over (Mono's loop fails on a form disposed inside it)
            using (Form_SKPimport_Progress f = new Form_SKPimport_Progress(filename)) f.ShowDialog();
        }

        /// <summary>
        /// Rebuilds the active building from lines starting at irow_: each of CountFaces blocks is
        /// a header line, a line with the count of sub-polygons, then for each sub-polygon a point
        /// count line followed by that many "x;y;z" lines. Existing components are copied to a
        /// list, all components and polygons are cleared, the blocks are read twice, tiny polygons
        /// and empty components are removed, and details are copied back from old components with
        /// the same positive import number.
        /// </summary>
        public static void DoImport_SketchUp_Ruby(Form_SKPimport_Progress pf, int irow_, int CountZones, int CountFaces, string[] lines)
        {
            var fProgress = pf;
            // Coordinates in the file always use '.', so when the culture's decimal separator
            // differs the dots are replaced before double.Parse, which reads with the current
            // culture.
            char sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];
            bool coReplaceSeparator = sep != '.';
            List_Point lPolPoints = new List_Point();
            d_Building building = VariantAct.Building;
            // Holds, per face, the component made from its first sub-polygon in the first pass;
            // the second pass reads zones and normal direction from it, so entries stay null for
            // faces whose first polygon could not be added.
            d_Component[] c0 = new d_Component[CountFaces];
            string sErr = "";
            string[] strArray;
            int countSP = 0;
            int Npoints;
            int kindNo = 1;
            int izF = 0;
            int izT = 0;
            int nrImport = 0;
            int countErrors = 0;
            int irow2;
            int k_F_P;
            int i;
            double px, py, pz;
            // Adds one new zone per missing number so every "ZoneN" index up to CountZones can be
            // looked up; e.g. with 2 heated zones and CountZones 4, two zones are added.
            if (building.getCountHeatedZones() < CountZones)
            {
                for (int n = building.getCountHeatedZones() + 1; n <= CountZones; ++n)
                    building.ListZones.Add((object)new d_Zone(building.pVar));
            }
            // Heated zones are moved to the front so that the index from indexIE addresses the
            // matching heated zone in ListZones.
            building.setHeatedZonesFirst_in_ListZones();
            // The old components are copied with their details before clearing, because the import
            // creates fresh components and only the copy keeps the user's settings for the merge
            // at the end.
            List_Component old = new List_Component(VariantAct);
            old.Assign((C_BasicArrayList)building.ListComponent, Num_GetObjects.Details);
            VariantAct.ClearComponentsPolygons();
            formOGL.OGL.ListChoosenPolygons.Clear();
            formOGL.OGL.ListChoosenPoints.Clear();
            formOGL.OGL.Invalidate();
            building.setTreeNode();
            OGL_Vector normalVect = new OGL_Vector();
            bool coActSurf = false;

            // Pass 0 reads only the first sub-polygon of every face with the kind and zones from
            // its header; pass 1 reads only the remaining sub-polygons as openings placed on the
            // face's first-pass component. Both passes walk the same line layout, so irow2
            // restarts at irow_ for each pass.
            for (int kn = 0; kn < 2; kn++)
            {
                irow2 = irow_;
                for (k_F_P = 0; k_F_P < CountFaces; k_F_P++)
                {
                    // Lets the progress form process its messages between faces while the import
                    // runs on the UI thread.
                    Application.DoEvents();
                    if (kn == 0) c0[k_F_P] = null;

                    // When the continue flag is cleared, the remaining faces of both passes are
                    // skipped, and the final progress-form handling is skipped as well.
                    if (SC_WUFIplus.coContinue)
                    {
                        if (kn == 0)
                        {
                            // Header fields: kind, zone from, zone to, import number, and
                            // optionally the normal vector in fields 4 to 6. A first field other
                            // than "Transparent" or "Opening" gives kind 1.
                            strArray = lines[irow2].Split(new char[] { ';' });
                            kindNo = 1;
                            if (strArray[0] == "Transparent")
                                kindNo = 2;
                            else if (strArray[0] == "Opening")
                                kindNo = 3;
                            izF = indexIE((string)strArray[1], CountZones);
                            izT = indexIE((string)strArray[2], CountZones);
                            // A face between a non-zone side and a zone is stored with the zone as
                            // the "from" side; e.g. "Ground;Zone 1" gives izF -2 and izT 0, which
                            // are swapped to izF 0 and izT -2.
                            if (izF < 0 && izT >= 0)
                            {
                                int i9 = izT;
                                izT = izF;
                                izF = i9;
                            }
                            // Openings and unparsable numbers get -1, which the final merge never
                            // matches because it requires a positive import number.
                            if (kindNo != 3)
                            {
                                if (!int.TryParse((string)strArray[3], out nrImport))
                                    nrImport = -1;
                            }
                            else
                                nrImport = -1;

                            if (strArray.Length > 6)
                            {
                                normalVect.x = double.Parse(strArray[4].Replace('.', sep));
                                normalVect.y = double.Parse(strArray[5].Replace('.', sep));
                                normalVect.z = double.Parse(strArray[6].Replace('.', sep));
                            }
                        }
                        else
                        {
                            // In pass 1 the header line is not parsed; every extra sub-polygon
                            // becomes an opening without an import number, and its zones are taken
                            // from the face's first-pass component further down.
                            kindNo = 3;
                            nrImport = -1;
                        }

                        // Skips the header line in both passes so the sub-polygon count is read
                        // from the next line.
                        irow2++;
                        Npoints = int.Parse(lines[irow2]);
                        irow2++;
                        for (int k_SP = 0; k_SP < Npoints; k_SP++)
                        {
                            // Only the sub-polygons selected for this pass are built; the others
                            // are still walked line by line so irow2 stays aligned with the next
                            // block.
                            coActSurf = (kn == 0 && k_SP == 0) || (kn == 1 && k_SP > 0);
                            lPolPoints.Clear();
                            countSP = int.Parse(lines[irow2]);
                            irow2++;
                            for (i = 0; i < countSP; i++)
                            {
                                if (coActSurf)
                                {
                                    strArray = lines[irow2].Split(new char[] { ';' });
                                    if (coReplaceSeparator)
                                    {
                                        px = double.Parse(strArray[0].Replace('.', sep));
                                        py = double.Parse(strArray[1].Replace('.', sep));
                                        pz = double.Parse(strArray[2].Replace('.', sep));
                                    }
                                    else
                                    {
                                        px = double.Parse(strArray[0]);
                                        py = double.Parse(strArray[1]);
                                        pz = double.Parse(strArray[2]);
                                    }
                                    // AddPoint returns the point stored in the shared point list,
                                    // and a point already in this polygon (same IdentNr) is not
                                    // added again, so repeated vertices collapse to one.
                                    d_Point p0 = building.openGL.ListPoint.AddPoint(px, py, pz);
                                    bool b9 = true;
                                    foreach (d_Point p in lPolPoints)
                                    {
                                        if (p0.IdentNr.Val == p.IdentNr.Val) b9 = false;
                                    }
                                    if (b9)
                                        lPolPoints.Add(p0);
                                }
                                irow2++;
                            }
                            if (coActSurf)
                            {
                                // AddPolygonOfPoints appends to the polygon list on success, which
                                // is why the new polygon is then taken as the last element; when
                                // it fails the message goes to sErr and only a first-pass failure
                                // is counted in countErrors.
                                if (building.openGL.ListPolygon.AddPolygonOfPoints(Options.SKP.CheckPolygonsIfCanAdd.Val, true, false, lPolPoints, ref sErr))
                                {
                                    d_Polygon p2 = (d_Polygon)building.openGL.ListPolygon.last();
                                    d_Component c2 = new d_Component(building.pVar);
                                    c2.AddPolygon(p2);
                                    p2.Checked = false;
                                    p2.BreakIntoTriangles_();
                                    p2.drawKind = 3;
                                    // A second-pass opening is oriented like the first polygon of
                                    // its parent face; without a parent face the normal is null
                                    // and the polygon's own orientation is kept.
                                    if (kn == 1)
                                    {
                                        if (c0[k_F_P] == null)
                                            normalVect = null;
                                        else
                                            normalVect = c0[k_F_P].ListPolygonNr.Polygon(0).GetNormalVector();
                                    }
                                    if (normalVect != null)
                                    {
                                        // When the polygon's normal differs from the reference
                                        // normal by 180 degrees it is reversed, so stored polygons
                                        // face the same way as the given or parent normal.
                                        if (OGL_Vector.Angle180(p2.VectorNormal, normalVect))
                                        {
                                            p2.ReverseNormalVector();
                                        }
                                    }



                                    c2.Art.Val = kindNo;
                                    if (kn == 1)
                                    {
                                        // In pass 1 the parent component already holds zone
                                        // IdentNr values, so they are copied directly; without a
                                        // parent both sides become -1.
                                        if (c0[k_F_P] == null)
                                        {
                                            izF = -1;
                                            izT = -1;
                                        }
                                        else
                                        {
                                            izF = c0[k_F_P].IdentNrZone.Val;
                                            izT = c0[k_F_P].IdentNrZoneTo.Val;
                                        }
                                    }
                                    c2.IdentNrZone.Val = izF;
                                    c2.IdentNrZoneTo.Val = izT;

                                    c2.identNrImportSKP.Val = nrImport;

                                    c2.color_i = Color.Silver;
                                    c2.color_e_ = Color.Silver;
                                    // Only pass 0 turns zone indices into zone IdentNr values;
                                    // negative codes such as -2 and -3 stay as they are.
                                    if (kn == 0)
                                    {
                                        if (izF >= 0)
                                            c2.IdentNrZone.Val = ((d_Zone)building.ListZones[izF]).IdentNr.Val;
                                        if (izT >= 0)
                                            c2.IdentNrZoneTo.Val = ((d_Zone)building.ListZones[izT]).IdentNr.Val;
                                    }


                                    c2.AssignZones();
                                    c2.setDefaultColors_(c2.Inclination());
                                    c2.setIconNr_();
                                    d_Component c9 = null;
                                    // With grouping on, the polygon joins the first existing
                                    // component having the same zones and kind and an inclination
                                    // within 0.5 of the new one; otherwise the new component is
                                    // added to the building.
                                    if (Options.SKP.GroupComponents.Val)
                                    {
                                        for (int i4 = 0; c9 == null && i4 < building.ListComponent.Count; i4++)
                                        {
                                            d_Component ci = (d_Component)building.ListComponent[i4];
                                            if (ci.IdentNrZone.Val == c2.IdentNrZone.Val && ci.IdentNrZoneTo.Val == c2.IdentNrZoneTo.Val && ci.Art.Val == c2.Art.Val
                                                && Math.Abs(ci.Inclination() - c2.Inclination()) < 0.5)
                                            {
                                                c9 = ci;
                                            }
                                        }
                                    }

                                    if (c9 == null)
                                    {
                                        building.ListComponent.Add(c2);
                                        if (kn == 0)
                                            c0[k_F_P] = c2;
                                    }
                                    else
                                    {
                                        c9.AddPolygon(p2);
                                        c9.CalcArea();
                                        // The new component is stored for the face even when its
                                        // polygon was merged elsewhere, because pass 1 only needs
                                        // its zones and the normal of its first polygon.
                                        if (kn == 0)
                                            c0[k_F_P] = c2;
                                    }
                                }
                                else
                                {
                                    if (kn == 0)
                                        countErrors++;
                                }
                            }
                        }

                        // Progress advances once per face and only in the first pass, so the
                        // reported count runs from 1 to CountFaces.
                        if (kn == 0)
                            fProgress.showProgress(k_F_P + 1);
                    }
                }
            }
            d_Polygon p1;
            // Polygons with an area below 0.00005 are removed from their component and nulled in
            // place, so the loop index stays valid; the nulls are removed in one step afterwards.
            for (int i6 = 0; i6 < building.openGL.ListPolygon.Count; i6++)
            {
                p1 = (d_Polygon)building.openGL.ListPolygon[i6];
                if (p1.Area < 0.00005)
                {
                    p1.ParentComponent.ListPolygonNr.RemovePolygonWithNr(p1.IdentNr.Val);
                    building.openGL.ListPolygon[i6] = null;
                }
            }
            building.openGL.ListPolygon.RemoveNullObjects();
            d_Component c7;
            // Components left without polygons are removed the same way; the rest get their tree
            // node set.
            for (int i7 = 0; i7 < building.ListComponent.Count; i7++)
            {
                c7 = (d_Component)building.ListComponent[i7];
                if (c7.ListPolygonNr.Count > 0)
                    c7.SetParentTreeNode(false);
                else
                    building.ListComponent[i7] = null;
            }
            building.ListComponent.RemoveNullObjects();


            // Every new component takes over the details of each old component with the same
            // positive import number; openings on either side are never matched, and when several
            // old components share a number the last one in the list wins.
            foreach (d_Component c1n in building.ListComponent)
            {
                foreach (d_Component c3 in old)
                {
                    if (c1n.Art.Val != 3 && c3.Art.Val != 3)
                    {
                        if (c1n.identNrImportSKP.Val == c3.identNrImportSKP.Val && c1n.identNrImportSKP.Val > 0)
                        {
                            c1n.Assign(c3, Num_GetObjects.Details);
                        }
                    }
                }
            }
            formOGL.OGL.Center_(true);
            old.Clear();

            // Derived building data is recalculated once all components and polygons are final.
            building.CalcAutomaticData();
            if (SC_WUFIplus.coContinue)
            {
                // With errors the progress form shows their count; without errors it closes
                // itself.
                if (countErrors > 0)
                    fProgress.showResult(countErrors);
                else
                {
                    fProgress.Close();
                }
            }
        }

        /// <summary>
        /// Maps an azimuth in degrees to an orientation number: 8 for the window from 337.5 to 360
        /// and from 0 to 22.5, otherwise the first of 7 down to 1 whose table azimuth lies within
        /// 22.5 degrees, or -1 if none does. E.g. 10 or 350 gives 8; exactly 22.5 also gives 8
        /// because that window is tested first.
        /// </summary>
        public static int orientation_azimuthN(double azimuthN)
        {
            int iOr = -1;
            double dOrAz = 22.5;
            if ((azimuthN >= (360.0 - dOrAz) && azimuthN <= 360.0) || (azimuthN >= 0.0 && azimuthN <= dOrAz))
                iOr = 8;
            else
            {
                for (int i = 7; iOr < 0 && i > 0; i--)
                {
                    double dAdest = azimuthN_orientation(i);
                    if (azimuthN >= dAdest - dOrAz && azimuthN <= dAdest + dOrAz)
                        iOr = i;
                }
            }
            return iOr;
        }

        /// <summary>
        /// Reads the azimuth stored for an orientation number from the orientation list;
        /// orientation_azimuthN calls it for numbers 1 to 7.
        /// </summary>
        public static double azimuthN_orientation(int orientation)
        {
            return (double)SC_D.getListDatafromNr_Object(indexListOrientation, orientation);
        }

        /// <summary>
        /// Rebuilds the combo box from the view options: built-in surface colors first, then
        /// user-defined ones, and last one extra entry built with -1 and the given color, so that
        /// entry is always the final item.
        /// </summary>
        public static void FillComboboxColorSurface(LinkedComboBox LCB, d_OptionsView optWork, Color colIndividual)
        {
            d_ColorSurface o1;

            LCB.Items.Clear();
            foreach (d_ColorSurface o in optWork.ListColorSurface)
                LCB.Add_Item(o.name_.s, o.KindNr.Val, (object)o);
            foreach (d_ColorSurface o_ in optWork.ListColorSurfaceUserDef)
                LCB.Add_Item(o_.name_.s, o_.KindNr.Val, (object)o_);
            o1 = new d_ColorSurface(-1, "Individual color", (object)colIndividual);

            LCB.Add_Item(o1.name_.s, o1.KindNr.Val, (object)o1);
        }

        /// <summary>
        /// Asks for confirmation only when the variant already has components; an empty building is
        /// generated without a prompt.
        /// </summary>
        public static bool CanGenerateNewBuilding(d_Variant pVar)
        {
            if (pVar.Building.ListComponent.Count > 0)
            {
                string sm = SC_D.tr("You are going to generate new building") + ".\n\n" + SC_D.tr("All data for building in") + " " + pVar.ToString() + "\n" + SC_D.tr("will be overriden after building has been generated") + " !\n\n" + SC_D.tr("Continue ?");
                return MessageBox.Show(sm, SC_D.tr("Warning"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes;
            }
            else
                return true;
        }

        /// <summary>
        /// A zone is blocked from deletion when any component refers to it on either side, or when
        /// any basic 3D quader of kind 2 refers to its IdentNr. The component test runs first, so
        /// at most one warning is shown.
        /// </summary>
        public static bool CanDeleteZone(d_Zone dz)
        {
            bool canDelete = true;
            int c;
            int iD;
            c = 0;
            iD = dz.IdentNr.Val;
            foreach (d_Component _C in dz.pVar.Building.ListComponent)
            {
                if (iD == _C.IdentNrZone.Val || iD == _C.IdentNrZoneTo.Val)
                    c++;
            }

            if (c > 0)
            {
                canDelete = false;
                MessageBox.Show(SC_D.tr("There are components associated with this zone") + ".\n" + SC_D.tr("Zone can't be deleted") + ".", SC_D.tr("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                c = 0;
                foreach (d_3Dobject oB in dz.pVar.Building.Objects3D.List3Dobject)
                {
                    foreach (d_3DqauaderBasic oB_ in oB.O3DBasic.List3DqauaderBasic)
                    {
                        if (oB_.kind.Val == 2 // zone
                            && oB_.IdentNr_Object.Val == iD)
                            c++;
                    }
                }

                if (c > 0)
                {
                    canDelete = false;
                    MessageBox.Show(SC_D.tr("There are 3D objects associated with this zone") + ".\n" + SC_D.tr("Zone can't be deleted") + ".", SC_D.tr("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return canDelete;
        }

        /// <summary>
        /// Collects every reference to the object across the variants and returns true when none is
        /// found; a type not listed below also returns true. IdExcluded is a component IdentNr to
        /// ignore, except for a file column, where it is compared with the file IdentNr instead.
        /// </summary>
        public static bool CanDeleteObject(object o, int IdExcluded)
        {
            int c;
            string errText1 = "";
            if (o is d_Construction)
            {
                c = ((d_Construction)o).IdentNr.Val;
                foreach (d_Variant d_V in d.ListVariant)
                {
                    foreach (d_Component d_C in d_V.Building.ListComponent)
                    {
                        if (d_C.Art.Val == 1) // surface
                        {
                            if (d_C.IdentNrConstruction.Val == c && d_C.IdentNr.Val != IdExcluded)
                            {
                                // A surface construction counts as used only when the component
                                // touches a heated zone on either side.
                                if (d_C.is_AtHeatedZone() || d_C.is_ToHeatedZone())
                                {
                                    errText1 = errText1 + "\n" + d_V.ToString() + ", " + d_C.ToString();
                                }
                            }
                        }
                    }
                }
            }
            else if (o is d_WindowType)
            {
                c = ((d_WindowType)o).IdentNr.Val;
                foreach (d_Variant d_V in d.ListVariant)
                {
                    foreach (d_Component d_C in d_V.Building.ListComponent)
                    {
                        if (d_C.Art.Val == 2) // window
                        {
                            if (d_C.IdentNrWindowType.Val == c && d_C.IdentNr.Val != IdExcluded)
                            {
                                errText1 = errText1 + "\n" + d_V.ToString() + ", " + d_C.ToString();
                            }
                        }
                    }
                }
            }
            else if (o is d_SolarProtection)
            {
                c = ((d_SolarProtection)o).IdentNr.Val;
                foreach (d_Variant d_V in d.ListVariant)
                {
                    foreach (d_Component d_C in d_V.Building.ListComponent)
                    {
                        if (d_C.Art.Val == 2) // window
                        {
                            if (d_C.IdentNrShadingProvision_.Val == c && d_C.IdentNr.Val != IdExcluded)
                            {
                                errText1 = errText1 + "\n" + d_V.ToString() + ", " + d_C.ToString();
                            }
                        }
                    }
                }
            }
            else if (o is d_WindowOverhang)
            {
                c = ((d_WindowOverhang)o).IdentNr.Val;
                foreach (d_Variant d_V in d.ListVariant)
                {
                    foreach (d_Component d_C in d_V.Building.ListComponent)
                    {
                        if (d_C.Art.Val == 2) // window
                        {
                            if (d_C.IdentNrOverhang.Val == c && d_C.IdentNr.Val != IdExcluded)
                            {
                                errText1 = errText1 + "\n" + d_V.ToString() + ", " + d_C.ToString();
                            }
                        }
                    }
                }
            }
            else if (o is d_FileColumn)
            {
                c = ((d_FileColumn)o).IdentNr.Val;
                foreach (d_Variant d_V in d.ListVariant)
                {
                    foreach (d_Climate_Optional dclimOpt in d_V.Climate.ListClimateOptional)
                    {
                        foreach (d_File_FileColumn dfc in dclimOpt.FileBased.ListFileFileColumn)
                        {
                            if (dfc.IdentNrFile.Val == IdExcluded && dfc.IdentNrFileColumn.Val == c)
                            {
                                errText1 = errText1 + "\n" + d_V.ToString() + ", " + dclimOpt.ToString();
                            }
                        }
                    }
                }
            }

            else if (o is d_Climate_Optional)
            {
                c = ((d_Climate_Optional)o).IdentNr.Val;
                // An optional climate is only looked up in its own variant, not in every variant
                // as the other types are.
                d_Variant d_V = ((d_Climate_Optional)o).Climate.pVar;
                foreach (d_Component d_C in d_V.Building.ListComponent)
                {
                    // Only components of a heated zone that are not inner partitions are checked,
                    // and the climate must be both selected and enabled on the outer surface.
                    if (d_C.is_AtHeatedZone() && !d_C.is_InnerPartition())
                    {
                        if (d_C.SurfaceExtern.IdNr_OptionalOuterClimte.Val == c
                            && d_C.HasOptionalOuterClimate())
                        {
                            errText1 = errText1 + "\n" + d_V.ToString() + ", " + d_C.ToString();
                        }
                    }
                }

                foreach (d_3Dobject oB in d_V.Building.Objects3D.List3Dobject)
                {
                    // Each 3D object is listed once, however many of its kind 5 quaders refer to
                    // the climate.
                    int c3 = 0;
                    foreach (d_3DqauaderBasic oB_ in oB.O3DBasic.List3DqauaderBasic)
                    {
                        if (oB_.kind.Val == 5) // openCFD area
                        {
                            if (oB_.IdentNr_Object.Val == c)
                                c3++;
                        }
                    }
                    if (c3 > 0)
                        errText1 = errText1 + "\n" + d_V.ToString() + ", " + oB.ToString();
                }

                foreach (d_Zone d_Z in d_V.Building.ListZones)
                {
                    if (d_Z.isAttachedZone())
                    {
                        if (d_Z.KindInnerClimateAttachedZone.Val == 1 // with special climate
                            && d_Z.IdNr_OptionalClimte.Val == c)
                        {
                            errText1 = errText1 + "\n" + d_V.ToString() + ", " + d_Z.ToString();
                        }
                    }
                    else if (d_Z.isHeatedZone())
                    {
                        if (d_Z.TypeCalculationInnerClimate.Val == 3 && d_Z.IdNr_OptionalClimte.Val == c)
                            errText1 = errText1 + "\n" + d_V.ToString() + ", " + d_Z.ToString();

                        // Thermal bridges are listed with a one-based number, e.g. the first
                        // bridge is passed 1.
                        for (int i = 0; i < d_Z.PH_Zone.ListThermalBridges.Count; i++)
                        {
                            dPH_ThermalBridge tb = (dPH_ThermalBridge)d_Z.PH_Zone.ListThermalBridges[i];
                            if (tb.IdNr_OptionalOuterClimte.Val == c)
                                errText1 = errText1 + "\n" + d_V.ToString() + ", " + d_Z.ToString() + ", " + tb.ToString_(i + 1);
                        }
                    }
                }
            }
            else if (o is dPH_UtilisationPattern)
            {
                c = ((dPH_UtilisationPattern)o).IdentNr.Val;
                string add0;
                foreach (d_Variant d_V in d.ListVariant)
                {
                    foreach (dBuildingPart_PH buildingType in d_V.PH_Variant.ListBuildingTypePH)
                    {
                        // A pattern used by the building type itself is listed before the zone
                        // load lists are checked.
                        if (buildingType.AdditionalNonRes.IdentNrUtilisationPattern.Val == c)
                            errText1 = errText1 + "\n" + d_V.ToString() + ", " + buildingType.ToString() + ", " + SC_D.tr("Occupancy") + ", " + buildingType.AdditionalNonRes.IdentNrUtilisationPattern.Name_();
                        foreach (d_Zone d_Z in d_V.Building.ListZones)
                        {
                            // Each heated zone of this building type passes its four load lists to
                            // CheckUsed, which is handed the pattern number and the zone prefix
                            // and may add lines to errText1.
                            if (d_Z.isHeatedZone() && d_Z.PH_Zone.IdentNrBuildingTypePH.Val == buildingType.IdentNr.Val)
                            {
                                add0 = "\n" + d_V.ToString() + ", " + d_Z.ToString();
                                d_Z.PH_Zone.ListZoneLoadsPersons.CheckUsed(c, add0, ref errText1);
                                d_Z.PH_Zone.ListZoneLoadsOfficeEquipment.CheckUsed(c, add0, ref errText1);
                                d_Z.PH_Zone.ListZoneLoadsAuxElectricity.CheckUsed(c, add0, ref errText1);
                                d_Z.PH_Zone.ListZoneLoadsLighting.CheckUsed(c, add0, ref errText1);
                            }
                        }
                    }
                }
            }
            else if (o is dPH_UtilisationPatternVentilation)
            {
                c = ((dPH_UtilisationPatternVentilation)o).IdentNr.Val;
                string add0;
                foreach (d_Variant d_V in d.ListVariant)
                {
                    foreach (dBuildingPart_PH buildingType in d_V.PH_Variant.ListBuildingTypePH)
                    {
                        foreach (d_Zone d_Z in d_V.Building.ListZones)
                        {
                            if (d_Z.isHeatedZone() && d_Z.PH_Zone.IdentNrBuildingTypePH.Val == buildingType.IdentNr.Val)
                            {
                                add0 = "\n" + d_V.ToString() + ", " + d_Z.ToString();
                                d_Z.PH_Zone.ListRoom.CheckUsed(c, add0, ref errText1);
                            }
                        }
                    }
                }
            }
            else if (o is d_3Dmaterial)
            {
                c = ((d_3Dmaterial)o).IdentNr.Val;
                foreach (d_Variant d_V in d.ListVariant)
                {
                    foreach (d_3Dobject oB in d_V.Building.Objects3D.List3Dobject)
                    {
                        int c3 = 0;
                        foreach (d_3DqauaderBasic oB_ in oB.O3DBasic.List3DqauaderBasic)
                        {
                            if (oB_.kind.Val == 1) // polygon of all data basic
                            {
                                if (oB_.IdentNr_Object.Val == c)
                                {
                                    c3++;
                                }
                            }
                        }
                        if (c3 > 0)
                            errText1 = errText1 + "\n" + d_V.ToString() + ", " + oB.ToString();
                    }
                }
            }

            // The message is shown only when at least one reference was collected, with each
            // reference on its own line after the translated heading.
            if (errText1 == "")
                return true;
            else
            {
                errText1 = SC_D.tr("Object can not be deleted because following objects are associated with it") + ":" + errText1;
                MessageBox.Show(errText1, SC_D.tr("Warning"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }

        /// <summary>
        /// Writes three doubles for each OGL_Vector or d_Point in oo into dd from index iact and
        /// advances iact through the ref; other objects are skipped without writing. E.g. a vector
        /// and a point from iact 0 fill dd[0] to dd[5] and leave iact at 6, so dd must have room
        /// for three values per item.
        /// </summary>
        public static void setVertixesToArray(ref int iact, double[] dd, params object[] oo)
        {
            OGL_Vector v;
            d_Point p;
            for (int i = 0; i < oo.Length; i++)
            {
                if (oo[i] is OGL_Vector)
                {
                    v = (OGL_Vector)oo[i];
                    dd[iact++] = v.x;
                    dd[iact++] = v.y;
                    dd[iact++] = v.z;
                }
                else if (oo[i] is d_Point)
                {
                    p = (d_Point)oo[i];
                    dd[iact++] = p.X.Val;
                    dd[iact++] = p.Y.Val;
                    dd[iact++] = p.Z.Val;
                }
            }
        }

        /// <summary>
        /// Returns a multiplier for a value given in the unit: 1 for no unit, the SI conversion
        /// factor from the unit list when asked for, and for per_houre also times
        /// Multiplication_1_h. E.g. per_houre without SI conversion and Multiplication_1_h 24 gives
        /// 24.
        /// </summary>
        public static double MultiplicationData_Unit_1_h(bool convertTostandardCalcUnit_SI, object ounit, double Multiplication_1_h)
        {
            UNITid unit = 0;
            // The unit may come as either of two value wrappers, the enum itself or a boxed int;
            // anything else leaves the unit at 0.
            if (ounit is Int_N)
                unit = (UNITid)(ounit as Int_N).Val;
            else if (ounit is Int_NV)
                unit = (UNITid)(ounit as Int_NV).Val;
            else if (ounit is UNITid)
                unit = (UNITid)ounit;
            else if (ounit is Int32)
                unit = (UNITid)((UNITid)ounit);
            double converter = 1.0;
            if (unit != UNITid.noUnit)
            {
                if (convertTostandardCalcUnit_SI)
                    converter = (double)SC_D.getListDatafromNr_Object(indexList_Units, (int)unit, (int)ListUnitsIndex.convertToUnit_1_SI);
                if (unit == UNITid.per_houre)
                    converter *= Multiplication_1_h;
            }
            return converter;
        }

        /// <summary>
        /// Passes the translated version line, two title lines, labels and the font name to the
        /// logo form in the order setTexts expects.
        /// </summary>
        public static void SetText_Logo(Form_Logo_W flogo)
        {
            string s1 = SC_D.tr("Ver#1") + ". " + Application.ProductVersion.ToString();
            string s2 = SC_D.tr("Passive house verification");
            string s3 = SC_D.tr("and hygrothermal building simulation");
            string font = "Passive";

            flogo.setTexts(s1, s2, s3
            , SC_D.tr("License"), SC_D.tr("Version"), SC_D.tr("DB Version")
            , SC_D.tr("About"), font, SC_D.tr("Time limited license")
            );
        }

        /// <summary>
        /// Always returns false.
        /// </summary>
        public static bool WarnVersionExit()
        {
            return false;
        }

        /// <summary>
        /// Draws a heading band 1.15 high: a top and a bottom green line, each broken by a gap
        /// before the last 1.15 of the 17-wide page, with the heading text on the left and the page
        /// number in the right part.
        /// </summary>
        public static void DrawHeaderVerification(C_Draw drawer, double y, int pageNr)
        {
            double widthp = 17;
            double hmaarlb = 1.15;
            double gapOfTheEndLines = hmaarlb;
            double m_headingtextSmallOffset = 0.8 * gapOfTheEndLines;
            double x = 0; 
            Pen pe = new Pen(Brushes.LightGreen, (float)drawer.iXY(0.15));
            y += 0.15;
            // The left segment runs from 0 to 17 - 1.15 - 0.92 = 14.93 and the right one from
            // 15.85 to 17, leaving a gap of 0.92.
            drawer.Line(x, y, x + widthp - gapOfTheEndLines - m_headingtextSmallOffset, y, pe);
            drawer.Line(x + widthp - gapOfTheEndLines, y, x + widthp, y, pe);
            drawer.Line(x, y + hmaarlb, x + widthp - gapOfTheEndLines - m_headingtextSmallOffset, y + hmaarlb, pe);
            drawer.Line(x + widthp - gapOfTheEndLines, y + hmaarlb, x + widthp, y + hmaarlb, pe);
            // The pen and font are created for each call and disposed here after drawing.
            pe.Dispose();
            Font font1 = drawer.make_Font(0.5 * hmaarlb, true, System.Drawing.FontStyle.Regular);
            drawer.Text(x, y + 0.5 * hmaarlb + 0.05, 0, SC_Output.actTOutputTopic.sHeading, 0, 1,
                font1, Brushes.Black);

            // The page number is placed at 17 - 0.575 = 16.425, inside the right line segment.
            drawer.Text(x + widthp - 0.5 * gapOfTheEndLines, y + 0.5 * hmaarlb + 0.05, 0, pageNr.ToString(), 1, 1,
              font1, Brushes.Black);
            font1.Dispose();
        }

        /// <summary>
        /// Draws nothing when there is no current output topic; otherwise a heading at the top and,
        /// at the bottom, a line, the topic footnote and the page number at the right edge of the
        /// 17-wide area.
        /// </summary>
        public static void Draw_HeadingFootnote(double YtopHeading, double YbottomFootNote, paperCm paper, int pageNr, C_Draw CD)
        {
            if (SC_Output.actTOutputTopic != null)
            {
                // A positive heading type uses the lined verification heading; any other value
                // draws a framed box 0.8 high with the heading inside.
                if (SC_Output.actTOutputTopic.typeHeading > 0)
                    DrawHeaderVerification(CD, YtopHeading, pageNr);
                else
                {
                    CD.Rectangle(0, YtopHeading, 17, 0.8);
                    CD.Text(0.2, YtopHeading + 0.1, 0.2, SC_Output.actTOutputTopic.sHeading, 0, 0, enumFont.fontHead1);
                }
                CD.Line(0, YbottomFootNote, 17, YbottomFootNote);
                CD.Text(0.1, YbottomFootNote, 0.05, SC_Output.actTOutputTopic.sFootnote, 0, 0, enumFont.fontNormal);

                CD.Text(17, YbottomFootNote, 0.05, SC_D.tr("Page") + " " + pageNr.ToString(), 2, 0, enumFont.fontNormal);
            }
        }
    }
}

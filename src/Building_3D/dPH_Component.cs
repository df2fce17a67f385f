/*
 * Holds the passive-house inputs of one building component: frame Psi overrides, reveal and
 * landscape shading, monthly shading corrections and cooling-load factors. It checks whether the
 * component can enter the passive-house calculation, sends its data to a passive.c_passive case,
 * computes shading factors for one window, and builds a small output table. The d_Component is
 * passed in to each method rather than stored. Checks report through SC_ProgData, whose shared
 * OKcalc flag is re-tested after each step so that later checks stop once one fails. SendData_PH
 * fills one area or window per entry of the component's ListPartOrientationAct; CheckData_PH
 * rebuilds that list when dc.coCreateNewListPartOrientation is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;


using System.Windows.Forms;

using RS_Output;
using RS_Film;
using RS_Forms;
using RS_Calculator;
using EvreNia;
using BranoRia;

namespace Building_3D
{
    public class dPH_Component : C_Basic
    {
        /// <summary>
        /// Read only in SendData_PH, where a flagged opaque component with an inclination below 95
        /// gets Bauteiltyp 7, unless a ground, attached-zone or IdentNrZoneTo -3 rule applies
        /// first.
        /// </summary>
        public Bool_N ExteriorDoor = new Bool_N("Exterior door", false);

        /// <summary>
        /// When true, the frame Psi values come from the window type's frame table. When false,
        /// PsiFrameData replaces row 3 of that table in SendData_PH and is checked side by side in
        /// CheckData_PH.
        /// </summary>
        public Bool_N SynchronisePsiFrameWithWT = new Bool_N("From window parameters", true);
        public String_NV WindowRevealDepth = new String_NV("Depth of window reveal*", UNITid.Length, "", 6, 0, 1);
        public String_NV DistanceFromGlazingEdgeToReveal = new String_NV("Distance from edge of glazing to reveal*", UNITid.Length, "0,05", 6, 0, 1000);
        public String_NV HeightOfTheShadingObject = new String_NV("Height of landscape obstruction*", UNITid.Length2, "0", 6, 0, 1000);
        public String_NV HorizontalDistanceOfShadingObject = new String_NV("Distance of landscape obstruction*", UNITid.Length2, "0", 6, 0, 1000);
        /// <summary>
        /// Like the other shading inputs, this reaches the calculation through SC_D.NaNifnotOK, so
        /// an entry that is not OK is sent as NaN.
        /// </summary>
        public String_NV AdditionalShadingReductionFactor = new String_NV("Other shading fraction of solar exposure (1=full exposure, 0=total shading)*", UNITid.Factor, 1, 6, 0, 1);
        public String_NV AdditionalShadingReductionFactorSummer = new String_NV("Other shading summer fraction of solar exposure (1=full exposure, 0=total shading)*", UNITid.Factor, 1, 6, 0, 1);
        /// <summary>
        /// This and the two multipliers below start empty; an empty or invalid entry is sent as
        /// NaN.
        /// </summary>
        public String_NV CoolingLoadTemperatureDifference = new String_NV("Cooling load temperature difference", UNITid.Factor, "", 6, -100, 100);
        public String_NV HeatTransferMultiplier = new String_NV("Heat transfer multiplier", UNITid.Factor, "", 6, 0, 100);
        public String_NV ShadeLineMultiplier = new String_NV("Shade line multiplier", UNITid.Factor, "", 6, 0, 100);
        /// <summary>
        /// Checked and compared with the frame widths only when dc.Visual is false.
        /// </summary>
        public String_NV WindowWidth = new String_NV("Window width", UNITid.Length2, "", 6, 0.01, 100);

        /// <summary>
        /// Monthly shading multiplier for any month whose own CorrectMonthShading entry is not OK.
        /// </summary>
        public String_NV DefaultCorrectionMonthShading = new String_NV("Default correction factor", UNITid.nothing, 1, 6, 0, 9999999);

        /// <summary>
        /// One entry per window side: index i matches dPH_WindowType.SiteName(i, true) and column i
        /// of row 3 in the frame table.
        /// </summary>
        public String_NV[] PsiFrameData = new String_NV[4];
        /// <summary>
        /// Twelve monthly multipliers; index j scales month j of the mean monthly shading in
        /// SendData_PH.
        /// </summary>
        public String_NV[] CorrectMonthShading = new String_NV[12];

        /// <summary>
        /// Written by SendData_PH as phpp_case.window.Count - 1 after each window is added, so it
        /// holds the index of the last window sent for the component.
        /// </summary>
        public int indexPH;

        public dPH_Component()
            : base()
        {
            // Both arrays are filled here, so their elements are never null when the other methods
            // index them.
            for (int i = 0; i < 4; i++) PsiFrameData[i] = new String_NV("", UNITid.Psi4, "", 6, 0, 9999);
            for (int i = 0; i < 12; i++) CorrectMonthShading[i] = new String_NV("", UNITid.nothing, "", 6, 0, 9999999);

            // Pairs each input with a hint number, then lets SC_ProgData assign the remaining
            // hints.
            setHintNr(WindowWidth, 47, HeightOfTheShadingObject, 54, HorizontalDistanceOfShadingObject, 55,
                    WindowRevealDepth, 56, DistanceFromGlazingEdgeToReveal, 57,
                    AdditionalShadingReductionFactor, 58, AdditionalShadingReductionFactorSummer, 59, SynchronisePsiFrameWithWT, 242); //Objekte für die versteckte Hilfe
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // WriteBack and FillObjectEditor register nothing here; every other mode registers all
            // inputs, including both arrays as whole arrays.
            if (NumGetObjects == Num_GetObjects.WriteBack || NumGetObjects == Num_GetObjects.FillObjectEditor) return;
            getObjects(ExteriorDoor,
                        WindowRevealDepth,
                        DistanceFromGlazingEdgeToReveal,
                        HeightOfTheShadingObject,
                        HorizontalDistanceOfShadingObject,
                        AdditionalShadingReductionFactor,
                        AdditionalShadingReductionFactorSummer,
                    WindowWidth,
                    PsiFrameData,
                    SynchronisePsiFrameWithWT,
                    CoolingLoadTemperatureDifference,
                    HeatTransferMultiplier,
                    ShadeLineMultiplier,
                    CorrectMonthShading,
                    DefaultCorrectionMonthShading);
        }
        /// <summary>
        /// True only for a component at a heated zone that is not an opening, not an inner
        /// partition and not facing a heated zone. CheckData_PH and SendData_PH both skip anything
        /// else.
        /// </summary>
        public static bool isRelevantCalc_PH(d_Component dc)
        {
            return dc.is_AtHeatedZone() && !(dc.is_Opening() || dc.is_InnerPartition() || dc.is_ToHeatedZone());
        }
        /// <summary>
        /// Errors are recorded with SC_ProgData rather than thrown. Each stage runs only while
        /// OKcalc is still true, so the first failing stage ends the check.
        /// </summary>
        public void CheckData_PH(d_Component dc)
        {
            if (SC_ProgData.OKcalc == false) return;
            if (isRelevantCalc_PH(dc) == false) return; //Bauteile, die nicht gerechnet werden

            if (dc.is_Opaque())
            {
                //Übergangswiderstand
                SC_ProgData.CheckObject_Calc(new object[] { dc.SurfaceExtern.AlfaConvective, dc.SurfaceExtern.AlfaRadiant, dc.SurfaceIntern.AlfaConvective, dc.SurfaceIntern.AlfaRadiant }, dc, 2);
            }
            // These geometry and window-type preparations run before any U-value work; any of them
            // may clear OKcalc, which is tested right after.
            dc.CalcActMeanGlassRevealDistance();
            dc.checkAreaInclination();
            dc.checkAttachement();
            dc.getConstructionWindowType_(true);

            if (SC_ProgData.OKcalc == false) return;

            if (dc.is_Opaque()) dc.try_Set_U(true);
            if (SC_ProgData.OKcalc == false) return;

            if (dc.is_ToAttachedZone())
            {
                // Adds the component's area to a running total held by the target attached zone;
                // the total is not reset in this method.
                dc.dZto.sumAreaPartitions_IndoorOutdoorClimate += dc.Area;
            }

            //Übergabe
            if (dc.is_Opaque())
            {
                dc.try_Set_U(true);
                if (SC_ProgData.OKcalc)
                {
                    String_NV Rsi = null;
                    String_NV Rse = null;
                    Rsi = dc.SurfaceIntern.Rs;
                    Rse = dc.SurfaceExtern.Rs;
                    SC_ProgData.CheckObject_Calc(new object[] { Rse, Rsi }, dc, 2, 0); //Rsi, Rse nur als Höhenausgleich

                    //Strahlungsabsorption und Strahlungsemssion
                    if (dc.is_DirectToOuterAir())
                    {
                        SC_ProgData.CheckObject_Calc(new object[] { dc.SurfaceExtern.Absorption, dc.SurfaceExtern.Emission, dc.SurfaceExtern.Shading_ }, dc, 0, 2);
                    }
                }
            }
            else if (dc.is_Transparent())
            {
                dc.try_Set_U(true);
                if (SC_ProgData.OKcalc)
                {
                    // Finds the polygon with the smallest horizontal width and the one with the
                    // smallest mean height (area / width), skipping polygons under 1e-10 in area.
                    // For polygons of 2 m² at 1 m width (height 2) and 3 m² at 3 m width (height
                    // 1), the first is narrowest and the second is lowest.
                    double minOB = double.MaxValue;
                    double minUB = double.MaxValue;
                    double minHW;
                    Double_N actMeanGlassRevealDistance = new Double_N(0);
                    d_Polygon polygon;
                    int minOBindex = -1;
                    int minUBindex = -1;
                    for (int n = 0; n < dc.ListPolygonNr.Count; n++)
                    {
                        var onr = (d_ObjectNr)dc.ListPolygonNr[n];
                        polygon = onr.Polygon;
                        if (polygon.Area < 1e-10) continue;

                        if (polygon.WidthHorizontal < minOB)
                        {
                            minOB = polygon.WidthHorizontal;
                            minOBindex = n;
                        }
                        minHW = polygon.Area / polygon.WidthHorizontal;
                        if (minHW < minUB)
                        {
                            minUB = minHW;
                            minUBindex = n;
                        }

                        // The mean glass-to-reveal distance must stay 1 cm below half the width
                        // and half the height of every polygon; a 1.0 m wide polygon allows at
                        // most 0.49 m.
                        if (dc.Results.ActMeanGlassRevealDistancePH_.Val > 0.5 * polygon.WidthHorizontal - 0.01 || dc.Results.ActMeanGlassRevealDistancePH_.Val > 0.5 * minHW - 0.01)
                        {
                            SC_ProgData.addErrorText(SC_D.tr("Glass reveal distance or frame width exceeds window rough opening"), dc, 0);
                        }
                    }
                    // Both indices stay -1 only when every polygon is below the area limit. The
                    // U-value is calculated for the narrowest polygon and then for the lowest, the
                    // second only if the first left OKcalc true.
                    if (minOBindex > -1 && minUBindex > -1)
                    {
                        polygon = dc.ListPolygonNr.Polygon(minOBindex);
                        dc.WindowType.CalcUvalueDetailed(dc, polygon.Area, polygon.WidthHorizontal, null, actMeanGlassRevealDistance, actMeanGlassRevealDistance, actMeanGlassRevealDistance);
                        if (SC_ProgData.OKcalc)
                        {
                            polygon = dc.ListPolygonNr.Polygon(minUBindex);
                            dc.WindowType.CalcUvalueDetailed(dc, polygon.Area, polygon.WidthHorizontal, null, actMeanGlassRevealDistance, actMeanGlassRevealDistance, actMeanGlassRevealDistance);
                        }

                        if (SC_ProgData.OKcalc == false)
                        {
                            // polygon is whichever was used last, the lowest if the second
                            // calculation ran and the narrowest otherwise, so the orientation
                            // added to errorList belongs to that polygon.
                            string orien = "";
                            if (dc.is_Horizontal()) orien = SC_D.tr("Horizontal");
                            else
                            {
                                int index = dc.iOrientation(polygon);
                                orien = SC_D.getListDatafromNr_Name(SC_ProgData.indexListOrientation, index);
                            }

                            SC_ProgData.errorList.Add(SC_D.tr("Orientation") + ": " + orien + ".");
                        }
                    }
                }

                if (SC_ProgData.OKcalc)
                {
                    //Daten des Fensters
                    if (!dc.WindowType.PH_WindowType.PH_OK.OK)
                    {
                        SC_ProgData.addErrorText(SC_D.tr("Window type") + ": " + dc.WindowType.Name.s + ",  " + dc.WindowType.PH_WindowType.PH_OK.sError, dc, 1);
                    }

                    if (!dc.Visual.Val) SC_ProgData.CheckObject_Calc(WindowWidth, dc, 0);
                    if (SC_ProgData.OKcalc)
                    {
                        double[,] daten;

                        // Only row 0 and row 3 of daten are read here: the first two row 0 entries
                        // are summed against WindowWidth, and row 3 holds the table's frame Psi
                        // values per side.
                        dc.WindowType.PH_WindowType.getFrameTab(false, out daten);

                        if (!dc.Visual.Val)
                        {
                            if (daten[0, 0] + daten[0, 1] > WindowWidth.Val) SC_ProgData.addErrorText(SC_D.tr("Window width smaller than sum of frame width"), dc, 0);
                        }

                        //Psi-Werte der Seiten
                        if (!SynchronisePsiFrameWithWT.Val)
                        {
                            // psi remembers the last valid side, so an error is raised only while
                            // no earlier side has been OK. With side 0 valid and side 1 empty
                            // there is no error; with side 0 empty there is one. SendData_PH fills
                            // missing sides the same way.
                            String_NV psi = null;
                            for (int i = 0; i < 4; i++)
                            {
                                if (SC_ProgData.OKcalc)
                                {
                                    if (PsiFrameData[i].OK) psi = PsiFrameData[i];
                                    else
                                    {
                                        if (psi == null)
                                        {
                                            string s = SC_D.tr("Frame Psi-value") + ", " + dPH_WindowType.SiteName(i, true);
                                            SC_ProgData.addErrorText(s, dc, 0);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //g-Wert des Fensters
                    if (SC_ProgData.OKcalc)
                    {
                        if (dc.is_DirectToOuterAir())
                        {
                            SC_ProgData.CheckObject_Calc(dc.WindowType.g_Value, dc, 1);

                            // DistanceFromGlazingEdgeToReveal is included in the optional check
                            // only when mean monthly shading is in use and SelectionShadow_PH is
                            // not 2.
                            if (dc.pVar.PH_Variant.UseWUFIShadingMeanMonth.Val && !(dc.pVar.PH_Variant.SelectionShadow_PH.Val == 2)) SC_ProgData.CheckObjectOptional_Calc(new object[] { WindowRevealDepth, DistanceFromGlazingEdgeToReveal, HeightOfTheShadingObject, HorizontalDistanceOfShadingObject, AdditionalShadingReductionFactor, AdditionalShadingReductionFactorSummer }, dc, 3, 0);
                            else SC_ProgData.CheckObjectOptional_Calc(new object[] { WindowRevealDepth, HeightOfTheShadingObject, HorizontalDistanceOfShadingObject, AdditionalShadingReductionFactor, AdditionalShadingReductionFactorSummer }, dc, 3, 0);

                            //Sonnen- schutz
                            if (dc.SolarProtection != null)
                            {
                                // A solar protection device is usable only if its MaxRedFactor is
                                // OK; the overhang below needs depth, top spacing and side
                                // spacing.
                                if (!SC_D.isOK(out string calcmessage, dc.SolarProtection.MaxRedFactor))
                                {
                                    SC_ProgData.addErrorText(SC_D.tr("Solar protection device") + ": " + dc.SolarProtection.Name.s + ",  " + calcmessage, dc, 3, 1);
                                }
                            }
                            if (dc.WindowOverhang != null)
                            {
                                if (!SC_D.isOK(out string calcmessage, dc.WindowOverhang.Depth, dc.WindowOverhang.TopSpacing, dc.WindowOverhang.SideSpacing))
                                {
                                    SC_ProgData.addErrorText(SC_D.tr("Window overhang") + ": " + dc.WindowOverhang.Name.s + ",  " + calcmessage, dc, 3, 2);
                                }
                            }
                            SC_ProgData.CheckObjectOptional_Calc(new object[] { AdditionalShadingReductionFactor, AdditionalShadingReductionFactorSummer }, dc, 3, 0);
                        }
                    }
                }
            }

            // Reached only if no early return fired, so the orientation part list is rebuilt only
            // for a component that passed the checks.
            if (dc.coCreateNewListPartOrientation) dc.Create_ListPartOrientation();
        }

        /// <summary>
        /// Opaque components and components not directly to outer air go to phpp_case as areas, one
        /// per orientation part. Transparent components directly to outer air go as windows with
        /// frame, shading, sun-protection and ManualJ data. listBTnames and listWindowNames get one
        /// name per part, in the order the parts are sent.
        /// </summary>
        public void SendData_PH(passive.c_passive phpp_case, d_Component dc, List<string> listBTnames, List<string> listWindowNames)
        {
            if (isRelevantCalc_PH(dc) == false) return;

            if (dc.is_Opaque() || !dc.is_DirectToOuterAir())
            {
                double solarreduc = 1;
                double inclination = dc.Inclination();
                if (dc.is_Opaque()) solarreduc = dc.SurfaceExtern.Shading_.Val;

                // Bauteiltyp starts at 8 and keeps it when no rule matches. IdentNrZoneTo -3 gives
                // 18. To ground, an inclination strictly between 45 and 135 gives 9 and any other
                // gives 11. An attached zone of kind 2 or 3 gives 11, other kinds 14. An outer-air
                // component with inclination 120 and no door flag stays 8.
                int Bauteiltyp = 8;
                if (dc.IdentNrZoneTo.Val == -3) Bauteiltyp = 18; //Boden gegen Sonne eingestrahlt
                else
                {
                    if (dc.is_ToGround())
                    {
                        if (dc.Inclination() > 45 && dc.Inclination() < 135) Bauteiltyp = 9; //Wand gegen Erdreich: variabel, da Dämmung im Erdreich
                        else Bauteiltyp = 11; //Bodenplatte , Kellerdecke
                    }
                    else if (dc.is_ToAttachedZone())
                    {
                        if ((dc.dZto.KindAttachedZone_.Val == 2 || dc.dZto.KindAttachedZone_.Val == 3)) Bauteiltyp = 11; //unbeheizter Zwischenraum , Zwischendecken
                        else Bauteiltyp = 14; //variabel, da Dämmung im Nachbargebäude
                    }
                    else if (ExteriorDoor.Val && dc.is_Opaque() && inclination < 95) Bauteiltyp = 7;
                    else if (inclination <= 85) Bauteiltyp = 10; //Wand gegen Luft
                }

                foreach (d_PartOrientationAct p in dc.Results.ListPartOrientationAct)
                {
                    listBTnames.Add(dc.ToString_Short() + ": " + p.getName_PH());

                    if (dc.is_DirectToOuterAir())
                    {
                        // Only opaque components reach this call, because this branch admits a
                        // component directly to outer air only when it is opaque; solarreduc is
                        // therefore the outer surface's Shading_ value.
                        phpp_case.add_area(dc.IdentNr.Val, p.Area.Val, Bauteiltyp, dc.U_PH.Val, dc.SurfaceExtern.Absorption.Val, dc.SurfaceExtern.Emission.Val, p.Azimuth_N_.Val, p.Inclination.Val, solarreduc, 1, SC_D.NaNifnotOK(CoolingLoadTemperatureDifference));
                    }
                    else
                    {
                        double U = dc.U_PH.Val;
                        if (dc.is_Transparent())
                        {
                            // For a transparent part the U-value is recalculated from the part's
                            // own size: A = 2.4 and b = 1.2 give h = 2.0. If area or width is 1e-5
                            // or less, the component's U_PH is used.
                            if (p.Area.Val > 1e-5 && p.WindowWidth.Val > 1e-5)
                            {
                                double A = p.Area.Val;
                                double b = p.WindowWidth.Val;
                                double h = A / b;

                                dPH_WindowType pwt = dc.WindowType.PH_WindowType;
                                pwt.getFrameTab(false, out double[,] daten);
                                double[] psiFrame = dc.getPsiFrame();
                                // getPsiFrame takes precedence; when it returns null, row 3 of the
                                // frame table supplies the four side values.
                                if (psiFrame == null) psiFrame = new double[4] { daten[3, 0], daten[3, 1], daten[3, 2], daten[3, 3] };

                                U = phpp_case.calc_window_U_Value(b, h, daten[0, 0],
                                    daten[0, 1], daten[0, 2], daten[0, 3], daten[1, 0], daten[1, 1], daten[1, 2], daten[1, 3], 
                                    psiFrame[0], psiFrame[1], psiFrame[2], psiFrame[3], pwt.U_Value_Glazing.Val,
                                    daten[2, 0], daten[2, 1], daten[2, 2], daten[2, 3],
                                    out int calculationStatus, out string errorMessage);
                            }
                        }

                        // The target zone's temperature difference reduction is applied only when
                        // that zone reports it as relevant; otherwise the factor is 1.
                        if (dc.is_ToAttachedZone() && dc.dZto.PH_Zone.IsreductionFactorRelevantPH())
                        {
                            phpp_case.add_area(dc.IdentNr.Val, p.Area.Val, Bauteiltyp, U, dc.dZto.PH_Zone.TemperatureDifferenceReduction.Val, SC_D.NaNifnotOK(CoolingLoadTemperatureDifference));
                        }
                        else
                        {
                            phpp_case.add_area(dc.IdentNr.Val, p.Area.Val, Bauteiltyp, U, 1, SC_D.NaNifnotOK(CoolingLoadTemperatureDifference));
                        }
                    }
                }
            }
            else if (dc.is_Transparent())
            {
                dc.WindowType.PH_WindowType.getFrameTab(false, out double[,] daten);

                //Psi-Werte der Seiten
                if (!SynchronisePsiFrameWithWT.Val)
                {
                    String_NV psi = null;
                    for (int i = 0; i < 4; i++)
                    {
                        if (SC_ProgData.OKcalc)
                        {
                            if (PsiFrameData[i].OK) psi = PsiFrameData[i];

                            daten[3, i] = psi.Val;
                        }
                    }
                }

                // Without a solar protection device the reduction factor is 1; without an overhang
                // its depth is NaN and its top spacing 0.
                double TemporarySunProtection = 1;
                double OverhangDepth = double.NaN;
                double OverhangTopSpacing = 0;

                if (dc.SolarProtection != null)
                {
                    TemporarySunProtection = dc.SolarProtection.MaxRedFactor.Val;
                }
                if (dc.WindowOverhang != null)
                {
                    OverhangDepth = dc.WindowOverhang.Depth.Val;
                    OverhangTopSpacing = dc.WindowOverhang.TopSpacing.Val;
                }

                //Verschattung
                double[] listMonthShading = new double[12];
                for (int n = 0; n < dc.Results.ListPartOrientationAct.Count; n++)
                {
                    d_PartOrientationAct pao = (d_PartOrientationAct)dc.Results.ListPartOrientationAct[n];
                    // The part's height taken as area over width, e.g. 3.0 m² / 1.5 m = 2.0 m.
                    double Stregth = pao.Area.Val / pao.WindowWidth.Val;
                    listWindowNames.Add(dc.ToString_Short() + ": " + pao.getName_PH());

                    phpp_case.add_window(pao.idnr, dc.IdentNr.Val, pao.count.Val, pao.Azimuth_N_.Val, pao.Inclination.Val, pao.WindowWidth.Val, Stregth,
                                daten[0, 0], daten[0, 1], daten[0, 2], daten[0, 3], daten[1, 0], daten[1, 1], daten[1, 2], daten[1, 3], daten[3, 0], daten[3, 1], daten[3, 2], daten[3, 3],
                                dc.WindowType.g_Value.Val, dc.WindowType.PH_WindowType.U_Value_Glazing.Val, daten[2, 0], daten[2, 1], daten[2, 2], daten[2, 3]);

                    phpp_case.set_window_shading_PHcalc(pao.idnr, SC_D.NaNifnotOK(HeightOfTheShadingObject), SC_D.NaNifnotOK(HorizontalDistanceOfShadingObject), SC_D.NaNifnotOK(WindowRevealDepth),
                        SC_D.NaNifnotOK(DistanceFromGlazingEdgeToReveal), OverhangDepth, OverhangTopSpacing, SC_D.NaNifnotOK(AdditionalShadingReductionFactor), SC_D.NaNifnotOK(AdditionalShadingReductionFactorSummer));


                    phpp_case.set_window_shading_TemporarySunProtection(pao.idnr, TemporarySunProtection);
                    phpp_case.set_window_ManualJ(pao.idnr, SC_D.NaNifnotOK(HeatTransferMultiplier), SC_D.NaNifnotOK(ShadeLineMultiplier));

                    if (dc.pVar.PH_Variant.UseWUFIShadingMeanMonth.Val)
                    {
                        // Monthly shading is sent only when the current part list, the last
                        // calculated list and listPHShadingMonthMean have equal counts, so index n
                        // refers to the same part in each, and only when 12 values exist.
                        if (dc.Results.ListPartOrientationAct.Count == dc.Results.ListPartOrientationLastCalc.Count && dc.Results.ListPartOrientationAct.Count == dc.listPHShadingMonthMean.Count)
                        {
                            var a = (d_PHShadingMonthMean)dc.listPHShadingMonthMean[n];
                            if (a.ResPHShadingsMonthMean.CountVal() == 12)
                            {
                                for (int j = 0; j < 12; j++)
                                {
                                    listMonthShading[j] = a.ResPHShadingsMonthMean.dVal(j);
                                    // A month's own correction takes precedence over the default;
                                    // with neither, the raw value stays. Each result is clamped to
                                    // 0..1: 0.8 with a correction of 1.5 gives 1.2, sent as 1.
                                    if (CorrectMonthShading[j].OK) listMonthShading[j] *= CorrectMonthShading[j].Val;
                                    else if (DefaultCorrectionMonthShading.OK) listMonthShading[j] *= DefaultCorrectionMonthShading.Val;

                                    if (listMonthShading[j] < 0) listMonthShading[j] = 0;
                                    else if (listMonthShading[j] > 1) listMonthShading[j] = 1;
                                }
                                phpp_case.set_window_shading_Monthly(pao.idnr, listMonthShading);
                            }
                        }
                    }

                    dc.PH_Component.indexPH = phpp_case.window.Count - 1;
                }

            }
        }
        /// <summary>
        /// Fills a 4 x 2 array of shading factors for a single window of the given size and
        /// orientation. The array stays all zeros when the component has no window type or its
        /// passive-house window data fails CheckData_PH_.
        /// </summary>
        public void CalcTotalShading(passive.c_passive phpp_case, d_Component dc, double area, double width, double azimuth_n, double inclination, double Latitude_degree, out double[,] ShadingFactors)
        {
            ShadingFactors = new double[4, 2];
            if (dc.WindowType != null)
            {
                dc.WindowType.PH_WindowType.CheckData_PH_(dc.WindowType.GlazingFrameDetailed.Val);

                if (dc.WindowType.PH_WindowType.PH_OK.OK)
                {
                    //Daten des Fensters
                    double height;
                    double visibleWidth;
                    double F_SolarReductionGlazingStd = 1;
                    double OverhangDepth = double.NaN;
                    double OverhangTopSpacing = 0;

                    // area is passed by reference, so the value used below is whatever
                    // getWidthHeight leaves in it, together with the returned visible width and
                    // height.
                    d_WindowType.getWidthHeight(ref area, width, out visibleWidth, out height);

                    dc.WindowType.PH_WindowType.getFrameTab(false, out double[,] daten);
                    // Unlike SendData_PH, only getPsiFrame can replace the table's Psi values
                    // here; PsiFrameData is not read directly.
                    double[] psiFrame = dc.getPsiFrame();
                    if (psiFrame != null)
                    {
                        for (int i = 0; i < 4; i++) daten[3, i] = psiFrame[i];
                    }

                    if (dc.SolarProtection != null)
                    {
                        F_SolarReductionGlazingStd = dc.SolarProtection.MaxRedFactor.Val;
                    }
                    if (dc.WindowOverhang != null)
                    {
                        OverhangDepth = dc.WindowOverhang.Depth.Val;
                        OverhangTopSpacing = dc.WindowOverhang.TopSpacing.Val;
                    }

                    // The first output pair goes to row 3 of ShadingFactors and the next three
                    // pairs to rows 0, 1 and 2, in that order.
                    phpp_case.calc_shading_window(1, azimuth_n, inclination, visibleWidth, height, daten[0, 0], daten[0, 1],
                        daten[0, 2], daten[0, 3], daten[1, 0], daten[1, 1], daten[1, 2], daten[1, 3], daten[3, 0], daten[3, 1], daten[3, 2], daten[3, 3],
                        dc.WindowType.g_Value.Val, dc.WindowType.PH_WindowType.U_Value_Glazing.Val, daten[2, 0], daten[2, 1], daten[2, 2], daten[2, 3],
                        SC_D.NaNifnotOK(HeightOfTheShadingObject), SC_D.NaNifnotOK(HorizontalDistanceOfShadingObject), SC_D.NaNifnotOK(WindowRevealDepth), SC_D.NaNifnotOK(DistanceFromGlazingEdgeToReveal), OverhangDepth,
                        OverhangTopSpacing, SC_D.NaNifnotOK(AdditionalShadingReductionFactor), SC_D.NaNifnotOK(AdditionalShadingReductionFactorSummer), F_SolarReductionGlazingStd, Latitude_degree, out ShadingFactors[3, 0], out ShadingFactors[3, 1],
                        out ShadingFactors[0, 0], out ShadingFactors[0, 1],
                        out ShadingFactors[1, 0], out ShadingFactors[1, 1],
                        out ShadingFactors[2, 0], out ShadingFactors[2, 1]
                        );
                }
            }
        }
        /// <summary>
        /// Builds one small table: name and kind, zones, assembly or window type, U-value,
        /// geometry, and surface data for opaque components, followed by the area calculator's
        /// output for non-visual components.
        /// </summary>
        public void CreateOutput(string cname, d_Component dc, C_OutputPredefined OutputPredefined)
        {
            //Standardberechnung
            double w0 = 9;
            double w1 = 8;
            string s = "";

            Output_SmallTable ose = OutputPredefined.NewSmallTable(cname + ": " + SC_D.tr("General data"));
            ose.dYTop = 0.45;
            ose.AddRow_AddFirstColumn(new object[] { dc.Name, dc.Art }, w0, w1);
            ose.AddRow_AddFirstColumn(new object[] { dc.IdentNrZone, dc.IdentNrZoneTo });

            if (dc.is_Opaque())
            {
                if (dc.Construction != null) s = dc.Construction.ToString();
                ose.AddRow(SC_D.tr("Assembly"), s);
            }
            else
            {
                if (dc.WindowType != null) s = dc.WindowType.ToString();
                ose.AddRow(SC_D.tr("Window type"), s);
            }
            ose.AddRow_AddFirstColumn(new object[] { dc.U_PH });

            ose.AddRow(SC_D.tr("Geometry"), 17);
            // For a visual component the area (converted to IP units if needed) and the
            // inclination are formatted with at most one decimal, and orientation is shown as
            // percentages. Otherwise the named values are listed directly.
            if (dc.Visual.Val)
            {
                ose.AddRow(new string[] { SC_D.tr("Area") + "!!" + SC_D.Unit_(dc.Area_NV, true),
                    SC_D.ConvertToIPifNecessary(dc.Area, dc.Area_NV.Index_NamedData).ToString("#0.#") }, w0, w1);
                ose.AddRow(new string[] { SC_D.tr("Inclination") + "!!" + SC_D.Unit_(dc.Inclination_NV, true), dc.Inclination().ToString("#0.#") });
                ose.AddRow(0.55, new string[] { SC_D.tr("Orientation"), dc.OrientationPercentage(SC_ProgData.indexListOrientation) });
            }
            else ose.AddRow_AddFirstColumn(new object[] { dc.Area_NV, dc.Inclination_NV, dc.Orientation_NV }, w0, w1);

            if (dc.is_Opaque())
            {
                ose.AddRow(SC_D.tr("Surface"), 17);
                ose.AddRow(new string[] { SC_D.tr("Rse / Rsi") + " (" + dc.Kind_RsiRse + ")!!" + SC_D.Unit_(dc.SurfaceExtern.Rs, true), dc.SurfaceExtern.getRs_s_(dc.HeatTransferWindDependent()) + " / " + dc.SurfaceIntern.getRs_s_(false) }, w0, w1);
                if (dc.is_DirectToOuterAir())
                    ose.AddRow(new string[] { SC_D.tr("Absorption / Emission") + " (" + dc.SurfaceExtern.KindAbsorptionEmission + ")!![-]", dc.SurfaceExtern.Absorption.s + " / " + dc.SurfaceExtern.Emission.s });
            }

            // Only non-visual components have an entered area expression, so only they append the
            // calculator's output.
            if (!dc.Visual.Val)
            {
                //Berechnung
                dc.Calculator_Area_NV.CreateOutput(dc.Area_NV, 0, OutputPredefined);
            }
        }
    }
}

/*
 * Holds the settings of one component surface as named values: heat transfer resistance and
 * coefficients, solar absorption and emission, rain load, shading, colour and climate selections.
 * The constructor builds the exterior (Rse) or interior (Rsi) variant, which differ in labels,
 * selection lists, hint numbers and the radiant coefficient it starts with. getObjects passes the
 * values to the base class, but not in Database or Memory mode. setAlfasRsWUFI keeps Rs and the
 * convective and radiant coefficients consistent, computing one side from the other depending on
 * which one is the input.
 */
using BranoRia;
using TallaNia;
using RS_Output;
using System;

namespace Building_3D
{
    public class d_ComponentSurface : C_Basic
    {
        public String_NV Rs;
        public String_NV AlfaConvective;
        public String_NV AlfaRadiant;
        public String_NV SolarPercent, SolarPercent_PropotialToArea; // Solare Einstrahlung
        public String_NV Absorption =
            new String_NV("Short wave radiation absorption",
                 UNITid.Dimensionslos, 0.4, 6, 0, 1);


        public String_NV Emission =
            new String_NV("Long wave emissivity",
                 UNITid.Dimensionslos, 0.9, 6, 0, 1);

        public String_NV Sd =
            new String_NV(PQid.sd_Wert,
                 6, 0, 1.0E+20, 1, 0);



        public String_NV Shading_ =
            new String_NV("Shading factor constant",
                 UNITid.Dimensionslos, 1, 5, 0, 1);

        public String_NV Rain_R1 =
             new String_NV("R1",
                 UNITid.Dimensionslos, 0, 5, 0, 1);
        public String_NV Rain_R2 =
             new String_NV("R2",
                 UNITid.Prozent, 0, 5, 0, 1);
        public String_NV Rain_Absorption =
             new String_NV("Rain absorption coefficient",
                 UNITid.Dimensionslos, 0, 5, 0, 1);

        /// <summary>
        /// The numbers 1.6, 0.33 and 4.5 given for these three wind coefficients are the same ones
        /// setAlfasRsWUFI writes back when Rs is the input.
        /// </summary>
        public String_NV AlfaWinWard =
            new String_NV("Wind dependent heat transfer coefficient windward",
                 UNITid.Lambda, 1.6,
                 5, 0.0001, 99999);

        public String_NV AlfaLeeWard =
            new String_NV("Wind dependent heat transfer coefficient leeward",
                 UNITid.Lambda, 0.33,
                 5, 0.0001, 99999);

        public String_NV AlfaConvectiveV0 =
            new String_NV("Heat transfer coefficient convective, base",
                 UNITid.Lambda, 4.5,
                 5, 0.0001, 99999);

        public Bool_N R_WindDependent_NU =
          new Bool_N("Heat transfer resistance wind dependent", false);

        public Bool_N coOptionalClimate =
              new Bool_N("Use optional climate", false);

        public Bool_N CalculateShadow_NU =     // calculate with all other elements
          new Bool_N("Calculate shading from all elements", false);


        #region Optional Absorption/Emission
        public Int_NV KindAbsorptionEmission = new Int_NV("Selection solar absorption/emission",
            -2, SC_ProgData.indexListAbsorptionEmisionWUFI, null);


        public Int_NV KindRainLoad = new Int_NV("Selection rain load",
            -1, SC_ProgData.indexListKindRainLoadWUFI, null);

        public Int_NV KindRainAbsorption = new Int_NV("Selection rain absorption",
            -1, SC_ProgData.indexListKindRainAbsorptionWUFI, null);

        #endregion

        public Int_NV TypeOuterClimate = new Int_NV("Selection outer climate",
             1, SC_ProgData.indexList_OuterClimateComponent, null);
/// <summary>
/// Starts at -1 like the other selections here; getObjects lists it right after coOptionalClimate.
/// </summary>
public Int_N IdentNrOptionalClimate_ = new Int_N(-1);
public Int_NV IdNr_OptionalOuterClimte = new Int_NV("Optional outer climate",
             -1, SC_ProgData.IndexList_OptionalClimates_InnerClimate, null);


        #region Building_3D absorption, emission... 
        public Int_NV IdNr_CoponentSurfaceClimate = new Int_NV("Component inner surface", -1,
            SC_ProgData.IndexList_Components_InnerClimate, null);

        public Color_N colorSurface = new Color_N(System.Drawing.Color.White);

        /// <summary>
        /// Built in the constructor from the outer or the inner surface selection list, depending
        /// on coExtern.
        /// </summary>
        public Int_NV KindSd;

        #endregion

        /// <summary>
        /// Rs, AlfaConvective, AlfaRadiant, both solar values and KindSd exist only after this
        /// constructor runs, so every member that reads them depends on it.
        /// </summary>
        public d_ComponentSurface(bool coExtern)
        {
            if (coExtern)
            {
                Rs = new String_NV("Rse", UNITid.Z_spezifisch, "", SC_ProgData.AnzNach - 3, 0, 1.0E+20, 1, 0);
                AlfaConvective = new String_NV("Heat transfer coefficient convective, extern",
                     UNITid.Lambda, "", 8, 0.000001, 99999999, 1, 0);
                AlfaRadiant = new String_NV("Heat transfer coefficient radiant, extern",
                     UNITid.Lambda, "", 8, 0, 99999999);
                String SolarPercentP = "Solar radiation on second inner surface";
                SolarPercent = new String_NV(SolarPercentP,
                    UNITid.Dimensionslos, "", SC_ProgData.AnzNach, 0, 1);
                SolarPercent_PropotialToArea = new String_NV(SolarPercentP,
                    UNITid.Dimensionslos, "", SC_ProgData.AnzNach, 0, 1);
                KindSd = new Int_NV("Selection extern surface", -1, SC_ProgData.indexListSurfaceSdOuterWUFI, null);
                ((C_BaseData_N)this.Rs).HintNr = 253;
                // The exterior surface starts with a radiant coefficient of 6.5; the interior one
                // starts with 4.5.
                AlfaRadiant.setValue_SI(6.5);
                SC_ProgData.setHintNrs(this);
            }
            else
            {
                Rs = new String_NV("Rsi", UNITid.Z_spezifisch, "", SC_ProgData.AnzNach - 3, 0, 1.0E+20, 1, 0);
                AlfaConvective = new String_NV("Heat transfer coefficient convective, intern", UNITid.Lambda, "", 8,
                    0.000001, 99999999, 1, 0);
                AlfaRadiant = new String_NV("Heat transfer coefficient radiant, intern",
                     UNITid.Lambda, "", 8, 0, 99999999);
                String SolarPercentP = "Solar radiation on inner surface";
                SolarPercent = new String_NV(SolarPercentP,
                    UNITid.Dimensionslos, "", SC_ProgData.AnzNach, 0, 1);
                SolarPercent_PropotialToArea = new String_NV(SolarPercentP,
                    UNITid.Dimensionslos, "", SC_ProgData.AnzNach, 0, 1);
                KindSd = new Int_NV("Selection inner surface", -1, SC_ProgData.indexListSurfaceSdInnerWUFI, null);
                ((C_BaseData_N)this.Rs).HintNr = 254;
                AlfaRadiant.setValue_SI(4.5);
                SC_ProgData.setHintNrs(this, 100);
            }
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // In Database and Memory mode nothing is passed to the base class.
            if (NumGetObjects == Num_GetObjects.Database || NumGetObjects == Num_GetObjects.Memory)
            {
                return;
            }
            base.getObjects(
                this.Absorption, this.Emission, this.Sd, Shading_,
               this.Rain_R1, this.Rain_R2, this.Rain_Absorption, this.R_WindDependent_NU,
               KindAbsorptionEmission, KindSd, KindRainLoad, KindRainAbsorption, coOptionalClimate, IdentNrOptionalClimate_,
               new String_NV("", UNITid.Dimensionslos, 0, 100, 0, 1),
               this.Rs, this.SolarPercent, this.SolarPercent_PropotialToArea,
               TypeOuterClimate, IdNr_OptionalOuterClimte, this.colorSurface,
                CalculateShadow_NU,
                AlfaConvective, AlfaRadiant, AlfaWinWard, AlfaLeeWard, AlfaConvectiveV0,
                IdNr_CoponentSurfaceClimate);
        }

        public string getRs_s_(bool isWindDependent)
        {
            string s = this.Rs.s;
            // The else belongs to the inner if: outside the passive house scope a wind dependent
            // Rs gets the "wind dependent" note, otherwise the "coded" note if SC_D.isCoded holds;
            // inside that scope the text is returned unchanged.
            if (!SC_ProgData.Scope_PassiveHouse())
                if (isWindDependent)
                    s = s + " (" + SC_D.tr("wind dependent") + ")";
                else
            {
                if (SC_D.isCoded(s))
                {
                    s = s + " (" + SC_D.tr("coded") + ")";
                }
            }
            return s;
        }

        /// <summary>
        /// assigns for wind independent calculation of Rsi/Rse and AlfaConvectiv etc
        /// </summary>
        public void setAlfasRsWUFI(bool coInner, int Kind_RsiRse, double wR)
        {
            double wConv;
            double wRad;
            double wUsed;
            if (Kind_RsiRse == 1)
            {
                // This starting convective value (4.5 inner, 6.5 outer) becomes the radiant share
                // whenever the subtraction below yields more than 2.5.
                if (coInner)
                    wConv = 4.5;
                else
                    wConv = 6.5;
                if (wR > 1E-06)
                {
                    wUsed = 1.0 / wR;
                    // The total 1/wR is split so that convective plus radiant always equals it.
                    // Inner, wR 0.13: 7.692 total, convective max(2.5, 3.192) = 3.192, radiant
                    // 4.5. Inner, wR 0.2: 5 total, convective 2.5, radiant 2.5. wR 0.5: 2 total,
                    // all convective.
                    if (wUsed <= 2.5)
                    {
                        wConv = wUsed;
                        wRad = 0;
                    }
                    else
                    {
                        wConv = Math.Max(2.5, wUsed - wConv);
                        wRad = wUsed - wConv;
                    }

                    AlfaConvective.setValue_SI(wConv);
                    AlfaRadiant.setValue_SI(wRad);
                }
                else
                {
                    // An Rs at or near zero is treated as practically no resistance: a very large
                    // convective coefficient and no radiant part.
                    AlfaConvective.setValue_SI(99999);
                    AlfaRadiant.setValue_SI(0);
                }

                Rs.setValue_SI(wR, "#0.####");

                // With Rs as the input, the wind coefficients are reset to fixed values.
                AlfaWinWard.setValue_SI(1.6);
                AlfaLeeWard.setValue_SI(0.33);
                AlfaConvectiveV0.setValue_SI(4.5);
            }
            else
            { // calc Rsi, Rse from Alfa
                double wR2 = 0;
                double wA = 0;
                double wR1 = 0;
                // Only coefficients marked OK count; a missing one adds 0. Example: 2.5 convective
                // plus 4.5 radiant gives Rs = 1/7 ≈ 0.1429.
                if (AlfaConvective.OK)
                    wR1 = AlfaConvective.Val;
                if (AlfaRadiant.OK)
                    wR2 = AlfaRadiant.Val;
                wA = wR1 + wR2;
                if (wA > 1E-05)
                {
                    Rs.setValue_SI(1.0 / wA, "#0.####");
                }
                else Rs.setStringNoConversion("");

            }
        }
    }
}

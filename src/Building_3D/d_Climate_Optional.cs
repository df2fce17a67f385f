/*
 * Holds one optional climate, which keeps a sub-definition for each of the six kinds; Kind picks
 * which one is checked and sent to the engine. sendDataToDLL fills a fixed-size array through the
 * chosen kind. For file-based climates it also registers each file column with its multiplier.
 * getXY_dll opens a separate engine instance and sends the case climate and this climate at index
 * 0. It then steps through a year hour by hour and averages each day. The global SC_WUFIplus.idVar
 * is swapped for that run and restored afterwards.
 */
using System;
using System.Drawing;
using BranoRia;

namespace Building_3D
{
    /// <summary>
    /// An optional climate of a case, for inner spaces, adjacent rooms or 3D objects. Kind gives
    /// how it is defined: 1 file columns, 2 sine curves, 3 EN 13788, 4 EN 15026, 5 ASHRAE 160,
    /// 6 further parameters of the weather data file.
    /// </summary>
    public class d_Climate_Optional : C_Basic
    {
        public d_Climate Climate;

        /// <summary>
        /// -1 until a number is assigned.
        /// </summary>
        public Int_N IdentNr = new Int_N(-1);
        public String_N Name = new String_N("", "Name", 60);
        /// <summary>
        /// New climates start as kind 2, sine curves.
        /// </summary>
        public Int_NV Kind = new Int_NV("Kind", 2, SC_ProgData.indexListKindOptionalClimate);

        public d_ClimateOptional_FileBased FileBased;
        public d_ClimateOptional_SineCurve SineCurve;
        public d_ClimateOptional_EN13788 EN13788;
        public d_ClimateOptional_EN5026 EN15026;
        public d_ClimateOptional_ASHRAE160P ASHRAE160P;
        public d_ClimateOptional_OptionalParams OptionalParams;

        public d_BoundaryConditionTo3DObjects BoundaryConditionTo3DObjects = new d_BoundaryConditionTo3DObjects();

        // set when a calculation is checked
        public int CountUsed_ = 0;
        public int index_dll_ = 0;

        /// <summary>
        /// Size of the data the engine takes for an optional climate; each kind writes its slots.
        /// </summary>
        private const int CountDataDLL = 33;

        public d_Climate_Optional(d_Climate Climate)
        {
            // All six kind objects are built up front, each owned by this climate, so changing
            // Kind keeps the data entered for the other kinds.
            this.Climate = Climate;
            FileBased = new d_ClimateOptional_FileBased(this);
            SineCurve = new d_ClimateOptional_SineCurve(this);
            EN13788 = new d_ClimateOptional_EN13788(this);
            EN15026 = new d_ClimateOptional_EN5026(this);
            ASHRAE160P = new d_ClimateOptional_ASHRAE160P(this);
            OptionalParams = new d_ClimateOptional_OptionalParams(this);
            BoundaryConditionTo3DObjects.setVals(0.04, 0.04, 0.04, Color.LightBlue);
            // Set after setVals, so this kind value is the one kept.
            BoundaryConditionTo3DObjects.kind.Val = 5;
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // Both branches list the same objects in the same order; the XML branch only adds the
            // element name after each object.
            if (NumGetObjects == Num_GetObjects.LoadSaveXML || NumGetObjects == Num_GetObjects.LoadSaveXMLDB)
                getObjects(IdentNr, "IdentNr", Name, "Name", Kind, "Kind", FileBased, "FileBased", SineCurve, "SineCurve",
                    EN13788, "EN13788", EN15026, "EN15026", ASHRAE160P, "ASHRAE160P", OptionalParams, "OptionalParameters",
                    BoundaryConditionTo3DObjects, "BoundaryCondition");
            else
                getObjects(IdentNr, Name, Kind, FileBased, SineCurve, EN13788, EN15026, ASHRAE160P, OptionalParams,
                    BoundaryConditionTo3DObjects);
        }

        public override string ToString()
        {
            // A blank Name falls back to the Kind text plus the number, e.g. Kind text then " 3"
            // for IdentNr 3.
            if (Name.s != "") return Name.s;
            return Kind.ToString() + " " + IdentNr.Val.ToString();
        }

        /// <summary>
        /// Designation in messages.
        /// </summary>
        public string getBez()
        {
            return SC_D.tr("Optional climate") + " " + IdentNr.Val.ToString() + ": " + ToString();
        }

        /// <summary>
        /// A quantity may come from one file column at most.
        /// </summary>
        public void Check_Count(int count, string sQuantity)
        {
            // Zero or one column passes; only a count above one adds an error, filed under the
            // case climate.
            if (count > 1)
                SC_ProgData.addErrorText(getBez() + "\n" + SC_D.tr(sQuantity) + ": " + SC_D.tr("more than one column"), Climate, 1);
        }

        public void CheckData_WUFIplus()
        {
            // A Kind outside 1..6 checks no kind data, but the boundary condition below is still
            // checked.
            switch (Kind.Val)
            {
                case 1: FileBased.CheckData_WUFIplus(); break;
                case 2: SineCurve.CheckData_WUFIplus(); break;
                case 3: EN13788.CheckData_WUFIplus(); break;
                case 4: EN15026.CheckData_WUFIplus(); break;
                case 5: ASHRAE160P.CheckData_WUFIplus(); break;
                case 6: OptionalParams.CheckData_WUFIplus(); break;
            }
            BoundaryConditionTo3DObjects.CheckData_WUFIplus(Climate, getBez() + ", ");
        }

        public void sendDataToDLL(int index_o)
        {
            // Starts all zeros, so slots the chosen kind does not write reach the engine as 0; a
            // Kind outside 1..6 sends only zeros.
            double[] dd = new double[CountDataDLL];
            switch (Kind.Val)
            {
                case 1: FileBased.setDataToDLL(ref dd); break;
                case 2: SineCurve.setDataToDLL(ref dd); break;
                case 3: EN13788.setDataToDLL(ref dd); break;
                case 4: EN15026.setDataToDLL(ref dd); break;
                case 5: ASHRAE160P.setDataToDLL(ref dd); break;
                case 6: OptionalParams.setDataToDLL(ref dd); break;
            }
            SC_WUFIplus.setOptionalClimateData_dll(SC_WUFIplus.idVar, Kind.Val, index_o, IdentNr.Val, dd, dd.Length);
            if (Kind.Val == 1)
            {
                foreach (d_File_FileColumn ffc in FileBased.ListFileFileColumn)
                {
                    if (ffc.dfc == null) continue;
                    // The multiplier is the unit factor for the column's unit, times the user's
                    // extra factor when one is defined; e.g. a factor of 1.0 with an extra factor
                    // of 2 sends 2.
                    double mult = SC_ProgData.MultiplicationData_Unit_1_h(false, ffc.dfc.Unit, 1.0);
                    if (ffc.MultiplicationAdditionalUserDef()) mult *= ffc.Multiplication_Additional.Val;
                    SC_WUFIplus.setOptionalClimateFileData_dll(SC_WUFIplus.idVar, index_o, ffc.dfc.Unit.Val,
                        ffc.IdentNrFile.Val, ffc.IdentNrFileColumn.Val, mult);
                }
            }
            // Lets the boundary condition refer to the engine slot this climate was sent to.
            BoundaryConditionTo3DObjects.index_dll_ = index_o;
        }

        /// <summary>
        /// Daily means of the temperature and relative humidity of this climate over a year of the
        /// case's climate, as the engine calculates them (results 171 and 172 of the optional
        /// climate). False if the climate of the case can not be read.
        /// </summary>
        public bool getXY_dll(ref double[] xx, ref double[] TT, ref double[] RH,
            out double minT, out double maxT, out double minRH, out double maxRH)
        {
            // Extremes start inverted so the first day replaces them; they keep these values when
            // the method returns false.
            minT = double.MaxValue; maxT = double.MinValue;
            minRH = double.MaxValue; maxRH = double.MinValue;
            bool isEmpty, fileNotExists;
            Climate.CheckFile_WUFIplus(out isEmpty, out fileNotExists);
            // Returns before any engine instance is opened.
            if (isEmpty || fileNotExists) return false;

            // The engine calls below use the global id, so the current id is saved and a new
            // instance is started; finally ends it and restores the old id, even if an exception
            // is thrown.
            int idOld = SC_WUFIplus.idVar;
            SC_WUFIplus.idVar = SC_WUFIplus.startWUFI_dll();
            bool ok = false;
            try
            {
                Climate.sendDataToDLL();
                // Exactly one optional climate is declared and sent at index 0, the index the
                // results are read from below.
                SC_WUFIplus.setOptionalClimates_dll(SC_WUFIplus.idVar, 1);
                sendDataToDLL(0);
                if (SC_D.IntBool(SC_WUFIplus.co_Climate_StartCalc_dll(SC_WUFIplus.idVar)))
                {
                    xx = new double[365];
                    TT = new double[365];
                    RH = new double[365];
                    ok = true;
                    // A failed step sets ok to false, which ends both loops, and the method then
                    // returns false.
                    for (int day = 0; day < 365 && ok; day++)
                    {
                        double sT = 0, sRH = 0;
                        for (int h = 0; h < 24 && ok; h++)
                        {
                            ok = SC_D.IntBool(SC_WUFIplus.co_Climate_NextStep_dll(SC_WUFIplus.idVar));
                            sT += SC_WUFIplus.getResult_dll(171, 0);
                            sRH += SC_WUFIplus.getResult_dll(172, 0);
                        }
                        // Each point sits mid-day, e.g. day 0 at 0.5.
                        xx[day] = day + 0.5;
                        TT[day] = sT / 24.0;
                        // Result 172 is a fraction and is shown in percent, e.g. 0.65 averages to
                        // 65.
                        RH[day] = sRH / 24.0 * 100.0;
                        minT = Math.Min(minT, TT[day]); maxT = Math.Max(maxT, TT[day]);
                        minRH = Math.Min(minRH, RH[day]); maxRH = Math.Max(maxRH, RH[day]);
                    }
                    // Only reached when the calculation started.
                    SC_WUFIplus.Climate_EndCalc_dll(SC_WUFIplus.idVar);
                }
            }
            finally
            {
                SC_WUFIplus.endWUFI_dll(SC_WUFIplus.idVar);
                SC_WUFIplus.idVar = idOld;
            }
            return ok;
        }
    }
}

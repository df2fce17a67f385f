/*
 * Holds one ventilation utilisation pattern: a name, an ident number, operating days per week,
 * operating weeks per year and a four-row table of daily hours and airflow fractions. getObjects
 * passes these fields to C_Basic under different key layouts for storage, reports and summary
 * text. CheckData_PH validates the fields and then the table as a whole, and SendData_PH hands the
 * values to a passive.c_passive case. The list class creates the patterns, reads and writes their
 * ident numbers, and runs checks and sends across all of them.
 */
using System;
using System.Windows.Forms;
using BranoRia;

namespace Building_3D
{
    public class dPH_UtilisationPatternVentilation : C_Basic
    {
        // 0: Maximum load
        // 1: Standard
        // 2: Basic annual needs
        // 3: Minimum hygiene

        public Int_N IdentNr = new Int_N(-1);
        public String_N Name = new String_N("", "Name", 40);      
        
        public String_NV OperatingDays = new String_NV("Operating days per week", "d/week", "7",
                                                                        4, 0.0001, 7);
        public String_NV OperatingWeeks = new String_NV("Operating weeks per year", "week/a", "52",
                                                                        6, 0.0001, 52.2);
        // [0,0]: hour per day; [0,1]: factor
        public String_NV[,] ACRcalculation = new String_NV[4, 2];

        public dPH_UtilisationPatternVentilation()
        {
            String[] ACRrows = { SC_D.tr("Daily operation schedule"), SC_D.tr("Fraction of design airflow") };

            int i;

            for (i = 0; i < 4; i++)
            {
                double MaxVal;
                for (int j = 0; j < 2; j++)
                {
                    if (j == 0) MaxVal = 24; else MaxVal = 1;
                    // The last two arguments give the allowed range: 0 to 24 for hours and 0 to 1
                    // for fractions. The label joins the translated row name and the translated
                    // column name.
                    ACRcalculation[i, j] = new String_NV(getRowText_ARCcalc(true, i) + ", " + ACRrows[j], UNITid.keine, "", 6, 0, MaxVal);
                    // Every cell starts at 0, so all four rows have no operating hours until the
                    // user enters them.
                    ACRcalculation[i, j].setValue_SI(0);
                    if(j == 0) ACRcalculation[i, j].HintNr = 64; else if(j == 1) ACRcalculation[i, j].HintNr = 65;
                }
            }

            // Default fractions fall from 1 for Maximum to 0.4 for Minimum; the hour cells stay at
            // 0.
            ACRcalculation[0, 1].setValue_SI(1);
            ACRcalculation[1, 1].setValue_SI(0.77);
            ACRcalculation[2, 1].setValue_SI(0.54);
            ACRcalculation[3, 1].setValue_SI(0.4);

            setHintNr();
            SC_ProgData.setHintNrs(this);
        }

        /// <summary>
        /// Builds a one-line summary of the rows that are valid and have hours above 0. For
        /// example, Maximum at 8 h and fraction 1 plus Standard at 4 h and fraction 0.77 gives "8
        /// h/d (100%); 4 h/d (77%)". If no row qualifies, the result is empty.
        /// </summary>
        public String getTextAddData()
        {
            string s = "";
            int i;
            for (i = 0; i < 4; i++)
            {
                if (ACRcalculation[i, 0].OK && ACRcalculation[i, 1].OK)
                {
                    if (ACRcalculation[i, 0].Val > 0)
                    {
                        if (s != "") s += "; ";
                        s += ACRcalculation[i, 0].s + " h/d (" + (ACRcalculation[i, 1].Val * 100).ToString("#0.#") + "%)";
                    }
                }
            }
            return s;
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.Repository || NumGetObjects == Num_GetObjects.Report)
            {
                // object-name, object, keyname, keyname, ...
                getObjects(Name, "Name", IdentNr, "IdentNr", OperatingDays, "OperatingDays", OperatingWeeks, "OperatingWeeks");
                // Storage keys use the untranslated row name plus a column suffix, such as
                // "Standard_DOS" for hours and "Standard_PDF" for the fraction. Because coTR is
                // false here, the keys do not change with the display language.
                string[] modi = { "_DOS", "_PDF" };
                for (int i = 0; i < 4; i++)
                {
                    for (int k = 0; k < 2; k++)
                    {
                        getObjects(ACRcalculation[i, k], getRowText_ARCcalc(false, i) + modi[k]);
                    }
                }
            }
            else if (NumGetObjects == Num_GetObjects.TextAdd)
            {
                getObjects(Name, OperatingDays, OperatingWeeks, getTextAddData());
            }
            else
            {
                getObjects(Name, IdentNr, OperatingDays, OperatingWeeks, ACRcalculation);
            }
        }

        // the rows of the table with the variabLen ACH values for utilization patterns
        public static string getRowText_ARCcalc(bool coTR, int iRow)
        {
            string s = "";
            // Any row index outside 0 to 3 leaves the text empty before any translation.
            if (iRow == 0) s = "Maximum";
            else if (iRow == 1) s = "Standard";
            else if (iRow == 2) s = "Basic";
            else if (iRow == 3) s = "Minimum";
            if (coTR) s = SC_D.tr(s);
            return s;
        }

        public string To_String(int nr)
        {
            string s = SC_D.tr("Pattern")+" " + nr.ToString();
            if (Name.s != "") s = s + ": " + Name.s;
            return s;
        }

        /// <summary>
        /// With coCheckInner true, nothing is reported and the result is the local verdict. With it
        /// false, each problem goes to SC_ProgData under a "Pattern n: name," prefix and colocalOK
        /// is never changed.
        /// </summary>
        public bool CheckData_PH(object CalcObject, int nr, bool coCheckInner)
        {
            bool colocalOK = true;
            if (SC_ProgData.OKcalc || coCheckInner)
            {
                if (coCheckInner) colocalOK = OperatingDays.OK && OperatingWeeks.OK;
                else SC_ProgData.CheckObject_Calc(new object[] { OperatingDays, OperatingWeeks }, CalcObject, To_String(nr) + ",", new int[] { 0 });

                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        if (coCheckInner) colocalOK = colocalOK && ACRcalculation[i, j].OK;
                        else SC_ProgData.CheckObject_Calc(ACRcalculation[i, j], CalcObject, To_String(nr) + ",", new int[] { 0 });
                    }
                }

                // Only when the fields themselves passed are the table rows checked against each
                // other.
                if (SC_ProgData.OKcalc || (coCheckInner && colocalOK))
                {
                    // Sum of daily operating hours must not exceed 24 h per day
                    double sumTime = 0;
                    // Average daily operation factor must not be 0
                    double aveFact = 0;                    
                    for (int i = 0; i < 4; i++)
                    {
                        // aveFact is the sum of hours times fraction. For example, 8 h at 1 plus 4
                        // h at 0.77 gives 11.08.
                        sumTime += ACRcalculation[i, 0].Val;
                        aveFact += ACRcalculation[i, 1].Val * ACRcalculation[i, 0].Val;
                    }
                    // The tolerance allows for rounding. For example, 8+8+6+3 = 25 h fails.
                    // Because of the else, at most one of the two table errors is reported.
                    if(sumTime > 24 + 1E-7)
                    {
                        if (coCheckInner) colocalOK = false;
                        else SC_ProgData.addErrorText(SC_D.tr("Sum of daily operation duration- exceeds 24 h") + ", " + To_String(nr) + ",", CalcObject, new int[] { 0 });
                    }
                    else if (Math.Abs(aveFact) < 1E-9)
                    {
                        if (coCheckInner) colocalOK = false;
                        else SC_ProgData.addErrorText(SC_D.tr("Operation duration or factors- are not correct") + ", " + To_String(nr) + ",", CalcObject, new int[] { 0 });
                    }
                }
            }
            return colocalOK;
        }

        public void SendData_PH(passive.c_passive phpp_case)
        {
            // All four hour values are passed but only the fractions of rows 1 to 3, not that of
            // row 0. Weeks come before days in the argument order.
            phpp_case.add_VentilationUtilisationPattern(IdentNr.Val, ACRcalculation[0, 0].Val, ACRcalculation[1, 0].Val,
              ACRcalculation[2, 0].Val, ACRcalculation[3, 0].Val, ACRcalculation[1, 1].Val,
              ACRcalculation[2, 1].Val, ACRcalculation[3, 1].Val, OperatingWeeks.Val,OperatingDays.Val);
        }
    }

    public class ListPH_UtilisationPatternVentilation : C_BasicArrayList
    {
        public override object createObject()
        {
            return new dPH_UtilisationPatternVentilation();
        }

        public override int getIdentNrOfObject(object o)
        {
            return ((dPH_UtilisationPatternVentilation)o).IdentNr.Val;
        }

        public override void setIdentNrToObject(int IdentNr, object o)
        {
            ((dPH_UtilisationPatternVentilation)o).IdentNr.Val = IdentNr;
        }

        public void SendData_PH(passive.c_passive phpp_case)
        {
            foreach (dPH_UtilisationPatternVentilation p in this) p.SendData_PH(phpp_case);
        }

        /// <summary>
        /// Numbers the patterns from 1 in list order, so error messages name them "Pattern 1",
        /// "Pattern 2" and so on.
        /// </summary>
        public void CheckData_PH(object CalcObject)
        {
            int nr = 0;
            foreach (dPH_UtilisationPatternVentilation p in this)
            {
                nr++;
                p.CheckData_PH(CalcObject, nr, false);
            }
        }
    }
}

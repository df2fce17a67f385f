/*
 * Holds heating-distribution inputs for three locations, one inside conditioned space and two
 * outside it, as a 5x3 table of numeric values plus three flow-temperature-control flags. The
 * constructor gives each cell a translated name, a unit and a range, then sets a default room
 * temperature and refreshes the unit-dependent names. getObjects either maps each cell to an XML
 * name built from row and column keys or hands the arrays to the base class. CheckData_PH
 * validates the cells, SendData_PH passes one column per call to the passive case, and
 * CreateOutput writes a report table in the row order given by iOrder.
 */
using BranoRia;  //enumNum
using RS_Output;
using passive;

namespace Building_3D
{
    public class d_HVACsysDistribution_Heating : BranoRia.C_Basic
    {
        public BranoRia.String_NV[,] dataTable = new BranoRia.String_NV[5, 3];
        public BranoRia.Bool_N[] FlowTemperatureControl = new BranoRia.Bool_N[3];

        /// <summary>
        /// Maps a 1-based display position to a 1-based internal row, so display row 1 shows
        /// internal row 4, the design flow temperature. The six entries cover the five table rows
        /// plus row 6, the control flag.
        /// </summary>
        int[] iOrder = new int[] {4, 1, 2, 3, 5, 6}; //change row order for EnerPHit instead of WUFI Plus.

        public d_HVACsysDistribution_Heating()
        {
            double minValue = 0, maxValue = 1000;
            for (int i = 0; i < 5; i++)
            {
                minValue = 0;
                // The minimum is always 0. Pipe length (row 0) and heating load (row 4) get 1E+20
                // as their maximum, room temperature (row 2) gets 300, and the other rows get
                // 1E+6.
                if (i == 0 || i == 4) maxValue = 1E+20; else if (i == 2) maxValue = 300; else maxValue = 1E+6;
                
                for (int j = 0; j < 3; j++)
                {
                    // Names use the unreordered row text, so internal row i is labelled with text
                    // row i+1, joined to the column label by a comma.
                    dataTable[i, j] = new BranoRia.String_NV(getRowText_(false, i + 1, false, "") + ", " + getColumnText(j + 1), getRowUnit(i + 1), "", 10, minValue, maxValue);
                    // The hint number is 114 plus the row index, from 114 for row 0 to 118 for row
                    // 4.
                    if (i == 0) dataTable[i, j].HintNr = 114; else if (i == 1) dataTable[i, j].HintNr = 115; else if (i == 2) dataTable[i, j].HintNr = 116; else if (i == 3) dataTable[i, j].HintNr = 117; else if (i == 4) dataTable[i, j].HintNr = 118; else if (i == 5) dataTable[i, j].HintNr = 119;
                        
                }
            }

            for (int j = 0; j < 3; j++)
                FlowTemperatureControl[j] = new BranoRia.Bool_N(false);
                
                
            dataTable[2, 0].setValue_SI(20d); //temperature of the room the supply ducts are going through
            // Renames the row 1 cells, whose label holds "meter" or "ft" depending on the unit
            // system.
            unitsChanged();

            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(BranoRia.Num_GetObjects NumGetObjects)
        {
            // The XML name joins a row key and a column key; for example, row 1 in column 2
            // becomes "LengthPipes_CR1".
            if (NumGetObjects == BranoRia.Num_GetObjects.XML_loadNew || NumGetObjects == BranoRia.Num_GetObjects.XML_update)
            {
                for (int i = 0; i < 5; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        base.getObjects(dataTable[i, j], getRowTextXML(i + 1) + getColumnTextXML(j + 1));
                    }
                }

                for (int j = 0; j < 3; j++)
                    base.getObjects(FlowTemperatureControl[j], "FlowTControl" + getColumnTextXML(j + 1));
            
            }
            else
            {
                base.getObjects(dataTable, FlowTemperatureControl);
            }


        }

        public UNITid getRowUnit(int nrRow)
        {
            // Any row outside 1 to 5, including row 6 (the control flag), returns UNITid value 0.
            UNITid unitRow = (UNITid)0;
            switch (nrRow)
            {
                case 1: unitRow = UNITid.length; break;
                case 2: unitRow = UNITid.heatLossCoefDuct; break;
                case 3:
                case 4: unitRow = UNITid.temperature; break;
                case 5: unitRow = UNITid.power; break;
            }

            return unitRow;
        }

        public string getRowText_(bool reorder, int nrRow_, bool withUnit, string sBetweenTextUnit)
        {
            int nrRow = nrRow_;
            // With reorder set, the row is first mapped through iOrder, so getRowText(1, ...)
            // yields "Design flow temperature".
            if (reorder) nrRow = iOrder[nrRow_ - 1];

            string sAux = "";
            switch (nrRow)
            {
                case 1: sAux = "Length of distribution pipes"; break;
                case 2: sAux = BranoRia.SC_D.tr("Heat loss coefficient per") + " "; if (BranoRia.SC_D.SIunits()) sAux += BranoRia.SC_D.tr("meter"); else sAux += BranoRia.SC_D.tr("ft"); sAux += " " + BranoRia.SC_D.tr("pipe"); break;
                case 3: sAux = "Temperature of the room the pipes pass through"; break;
                case 4: sAux = "Design flow temperature"; break;
                case 5: sAux = "Design system heating load"; break;
                case 6: sAux = "Flow temperature controlled"; break;
            }
            // Row 2 text is built from parts that are already translated, so it skips a second
            // translation.
            if (!(nrRow == 2)) sAux = BranoRia.SC_D.tr(sAux);

            // The unit symbol comes from the row number after any reordering, so the text and its
            // unit stay matched.
            if (withUnit) sAux = sAux + " " + sBetweenTextUnit + BranoRia.SC_D.sUnit(getRowUnit(nrRow), true);

            return sAux;
        }
        public string getRowText(int nrRow_, bool withUnit, string sBetweenTextUnit)
        {
            return getRowText_(true, nrRow_, withUnit, sBetweenTextUnit);
        }

        public string getRowTextXML(int nrRow)
        {
            string sAux = "";
            switch (nrRow)
            {
                case 1: sAux = "LengthPipes"; break;
                case 2: sAux = "HeatLossCoefficient"; break;
                case 3: sAux = "TemperatureRoom"; break;
                case 4: sAux = "DesignFlowTemperature"; break;
                case 5: sAux = "DesignSystemHeatingLoad"; break;
                case 6: sAux = "FlowTemperatureControlled"; break;
            }

            return sAux;
        }

        public static string getColumnText(int nrCol)
        {
            string sAux = "";
            if (nrCol == 1) sAux = BranoRia.SC_D.tr("In conditioned~space");
            else sAux = BranoRia.SC_D.tr("Outside~conditioned~space") + (nrCol - 1).ToString();
            return sAux;
        }
        public static string getColumnTextXML(int nrCol)
        {
            string sAux = "";
            // Column 1 gives "_WR", and columns 2 and 3 give "_CR1" and "_CR2".
            if (nrCol == 1) sAux = "_WR"; else sAux = "_CR" + (nrCol - 1).ToString();
            return sAux;
        }

        public void CheckData_PH(object CalcObject)
        {
            // No cell is checked unless OKcalc is set.
            if (SC_ProgData.OKcalc)
            {
                for (int i = 0; i < 5; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        SC_ProgData.CheckObjectOptional_Calc(dataTable[i, j], CalcObject, new int[] { 1, 1 });
                    }
                }
            }
        }
        private double getRowData(int i, int j)
        {
            // Row indices 0 to 4 read the table through NaNifnotOK, while index 5 reads the
            // control flag of column j as an integer.
            if (i < 5) return BranoRia.SC_D.NaNifnotOK(dataTable[i, j]); else return FlowTemperatureControl[j].ToInt();
        }

        public void SendData_PH(passive.c_passive phpp_case)
        {
            for (int j = 0; j < 3; j++)
            {
                // Column j is sent as distribution number j+1, with its six values in internal row
                // order.
                phpp_case.add_heatingDistribution(j + 1, getRowData(0, j), getRowData(1, j), getRowData(2, j), getRowData(3, j), getRowData(4, j), getRowData(5, j));
            }
        }
        public void CreateOutput(RS_Output.C_OutputPredefined OutputPredefined)
        {
            double[] RowWidth = new double[] { 9.5, 2.5, 2.5, 2.5 };
            int[] RowSpan = new int[4];
            int nrNaNinfo = 0;

            Output_SmallTable St = OutputPredefined.NewSmallTable(BranoRia.SC_D.tr("Heating distibution"));
            RS_Output.RowSmallTable R = St.AddRow(1.4, BranoRia.SC_D.tr(new string[] { "Specification", "In~conditioned~space", "Outside~conditioned~space~1", "Outside~conditioned~space~2" }), RowWidth, new int[] { 1, 1, 1, 1 }, new int[] { 0, 1, 2, 3 });
            R.enfont = RS_Output.enumFont.Tiny_italic;
            for (int i = 0; i < 5; i++)
            {
                // For example, i = 0 gives internal row 3, the design flow temperature.
                nrNaNinfo = iOrder[i] - 1;//change row order for EnerPHit instead of WUFI Plus.

                // Display row 4 is internal row 2, the room temperature. Here the first-column
                // value is replaced by an empty string, and the last array lists column 1 as well
                // as column 0.
                if (i == 3)//merge cells with same data
                    R = St.AddRow(0.55, (object[])BranoRia.SC_D.makeArray(false, getRowText(i + 1, true, "!!"), "", dataTable[nrNaNinfo, 1], dataTable[nrNaNinfo, 2]), RowWidth, RowSpan, new int[] { 0, 1 });
                else
                    R = St.AddRow(0.55, (object[])BranoRia.SC_D.makeArray(false, getRowText(i + 1, true, "!!"), dataTable[nrNaNinfo, 0], dataTable[nrNaNinfo, 1], dataTable[nrNaNinfo, 2]), RowWidth, RowSpan, new int[] { 0 });
                R.enfont = RS_Output.enumFont.Tiny;
            }
            // The last row shows the three control flags, one per column.
            St.AddRow((object[])BranoRia.SC_D.makeArray(false, getRowText(6, true, "!!"), FlowTemperatureControl[0], FlowTemperatureControl[1], FlowTemperatureControl[2]), RowWidth, RowSpan, new int[] { 0 });
            St.dYTop = 0.3;
        }

        public override void unitsChanged()
        {
            base.unitsChanged();

            for (int i = 0; i < 3; i++)//change names since they contain txt
            {
                // Only row 1 is renamed, because it is the only label that changes with SIunits.
                dataTable[1, i].Change_Name(getRowText_(false, 2, false, "") + ", " + getColumnText(i + 1));
            }
        }      
    }

}

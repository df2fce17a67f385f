/*
 * Holds the file-based optional climate: a list of file columns plus a default temperature,
 * relative humidity and sun radiation. CheckData_WUFIplus sorts each column by its unit, keeps the
 * last valid column per quantity in three private fields and has the owner check the counts. A
 * default has to be valid only when its quantity has no column. setDataToDLL writes the three
 * defaults into slots 0 to 2 of the parameter array.
 */
using BranoRia;

namespace Building_3D
{
    public class d_ClimateOptional_FileBased : BranoRia.C_Basic
    {
        public d_Climate_Optional dco;
        public List_File_FileColumn ListFileFileColumn = new List_File_FileColumn();
        public String_NV DefaultTemperature = new String_NV("Air temperature", UNITid.Temperature, 20.0, 6, -100.0, 100.0);
        /// <summary>
        /// Stored as a fraction from 0 to 1, so the default 0.8 stands for 80 percent.
        /// </summary>
        public String_NV DefaultRH = new String_NV("Relative humidity", UNITid.PercentagePercent, 0.8, 6, 0.0, 1.0);
        public String_NV DefaultSunRadiation = new String_NV("Sun radiation", UNITid.SolarRadiation, 0.0, 6, 0.0, 1200.0);
        /// <summary>
        /// The last valid column found for each quantity, cleared at the start of every
        /// CheckData_WUFIplus run.
        /// </summary>
        private d_FileColumn FileTemperature;
        private d_FileColumn FileRH;
        private d_FileColumn FileSunRad;

        public d_ClimateOptional_FileBased(d_Climate_Optional dco)
        {
            this.dco = dco;
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == (Num_GetObjects)3 || NumGetObjects == (Num_GetObjects)4)
                this.getObjects(this.ListFileFileColumn, "ListFileFileColumn", "FileFileColumn", this.DefaultTemperature, "DefaultTemperature", this.DefaultRH, "DefaultRelativeHumidity", this.DefaultSunRadiation, "DefaultSunRadiation");
            else
                this.getObjects(this.ListFileFileColumn, this.DefaultTemperature, this.DefaultRH, this.DefaultSunRadiation);
        }

        public void CheckData_WUFIplus()
        {
            this.FileTemperature = null;
            this.FileRH = null;
            this.FileSunRad = null;
            // Nothing is checked once SC_ProgData.OKcalc is false, though the three fields are
            // still cleared.
            if (!SC_ProgData.OKcalc)
                return;
            if (this.ListFileFileColumn.Count == 0)
            {
                SC_ProgData.addErrorText(this.dco.getBez() + "\nNo columns defined.", this.dco.Climate, 1);
            }
            else
            {
                // num1 counts the columns visited and gives the 1-based parameter number in error
                // texts. num2 to num4 count the temperature, humidity and radiation columns, and
                // num5 counts accepted columns with any other unit. checked makes a counter
                // overflow throw.
                int num1 = 0;
                int num2 = 0;
                int num3 = 0;
                int num4 = 0;
                int num5 = 0;
                checked
                {
                    foreach (d_File_FileColumn current in this.ListFileFileColumn)
                    {
                        string ertext;
                        // After a failure, later columns are skipped, but the loop still runs to
                        // the end.
                        if (SC_ProgData.OKcalc)
                        {
                            ++num1;
                            // Unit values 14, 5, 22 and 21 are passed to OK_ as the allowed set;
                            // 14 counts as temperature, 5 and 22 as humidity, and 21 as sun
                            // radiation.
                            if (current.OK_(out ertext, new int[] { 14, 5, 22, 21 }))
                            {
                                if (current.dfc.Unit.Val == 14)
                                {
                                    ++num2;
                                    this.FileTemperature = current.dfc;
                                }
                                else if (current.dfc.Unit.Val == 5 || current.dfc.Unit.Val == 22)
                                {
                                    ++num3;
                                    this.FileRH = current.dfc;
                                }
                                else if (current.dfc.Unit.Val == 21)
                                {
                                    ++num4;
                                    this.FileSunRad = current.dfc;
                                }
                                else
                                    ++num5;
                            }
                            else
                                SC_ProgData.addErrorText(this.dco.getBez() + "\n" + ertext + ", " + BranoRia.SC_D.tr("Parameter") + ": " + num1.ToString(), this.dco.Climate, 1);
                        }
                    }
                    if (SC_ProgData.OKcalc)
                    {
                        this.dco.Check_Count(num2, "Temperature");
                        this.dco.Check_Count(num3, "Rel. humidity");
                        this.dco.Check_Count(num4, "Sun radiation");
                    }
                    if (!SC_ProgData.OKcalc)
                        return;
                    // A quantity with no column needs a valid default; a quantity with a column
                    // has its default reset to the initial value, such as 20 for temperature.
                    if (num2 == 0)
                        SC_ProgData.CheckObject_Calc(this.DefaultTemperature, this.dco.Climate, this.dco.getBez() + "\n", 1);
                    else
                        this.DefaultTemperature.Val = 20.0;
                    if (num3 == 0)
                        SC_ProgData.CheckObject_Calc(this.DefaultRH, this.dco.Climate, this.dco.getBez() + "\n", 1);
                    else
                        this.DefaultRH.Val = 0.8;
                    if (num4 == 0)
                        SC_ProgData.CheckObject_Calc(this.DefaultSunRadiation, this.dco.Climate, this.dco.getBez() + "\n", 1);
                    else
                        this.DefaultSunRadiation.Val = 0.0;
                    // The allowed units are listed only when an accepted column had some other
                    // unit.
                    if (num5 <= 0)
                        return;
                    string ertext1 = BranoRia.SC_D.tr("Only columns with") + " " + BranoRia.SC_D.tr("temperature") + " " + BranoRia.SC_D.sUnit(UNITid.Temperature, true) + ", " + BranoRia.SC_D.tr("rel. humidity") + " " + BranoRia.SC_D.sUnit(UNITid.PercentagePercent, true) + ", " + BranoRia.SC_D.sUnit(UNITid.RelativehumidityProz, true) + ", " + BranoRia.SC_D.tr("solar radiation") + " " + BranoRia.SC_D.sUnit(UNITid.SolarRadiation, true) + " " + BranoRia.SC_D.tr("are allowed");
                    SC_ProgData.addErrorText(this.dco.getBez() + "\n" + ertext1, this.dco.Climate, 1);
                }
            }
        }

        /// <summary>
        /// dd needs at least 3 elements. The defaults are written even when columns supply the
        /// quantity, and after CheckData_WUFIplus they then hold the reset values.
        /// </summary>
        public void setDataToDLL(ref double[] dd)
        {
            dd[0] = this.DefaultTemperature.Val;
            dd[1] = this.DefaultRH.Val;
            dd[2] = this.DefaultSunRadiation.Val;
        }
    }
}

/*
 * Holds the display settings for a film chart: axis ranges for temperature, relative humidity and
 * water content, curve and trace colours, trace switches and a thickness increment. The
 * constructor picks unit-dependent defaults, and getObjects hands every setting to the C_Basic
 * base, with names when loading. The dataOK overloads validate each axis as a min/max/increment
 * triple, and unitsChanged keeps the unit-bearing values in step with the current unit system.
 */
using BranoRia;
using System.Drawing;
namespace Building_3D
{
    public class d_FilmSettingsNU : C_Basic
    {
        /// <summary>
        /// The temperature and water-content axes are left unset here because their defaults depend
        /// on the unit system; the constructor creates them.
        /// </summary>
        public String_NV AxisTmin;
        public String_NV AxisTmax;
        public String_NV AxisdT;
        /// <summary>
        /// Relative-humidity axes are percent in any unit system, so their defaults are fixed in
        /// the initializers.
        /// </summary>
        public String_NV AxisRHmin = new String_NV("Minimal value", UNITid.percent, 0.0, 6, 0, 100);
        public String_NV AxisRHmax = new String_NV("Maximal value", UNITid.percent, 100.0, 6, 1, 100);
        public String_NV AxisdRH = new String_NV("Increment", UNITid.percent, 20.0, 6, 1, 50);
        public String_NV AxisWCmin;
        public String_NV AxisWCmax;
        public String_NV AxisdWC;
        public String_NV MaterialColorTransparency = new String_NV("Picture lightness", UNITid.percent, 35.0, 4, 0, 100);
        public String_NV dXA;
        public Color_N ColorT = new Color_N(Color.Red, "Color");
        public Color_N ColorTtrace = new Color_N(Color.LightSalmon, "Tracecolor");
        public Color_N ColorRH = new Color_N(Color.Green, "Color");
        public Color_N ColorRHtrace = new Color_N(Color.LightGreen, "Tracecolor");
        public Color_N ColorWC = new Color_N(Color.Blue, "Color");
        public Color_N ColorWCtrace = new Color_N(Color.LightBlue, "Tracecolor");
        public Bool_N TraceHeat = new Bool_N("Show traces", true);
        public Bool_N Tracemoist = new Bool_N("Show traces", true);
        //-------------------------------------------------------------------
        public d_FilmSettingsNU() //constructor
        {
            // The SI temperature defaults are -20..40 in steps of 20. The IP set (-4..104, step
            // 36) maps those same points through the Celsius-to-Fahrenheit conversion.
            double mi = -20.0;
            double ma = 40.0;
            double inc = 20;
            if (SC_D.IPunits())// SI/IP-Units
            {
                mi = -4.0;
                ma = 104.0;
                inc = 36;
            }
            AxisTmin = new String_NV("Minimal value", UNITid.none, mi, 6, -50, 100);
            AxisTmax = new String_NV("Maximal value", UNITid.none, ma, 6, -50, 100);
            AxisdT = new String_NV("Increment", UNITid.none, inc, 6, 1, 50);
            mi = 0.0;
            // Water-content defaults: the SI branch gives 0..500 step 100. Any system that SIunits
            // does not report gets 0..30 step 6.
            if (SC_D.SIunits())
            {
                ma = 500;
                inc = 100;
            }
            else
            {
                ma = 30;
                inc = 6;
            }
            AxisWCmin = new String_NV("Minimal value", UNITid.none, mi, 6, 0, 1000);
            AxisWCmax = new String_NV("Maximal value", UNITid.none, ma, 6, 1, 1000);
            AxisdWC = new String_NV("Increment", UNITid.none, inc, 6, 0.1, 500);
            dXA = new String_NV("Increment thickness", UNITid.length, 10, 6, 1, 50000);
            // Called last so every field, including those created above, already exists.
            SC_ProgData.setHintNrs(this);
        }
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.P_Load_before || NumGetObjects == Num_GetObjects.P_Load_after)
            {
                // On load, each setting is paired with a string name; other requests pass the same
                // objects in the same order without names.
                base.getObjects(AxisTmin, "AxisTmin",
                                AxisTmax, "xisTmax",
                                AxisdT, "AxisdT",
                                AxisRHmin, "AxisRHmin",
                                AxisRHmax, "AxisRHmax",
                                AxisdRH, "AxisdRH",
                                AxisWCmin, "AxisWCmin",
                                AxisWCmax, "AxisWCmax",
                                AxisdWC, "AxisdWC",
                                dXA, "dXA",
                                MaterialColorTransparency, "MaterialColorTransparency",
                                ColorT, "ColorT",
                                ColorTtrace, "ColorTtrace",
                                ColorRH, "ColorRH",
                                ColorRHtrace, "ColorRHtrace",
                                ColorWC, "ColorWC",
                                ColorWCtrace, "ColorWCtrace",
                                TraceHeat, "TraceHeat",
                                Tracemoist, "Tracemoist"
                                );
            }
            else
                base.getObjects(AxisTmin, AxisTmax, AxisdT, AxisRHmin, AxisRHmax, AxisdRH, AxisWCmin, AxisWCmax, AxisdWC, dXA, MaterialColorTransparency, ColorT, ColorTtrace, ColorRH, ColorRHtrace, ColorWC, ColorWCtrace, TraceHeat, Tracemoist);

        }
        public bool dataOK(string name, String_NV wMin, String_NV wMax, String_NV dw, out string ertext)
        {

            // The translated axis name prefixes every error text, so the user sees which axis
            // failed.
            string mess = SC_D.tr(name) + ".\n";
            bool ok = SC_D.isOK(mess, out ertext, wMin, wMax, dw);
            if (ok)
            {
                // The 1.001 factor also rejects a maximum that is barely above a positive minimum.
                // For example, min 100 and max 100.05 fail, since 100.05 < 100.1.
                if (wMax.Val < 1.001 * wMin.Val)
                {
                    ok = false;
                    ertext = mess + SC_D.tr("Maximal value must be greater than minimal value") + ".";
                }
                else if ((wMax.Val - wMin.Val) / dw.Val > 11.0)
                {
                    ok = false;
                    ertext = mess + SC_D.tr("Increment too small in comparison to max. and min. values") + ".";
                }
            }
            return ok;
        }
        public bool dataOK(out string ertext)
        {
            // Axes are checked in the order temperature, humidity, water content. Checking stops
            // at the first failure, so ertext describes only that axis.
            bool ok = dataOK("Temperature", AxisTmin, AxisTmax, AxisdT, out ertext);
            if (ok) ok = dataOK("Relative humidity", AxisRHmin, AxisRHmax, AxisdRH, out ertext);
            if (ok) ok = dataOK("Water content", AxisWCmin, AxisWCmax, AxisdWC, out ertext);
            return ok;
        }
        public override void unitsChanged()
        {
            // The temperature bounds convert as absolute temperatures, but the increment uses the
            // temperature-difference unit, because a span converts without the offset. Humidity
            // and colours need no conversion.
            SC_D.CheckIfUnitShouldBeChanged_Val(UNITid.temp, "#0.###", AxisTmin, AxisTmax);
            SC_D.CheckIfUnitShouldBeChanged_Val(UNITid.deltatemp, "#0.###", AxisdT);
            SC_D.CheckIfUnitShouldBeChanged_Val(UNITid.mC, "#0.###", AxisWCmin, AxisWCmax, AxisdWC);
            SC_D.CheckIfUnitShouldBeChanged_Val(UNITid.length, "#0.###", dXA);
        }
    }
}//end namespace

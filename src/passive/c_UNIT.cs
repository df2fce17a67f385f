/*
 * Converts a value between SI and IP units for a conversion id. The temperature id uses the
 * Celsius and Fahrenheit formulas. Every other id divides an SI input by a fixed factor, or
 * multiplies an IP input by it. The unit system argument names the system of the input value, not
 * of the target.
 */
namespace passive
{
    static class c_UNIT
    {
        public static double convert(UNIT_id id, double value, UNIT_SYSTEM Input_Value_us)
        {
            double fact = 0;

            //temperature
            if (id == UNIT_id.C__F)
            {
                // SI input goes to Fahrenheit: 20 gives 20 * 1.8 + 32 = 68. IP input goes back: 68
                // gives (68 - 32) * 5 / 9 = 20.
                if (Input_Value_us == UNIT_SYSTEM.SI)
                {
                    return (value * 1.8 + 32);
                }
                else if (Input_Value_us == UNIT_SYSTEM.IP)
                {
                    return ((value - 32) * (5.0 / 9));
                }

            }

            //Alle anderen:  F o r m e l:   W e r t__US = W e r t__SI / F A K T O R 
            if (id == UNIT_id.kWh_a__kBtu_a) { fact = 0.2931; }

            else if (id == UNIT_id.m2__ft2) { fact = 0.092903040;}

            else if (id == UNIT_id.m3__ft3) { fact = 0.0283168466; }

            else if (id == UNIT_id.m__ft) { fact = 0.30480000; }

            else if (id == UNIT_id.J_K__Btu_F) { fact = 1899.100534716; }

            else if (id == UNIT_id.kWh__kBtu) { fact = 0.2931; }

            else if (id == UNIT_id.W_m2__Btu_hft2) { fact = 3.154591; }

            else if (id == UNIT_id.g_kg__grain_lb) { fact = 1.0 / 6.999999999999994; }

            else if (id == UNIT_id.g_kg__lbw_lba) { fact = 1000.000000; }

            else if (id == UNIT_id.kWh_m2__kBtu_ft2) { fact = 3.154591; }
            else if (id == UNIT_id.kWh_m2a__kBtu_ft2a) { fact = 3.1545911860; }
            else { fact = double.NaN; }
            double x = 0;
            // An SI value is divided by the factor and an IP value multiplied by it, e.g. m__ft:
            // 3.048 / 0.3048 = 10 and 10 * 0.3048 = 3.048. An id without a factor leaves fact NaN,
            // so the result is NaN.
            if (Input_Value_us == UNIT_SYSTEM.SI)
            {
                x = value / fact;
                return x;
            }
            else
            {
                x = value * fact;
                return x;
            }

        }
    }
}

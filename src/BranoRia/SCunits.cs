/*
 * Converts numbers between SI and inch-pound units using a table whose row is picked by the
 * integer value of UNITid. Each row holds the SI label, the IP label, a factor between the two
 * systems and a scale within SI. Convert handles three ids by formula (an offset and two
 * reciprocals) and sends every other id through ConvertFactor, which multiplies or divides by the
 * row factor depending on the source system. SUnit reads a label from the same row, and
 * UnitNr_Interval swaps the temperature id for an interval id so that differences skip the offset.
 */
using System;

/// <summary>
/// SIIPcoef rows are object arrays, so every read casts: columns 0 and 1 to string, columns 2 and 3
/// to double. Some SI labels appear in several rows with different IP labels (for example "g/kg"
/// against "lbw/lbda", "kgw/kga" and "grains/lb"), so the enum value alone decides the row, never
/// the label.
/// </summary>
public static class SCunits
{
    
    /// <summary>
    /// us names the system the value is given in: usSI converts SI into IP, and any other system
    /// converts IP into SI.
    /// </summary>
    public static double Convert(UNITid id, double value, TUnitSystem us) {
        double a = 0;
        // The three special ids are checked first; every other id, including the temperature
        // interval id, falls through to the factor path.
        if (id == UNITid.C__F) {
            // Temperature needs the 32 offset, so it cannot use a plain factor. 20 °C from SI
            // gives 20*1.8+32 = 68 °F, and 68 °F back gives (68-32)/1.8 = 20 °C.
            if (us == TUnitSystem.usSI) a = value * 1.8 + 32; else a = (value - 32) / 1.8;
        } else if (id == UNITid.dash__perm_inch) {
            // The value is inverted against 128.8 in both directions, because a reciprocal maps
            // back onto itself: 12.88 gives 10 and 10 gives 12.88. Values at or below 1e-10,
            // including zero and negatives, return 1e10 instead of being divided.
            if (value > 1e-10) a = 1 * 128.8 / value; else a = 1e10;
        } else if (id == UNITid.m__perm) {
            // Same reciprocal rule with 3.28: 1.64 gives 2 in either direction, and tiny or
            // non-positive input gives 1e10.
            if (value > 1e-10) a = 1 * 3.28 / value; else a = 1e10;
            if (us == TUnitSystem.usIP) {
                // Only when the input is IP, a result under 1e-10, which needs a very large input,
                // is set to exactly 0.
                if (a < 1e-10) a = 0;
            }
        } else a = value * ConvertFactor(id, us);
        return a;
    }

    /// <summary>
    /// Column 2 holds the factor for which an IP value times the factor gives SI, so usIP
    /// multiplies and any other system divides. For the "m"/"in" row with 0.0254, 10 in from usIP
    /// gives 0.254 m, and 1 m from usSI gives 1/0.0254 ≈ 39.37 in. A row whose factor is 0.0 gives
    /// 0 for usIP and positive infinity otherwise, since dividing a double by zero does not throw.
    /// </summary>
    public static double ConvertFactor(UNITid id, TUnitSystem us) {
        // (int)id is the row, so an id at or past the table length throws
        // IndexOutOfRangeException.
        if (us == TUnitSystem.usIP) return 1 * (double)SIIPcoef[(int)id, 2]; else return 1 / (double)SIIPcoef[(int)id, 2];
    }
    /// <summary>
    /// Reads column 3, which rescales within SI and is 1.0 for most rows. For the "%" row it is
    /// 0.01, so 5 becomes 0.05, and for the "kW"/"kBtu/hr" row it is 1000.
    /// </summary>
    public static double ConvertFactorSISI(UNITid id) { return 1 * (double)SIIPcoef[(int)id, 3]; }
    /// <summary>
    /// The column used is (int)us - 1, so (int)us must be 1 or 2 to land on one of the two label
    /// columns. 3 or 4 would reach a numeric column and the string cast would throw
    /// InvalidCastException.
    /// </summary>
    public static string SUnit(UNITid id, TUnitSystem us) { return (string)SIIPcoef[(int)id, (int)us - 1]; }
    /// <summary>
    /// Temperature differences carry no 32 offset. Swapping C__F for K__F__Interval sends the value
    /// through the plain factor path of Convert instead of the offset formula. Every other id comes
    /// back unchanged.
    /// </summary>
    public static UNITid UnitNr_Interval(UNITid id) {
        if (id == UNITid.C__F)
            return UNITid.K__F__Interval;
        else
            return id;
    }

    // Tabelle der Koeffizienten SI --> IP

    private static object[,] SIIPcoef = new object[,]{
    {"",     "",           1.0,                       1.0   },
    {"kg/m³","lb/ft³",     16.01846,                  1.0   },
    {"m³/m³","ft³/ft³",    1.0,                       1.0   },
    {"J/kgK","Btu/lb°F",   4186.8,                    1.0   },
    {"W/mK","Btu/hr ft °F",1.73073,                   1.0   },
    {"-",	  "-",	          1.0,                       1.0   }  ,
    {"m",	  "in",	          0.0254,                    1.0   }  ,
    {"kg/m²s^0.5","lb/in²s^0.5",703.0696,             1.0   }  ,
    {"%/M.-%","%/M.-%",    1.0,                       1.0   },
    {"-",	  "perm in",	  0.0,                       1.0   }  ,
    {"m²K/W","hr ft² °F/Btu",0.17611,                1.0   },  
    {"W/mK²","Btu/hr ft °F²",3.1153346459999995,       1.0   },  
    {"m²/s","ft²/s"     ,  0.09290304,                1.0   },  
    {"W/m²K","Btu/hr ft² °F" ,5.678263 ,               1.0   },  
    {"°C",	  "°F",	          0.0,                       1.0   }  ,
    {"kg/m²",  "lb/ft²",	    4.882428,                  1.0   }  ,
    {"cm",	  "in",	          2.54,                      1.0   }  ,
    {"K",	    "°F",	          0.5555555555555556,        1.0   }  ,
    {"m",	    "ft",	          0.3048,                    1.0   }  ,
    {"hPa",   "psi",	        68.94757,                  1.0   }  ,
    {"mm",    "in", 	        25.4,                      1.0   }  ,
    {"W/m²", "Btu/hr ft²",	3.154591,                  1.0   }  ,
    {"%",    "%", 	        1.0,                      0.01   }  ,
    {"Ltr/m²h", "in/hr",      25.4,                      1.0   }  ,
    {"M.-%",	"M.-%"	,      1.0,                      1.0   }  ,
    {"kg/s m²",	"lb/hr ft²",  0.0013562,                 1.0   }  ,
    {"m³",	    "ft³",	      0.0283168466,              1.0   }  ,
    {"g/m³",	  "lb/ft³",	    16018.46337,               1.0   }  ,
    {"kg/s",	  "lb/s",	      0.45359237,                1.0   }  ,
    {"1/h",	    "1/hr",	      1.0,    0.0002777777777777778},  
    {"h",	    "hr",	          1.0,                      1.0  }  ,
    {"m",   "perm",           0.0,                      1.0  }  ,
    {"s/m", "s/ft",        3.280839895,                1.0  }  ,
    {"Wh", "Btu",        0.2931,                        1.0  }  ,
    {"ng/smPa", "perm in",  1.457262974,                1.0  }  ,
    {"ng/sm²Pa", "perm",  57.372558           ,         1.0  }  ,
    {"kWh","kBtu",         0.2931,                      1.0  }  ,
    {"m²","in²" ,         0.00064516                 ,  1.0  }  ,
    {"m²","ft²" ,         0.09290304                 ,  1.0  }  ,
    {"kg","lb"  ,         0.45359237                 ,  1.0  }  ,
    {"kWh/m²a","kBtu/ft²yr"  ,        3.154591186  ,   1.0  }  ,
    {"mm/a","in/yr"  ,  25.4           ,               1.0  }  ,
    {"kg/sm²Pa","lb/hr ft² psi"  , 1.967045164e-7 ,   1.0  }  ,
    {"°","°"  ,         1.0                        ,     1.0  }  ,
    {"kg/kg","lb/lb"  , 1.0                        ,     1.0  }  ,
    {"MJ/m²","Btu/ft²"  , 0.01135652827              ,  1.0  }  ,
    {"J/kg","Btu/lb"  , 2326.00032492               ,  1.0  }  ,
    {"mg/m³","mg/m³"  ,  1.0                        ,    1.0  }  ,
    {"ppmv","ppmv"  ,   1.0                        ,     1.0  }  ,
    {"ppmm","ppmm"  ,    1.0                       ,     1.0  }  ,
    {"m³/s","ft³/s"  ,     0.0283168466            ,     1.0  }  ,
    {"m³/h","cfm"  ,    1.6990107954953957       , 0.0002777777777777778 }  ,
    {"Ltr/s","Ltr/s"  ,    1.0000000000000          ,    1.0  }  ,
    {"W","Btu/hr"  ,     0.2930712104             ,    1.0  }  ,
    {"kW","kBtu/hr"  ,     0.2931                   , 1000.0  }  ,
    {"kg/h","lb/hr"  ,     0.45359237               , 0.0002777777777777778  }  ,
    {"g/h","g/hr"  ,    1.0                      ,  0.0000002777777777777778  }  ,
    {"g/s","g/s"  ,    1.0                      ,  0.001  }  ,
    {"mg/h","mg/hr"  ,    1.0    ,         0.0000000002777777777777778  }  ,
    {"mg/s","mg/s"  ,    1.0    ,      0.000001   }  ,
    {"met","met"  ,    1.0    ,      1.0   }  ,
    {"clo","clo"  ,    1.0    ,        1.0  }  ,
    {"m/s","ft/s"  ,    0.3048    ,      1.0   }  ,
    {"g/(h m²)","lb/(hr ft²)"  , 4882.428  ,    1.0   }  ,
    {"kWh","Btu"  , 0.0002930712104       , 1.0 }  , 
    {"dm³/(sm²Pan)","dm³/(sm²Pan)"  ,   1.0      , 1.0 }  , 
    {"kJ/m2K","Btu/ft²K"  ,   11.35653      , 1.0 }  ,
    {"kW","Btu/hr"  ,      0.0002931         , 1.0 }  , 
    {"Wh/m²","Btu/ft²"  ,  3.154591186        , 1.0 }  , 
    {"mm/h","in/hr"  ,  25.4                , 1.0 }  ,
    {"kg/(h m²)","lb/(hr ft²)"  ,  4.882428                , 1.0 }  , 
    {"Pa","psi"  ,  6894.76                , 1.0 }  , 
    {"cm²","in²"  ,  6.4516                , 1.0 }  , 
    {"MJ/m³K","Btu/ft³F"  ,  0.067066112                , 1.0 }  , 
    {"kWh/m²a","Btu/ft²yr"  ,  0.003154591186                , 1.0 }  , 
    {"m/d","ft/d"  ,  0.3048                , 1.0 }  , 
    {"Wh/m²K","Btu/ft²F"  ,  5.678824                , 1.0 }  , 
    {"Wh/m³","Btu/ft³"  ,  10.3498098                , 1.0 }  ,
    {"J","Btu"  ,   1054.804                , 1.0 }  , 
    {"kJ","Btu"  ,  1.054804                , 1.0 }  ,
    {"Liter","Liter"  ,  1.0                , 1.0 }  ,
    {"W/K","Btu/hr F"  ,  0.52758                , 1.0 }  ,
    {"g/kg","lbw/lbda"  ,  1000.0                 , 1.0 }  ,
    {"g/m²h","lb/(ft²hr)"  ,  4882.427636                 , 1.0 }  ,
    {"g/(g/kg)/m²","lb/(lbw/lbda) ft²"  ,  4.882427636                 , 1.0 }  ,
    {"kWh/kWh","Btu/Btu"  ,  1.0                 , 1.0 }  ,
    {"g/kWh","g/kBtu"  ,  3.4118048447628793                 , 1.0 }  ,
    {"Wh/m³","W/cfm"  ,  0.588577779                 , 1.0 }  ,
    {"m³/h","ft³/hr"  ,  0.0283168466                 , 1.0 }  ,
    {"Ltr/Person/day","gal/Person/day"  ,  3.7854000004187407                 , 1.0 }  ,
    {"kh/a","khr/yr"  ,  1.0                 , 1.0 }  ,
    {"kWh/m²Month","kBtu/ft²Month"  ,  3.154591                 , 1.0 }  ,
    {"dm³/(sm Pan)","dm³/(sm Pan)"  ,  1.0                 , 1.0 }  , 
    {"kWh","kWh"  ,  1.0                 , 1.0 }  ,
    {"Liter","gal"  ,  3.7854000004187407                 , 1.0 }  ,
    {"kWh/a","kBtu/yr"  ,  0.2931                 , 1.0 }  ,
    {"kWh/m²","kBtu/ft²"  ,  3.154591                 , 1.0 }  ,
    {"g/kg","kgw/kga"  ,  1000.0                 , 1.0 }  ,
    {"kJ/kgK","kBtu/lb°F"  ,  4186.8                 , 1.0 }  ,
    {"days/a","days/yr"  ,  1.0                 , 1.0 }  ,
    {"mths","mths"  ,  1.0                 , 1.0 }  ,
    {"hrs","hrs"  ,  1.0                 , 1.0 }  ,
    {"kg/a","lb/yr"  ,  0.45359237                 , 1.0 }  ,
    {"Wh/m³K","Btu/ft³F"  ,  18.629657639999998                 , 1.0 }  ,
    {"kKh/a","kFh/a"  ,  0.5555555555555556                 , 1.0 }  ,
    {"lux","lux"  ,  1.0                 , 1.0 }  ,
    {"m²/Person","ft²/Person"  ,  0.09290304                 , 1.0 }  ,
    {"hrs/d","hrs/d"  ,  1.0                 , 1.0 }  ,
    {"hrs/a","hrs/yr"  ,  1.0                 , 1.0 }  ,
    {"kWh/d","kBtu/d"  ,  0.2931                 , 1.0 }  ,
    {"kWh/a","kWh/yr"  ,  1.0                 , 1.0 }  ,
    {"W/m²","W/m²"  ,  1.0                 , 1.0 }  ,
    {"W","W"  ,  1.0                 , 1.0 }  ,
    {"kWh/d","kWh/d"  ,  1.0                 , 1.0 }  ,
    {"1/m","1/ft"  ,  3.280839895013123                 , 1.0 }  ,
    {"W/m²K²","Btu/hr ft²°F²"  ,  10.220904                 , 1.0 }  ,
    {"a","yr"  ,  1.0                 , 1.0 }  ,
    {"Kh/a","Fh/a"  ,  0.5555555555555556                 , 1.0 }  ,
    {"Wh/m²d","Btu/ft²d"  ,  3.154591186                 , 1.0 }  ,
    {"s","s"  ,  1.0                 , 1.0 }  ,
    {"Ltr/h","gal/h"  ,  3.7854000004187407                 , 1.0 }  ,
    {"m³/m²h","cfm/ft²"  ,  18.27489035095029                 , 1.0 }  ,
    {"m³/h Pa","cfm/Pa"  ,  1.6987620837002808                 , 1.0 }  ,
    {"Person","Person"  ,  1.0                 , 1.0 }  ,
    {"W/Person","Btu/hr Person"  ,  0.2930712104                 , 1.0 }  ,
    {"g/h Person","g/hr Person"  ,  1.0                 , 1.0 }  ,
    {"g/m²h","g/ft²hr"  ,  10.763910416709722                 , 1.0 }  ,
    {"met/Person","met/Person"  ,  1.0                 , 1.0 }  ,
    {"met/m²","met/ft²"  ,  10.763910416709722                 , 1.0 }  ,
    {"kWh/Wp","kWh/Wp"  ,  1.0                 , 1.0 }  ,
    {"kg/Wp","kg/Wp"  ,  1.0                 , 1.0 }  ,
    {"A","A"  ,  1.0                 , 1.0 }  ,
    {"V","V"  ,  1.0                 , 1.0 }  ,
    {"%/K","%/K"  ,  1.0                 , 1.0 }  ,
    {"g/kg","grains/lb"  ,  1.0 / 7.0                 , 1.0 }  ,
    {"kWh/Person a","kWh/Person yr"  ,  1.0                 , 1.0 }  ,
    {"g/kg","lbw/lba"  ,  1000.0                 , 1.0 }  ,
    {"W/m²","W/ft²"  ,  10.763910416709722                 , 1.0 }  ,
    {"kWh/m² Person a","kWh/m² Person yr"  ,  1.0                 , 1.0 }  ,
    {"kWh/m² Person a","kBtu/ft² Person yr"  ,  3.154591186                 , 1.0 }  ,
    {"kWh/m²a","kWh/ft²yr"  ,  10.763910416709722                 , 1.0 }  ,

    {"Ns/m²","lbf s/ft²"  , 47.88026                 , 1.0   }, //	1 Ns/m² = 1 kg/(m·s) = 0.020885258934394 lbf s ft-2 = 47.88182 lb ft-1 s-1
    {"Ns/m²K","lbf s/ft²F"  , 86.184468 , 1.0 }, //	1 Ns/(m²K) = 1 kg/(m²·s·°C) = 0.011596254963553 lbf s ft-2 °F-1 = 86.25 lb ft-2 s-1 °F-1
    {"J/kgK²","Btu/lb°F²"  , 4186.8 * 1.8 , 1.0                   }, //	1 J/kgK = 1 m²/s² K = 1 m²/s² °C = 0.0002389 Btu/lb °F

    {"kg/kMol","lb/kMol"		, 0.45359237 ,			1.0   }, //	1 kg/kmol = 1 g/mol = 0.002205 lb mol-1, Molecular Weight
    {"J/K"  ,					"Btu/°F"				, 1899.100534716			, 1.0   },

    {"$/kWh",  "$/kWh"        , 1.0   , 1.0 } ,
    {"$",  "$"        , 1.0   , 1.0 } ,
    {"$/Therm",  "$/Therm"         , 1.0   , 1.0 } ,

    {"Liter","oz"  ,  3.785411784 / 128.0                 , 1.0 }  ,
    {"°C/d","°F/days"  ,  0.5555555555555556                 , 1.0 }  ,
    {"d/week","d/week" ,  1.0   , 1.0 }  ,
    {"week/a","week/y" ,  1.0   , 1.0 }  ,
    {"kWh/use","kWh/use" ,  1.0   , 1.0 }  ,
    {"min/use","min/use" ,  1.0   , 1.0 }  ,
    {"kW","kW" ,  1.0   , 1.0 }  ,
    {"sec.","sec." ,  1.0   , 1.0 }  ,

    { "µg/m³", "µg/m³",     1.0, 1.0 } ,
    { "#/cm³", "#/cm³",     1.0, 1.0 } ,
    { "ppb",   "ppb"  ,     1.0, 1.0 } ,
    {"mol/(cm³ h)","mol/(cm³ h)" ,1.0, 1.0    } ,
    {"mol/(cm³)","mol/(cm³)" ,1.0, 1.0    } ,
    {"µg/h","µg/h" ,1.0, 1.0    } ,
    {"ppb/h","ppb/h" ,1.0, 1.0    } ,
    {"Wh/K","Btu/°F"  ,  0.527527926 , 1.0 } ,
    {"MJ","kBtu"  ,  1.05505585 , 1.0 },
    {"kg/kWh","kg/kBtu"  ,  3.4118048447628793 , 1.0 },
    {"kg/s Person","g/hr Person"  ,  2.7777777777777776e-7 , 1.0 }

    };

}

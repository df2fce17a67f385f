/*
 * Holds the axis ranges, colors, trace switches and thickness step for film display of
 * temperature, relative humidity and water content, with unit-dependent defaults set in the
 * constructor. getObjects hands the settings to the C_Basic base, and names them only when writing
 * to the project. dataOK validates each axis in turn, and unitsChanged lets SC_D convert the
 * stored values.
 */
using System.Drawing;
using BranoRia;

namespace Building_3D
{
	public class d_FilmSettings : C_Basic
	{
		/// <summary>
		/// Temperature and water-content axes are created in the constructor because their defaults
		/// depend on the unit system.
		/// </summary>
		public String_NV AxisTmin ;
		public String_NV AxisTmax ;
		public String_NV AxisdT;
		public String_NV AxisRHmin = new String_NV("Minimal value",UNITid.NonDim, 0, 6, 0, 100);
		public String_NV AxisRHmax = new String_NV("Maximal value",UNITid.NonDim, 100, 6, 1, 100);
		public String_NV AxisdRH = new String_NV("Increment",UNITid.NonDim, 20, 6, 1, 50);
		public String_NV AxisWCmin;
		public String_NV AxisWCmax;
		public String_NV AxisdWC;
		public String_NV dXA;
		public String_NV MaterialColorTransparency = new String_NV("Picture lightness",UNITid.NonDim,35,4,0,100);
		public Color_N ColorT = new Color_N(Color.Red,"Color");
		public Color_N ColorTtrace = new Color_N(Color.LightSalmon,"Tracecolor");
		public Color_N ColorRH = new Color_N(Color.Green,"Color");
		public Color_N ColorRHtrace = new Color_N(Color.LightGreen,"Tracecolor");
		public Color_N ColorWC = new Color_N(Color.Blue,"Color");
		public Color_N ColorWCtrace = new Color_N(Color.LightBlue,"Tracecolor");
		public Bool_N TraceHeat = new Bool_N("Show traces",true);
		public Bool_N Tracemoist = new Bool_N("Show traces",true);

		public d_FilmSettings() : base()
		{
			double Tmin = -20;
			double Tmax = 40;
			double e = 20;
				// The IP defaults of -4 to 104 with step 36 are the Fahrenheit values of -20 to 40
				// with step 20.
				if (SC_D.IPunits())	{ Tmin = -4; Tmax = 104; e = 36; }
			AxisTmin = new String_NV("Minimal value",UNITid.Temperature, Tmin, 6, -50, 100);
			AxisTmax = new String_NV("Maximal value",UNITid.Temperature, Tmax, 6, -50, 100);
			AxisdT = new String_NV("Increment",UNITid.Temperature, e, 6, 1, 50);
			// Tmin, Tmax and e are reused for the water-content axis, which starts at 0 and runs
			// to 500 with step 100 in SI, or to 30 with step 6 otherwise.
			Tmin = 0;
			if (SC_D.SIunits()){ Tmax = 500;e = 100;}
			else { Tmax = 30; e = 6;}
			AxisWCmin = new String_NV("Minimal value",UNITid.Vapour_content, Tmin, 6, 0.0, 1000);
			AxisWCmax = new String_NV("Maximal value",UNITid.Vapour_content, Tmax, 6, 1.0, 1000);
			AxisdWC = new String_NV("Increment",UNITid.Vapour_content, e, 6, 0.1, 500);
			dXA = new String_NV("Increment thickness",UNITid.Thickness, 10, 6, 1, 50000);
			
		} //constructor

		public override void getObjects(Num_GetObjects NumGetObjects)
		{
			// Only project writing pairs each object with a key; other modes pass the same
			// nineteen objects in the same order without keys.
			if (NumGetObjects==Num_GetObjects.WriteToProject)
				base.getObjects(new object[]{AxisTmin ,"AxisTmin" ,
					AxisTmax ,"xisTmax",
					AxisdT,"AxisdT",
					AxisRHmin,"AxisRHmin" ,
					AxisRHmax ,"AxisRHmax",
					AxisdRH,"AxisdRH",
					AxisWCmin,"AxisWCmin" ,
					AxisWCmax ,"AxisWCmax",
					AxisdWC,"AxisdWC",
					dXA ,"dXA" ,
					MaterialColorTransparency ,"MaterialColorTransparency" ,
					ColorT ,"ColorT" ,
					ColorTtrace ,"ColorTtrace" ,
					ColorRH ,"ColorRH" ,
					ColorRHtrace ,"ColorRHtrace" ,
					ColorWC ,"ColorWC" ,
					ColorWCtrace ,"ColorWCtrace",
					TraceHeat, "TraceHeat",
					Tracemoist, "Tracemoist"});
			else base.getObjects(new object[]{AxisTmin ,AxisTmax ,AxisdT,AxisRHmin ,AxisRHmax ,AxisdRH, 
					AxisWCmin ,AxisWCmax ,AxisdWC,dXA ,MaterialColorTransparency ,ColorT ,ColorTtrace ,ColorRH ,ColorRHtrace ,ColorWC ,ColorWCtrace,TraceHeat, Tracemoist});
		}
		public bool dataOK(string name, String_NV wMin,String_NV wMax,String_NV dw,out string ertext)
		{
			string s = SC_D.tr(name) + ".\n";
			bool res = SC_D.isOK(s, out ertext, wMin,wMax,dw);
			if (res)
			{
				// Max must be at least 0.1 percent above min; with min 100, a max of 100.05 is
				// rejected.
				if (wMax.Val < 1.001 * wMin.Val)
				{ 
					res = false;
					ertext= s + SC_D.tr("Maximal value must be greater than minimal value") + ".";
				}
				else if ((wMax.Val-wMin.Val)/dw.Val>11)
				{ 
					res = false;
					ertext = s+ SC_D.tr("Increment to small in comparison to max. and min. values") + ".";
				}
			}
			return res;
		}
		/// <summary>
		/// Stops at the first failing axis, so ertext describes only that one; dXA and the colors
		/// are not checked here.
		/// </summary>
		public bool dataOK(out string ertext)  
		{bool res = dataOK("Temperature",AxisTmin,AxisTmax,AxisdT,   out ertext) ;
			if (res) res=dataOK("Relative humidity",AxisRHmin,AxisRHmax,AxisdRH, out ertext);
			if (res) res=dataOK("Water content",AxisWCmin,AxisWCmax,AxisdWC, out ertext);
			return res;
		}
		public override void unitsChanged()
		{
			// Limits and increment use different temperature units because a step is a difference;
			// humidity is unit-free.
			SC_D.CheckIfUnitShouldBeChanged_Val(UNITid.Temperature_Axis,"#0.###",AxisTmin,AxisTmax);
			SC_D.CheckIfUnitShouldBeChanged_Val(UNITid.Temperature_Difference,"#0.###",AxisdT);
			SC_D.CheckIfUnitShouldBeChanged_Val(UNITid.Vapour_content,"#0.###",AxisWCmin,AxisWCmax,AxisdWC);
			SC_D.CheckIfUnitShouldBeChanged_Val(UNITid.Thickness,"#0.###",dXA);
			
		}

	}//class FilmSettings

}//namespace Building_3D

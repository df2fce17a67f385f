/*
 * Time step held as hours, minutes and seconds. It is set from decimal hours or from linked spin
 * controls, and read back as seconds, hours, or a rounded decimal for JSON. CheckData_WUFIplus
 * checks the fields and the total against a maximum.
 */
using System;
using BranoRia;
using TallaNia;

namespace Building_3D
{
    public class d_TimeStep : C_Basic //07-02-09
    {
        public Int_NV hours;
        public Int_NV minutes = new Int_NV("Minutes","min.", 0,0,59);
        public Int_NV seconds = new Int_NV("Seconds", "sec.", 0,0,59);

        /// <summary>
        /// maxh is used only when building the hours field, as its last argument.
        /// </summary>
        public d_TimeStep(int maxh) : base()
        {
            hours = new Int_NV("Hours", "h", 1, 0, maxh);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.PiB || NumGetObjects == Num_GetObjects.PiC)
                base.getObjects(hours,"Hours",minutes,"Minutes",seconds,"Seconds");
            else
                base.getObjects(hours, minutes, seconds);
        }

        /// <summary>
        /// Decimal hours rounded to four places. For example, 1 h 30 min 36 s gives 1 + 0.5 + 0.01
        /// = 1.51.
        /// </summary>
        public Double_N getJSONVal()
        {
            double dTimeStep = hours.Val + minutes.Val / 60.0 + seconds.Val / 3600.0;
            return new Double_N(Math.Round(dTimeStep, 4));
        }

        
        /// <summary>
        /// Uses the TimeSpan components. Hours covers only 0 to 23, so 25.5 gives 1 h 30 min and
        /// the day is dropped, and fractions of a second are dropped. 0.25 gives 0 h 15 min 0 s.
        /// </summary>
        public void setValues(double Hour)
        {
            TimeSpan ts = TimeSpan.FromHours(Hour);
            hours.Val = ts.Hours;
            minutes.Val = ts.Minutes;
            seconds.Val = ts.Seconds;

            return ;
        }

        public void setData(LinkedNumericUpDown lh, LinkedNumericUpDown lm, LinkedNumericUpDown ls)
        {
            lh.setData(hours);
            lm.setData(minutes);
            ls.setData(seconds);
          
        }

    public double getTimeStep_sec()
    {
        return hours.Val * 3600 + minutes.Val * 60 + seconds.Val;
    }

    /// <summary>
    /// getTimeStep_sec returns a double, so the division keeps fractions: 90 s gives 0.025 h.
    /// </summary>
    public double getTimeStep_h()
    {
        return getTimeStep_sec() / 3600;
    }

        public void CheckData_WUFIplus(double maxVal_sec,string TextBefore, object CalcObject)
        {
            if (SC_ProgData.OKcalc)
            {
                SC_ProgData.CheckObject_Calc(new object[]{hours,minutes,seconds},CalcObject,TextBefore, new int[1]);
                
                if (SC_ProgData.OKcalc)
                {
                    double valTS = getTimeStep_sec();
                    // Checked only if the field check left OKcalc true. A total above maxVal_sec,
                    // or below 0.99 s (a zero time step, for example), adds an error.
                    if (valTS > maxVal_sec || valTS < 0.99) SC_ProgData.addErrorText(SC_D.tr("Invalid") + " " + TextBefore, CalcObject, new int[1]);
                }
            }
            
        }

       
    }

}

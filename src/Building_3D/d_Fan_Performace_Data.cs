/*
 * Represents one fan performance point, a pressure drop with its flow, and a list that creates
 * such points; d_Component_AirFlow fits a curve through the list and sends it.
 */
using System;
using System.Windows.Forms;

using BranoRia;
using RS_Forms;
using TallaNia;


namespace Building_3D
{
    public class d_FanPerformanceData : C_Basic
    {
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // Copying to and from storage uses the named keys; every other request gets both
            // values unnamed.
            if (NumGetObjects == Num_GetObjects.n3_DBF_CopyFrom || NumGetObjects == Num_GetObjects.n4_DBF_CopyTo)
            {
                base.getObjects(Pressure, "Pressure", Flow, "Flow");
            }
            else 
                base.getObjects(Pressure, Flow);
        }

        public String_NV Pressure = new String_NV("Pressure drop", UNITid.Pressure, "", 8, 0, 1E10);
        public String_NV Flow = new String_NV("Flow", UNITid.Volume2, "", 8, 0, 1E10);
    }

    public class List_FanPerformanceData : C_BasicArrayList
    {		
	    /// <summary>
	    /// Lets the base list create new entries of this point type.
	    /// </summary>
	    public override Object createObject() 
		{
            return new d_FanPerformanceData();
		}

        /// <summary>
        /// Appends one point, with both values set through setValue_SI.
        /// </summary>
        public void Add_FanPerformanceData(double pressure, double flow)
        {
            d_FanPerformanceData cA = new d_FanPerformanceData();
            cA.Pressure.setValue_SI(pressure);
            cA.Flow.setValue_SI(flow);
            base.Add(cA);
        }
    }
}

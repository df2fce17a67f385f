/*
 * Keeps the per-object boundary-condition records in a list that creates them, gets and sets their
 * IDs, and finds them by object ID and orientation. Also holds the colour-scale limits for
 * temperature, relative humidity and water content in the 3D display.
 */
using BranoRia;
using TallaNia;
using System.Windows.Forms;

namespace Building_3D
{
    public class List_BoundaryConditionTo3DObjects : C_BasicArrayList
    {
        public override object createObject()
        {
            return new d_BoundaryConditionTo3DObjects();
        }

        public override int getIdentNrOfObject(object o)
        {
            return ((d_BoundaryConditionTo3DObjects)o).IdentNr.Val;
        }

        public override void setIdentNrToObject(int IdentNr, object o)
        {
            ((d_BoundaryConditionTo3DObjects)o).IdentNr.Val = IdentNr;
        }
        /// <summary>
        /// Matches the object ID exactly and inclination and azimuth within 0.1. The loop does not
        /// stop at the first match, so the last match is returned, or null if none.
        /// </summary>
        public d_BoundaryConditionTo3DObjects getBC(int idnrO, double inclination, double azimuthN)
        {            
            d_BoundaryConditionTo3DObjects bco = null;
            foreach (d_BoundaryConditionTo3DObjects b in this)
            {
                if ((b.IdentNrObject.Val == idnrO) &&
                    (SC_D.NearlyEqual(b.Inclination.Val, inclination, 0.1)) &&
                    (SC_D.NearlyEqual(b.AzimuthN.Val, azimuthN, 0.1)))
                    bco = b;
            }
            return bco;
        }
    }

    public class d_TempratureScaleTo3DObjects : C_Basic
    {
        public String_NV Tmin = new String_NV("T min", UNITid.temperature, -5.0, 5, -50, 50.0);
        public String_NV Tmax = new String_NV("T max", UNITid.temperature, 25.0, 5, -50, 1000.0);
        public String_NV RHmin = new String_NV("RH min", UNITid.relhumidity, 0.0, 5, 0, 100);
        public String_NV RHmax = new String_NV("RH max", UNITid.relhumidity, 100.0, 5, 0, 100);
        public String_NV WCmin = new String_NV("WC min", UNITid.watercont_mass, 0.0, 5,0, 1000);
        public String_NV WCmax = new String_NV("WC max", UNITid.watercont_mass, 500.0, 5, 0, 1000);
        public Int_NV DisplaySelect = new Int_NV("Choice", 1, SC_ProgData.indexList3D_T_RH_WC, null);
        /// <summary>
        /// Load and Copy persist only the temperature limits; the humidity, water-content and
        /// display-choice fields take part only in untagged passes.
        /// </summary>
        public override void getObjects(BranoRia.Num_GetObjects NumGetObjects)
        {
            if ((NumGetObjects == Num_GetObjects.Load) || (NumGetObjects == Num_GetObjects.Copy))
            {
                getObjects(Tmin, "Tmin", Tmax, "Tmax");
            }
            else
                getObjects(Tmin,Tmax, RHmin,RHmax, WCmin,WCmax, DisplaySelect);
        }
    }
}

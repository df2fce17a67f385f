/*
 * One point of a user-defined moisture load curve, pairing a temperature with a load; modes 3 and
 * 4 pass both with names.
 */
using BranoRia;

namespace Building_3D
{
    public class d_EN13788_MoistureLoad : BranoRia.C_Basic
    {
        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == (Num_GetObjects)3 || NumGetObjects == (Num_GetObjects)4)
                this.getObjects(this.Temperature, "Temperature", this.MoistLoad, "MoistureLoad");
            else
                this.getObjects(this.Temperature, this.MoistLoad);
        }

        /// <summary>
        /// Both start empty; the temperature is limited to -20 to 30, the x range of the template
        /// diagram.
        /// </summary>
        public String_NV Temperature = new String_NV("Temperature", UNITid.Temperature, "", 6, -20.0, 30.0);
        public String_NV MoistLoad = new String_NV("Moisture load", UNITid.EN13788, "", 7, 0.0, 100.0);
    }
}

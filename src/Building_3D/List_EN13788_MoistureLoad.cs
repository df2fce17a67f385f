/*
 * A list whose new entries are blank d_EN13788_MoistureLoad points.
 */
namespace Building_3D
{
    public class List_EN13788_MoistureLoad : BranoRia.C_BasicArrayList
    {
        public override object createObject()
        {
            return new d_EN13788_MoistureLoad();
        }
    }
}

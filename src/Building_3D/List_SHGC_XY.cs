/*
 * Keeps a list of incident-angle records that are either window SHGC values or one pane layer's
 * absorption values, chosen by coWindowLayerAbsorption. The flag picks the table that the read
 * query uses, and the values that new items and saved items are given. Set the flag and Layer_Nr
 * before reading or saving.
 */
namespace Building_3D
{
    public class List_SHGC_XY : BranoRia.C_BasicArrayList
    {
        public int Layer_Nr;

        public List_SHGC_XY()
        {
        }

        /// <summary>
        /// New items copy this flag in createObject, so set it before items are created.
        /// </summary>
        public bool coWindowLayerAbsorption = false;

        public override object createObject()
        {
            d_SHGC_XY ad_SHGC_XY = new d_SHGC_XY();

            ad_SHGC_XY.coWindowLayer = this.coWindowLayerAbsorption;
            return ad_SHGC_XY;
        }

        /// <summary>
        /// Scans the whole list without breaking, so it returns the last match, or -1. Both angles
        /// must be OK.
        /// </summary>
        public int indexAngle(d_SHGC_XY dshgc)
        {
            int ret = -1;

            int num = 0;
            while (num < this.Count)
            {
                d_SHGC_XY tmp = (d_SHGC_XY)this[num];
                if (tmp.Angle.Val == dshgc.Angle.Val && tmp.Angle.OK && dshgc.Angle.OK)
                {
                    ret = num;
                }

                num = checked(num + 1);
            }

            return ret;
        }

        public override string getSQLcommand_ReadDataFromDB()
        {
            if (coWindowLayerAbsorption)
            {
                // Absorption rows are filtered by window and Layer_Nr, while SHGC rows are
                // filtered only by window. Both are sorted by Incident_Angle.
                return "SELECT * FROM WP_Window_Pane_AngleAbsorption WHERE Window_Nr = " + SC_DBActParams.IDNrDB.ToString() + " AND  Layer_Nr = " + this.Layer_Nr.ToString() + "  ORDER BY Incident_Angle";
            }
            else
            {
                return "SELECT * FROM WP_Window_AngleSHGC WHERE Window_Nr = " + SC_DBActParams.IDNrDB.ToString() + "  ORDER BY Incident_Angle";
            }
        }

        public override void WriteToDB()
        {
            if (coWindowLayerAbsorption)
            {
                int num = 0;
                while (num < this.Count)
                {
                    d_SHGC_XY dSHGC_XY = (d_SHGC_XY)this[num];

                    // Each item gets this list's layer number and the absorption flag before the
                    // base save.
                    dSHGC_XY.Layer_Nr = Layer_Nr;
                    dSHGC_XY.coWindowLayer = true;
                    num = checked(num + 1);
                }
            }
            else
            {
                // In SHGC mode, deleteFromTables is called on WP_Window_AngleSHGC for the current
                // window before the base save.
                JALLELIO.SC_ADO.deleteFromTables("Window_Nr = " + SC_DBActParams.IDNrDB.ToString(), new string[] { "WP_Window_AngleSHGC" });
            }

            base.WriteToDB();
        }
    }

}

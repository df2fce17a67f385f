using BranoRia;

namespace Building_3D
{
    /// <summary>
    /// Results of an HVAC system: the system definition they were calculated with and the results
    /// of its devices and distribution elements.
    /// </summary>
    public class d_HVACsysResults : C_Basic
    {
        public Int_N definition = new Int_N(-1);
        public List_HVACdeviceResults ListDevResults = new List_HVACdeviceResults();

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.LoadSaveXML || NumGetObjects == Num_GetObjects.LoadSaveXMLDB)
                getObjects(definition, "Definition", ListDevResults, "DeviceResults", "DeviceResult");
            else
                getObjects(definition, ListDevResults);
        }

        /// <summary>
        /// Count of the columns the film of the system shows, as it places them: solar collector
        /// or cooling fountain, radiator or TABS, tank, boiler or heat pump.
        /// </summary>
        public int getCountDeviceFilm()
        {
            int maxColumn = 0;
            foreach (d_HVACdeviceResults ddr in ListDevResults)
            {
                int k = ddr.kind_dll.Val;
                int col = -1;
                if (k == 5 || k == 1100) col = 0;
                else if (k == 100 || k == 200) col = 1;
                else if (k == 6 || k == 7) col = definition.Val == 101 ? 1 : 2;
                else if (k == 2) col = definition.Val == 101 ? 2 : 3;
                else if (k == 1) col = 3;
                if (col > maxColumn) maxColumn = col;
            }
            return maxColumn + 1;
        }
    }
}

using System.Collections.Generic;
using BranoRia;

namespace Building_3D
{
    /// <summary>
    /// The values of one hour of a universal profile (kinds above 100): one value per data
    /// definition of the profile, built from the definition's template.
    /// </summary>
    public class d_HourDataUniversal : C_Basic
    {
        public d_PeriodsProfilesUniversal def;
        public List<C_BaseData_N> listData = new List<C_BaseData_N>();

        public d_HourDataUniversal(d_PeriodsProfilesUniversal def)
        {
            this.def = def;
            if (def != null)
            {
                foreach (d_PeriodsProfilesUniversal.d_DataDefinition dd in def.listAdditionalData)
                    listData.Add(dd.newData());
            }
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // The named lists carry the XML name of each definition.
            if (NumGetObjects == Num_GetObjects.LoadSaveXML || NumGetObjects == Num_GetObjects.LoadSaveXMLDB)
            {
                for (int i = 0; i < listData.Count; i++)
                    getObjects(listData[i], def.listAdditionalData[i].NameXML);
            }
            else
            {
                foreach (C_BaseData_N d in listData) getObjects(d);
            }
        }
    }
}

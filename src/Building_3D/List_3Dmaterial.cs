using System.Data.OleDb;
using BranoRia;

namespace Building_3D
{
    /// <summary>
    /// Materials of 3D objects and of the parts of frame assemblies, found by their IdentNr.
    /// </summary>
    public class List_3Dmaterial : C_BasicArrayList
    {
        public override object createObject()
        {
            return new d_3Dmaterial();
        }

        public override int getIdentNrOfObject(object o)
        {
            return ((d_3Dmaterial)o).IdentNr.Val;
        }

        public override void setIdentNrToObject(int IdentNr, object o)
        {
            ((d_3Dmaterial)o).IdentNr.Val = IdentNr;
        }

        /// <summary>
        /// Position of the material with IdentNr, -1 if there is none.
        /// </summary>
        public int getIndex_3Dmaterial(int IdentNr)
        {
            for (int i = 0; i < Count; i++)
                if (((d_3Dmaterial)this[i]).IdentNr.Val == IdentNr) return i;
            return -1;
        }

        /// <summary>
        /// The 3D material with the same data as Material; a new one if there is none yet.
        /// </summary>
        public d_3Dmaterial Get_Add_3DMaterial(d_Material Material)
        {
            foreach (d_3Dmaterial dm in this)
                if (dm.Material.IdenticalAs(Material)) return dm;
            d_3Dmaterial dmNew = (d_3Dmaterial)createObject();
            dmNew.Material.Assign(Material);
            Add(dmNew);
            if (!AllElements_UniqueIdentNr) dmNew.IdentNr.Val = getFreeNr();
            return dmNew;
        }

        /// <summary>
        /// The materials of an assembly in the database: table WP_Construction_Material_Exchange,
        /// Layer_Index -1 and Code_Value 4, the material number in Value_ and the IdentNr in
        /// Index_Order. Reading replaces the list.
        /// </summary>
        public void ReadWriteToDB_(bool coRead, int idConstr)
        {
            string sTable = "WP_Construction_Material_Exchange";
            const int layerIndex = -1;
            const int codeValue = 4;
            if (coRead)
            {
                Clear();
                string s = "SELECT * FROM " + sTable + " WHERE Construction_Nr = ? AND Layer_Index = ? AND Code_Value = ? ORDER BY Index_Order";
                OleDbCommand command = new OleDbCommand(s, JALLELIO.SC_ADO.OleDbConnection_);
                command.Parameters.AddWithValue("@Construction_Nr", idConstr);
                command.Parameters.AddWithValue("@Layer_Index", layerIndex);
                command.Parameters.AddWithValue("@Code_Value", codeValue);
                OleDbDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    d_3Dmaterial dm = (d_3Dmaterial)createObject();
                    base.Add(dm);
                    dm.IdentNr.Val = System.Convert.ToInt32(reader["Index_Order"]);
                    dm.Material.IDNr_DB.Val = (int)System.Convert.ToDouble(reader["Value_"]);
                }
                reader.Close();
                foreach (d_3Dmaterial dm in this) dm.Material.ReadFromDB();
            }
            else
            {
                string s = "INSERT INTO " + sTable + " (Construction_Nr, Layer_Index, Code_Value, Value_, Index_Order) VALUES (?, ?, ?, ?, ?)";
                foreach (d_3Dmaterial dm in this)
                {
                    // Only materials of the database can be referred to.
                    if (dm.Material.IDNr_DB.Val <= 0) continue;
                    OleDbCommand command = new OleDbCommand(s, JALLELIO.SC_ADO.OleDbConnection_);
                    command.Parameters.AddWithValue("@Construction_Nr", idConstr);
                    command.Parameters.AddWithValue("@Layer_Index", layerIndex);
                    command.Parameters.AddWithValue("@Code_Value", codeValue);
                    command.Parameters.AddWithValue("@Value_", (double)dm.Material.IDNr_DB.Val);
                    command.Parameters.AddWithValue("@Index_Order", dm.IdentNr.Val);
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}

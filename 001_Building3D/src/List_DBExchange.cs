using BranoRia;

namespace Building_3D
{
    /// <summary>
    /// Database records of one kind (ArtDB of d_DB).
    /// </summary>
    public class List_DBExchange : C_BasicArrayList
    {
        public int ArtDB;

        public List_DBExchange(int ArtDB)
        {
            this.ArtDB = ArtDB;
        }

        public override object createObject()
        {
            return new d_DB(ArtDB);
        }
    }
}

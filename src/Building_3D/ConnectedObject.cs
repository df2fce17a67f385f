namespace Building_3D
{
    public class ConnectedObject
    {
        /// <summary>
        /// Holds either a room or an HVAC device; dr and dhd cast it, so reading the wrong one
        /// throws an invalid cast.
        /// </summary>
        public object o;
        public string name;  //the name of the object, not necessarily identical with dPH_Room.get_Name()!!!
        
        public dPH_Room dr { get { return (dPH_Room)o; } set { o = value; } }
        public d_HVACdevice dhd { get { return (d_HVACdevice)o; } set { o = value; } }
        
        public BranoRia.Bool_N BoolAux = new BranoRia.Bool_N(false);  //can be used when rooms are associated to stacks and the Bool indicates if room already associated!
    }
}

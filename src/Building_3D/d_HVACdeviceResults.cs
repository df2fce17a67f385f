using BranoRia;

namespace Building_3D
{
    /// <summary>
    /// The curves a device or distribution element of an HVAC system produces in one calculation:
    /// the range indexFirstCurve..indexLastCurve of the variant's curves, the engine kind of the
    /// element and additional numbers the film of the system needs.
    /// </summary>
    public class d_HVACdeviceResults : C_Basic
    {
        public Int_N kind_dll = new Int_N(-1);
        public Int_N IdentNrZone = new Int_N(-1);
        public Int_N indexFirstCurve = new Int_N(-1);
        public Int_N indexLastCurve = new Int_N(-1);
        public String_N Name = new String_N("");
        public C_SimpleArrayList ListData = new C_SimpleArrayList(kindSimpleArrayList.double_);

        // set by the film of the system
        public d_HVACsys dhs;
        public C_FilmColorRect fcr;

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.LoadSaveXML || NumGetObjects == Num_GetObjects.LoadSaveXMLDB)
                getObjects(kind_dll, "KindDll", IdentNrZone, "IdentNrZone", indexFirstCurve, "IndexFirstCurve",
                    indexLastCurve, "IndexLastCurve", Name, "Name", ListData, "Data", "Value");
            else
                getObjects(kind_dll, IdentNrZone, indexFirstCurve, indexLastCurve, Name, ListData);
        }

        public override string ToString()
        {
            return Name.s;
        }

        /// <summary>
        /// A result page with one diagram holding all curves of the element.
        /// </summary>
        public void generateGraphics(int IdentNrSystem, d_Graph graph)
        {
            if (indexFirstCurve.Val < 0 || indexLastCurve.Val < indexFirstCurve.Val) return;
            if (indexLastCurve.Val >= graph.ListCurves.Count) return;
            string s = Name.s;
            if (s == "") s = ((d_Curve)graph.ListCurves[indexFirstCurve.Val]).Name.s;
            d_Page dp = graph.NewPage(s, IdentNrSystem, 5, -1);
            d_Curve dc0 = (d_Curve)graph.ListCurves[indexFirstCurve.Val];
            d_Diagram dd = dp.AddDiagram(graph.makeDiagram(s, 0, (UNITid)dc0.UNITid_.Val, UNITid.No_Unit, s, 5, IdentNrSystem, -1));
            for (int i = indexFirstCurve.Val; i <= indexLastCurve.Val; i++)
            {
                d_Curve dc = (d_Curve)graph.ListCurves[i];
                dd.AddCurvedraw(1, dc.Name.s, dc.Name.s, d_Graph.getColor(i - indexFirstCurve.Val), -1, i);
            }
            graph.SetGraphAfterGenerated_(dd, "");
        }
    }
}

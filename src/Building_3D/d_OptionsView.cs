/*
 * Holds the 3D-view display options and the surface colour table, and turns a surface
 * identification number into a colour. The constructor sets up two colour lists. The built-in list
 * holds entries numbered 1 to 14, filled by FullFillColors. The user list takes numbers from 1001
 * upward. getColor depends on that split: it sends numbers above 1000 to the user list and all
 * others to the built-in list. getObjects passes every option field to the base class.
 */
using System.Drawing;
using BranoRia;
namespace Building_3D
{
    public class d_OptionsView : C_Basic {
        public Int_NV Tranparency_Percent = new Int_NV("Transparency", "%", 60, 0, 100);
        public List_ColorSurface ListColorSurface = new List_ColorSurface();
        public List_ColorSurface ListColorSurfaceUserDef = new List_ColorSurface();
        public Int_NV ComponentsAdjoinedToZone = new Int_NV("Components adjoined to zone (3D-view)", 1, SC_ProgData.indexList_ViewAdjonedComponts);
        public Int_NV ViewInsideOutsideEditOpenings = new Int_NV("View when editing openings/windows", 1, SC_ProgData.indexList_ViewEditOpeningsInsideOutside);
        public Int_NV CommentsOnForms = new Int_NV("Comments", 4, SC_ProgData.IndexList_CommentsOnFormsOptions);
        public Int_N SizeVertices = new Int_N(2);
        public Color_N BkgColor3Dvizualisation = new Color_N(Color.Black, "Background color 3D-vizualization");
        public C_SimpleArrayList AddInfo = new C_SimpleArrayList(kindSimpleArrayList.Int_NV);

        public d_OptionsView() {
            // for listsColorSurface
            ListColorSurfaceUserDef.SetMinUniqeIdentNr(1001);
            // Fills the built-in table. The 1001 start set just above keeps user numbers clear of
            // these entries, which is what the > 1000 test in getColor relies on.
            FullFillColors();
            AddInfo.Add(20, 20, 400, 400, 300, 35);
            SC_ProgData.setHintNrs(this);
        }

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            base.getObjects(Tranparency_Percent, ListColorSurface, ListColorSurfaceUserDef, ComponentsAdjoinedToZone, ViewInsideOutsideEditOpenings,
                SizeVertices, BkgColor3Dvizualisation, CommentsOnForms, AddInfo);
        }
      
        public void FullFillColors() {
            // Clearing first means a repeat call restores these defaults, and the user-defined
            // list is not touched.
            ListColorSurface.Clear();
            ListColorSurface.addColorSurface(1, "Outer wall, inner surface", Color.White);
            ListColorSurface.addColorSurface(2, "Outer wall, external surface", Color.LightYellow);
            ListColorSurface.addColorSurface(3, "Inner wall", Color.White);
            ListColorSurface.addColorSurface(4, "Window", Color.Cyan);
            ListColorSurface.addColorSurface(5, "Floor", Color.Brown);
            ListColorSurface.addColorSurface(6, "Ceiling", Color.White);
            ListColorSurface.addColorSurface(7, "Sloped roof, external surface", Color.Red);
            ListColorSurface.addColorSurface(8, "Sloped roof, inner surface", Color.White);
            ListColorSurface.addColorSurface(9, "Sloped roof, thatch", Color.Brown);
            ListColorSurface.addColorSurface(10, "Flat roof, external surface", Color.Gray);
            ListColorSurface.addColorSurface(11, "Flat roof, inner surface", Color.LightGray);
            ListColorSurface.addColorSurface(12, "Surface contacting ground", Color.LightGray);
            ListColorSurface.addColorSurface(13, "Ground above", Color.Green);
            ListColorSurface.addColorSurface(14, "Ground beneath", Color.Olive);
        } // method

      
        public Color getColor(int IdentNr) {
            Color color_ = Color.White;
            d_ColorSurface aColorSurface;
            // For example, 1005 is looked up in the user list, and 4 is looked up in the built-in
            // list, which after FullFillColors gives Cyan.
            if (IdentNr > 1000) aColorSurface = (d_ColorSurface)ListColorSurfaceUserDef.getObjectWithNr(IdentNr);
            else aColorSurface = (d_ColorSurface)ListColorSurface.getObjectWithNr(IdentNr);
            // If no entry matches the number, the result stays White.
            if (aColorSurface != null) color_ = aColorSurface.color_.Val;
            return color_;
        }
    } // class
} // namespace

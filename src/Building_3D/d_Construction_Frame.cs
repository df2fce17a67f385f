/*
 * Wraps a d_3DobjectBasic that holds a construction's divisions, blocks and materials. SetCalcErgs
 * fills result objects with its thermal resistance, thickness and four thermal capacities.
 * CreateOutPut lays out the divisions, the graph and a material table inside one framed output
 * group. FrameOfLayers builds such an object from a layered construction, one division and one
 * block per layer, and changeFrom_ConstrLayers uses it with the project's material list.
 */
using BranoRia;
using RS_Output;

namespace Building_3D
{
    public class d_Construction_Frame : C_Basic
    {
        public d_3DobjectBasic O3DBasic = new d_3DobjectBasic(true, null);

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // Only O3DBasic is handed to the base class; its own members are reached through it.
            base.getObjects(this.O3DBasic);
        }

        public override void ReadFromDB()
        {
        }

        public void SetCalcErgs(C_Erg ThermalResistance,
          C_Erg ThermalCap10cm_i, C_Erg ThermalCap10cm_e,
            C_Erg ThermalCap3cm_i, C_Erg ThermalCap3cm_e, C_Erg Thickness)
        {
            // The EN 6946 resistance is stored together with the ok flag and the error text, so an
            // invalid object still yields a result carrying its message.
            ThermalResistance.setData_SI(O3DBasic.ok.Val,
                O3DBasic.ThermaResistance_EN6946,
                O3DBasic.erText.s, 3);


            // true fills the _i results and false the _e results, each at a depth of 0.1 and then
            // 0.03.
            O3DBasic.Calc_ThermalCapacity(true, 0.1, ThermalCap10cm_i);
            O3DBasic.Calc_ThermalCapacity(false, 0.1, ThermalCap10cm_e);

            O3DBasic.Calc_ThermalCapacity(true, 0.03, ThermalCap3cm_i);
            O3DBasic.Calc_ThermalCapacity(false, 0.03, ThermalCap3cm_e);

            // Thickness is the sum of the x division distances, valid only as far as okDivisions
            // says.
            Thickness.setData_SI(O3DBasic.okDivisions.Val, O3DBasic.ListDivX.sumDistance,
                O3DBasic.erText.s);
        }

        /// <summary>
        /// assembles ouptut
        /// </summary>
        /// <param name="ytopRectangle">y-coordinate of top of rectangle</param>
        /// <param name="HeightRectangle">height of rectangle</param>
        /// <param name="WidthLeft">width of left part</param>
        /// <param name="WidthGraph">width of graph part</param>

        public void CreateOutPut(double ytopRectangle, double HeightRectangle,
     double WidthLeft, double WidthGraph, C_OutputPredefined OutputPredefined)
        {
            double height;


            // Materials

            List_3Dmaterial List3Dmaterial = new List_3Dmaterial();
            // Only project materials used by this object go into the table, in the order of the
            // project list.
            foreach (d_3Dmaterial Material in SC_ProgData.d.List3Dmaterial)
            {
                if (O3DBasic.MaterialNrIncluded(Material.IdentNr.Val))
                    List3Dmaterial.Add(Material);
            }

            OutputPredefined.NewText(0.2, ytopRectangle + HeightRectangle - 0.5, (SC_D.tr("Division")));

            // height returns the space the division block takes; the graph, the table and the
            // frame below are shifted by it.
            O3DBasic.CreateOutPut_Divisions(0, ytopRectangle + HeightRectangle, 10, OutputPredefined, out height);

            O3DBasic.CreateOutPut(WidthLeft + 0.1, ytopRectangle + 0.3, WidthGraph,
                 HeightRectangle + height - 0.1, OutputPredefined);

            Output_Table Material2 = OutputPredefined.NewTable("", SC_D.tr("Continue"), 1.1, 0.65,
                   new string[]{SC_D.tr("Nr."), SC_D.tr("Material/Layer~(inner to outer)"), "#r|~[kg/m3]",
                        "c~[J/kg]", "#l|~[W/mK]", SC_D.tr("Color")},
                        new double[] { 0.7, 9.7, 1.6, 1.6, 1.6, 1.8 },
                        new int[] { 0, 1, 2, 3, 4, 5 },
                        List3Dmaterial, (Num_GetObjects)(SC_C.Anz_Num_DisplayAlways + 2), 1, new int[1]
                   );

            Material2.X = 0;
            Material2.Y = ytopRectangle + HeightRectangle + height + 0.6;
            Material2.dYTop = 0;
            OutputPredefined.NewText(0.2, Material2.Y - 0.5, (SC_D.tr("Materials")));

            // Measured from ytopRectangle, not absolute: 1.1 and 0.65 match the header and row
            // heights passed to NewTable. Example: HeightRectangle 5, height 2, three materials
            // gives 5 + 2 + 0.6 + 1.1 + 1.95 = 10.65.
            double yBottom = HeightRectangle + height + 0.6 + 1.1 + 0.65 * List3Dmaterial.Count;

            OutputPredefined.NewRectangle(0, ytopRectangle, 17.0, yBottom);
            OutputPredefined.EndGroup(yBottom, 17.0, 0, 0, false);
        }

        public void changeFrom_ConstrLayers(d_Construction_Layers cl)
        {
            // Replaces the whole object, so any divisions or blocks it held before are dropped.
            O3DBasic = FrameOfLayers(cl, SC_ProgData.d.List3Dmaterial);
        }

        /// <summary>
        /// The frame of the layers, its materials looked up in or added to list3Dmaterial (the
        /// project's, or the 3D object editor's own for a layered assembly).
        /// </summary>
        public static d_3DobjectBasic FrameOfLayers(d_Construction_Layers cl, List_3Dmaterial list3Dmaterial)
        {
            d_3DobjectBasic O3DBasic = new d_3DobjectBasic(true, null);
            // The fresh object is emptied so that it holds only the layers added below.
            O3DBasic.ListDivX.Clear();
            O3DBasic.List3DqauaderBasic.Clear();
            d_3Ddivision division;
            d_3Dmaterial dm3D;
            d_3DqauaderBasic o3DqauaderBasic;
            foreach (d_ConstructionLayer constructionLayer in cl.ListConstructionLayer)
            {
                // Each layer adds one x division as thick as the layer, in the order of
                // ListConstructionLayer.
                division = new d_3Ddivision(true);
                division.distance.Assign(constructionLayer.Thickness);
                O3DBasic.ListDivX.Add(division);

                // The material is looked up in the list or added there, so the blocks refer
                // to list entries.
                dm3D = list3Dmaterial.Get_Add_3DMaterial(constructionLayer.Material);
                o3DqauaderBasic = new d_3DqauaderBasic();
                // The block points to its material three ways: by IdentNr, by the material object
                // and by the list entry.
                o3DqauaderBasic.kind.Val = 1;
                o3DqauaderBasic.IdentNr_Object.Val = dm3D.IdentNr.Val;
                o3DqauaderBasic.o = dm3D.Material;
                o3DqauaderBasic.dm3D = dm3D;
                O3DBasic.List3DqauaderBasic.Add(o3DqauaderBasic);
            }

            // AfterLoad runs only after all divisions and blocks exist, with the same list the
            // materials were taken from.
            O3DBasic.AfterLoad(list3Dmaterial);
            return O3DBasic;
        }


    }
}

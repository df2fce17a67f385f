/*
 * Keeps monitor positions inside a layered construction, each holding a layer index, grid node
 * indexes, a declared and an effective distance from the layer's left face, and a display name and
 * colour. The list keeps layer indexes aligned when layers are removed or inserted.
 * ActualizeIndexes rebuilds each position's grid nodes, effective distance, name and colour from
 * the current layer thicknesses and grid edges through getIndexes, and drops positions that no
 * longer fit. Removals mark entries null during the scan and compact once afterwards with
 * RemoveNullObjects.
 */
using BranoRia;
using System;

namespace Building_3D {
    public class d_Component_MonPos : C_Basic {
        public override void getObjects(Num_GetObjects NumGetObjects) {
            // Ges_003 and Ges_004 pass only the name, layer index and declared distance, each
            // followed by a label string; every other mode passes all seven fields unlabeled.
            if (NumGetObjects == Num_GetObjects.Ges_003 || NumGetObjects == Num_GetObjects.Ges_004) {
                base.getObjects(
                    name, "Name",
                    IndexLayer, "IndexLayer",
                    distanceLayerLeftDeclared_m, "DistanceLeft"
                );
            } else {
                base.getObjects(
                    IndexLayer, IndexGridLayer, IndexGridGlob,
                    distanceLayerLeft_m, distanceLayerLeftDeclared_m, name, color
                );
            }
        }

        /// <summary>
        /// ActualizeIndexes overwrites IndexGridLayer, IndexGridGlob and distanceLayerLeft_m, while
        /// distanceLayerLeftDeclared_m is only read there as the requested offset into the layer.
        /// </summary>
        public Int_N    IndexLayer = new Int_N(-1);
        public Int_N    IndexGridLayer =    new Int_N(-1);
        public Int_N    IndexGridGlob =    new Int_N(-1);
        public Double_N distanceLayerLeft_m = new Double_N(-0.1);
        public Double_N distanceLayerLeftDeclared_m = new Double_N(-0.1);
        public String_N name = new String_N("");
        public Color_N  color = new Color_N(System.Drawing.Color.Black);

        public d_Component_MonPos() {
            SC_ProgData.setHintNrs(this);
        }
    }

    public class List_Component_MonPos : C_BasicArrayList {
        public List_Component_MonPos() { }
        public override object createObject() {
            return new d_Component_MonPos();
        }

        /// <summary>
        /// Drops every entry matching both indexes, not just the first, and returns true if at
        /// least one was dropped.
        /// </summary>
        public bool ExistsRemoveMP(int indexLayer, int indexGridLayer) {
            bool onket = false;
            d_Component_MonPos dCMP;
            for (int i = 0; i < Count; i++) {
                dCMP = (d_Component_MonPos)this[i];
                if (dCMP.IndexLayer.Val == indexLayer && dCMP.IndexGridLayer.Val == indexGridLayer) {
                    this[i] = null;
                    onket = true;
                }
            }
            RemoveNullObjects();
            return onket;
        }

        //removing of a layer -> removing the monitor position which is assigned to this layer
        public void LayerRemoved(int indexLayer) {
            d_Component_MonPos dCMP;
            for (int i = 0; i < Count; i++) {
                dCMP = (d_Component_MonPos)this[i];
                // Entries above the removed layer shift down by one so they still refer to the
                // same layer, e.g. removing layer 2 turns index 3 into 2.
                if (dCMP.IndexLayer.Val == indexLayer) this[i] = null;
                else if (dCMP.IndexLayer.Val > indexLayer) dCMP.IndexLayer.Val--;
            }
            RemoveNullObjects();
        }

        //inserting of a layer -> incre indexes of the monitor positions which are assigned to this layer
        public void LayerInserted(int indexLayer) {
            d_Component_MonPos dCMP;
            for (int i = 0; i < Count; i++) {
                dCMP = (d_Component_MonPos)this[i];
                // Uses >= so an entry on the insertion index moves up with its layer, e.g.
                // inserting at 1 turns 1 into 2 and leaves 0 unchanged.
                if (dCMP.IndexLayer.Val >= indexLayer) dCMP.IndexLayer.Val++;
            }
        }

        /// <summary>
        /// Returns false when no grid edge lies strictly left of both xGlob and the layer's xLeft.
        /// </summary>
        public bool getIndexes(double xGlob, double[] Grid_Xleft,
                                d_ConstructionLayer dCL_Act,
                                out int indexGridGlob, out int indexGridLayer, out double xLok) {
            bool onket = false;
            indexGridGlob = -1;
            indexGridLayer = -1;
            xLok = 0;
            for (int i = 0; i < Grid_Xleft.Length; i++) {
                if (Grid_Xleft[i] < xGlob) indexGridGlob = i;
                // Later matches overwrite earlier ones, so each index ends as the last edge
                // strictly below its coordinate.
                if (Grid_Xleft[i] < dCL_Act.xLeft) indexGridLayer = i;
            }
            onket = (indexGridGlob > -1 && indexGridLayer > -1);
            if (onket) {
                indexGridGlob++;
                indexGridLayer++;
                //indexGridGlob nicht in dieser Schicht?
                if (dCL_Act.Nr_Layer > 1) indexGridLayer = indexGridGlob - indexGridLayer; //->Gitterknoten in Schicht
                else indexGridLayer = indexGridGlob;

                // Example with Nr_Layer above 1: edges {0, 0.01, 0.02, 0.03}, xLeft 0.015 and
                // xGlob 0.025 give 2 and 1, then 3 and 2, layer offset 1, and xLok (0.03+0.02)/2 -
                // 0.015 = 0.01.
                xLok = (Grid_Xleft[indexGridGlob] + Grid_Xleft[indexGridGlob - 1]) / 2 - dCL_Act.xLeft;
                if (xLok > dCL_Act.Thickness.Val) xLok = dCL_Act.Thickness.Val;
                // The distance is clamped to between 1e-15 and the layer thickness.
                if (xLok < 1e-15) xLok = 1e-15;
            }
            return onket;
        }

        public void ActualizeIndexes(double[] Grid_Xleft, d_Construction_Layers d_CL) {
            int iL, iGL, iGGl;
            double xRemaining;
            d_Component_MonPos dCMP;
            d_ConstructionLayer dCL_Act;
            for (int i = 0; i < Count; i++) {
                dCMP = (d_Component_MonPos)this[i];
                iL = dCMP.IndexLayer.Val;
                //Layer still existing ?
                if (iL < d_CL.ListConstructionLayer.Count) {
                    // Positions whose layer index is at or beyond the layer count are dropped in
                    // the outer else.
                    dCL_Act = (d_ConstructionLayer)d_CL.ListConstructionLayer[iL];
                    if (dCMP.distanceLayerLeft_m.Val > dCL_Act.Thickness.Val) this[i] = null;
                    else {
                        //find position of this layer
                        xRemaining = 0;
                        for (int j = 0; j < iL; j++)
                            xRemaining += ((d_ConstructionLayer)d_CL.ListConstructionLayer[j]).Thickness.Val;
                        // getIndexes reads xLeft, so the summed thickness of all preceding layers
                        // is stored on the layer before the call.
                        dCL_Act.xLeft = xRemaining;
                        // xRemaining is reused as the out value and afterwards holds the
                        // cell-midpoint distance into the layer.
                        if (getIndexes(xRemaining + dCMP.distanceLayerLeftDeclared_m.Val, Grid_Xleft, dCL_Act,
                                out iGGl, out iGL, out xRemaining)) {
                            dCMP.IndexGridLayer.Assign(iGL);
                            dCMP.IndexGridGlob.Assign(iGGl);
                            dCMP.distanceLayerLeft_m.Assign(xRemaining);
                            // Material name plus distance in centimetres with up to two decimals,
                            // e.g. 0.0123 m becomes 1.23 cm.
                            dCMP.name.s = dCL_Act.Material.Name.s + ", " + (xRemaining * 100).ToString("#0.##") + " cm";
                            dCMP.color.Val = dCL_Act.Material.ColorMat.Val;
                            if (dCMP.color.Val == System.Drawing.Color.White) dCMP.color.Val = System.Drawing.Color.LightGray;
                        }
                        else this[i] = null;
                    }
                }
                else this[i] = null;
            }
            // Compacting once after the loop keeps the loop's indexes valid while entries are
            // nulled.
            RemoveNullObjects();
        }

    }
}

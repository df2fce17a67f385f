/*
 * Describes one box-shaped cell of a 3D object: its kind, the material, zone, climate or boundary
 * condition it refers to, and its position, size and face flags. getMatBoundaryCond resolves
 * IdentNr_Object into the referenced object and its color, and can count the usage and assign DLL
 * indices. draw3D renders the translucent or opaque faces selected by the coXm1…coZp1 flags, along
 * with their border edges. DrawTemperaturePixels fills the cell's pixel rectangle in a result
 * bitmap with colors sampled from the DLL. getMatBoundaryCond has to run first, because drawing
 * and sampling read the coMat and color values it sets.
 */
using System;
using System.Linq;
using System.Drawing;

using OpenTK.Graphics.OpenGL;
using OpenTK.Platform;

using BranoRia;
using RS_Output;

namespace Building_3D
{
    /// <summary>
    ///Acts as a cuboid for all kinds of objects.<br/>
    ///The kind property defines the further meaning:
    ///<list type="bullet">
    ///  <item> kind 0 - not defined</item>
    ///  <item> kind 1 - XYZ are material</item>
    ///  <item> kind 2 - XYZ are zones</item>
    ///  <item> kind 3 - XYZ are adiabatic</item>
    ///  <item> kind 4 - XYZ are climate</item>
    ///  <item> kind 5 - XYZ are optional climate</item>
    ///  <item> kind 6 - boundary condition</item>
    ///</list>
    /// </summary>
    public class d_3DqauaderBasic : C_Basic
    {

        /// <summary>
        /// Starts at -1, which matches none of the listed kinds, so draw3D draws nothing until a
        /// kind of 1 or more is set.
        /// </summary>
        public Int_N kind = new Int_N(-1);
        /// <summary>
        /// Number looked up in the list chosen by kind. For kind 4, getMatBoundaryCond overwrites
        /// it with -2.
        /// </summary>
        public Int_N IdentNr_Object = new Int_N(-1);
        public int indexX, indexY, indexZ;
        /// <summary>
        /// Pixel rectangle of this cell in the bitmap filled by DrawTemperaturePixels: the left and
        /// top offsets plus the width and height in pixels.
        /// </summary>
        public int ix1, iWidth, iy1, iHeight;
        public int idJSON;
        /// <summary>
        /// Object resolved by getMatBoundaryCond (a material, zone, climate, optional climate or
        /// boundary condition). It stays null for kind 3 and for failed lookups.
        /// </summary>
        public Object o = null;
        public d_3Dmaterial dm3D=null;
        /// <summary>
        /// The corner and edge lengths of the box as drawn by draw3D and draw3D_Border.
        /// </summary>
        public double x, y, z, dx, dy, dz;
        /// <summary>
        /// Sampling origin for DrawTemperaturePixels. z0 is treated as the top of the cell in the
        /// yz and xz planes, with z decreasing downward.
        /// </summary>
        public double x0, y0, z0;
        public Color color = Color.White;
        /// <summary>
        /// True only for kind 1. It makes faces opaque and borders solid cylinders in draw3D, and
        /// it is required for temperature drawing.
        /// </summary>
        public bool coMat;
        public bool coDraw2D, coDraw3D, coDraw3DAct;
        public bool coBoundaryCondAlways;
        /// <summary>
        /// Face flags, each one drawing the face at the lower (m1) or upper (p1) side of the box
        /// along that axis.
        /// </summary>
        public bool coXm1, coXp1, coYm1, coYp1, coZm1, coZp1;

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.get_GetObjectsDeep || NumGetObjects == Num_GetObjects.get_GetObjectsShallow_)
            {
                // Deep and shallow gets register both values with the names "Type" and
                // "IdentNr_Object"; other requests pass them unnamed.
                base.getObjects(kind, "Type", IdentNr_Object, "IdentNr_Object");
            }
            else base.getObjects(kind, IdentNr_Object);
        }//public override void getObjects(...)

        public string To_String()
        {
            string s = "";
            // Kind 3 needs no referenced object, so it still gets its label when o is null. A kind
            // outside 1 to 6 also yields an empty string.
            if (o == null && kind.Val != 3) return "";

            if (kind.Val == 1) s = ((d_Material)o).Name.s;
            else if (kind.Val == 2) s = ((d_Zone)o).ToString();
            else if (kind.Val == 3) s = SC_D.tr("Adiabate");
            else if (kind.Val == 4) s = ((d_Climate)o).ToString();
            else if (kind.Val == 5) s = ((d_Climate_Optional)o).ToString();
            else if (kind.Val == 6) s = ((d_BoundaryConditionTo3DObjects)o).Name.s;

            return s;
        } //public string To_String()

        public void getMatBoundaryCond(List_3Dmaterial ActList3Dmaterial, d_Variant pVar, bool coSetCountUsedInObjects, ref bool isRelevantCalc)
        {
            // o, color and coMat are reset first, so a failed lookup leaves the cell white with no
            // object. dm3D is not reset here.
            o = null;
            color = Color.White;
            coMat = false;
            switch (this.kind.Val)
            {
                case 1:
                    coMat = true;
                    if (ActList3Dmaterial != null)
                    {
                        d_3Dmaterial d3Dmat = (d_3Dmaterial)ActList3Dmaterial.getObjectWithNr(IdentNr_Object.Val);
                        if (d3Dmat != null)
                        {
                            this.o = d3Dmat.Material;
                            dm3D = d3Dmat;
                            this.color = d3Dmat.Material.ColorMat.Val;
                            if (coSetCountUsedInObjects)
                            {
                                // The first use of a material gives it the next free DLL index.
                                // Later uses only raise CountUsed, so each material gets one
                                // index, however many cells use it.
                                if (d3Dmat.CountUsed == 0)
                                {
                                    d3Dmat.index_dll = SC_ProgData.ActIndex3DMaterial;
                                    SC_ProgData.ActIndex3DMaterial++;
                                }
                                d3Dmat.CountUsed++;
                                d3Dmat.checkData = true;
                            }
                        }
                    }
                    break;
                case 2:
                    this.o = pVar.Building.ListZones.getObjectWithNr(IdentNr_Object.Val);
                    if (this.o != null)
                    {
                        d_Zone zone = (d_Zone)o;
                        this.color = zone.BoundaryConditionTo3DObjects.color.Val;
                        if (coSetCountUsedInObjects)
                        {
                            // A cell referring to a heated zone marks the whole calling object as
                            // relevant for the calculation through the ref parameter. The flag is
                            // only ever set to true here, never cleared.
                            if (zone.isHeatedZone()) isRelevantCalc = true;
                            zone.BoundaryConditionTo3DObjects.CountUsed++;
                            zone.BoundaryConditionTo3DObjects.checkData = true;
                        }
                    }
                    break;
                case 3:
                    this.color = Color.White;
                    break;
                case 4:
                    o = pVar.Climate;
                    if (o != null)
                    {
                        color = pVar.Climate.BoundaryConditionTo3DObjects.color.Val;
                        // Unlike kinds 1, 2 and 5, the climate usage is counted even when
                        // coSetCountUsedInObjects is false.
                        pVar.Climate.BoundaryConditionTo3DObjects.CountUsed++;
                        pVar.Climate.BoundaryConditionTo3DObjects.checkData = true;
                    }
                    IdentNr_Object.Val = -2; //Invalide Daten sonst!!
                    break;
                case 5:
                    this.o = pVar.Climate.ListClimateOptional.getObjectWithNr(IdentNr_Object.Val);
                    if (this.o != null)
                    {
                        d_Climate_Optional cO = (d_Climate_Optional)o;
                        this.color = cO.BoundaryConditionTo3DObjects.color.Val;
                        if (coSetCountUsedInObjects)
                        {
                            // Optional climates are numbered on first use, like materials, through
                            // ActIndexOptionalClimate. Their boundary condition usage is counted
                            // on every use.
                            if (cO.CountUsed_ == 0)
                            {
                                cO.index_dll_ = SC_ProgData.ActIndexOptionalClimate;
                                SC_ProgData.ActIndexOptionalClimate++;
                            }
                            cO.CountUsed_++;
                            cO.BoundaryConditionTo3DObjects.CountUsed++;
                            cO.BoundaryConditionTo3DObjects.checkData = true;
                        }
                    }
                    break;
                case 6:
                    // An empty boundary condition list returns at once, leaving the cell white
                    // with o null.
                    if (pVar.ListBoundaryConditionTo3DObjects.Count == 0) return;
                    this.o = pVar.ListBoundaryConditionTo3DObjects.getObjectWithNr(IdentNr_Object.Val);
                    if (this.o != null)
                    {
                        d_BoundaryConditionTo3DObjects bCTo3DO = (d_BoundaryConditionTo3DObjects)o;
                        this.color = bCTo3DO.color.Val;
                        // As with kind 4, the usage is counted regardless of
                        // coSetCountUsedInObjects.
                        bCTo3DO.CountUsed++;
                        bCTo3DO.checkData = true;
                    }
                    break;
            }
        }//public void getMatBoundaryCond(...)

        public void drawBorder(bool AllOpaque, double[] xx, double[] yy, double[] zz,
                                            d_Point p1, d_Point p2, OGL_View_3Dobject OGL)
        {
            // Consecutive pairs of points form segments: 8 points give 4 segments, and an odd last
            // point is ignored. Material or all-opaque cells get cylinders of polyContourWidth;
            // other cells get plain GL lines.
            if (coMat || AllOpaque)
            {
                for (Int32 i = 1; i <= (xx.Length - 1); i += 2)
                {
                    p1.setPoints(xx[i - 1], yy[i - 1], zz[i - 1]);
                    p2.setPoints(xx[i], yy[i], zz[i]);
                    GLUdll.RenderCylinderCone(p1, p2, OGL.polyContourWidth, OGL.polyContourWidth);
                }

            }
            else
            {
                GL.Begin(BeginMode.Lines);
                for (Int32 i = 1; i <= (xx.Length - 1); i += 2)
                {
                    GL.Vertex3(xx[i - 1], yy[i - 1], zz[i - 1]);
                    GL.Vertex3(xx[i], yy[i], zz[i]);

                }
                GL.End();
            }

        }//drawBorder(...)


        public void draw3D(OGL_View_3Dobject OGL, bool AllOpaque, byte alpha)
        {
            if (kind.Val > 0)
            {
                // Non-material cells are drawn at most 60 of 255 opaque. For example, alpha 255
                // becomes 60, while alpha 30 stays 30.
                if (!coMat) alpha = Math.Min((byte)60, alpha);

                // Lighting is switched off and alpha blending on, so faces show their flat color
                // with the given transparency. The states are left this way after the call.
                GL.Disable(EnableCap.Lighting);
                GL.Enable(EnableCap.Blend);
                // blend icoAlpha 
                GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);

                GL.Color4(this.color.R, this.color.G, this.color.B, alpha);
                // Each enabled face adds four corners of one quad. Disabled faces are skipped, so
                // only the flagged faces of the box appear.
                GL.Begin(BeginMode.Quads);
                //x (normalrichtung)
                if (coYm1)
                {
                    GL.Vertex3(x, y, z);
                    GL.Vertex3(x, y, (z + dz));
                    GL.Vertex3((x + dx), y, (z + dz));
                    GL.Vertex3((x + dx), y, z);
                }
                if (coYp1)
                {
                    GL.Vertex3((x + dx), (y + dy), z);
                    GL.Vertex3((x + dx), (y + dy), (z + dz));
                    GL.Vertex3(x, (y + dy), (z + dz));
                    GL.Vertex3(x, (y + dy), z);
                }
                //y
                if (coXm1)
                {
                    GL.Vertex3(x, (y + dy), z);
                    GL.Vertex3(x, (y + dy), (z + dz));
                    GL.Vertex3(x, y, (z + dz));
                    GL.Vertex3(x, y, z);
                }
                if (coXp1)
                {
                    GL.Vertex3((x + dx), y, z);
                    GL.Vertex3((x + dx), y, (z + dz));
                    GL.Vertex3((x + dx), (y + dy), (z + dz));
                    GL.Vertex3((x + dx), (y + dy), z);
                }
                //z
                if (coZm1)
                {
                    GL.Vertex3((x + dx), y, z);
                    GL.Vertex3((x + dx), (y + dy), z);
                    GL.Vertex3(x, (y + dy), z);
                    GL.Vertex3(x, y, z);
                }
                if (coZp1)
                {
                    GL.Vertex3(x, y, (z + dz));
                    GL.Vertex3(x, (y + dy), (z + dz));
                    GL.Vertex3((x + dx), (y + dy), (z + dz));
                    GL.Vertex3((x + dx), y, (z + dz));
                }
                GL.End();

                // Opaque borders switch to the polygon border color. Translucent borders keep the
                // fill color and alpha set above. Face culling is disabled for opaque borders and
                // stays off afterwards.
                if (coMat || AllOpaque)
                {
                    GL.Color3(OGL.ColorPolygonBorder);
                    GL.Disable(EnableCap.CullFace);
                }

                d_Point p1 = new d_Point(), p2 = new d_Point();

                // Each Y face draws its full outline, as four segments in the xz plane.
                if (coYm1)
                {
                    drawBorder(AllOpaque,
                            new double[] { x, x, x, (x + dx), (x + dx), (x + dx), (x + dx), x },
                            new double[] { y, y, y, y, y, y, y, y },
                            new double[] { z, (z + dz), (z + dz), (z + dz), (z + dz), z, z, z },
                            p1, p2, OGL);

                }
                if (coYp1)
                {
                    drawBorder(AllOpaque,
                            new double[] { x, x, x, (x + dx), (x + dx), (x + dx), (x + dx), x },
                            new double[] { (y + dy), (y + dy), (y + dy), (y + dy), (y + dy), (y + dy), (y + dy), (y + dy) },
                            new double[] { z, (z + dz), (z + dz), (z + dz), (z + dz), z, z, z },
                            p1, p2, OGL);
                }
                // The X faces draw only their two edges along y. The vertical edges at y and y+dy
                // are added only when the neighbouring Y face is not drawn, because a drawn Y face
                // has already outlined them.
                if (coXm1)
                {
                    drawBorder(AllOpaque,
                            new double[] { x, x, x, x },
                            new double[] { y, (y + dy), y, (y + dy) },
                            new double[] { z, z, (z + dz), (z + dz) },
                            p1, p2, OGL);
                    if (!coYm1) drawBorder(AllOpaque,
                            new double[] { x, x },
                            new double[] { y, y },
                            new double[] { z, (z + dz) },
                            p1, p2, OGL);
                    if (!coYp1) drawBorder(AllOpaque,
                            new double[] { x, x },
                            new double[] { (y + dy), (y + dy) },
                            new double[] { z, (z + dz) },
                            p1, p2, OGL);
                }
                if (coXp1)
                {
                    drawBorder(AllOpaque,
                            new double[] { (x + dx), (x + dx), (x + dx), (x + dx) },
                            new double[] { y, (y + dy), y, (y + dy) },
                            new double[] { z, z, (z + dz), (z + dz) },
                            p1, p2, OGL);
                    if (!coYm1) drawBorder(AllOpaque,
                            new double[] { (x + dx), (x + dx) },
                            new double[] { y, y },
                            new double[] { z, (z + dz) },
                            p1, p2, OGL);
                    if (!coYp1) drawBorder(AllOpaque,
                            new double[] { (x + dx), (x + dx) },
                            new double[] { (y + dy), (y + dy) },
                            new double[] { z, (z + dz) },
                            p1, p2, OGL);
                }
                // The Z faces draw an edge only where the neighbouring Y or X face is absent, so
                // each shared edge is drawn once.
                if (coZm1)
                {
                    if (!coYm1) drawBorder(AllOpaque,
                            new double[] { x, (x + dx) },
                            new double[] { y, y },
                            new double[] { z, z },
                            p1, p2, OGL);
                    if (!coYp1) drawBorder(AllOpaque,
                            new double[] { x, (x + dx) },
                            new double[] { (y + dy), (y + dy) },
                            new double[] { z, z },
                            p1, p2, OGL);
                    if (!coXm1) drawBorder(AllOpaque,
                            new double[] { x, x },
                            new double[] { y, (y + dy) },
                            new double[] { z, z },
                            p1, p2, OGL);
                    if (!coXp1) drawBorder(AllOpaque,
                            new double[] { (x + dx), (x + dx) },
                            new double[] { y, (y + dy) },
                            new double[] { z, z },
                            p1, p2, OGL);
                }
                if (coZp1)
                {
                    if (!coYm1) drawBorder(AllOpaque,
                            new double[] { x, (x + dx) },
                            new double[] { y, y },
                            new double[] { (z + dz), (z + dz) },
                            p1, p2, OGL);
                    if (!coYp1) drawBorder(AllOpaque,
                            new double[] { x, (x + dx) },
                            new double[] { (y + dy), (y + dy) },
                            new double[] { (z + dz), (z + dz) },
                            p1, p2, OGL);
                    if (!coXm1) drawBorder(AllOpaque,
                            new double[] { x, x },
                            new double[] { y, (y + dy) },
                            new double[] { (z + dz), (z + dz) },
                            p1, p2, OGL);
                    if (!coXp1) drawBorder(AllOpaque,
                            new double[] { (x + dx), (x + dx) },
                            new double[] { y, (y + dy) },
                            new double[] { (z + dz), (z + dz) },
                            p1, p2, OGL);
                }
            }
        }//public void draw3D(...)
        /// <summary>
        /// Draws box edges as thin GL lines in the border color, independent of the face flags. It
        /// does not change the lighting or blending state, and the line width stays 0.3 afterwards.
        /// </summary>
        public void draw3D_Border(OGL_View_3Dobject OGL)
        {
            //Lines
            GL.Color3(OGL.ColorPolygonBorder);
            GL.LineWidth(0.3f);
            GL.Begin(BeginMode.Lines);
            GL.Vertex3(x, y, z);
            GL.Vertex3(x + dx, y, z);
            GL.Vertex3(x, y, z);
            GL.Vertex3(x, y + dy, z);
            GL.Vertex3(x, y, z);
            GL.Vertex3(x, y, z + dz);
            GL.Vertex3(x + dx, y, z);
            GL.Vertex3(x + dx, y, z + dz);
            GL.Vertex3(x + dx, y, z);
            GL.Vertex3(x + dx, y + dy, z);
            GL.Vertex3(x, y, z + dz);
            GL.Vertex3(x + dx, y, z + dz);
            GL.Vertex3(x, y, z + dz);
            GL.Vertex3(x, y + dy, z + dz);
            GL.Vertex3(x + dx, y + dy, z + dz);
            GL.Vertex3(x + dx, y, z + dz);
            GL.Vertex3(x + dx, y + dy, z + dz);
            GL.Vertex3(x, y + dy, z + dz);
            GL.Vertex3(x + dx, y + dy, z + dz);
            GL.Vertex3(x + dx, y + dy, z);
            GL.Vertex3(x + dx, y + dy, z);
            GL.Vertex3(x, y + dy, z);
            GL.End();
        }//public void draw3D_Border(...)


        /// <summary>
        /// Fills the interior pixels of this cell's rectangle with result colors, sampling the DLL
        /// on a plane through the middle of the cell. dBC is subtracted from every sample
        /// coordinate, and AxisXYZ values other than 0, 1 and 2 draw nothing.
        /// </summary>
        public void DrawTemperaturePixels(Bitmap bm, C_ColorScale ColorScale, int AxisXYZ, int index_dll,
                                            double dBC, d_3DobjectBasic d3DB)
        {
            // coExitDraw is checked before the start and again before every pixel, so drawing can
            // stop partway once the flag is set.
            if (d3DB.coExitDraw) return;
            try
            {
                // Only material cells are sampled, and only while WUFIplus is calculating.
                if (!coMat || !SC_ProgData.isWUFIplusCalculating) return;
                // These locals hide the fields x, y, z and color within this method.
                double x, y, z, res;
                Color color;
                if (AxisXYZ == 0)  //Yz-Ebene
                {
                    // The plane is fixed at the cell's x center, and i runs from 1 to iWidth-1, so
                    // pixel column 0 of the rectangle is never filled. For example, x0 = 1, dx =
                    // 0.2, iWidth = 4 and dBC = 0 give y offsets at i = 1, 2 and 3, with x fixed
                    // at 1.1.
                    x = x0 + dx / 2 - dBC;
                    for (int i = 1; i < iWidth; i++)
                    {
                        y = y0 + i * dy / iWidth - dBC;
                        for (int j = 1; j < iHeight; j++)
                        {
                            if (d3DB.coExitDraw) return;
                            // z falls as j grows, so image rows go downward from z0.
                            z = z0 - j * dz / iHeight - dBC;
                            res = SC_WUFIplus.getResultObject3DXYZ_dll(SC_WUFIplus.idVar, index_dll, AxisXYZ, x, y, z);
                            color = ColorScale.getColor(res);
                            bm.SetPixel(i + ix1, j + iy1, color);
                        }//for j
                    }//for i
                }//if
                else if (AxisXYZ == 1)  //xz-Ebene
                {
                    y = y0 + dy / 2 - dBC;
                    for (int i = 1; i < iWidth; i++)
                    {
                        x = x0 + i * dx / iWidth - dBC;
                        for (int j = 1; j < iHeight; j++)
                        {
                            if (d3DB.coExitDraw) return;
                            z = z0 - j * dz / iHeight - dBC;
                            res = SC_WUFIplus.getResultObject3DXYZ_dll(SC_WUFIplus.idVar, index_dll, AxisXYZ, x, y, z);
                            color = ColorScale.getColor(res);
                            bm.SetPixel(i + ix1, j + iy1, color);
                        }//for j
                    }//for i
                }//else if
                else if (AxisXYZ == 2)  //xy-Ebene
                {
                    // The xy plane sits at the middle height of the cell, below z0.
                    z = z0 - dz / 2 - dBC;
                    for (int i = 1; i < iWidth; i++)
                    {
                        x = x0 + i * dx / iWidth - dBC;
                        for (int j = 1; j < iHeight; j++)
                        {
                            if (d3DB.coExitDraw) return;
                            y = y0 + j * dy / iHeight - dBC;
                            res = SC_WUFIplus.getResultObject3DXYZ_dll(SC_WUFIplus.idVar, index_dll, AxisXYZ, x, y, z);
                            color = ColorScale.getColor(res);
                            // The row is flipped as iHeight - j, so larger y values appear higher
                            // in the bitmap. For example, iHeight = 10 and j = 1 give row 9 + iy1.
                            bm.SetPixel(i + ix1, iHeight - j + iy1, color);
                        }//for j
                    }//for i
                }//else if

            }//try
            catch { }
                    
        }//DrawTemperaturePixels(...)
    }//class
}//namespace

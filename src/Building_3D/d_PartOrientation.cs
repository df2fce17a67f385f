/*
 * Holds the data records for a component's orientation parts and its layers, plus the list classes
 * whose createObject returns a new record of each kind. Each record passes its fields to
 * base.getObjects as alternating name and value entries, with a different set for each
 * Num_GetObjects kind. An orientation part stores polygon numbers in IDPolygons and looks them up
 * in a List_ObjectNr to sum shaded area or to read a normal vector. Display names are built from
 * orientation, azimuth, inclination, area and width, with area and width passed through
 * SC_D.ConvertToIPifNecessary.
 */
using System;
using System.Windows.Forms;
using RS_Forms;
using BranoRia;
using TallaNia;

namespace Building_3D
{
	#region Part of orientation (window type)
	public class d_PartOrientationAct : C_Basic
	{
        public int idnr;
		/// <summary>
		/// Most numeric fields start at 0, but WindowWidth and the glazing cavity sizes start at 1,
		/// count starts at 1 and indexStartBoundaryCondRadiationsNew starts at -1.
		/// </summary>
		public Double_N Area = new Double_N(0);
        public Double_N Azimuth_N_ = new Double_N(0);
        public Double_N Inclination = new Double_N(0);
        public Int_N orientation = new Int_N(0);
        public Double_N WindowWidth = new Double_N(1);
        public Int_N indexStartBoundaryCond = new Int_N(0);
        public Int_N indexStartBoundaryCondRadiationsNew = new Int_N(-1);

        public Int_N indexStartCurvesGrid = new Int_N(0);
        public Int_N indexStartCurvesGridFrame = new Int_N(0);
        public Int_N indexStartCurvesFluxes = new Int_N(0);
        public Int_N CountGridData = new Int_N(0);
        public Int_N indexStartCurvesGridGlobal = new Int_N(0);
        public Int_N indexStartCurvesAirFlow = new Int_N(0);
        public Double_N HeightAboveGround = new Double_N(0);

        public Int_N index_dll = new Int_N(0);
        public Int_N count = new Int_N(1);
        public Double_N U = new Double_N(0);

        public Bool_N InnerComponent = new Bool_N(false);
        public Double_N FrameFactor = new Double_N(0);
        public Double_N UFrame = new Double_N(0);
        public Double_N WidthGlazingCavity = new Double_N(1);
        public Double_N HeightGlazingCavity = new Double_N(1);

        public C_SimpleArrayList IDPolygons = new C_SimpleArrayList(kindSimpleArrayList.tInt);
        public C_OGLdraw OGLdrawOverhang = new C_OGLdraw();
        
		public d_PartOrientationAct()
		{
		}
        ////*********************************************************

        public void Calc_AreaShrinkedDueToShading(double ActMeanGlassRevealDistancePH, List_ObjectNr ListPolygonNr)
        {
            // Reset before summing so a repeated call does not add to the previous total; with no
            // polygons the result stays 0.
            AreaShrinkedDueToShading = 0;
            for (int i = 0; i < this.IDPolygons.CountVal(); i++)
            {
                // Each IDPolygons entry is an int polygon number, and the polygon found for it is
                // used without a null check.
                d_Polygon dp = ListPolygonNr.getPolygonWithNr(this.IDPolygons.iVal(i));
                AreaShrinkedDueToShading += dp.AreaShrinkedDueToShading(ActMeanGlassRevealDistancePH);
            }
        }
        ////*********************************************************

        public double AreaShrinkedDueToShading = 0;

        public override void getObjects(Num_GetObjects NumGetObjects)
		{
            // The PH kind registers index_dll, IDPolygons, count, WindowWidth, HeightAboveGround,
            // U and the frame values, while other kinds register the index-start and grid fields
            // instead; the area, angles, orientation and cavity sizes appear in both.
            if (NumGetObjects == Num_GetObjects.PH)
            {
                base.getObjects(new Object[] { "Area", this.Area, "Azimuth_N_", this.Azimuth_N_, "Inclination", this.Inclination, "index_dll", this.index_dll, "orientation", orientation, "IDPolygons", this.IDPolygons, "count", count, 
                    "WindowWidth", this.WindowWidth, "HeightAboveGround", this.HeightAboveGround,"U", this.U,
                    "FrameFactor", FrameFactor, "InnerComponent", InnerComponent, "UFrame", UFrame, "WidthGlazingCavity", WidthGlazingCavity, "HeightGlazingCavity", HeightGlazingCavity});
           }
            else base.getObjects(new Object[] { "Area", this.Area, "Azimuth_N_", this.Azimuth_N_, "Inclination", this.Inclination,  "orientation", orientation,
                    "indexStartBoundaryCond", indexStartBoundaryCond, "indexStartCurvesGrid", indexStartCurvesGrid,  "indexStartCurvesFluxes", indexStartCurvesFluxes, "CountGridData", CountGridData,
                    "indexStartCurvesGridGlobal", indexStartCurvesGridGlobal, "WidthGlazingCavity", WidthGlazingCavity, "HeightGlazingCavity", HeightGlazingCavity,
                    "indexStartCurvesGridFrame", indexStartCurvesGridFrame});
        }
        public string getName_Orient()
        {
            string sName = "";
            // Only an inclination strictly between 1 and 179 degrees counts as sloped: 90 gives
            // the orientation name with azimuth and inclination, while 0.5 or 180 gives
            // "Horizontal". "#0.#" keeps one decimal, so 12.34 shows as 12.3.
            if (this.Inclination.Val > 1 && this.Inclination.Val < 179)
            {
                sName = SC_D.getListDatafromNr_Name(SC_ProgData.indexListOrientationShort, orientation.Val) + ", " + SC_D.tr("Azimuth") + " " + this.Azimuth_N_.Val.ToString("#0.#") + "° ,"
                    + SC_D.tr("Inclination") + " " + this.Inclination.Val.ToString("#0.#") + "°";
            }
            else sName = sName = SC_D.tr("Horizontal");
            return sName;
        }
        public string getName_PH()
        {
            string s = "";
            if (this.Inclination.Val > 1 && this.Inclination.Val < 179)
            {
                // The bracket opened here is left open so the optional width can be appended, and
                // it is closed after the width check.
                s = SC_D.getListDatafromNr_Name(SC_ProgData.indexListOrientationShort, orientation.Val) + " (A" + this.Azimuth_N_.Val.ToString("#0.#") + "°, "
                    + SC_D.ConvertToIPifNecessary(Area.Val, UNITid.SUm2).ToString("#0.##") + " " + SC_D.sUnit(UNITid.SUm2, false);
            }
            else s = SC_D.tr("Horizontal") + " (" + SC_D.ConvertToIPifNecessary(Area.Val, UNITid.SUm2).ToString("#0.##") + " " + SC_D.sUnit(UNITid.SUm2, false);
            // Width is added only above 0.000001, so a zero width is left out; since WindowWidth
            // starts at 1, a new part shows a width.
            if (this.WindowWidth.Val > 0.000001) s += ", " + SC_D.tr("width") + " " + SC_D.ConvertToIPifNecessary(WindowWidth.Val, UNITid.S_INwidth).ToString("#0.###") + " " + SC_D.sUnit(UNITid.S_INwidth, false);
            s += ")";
            return s;
        }
        
        public OGL_Vector getNormalVector(List_ObjectNr ListPolygonNr)
        {
            // Stays null when IDPolygons is empty, so callers get null rather than a vector.
            OGL_Vector vN=null;
            if (IDPolygons.CountVal() > 0)
            {
                // Only the first listed polygon's normal is read; the others are not consulted.
                d_Polygon dp = ListPolygonNr.getPolygonWithNr(IDPolygons.iVal( 0));
                vN =dp.VectorNormal;
            }
            return vN;
        }

	}
    #endregion
    //*************************************************************************************
    //*************************************************************************************

    public class List_PartOrientationAct : C_BasicArrayList
    {
        /// <summary>
        /// Returns a new part with all fields at their initial values.
        /// </summary>
        public override object createObject()
        {
            return new d_PartOrientationAct();
        }
    }
    //*************************************************************************************
    //*************************************************************************************

    public class List_PartOrientationLastCalc : C_BasicArrayList
    {
        /// <summary>
        /// The component given to the list is handed to every d_PartOrientationLastCalc it creates.
        /// </summary>
        private d_Component dc;
        public List_PartOrientationLastCalc(d_Component dc)
        {
            this.dc = dc;
        }
        public override object createObject()
        {
            return new d_PartOrientationLastCalc(dc);
        }
    }

    //*************************************************************************************
    //*************************************************************************************

    public class d_Layer : C_Basic
    {
        public String_N name = new String_N("");
        public Double_N Thickness = new Double_N(0);
        public Double_N ThicknessGap_NU = new Double_N(0);
        public Color_N color_ = new Color_N(System.Drawing.Color.White);
        public Int_N lastIndexEl = new Int_N(0);
        public Int_N type = new Int_N(0);
        public Bool_N isShadingPain_NU = new Bool_N(false);
        public C_SimpleArrayList ResDouble = new C_SimpleArrayList(kindSimpleArrayList.tDouble);
        public C_SimpleArrayList BasicParams = new C_SimpleArrayList(kindSimpleArrayList.tDouble);

        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            // The dlg and res kinds register the fields under alternate names, such as "name" and
            // "Name" or "ResDouble", "Results_1" and "Result", while other kinds use one name each
            // and add ThicknessGap_NU and isShadingPain_NU.
            if (NumGetObjects == Num_GetObjects.dlg || NumGetObjects == Num_GetObjects.res)
            {
                base.getObjects(new Object[] { "name", name, "Name", name, "type", type, "Type", type, "Thickness", Thickness, "Thickness", Thickness, "color_", color_, "Color", color_, "lastIndexEl", lastIndexEl, "lastIndexEl", lastIndexEl, "ResDouble", ResDouble, "Results_1", ResDouble,
                    "Result", ResDouble, "BasicParams", BasicParams, "Params", BasicParams, "Param", BasicParams });
            }
            else base.getObjects(new Object[] { "name", name, "Thickness", Thickness, "color_", color_, "lastIndexEl", lastIndexEl, "ResDouble", ResDouble, "BasicParams", BasicParams,"ThicknessGap_NU",
                    ThicknessGap_NU, "isShadingPain_NU",isShadingPain_NU, "type", type});
        }
        public double getResult(int index)
        {
            double d;
            UNITid enEinheit = UNITid.SUm2;
            // The index picks the unit before conversion: 0 to 2 keep SUm2, 3 to 5 use SUunitless,
            // and 6 or above use SUspecHeatCapacityPUArea; for example index 4 is converted as
            // unitless.
            if (index > 5) enEinheit = UNITid.SUspecHeatCapacityPUArea;
            else if (index > 2) enEinheit = UNITid.SUunitless;
            // ResDouble.dVal(index) reads the stored value, so index must lie within the result
            // list.
            d = SC_D.ConvertToIPifNecessary(ResDouble.dVal(index), enEinheit);
            return d;
        }

    }

    //*************************************************************************************
    //*************************************************************************************

    public class List_Layer : C_BasicArrayList
    {
        /// <summary>
        /// Returns a new layer with an empty name, white colour and empty result and parameter
        /// lists.
        /// </summary>
        public override object createObject()
        {
            return new d_Layer();
        }
    }
}

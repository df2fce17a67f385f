/*
 * Builds a simple 3D building model (points, polygons, components and thermal zones) from a few
 * parameters: a rectangular, L or T footprint, a bottom type, a number of storeys and a roof type.
 * generateBuilding first validates the inputs through ControlData, which also derives the roof
 * insets Rd1 and Rd2. It then creates the zones, stacks rings of footprint points from the bottom
 * up, and turns the gaps between rings into wall, floor, ceiling and roof components. The private
 * ring start indices (iGround, iTopCeiling, iRoof0 to iRoof3, iFirstRoof, iLastRoof) are shared
 * state read by the roof helpers, so generateBuilding must set them before those helpers run.
 * setToActualBuilding then hands the generated lists to the variant's building and triangulates,
 * colours and measures them.
 */
using System;
using System.Windows.Forms;

using BranoRia;

namespace Building_3D
{
    /// <summary>
    /// Each parameter is a field object that getObjects registers with the base class;
    /// Main_Section, Roof_Art and Bottom_Art hold the integer cases that the switches below branch
    /// on.
    /// </summary>
    public class d_GenerateBuilding : C_Basic
	{
		/// <summary>
		/// Footprint choice: 1 is a rectangle (d1_1, d2_1), 2 an L shape (d1_2 to d4_2), 3 a T
		/// shape (d1_3 to d5_3); generateBuilding sets CountVertixMainSection to 4, 6 or 8 to
		/// match.
		/// </summary>
		public Int_NV Main_Section = new Int_NV("Main section", 1, SC_ProgData.IndexList_GenerSection_, 1, 2, 3);
		/// <summary>
		/// Roof case: 1 and 2 are sloped roofs built by the roof helpers, 3 is a flat roof with an
		/// optional ventilated space of height Rh1, and 4 and 5 only change what the top ceiling
		/// borders on.
		/// </summary>
		public Int_NV Roof_Art = new Int_NV("Roof", 1, SC_ProgData.IndexList_Roof_, 1, 2, 3, 4, 5);
		/// <summary>
		/// Bottom case: 1 and 2 build cellar walls from Bh1 and Bh2 (only 1 gets its own unheated
		/// cellar zone); 3 and 4 put the heated floor directly on the footprint, and 4 also skips
		/// the outer ground ring.
		/// </summary>
		public Int_NV Bottom_Art = new Int_NV("Bottom", 1, SC_ProgData.IndexList_GenerBottom, 1, 2, 3, 4);
		public Int_NV CountStoreys = new Int_NV("Number of stories", "",1,1,30);
		public Int_NV OrientationMainFacade_ = new Int_NV("Orientation of main facade", 1, SC_ProgData.indexListOrientation, 1, 2, 3, 4, 5, 6, 7, 8);
		public Int_NV TypeOrientationAzimuth = new Int_NV("Type definition", 1, SC_ProgData.IndexList_OrientationAzimuth, (int[])null);

		/// <summary>
		/// Rectangle dimensions: d1_1 is the extent along x and d2_1 along y; with the defaults 12
		/// and 9 the corners lie at x = ±6 and y = ±4.5.
		/// </summary>
		public String_NV d1_1 = new String_NV("d1", UNITid.m, 12.0, 6, 0.1, 200);
		public String_NV d2_1 = new String_NV("d2", UNITid.m, 9, 6, 0.1, 200);

		/// <summary>
		/// L-shape dimensions; the bounding box is (d1_2 + d2_2) by (d3_2 + d4_2), and d2_2 and
		/// d4_2 are the widths of the two arms that ControlData compares with the roof depth.
		/// </summary>
		public String_NV d1_2 = new String_NV("d1", UNITid.m, 7, 6, 0.1, 200);
		public String_NV d2_2 = new String_NV("d2", UNITid.m, 7.0, 6, 0.1, 200);
		public String_NV d3_2 = new String_NV("d3", UNITid.m, 5.0, 6, 0.1, 200);
		public String_NV d4_2 = new String_NV("d4", UNITid.m, 7.0, 6, 0.1, 200);

		/// <summary>
		/// T-shape dimensions; the bounding box is (d1_3 + d2_3 + d3_3) by (d4_3 + d5_3), with d2_3
		/// the stem width and d5_3 the bar depth.
		/// </summary>
		public String_NV d1_3 = new String_NV("d1", UNITid.m, 7.0, 6, 0.1, 200);
		public String_NV d2_3 = new String_NV("d2", UNITid.m, 6.0, 6, 0.1, 200);
		public String_NV d3_3 = new String_NV("d3", UNITid.m, 5.0, 6, 0.1, 200);
		public String_NV d4_3 = new String_NV("d4", UNITid.m, 4.0, 6, 0.1, 200);
		public String_NV d5_3 = new String_NV("d5", UNITid.m, 7.0, 6, 0.1, 200);

		/// <summary>
		/// Roof heights above the top ceiling: Rh1 is the knee or eave height; for Roof_Art 1 the
		/// roof also steps up to Rh2 and Rh3, and ControlData requires Rh1 &lt;= Rh2 &lt;= Rh3.
		/// </summary>
		public String_NV Rh1 = new String_NV("h1", UNITid.m, 0.5, 6, 0.0, 200);
		public String_NV Rh2 = new String_NV("h2", UNITid.m, 1.0, 6, 0.0, 200);
		public String_NV Rh3 = new String_NV("h3", UNITid.m, 2.65, 6, 0.0, 200);
		/// <summary>
		/// Roof pitch in degrees; it is converted with PI / 180 wherever its tangent turns a
		/// horizontal inset into a rise.
		/// </summary>
		public String_NV RInclination = new String_NV("Roof inclination", UNITid.gradc, "40", 6, 10, 70);
		/// <summary>
		/// Overhang width; the eave ring is enlarged by this amount, and with gable ends extra
		/// ridge points are pushed out by it as well.
		/// </summary>
		public String_NV ROffset = new String_NV("Roof overhang", UNITid.m, 0.8, 6, 0.0, 20.0);
		/// <summary>
		/// With gable ends the footprint ends keep vertical walls up to the ridge instead of hips;
		/// generate_Sides_GableEnds builds those walls only when this is set.
		/// </summary>
		public Bool_N RGableEnds = new Bool_N("Gable ends",false);
		/// <summary>
		/// When set, setToActualBuilding calls GroupComponensOfTheSameType on the building after
		/// generation.
		/// </summary>
		public Bool_N coGroup = new Bool_N("Group components", true);
		/// <summary>
		/// Chooses in generateBuilding between one ring and one ceiling per storey and a single
		/// ring at the total height.
		/// </summary>
		public Bool_N coDivideIntoStoreys = new Bool_N("Divide into stories", true);

		/// <summary>
		/// Cellar heights above the footprint: walls from 0 to Bh1 and from Bh1 to Bh2 get
		/// different outside codes; ControlData rejects Bh2 &lt; Bh1 for bottom cases 1 and 2.
		/// </summary>
		public String_NV Bh1 = new String_NV("h1", UNITid.m, 1.5, 6, 0.001, 200);
		public String_NV Bh2 = new String_NV("h2", UNITid.m, 2.5, 6, 0.001, 200);

		/// <summary>
		/// SH1 is the first storey height and SH each further storey, so 3 storeys of 2.8 put the
		/// top ceiling 8.4 above the first floor.
		/// </summary>
		public String_NV SH = new String_NV("Story height", UNITid.m, 2.8, 6, 0.1, 200);
		public String_NV SH1 = new String_NV("First floor height", UNITid.m, 2.8, 6, 0.1, 200);

		/// <summary>
		/// Azimuth of the main facade; data files older than version 3 derive it from
		/// OrientationMainFacade_ in BeforeAfter_LoadSave.
		/// </summary>
		public String_NV AzimuthMainFacade_N = new String_NV("Azimuth", UNITid.gradc, 180.0, 6, 0, 359.999);
		public Double_N AzimuthMainFacadeYxx = new Double_N(0.0);

        private d_Variant pVar;
		/// <summary>
		/// Ring start indices into lp: each ring holds CountVertixMainSection consecutive points in
		/// footprint order, so vertex k of a ring starting at s is lp[s + k].
		/// </summary>
		private int CountVertixMainSection, RoofVersion, iGround, iFirstFloor, iTopCeiling, iTopCeilingShrinked;
		private int iRoof0,iRoof1, iRoof2, iRoof3,iFirstRoof, iLastRoof;
		/// <summary>
		/// Zone identity numbers handed to components; all start as the heated zone and change only
		/// when generateBuilding creates the matching extra zone.
		/// </summary>
		private int NrZoneHeated, NrZoneCellar, NrZoneAttic, NrZoneAttic1, NrZoneAttic2;
		private d_Zone dzHeated = null, dzUnheatedCellar = null, dzUnheatedAtic = null;
		/// <summary>
		/// Horizontal insets of the two sloped roof bands, set by ControlData for Roof_Art 1 as
		/// rise divided by tan(pitch); other roof cases do not reset them.
		/// </summary>
		public double Rd1, Rd2;
		/// <summary>
		/// Computed as 2 × (width + depth) of the bounding box; because all three footprints are
		/// axis-aligned and have no inward steps on opposite sides, this equals the true outline
		/// length.
		/// </summary>
		public double PerimeterLength;
		/// <summary>
		/// lz, lp, lpol and lcom are created fresh on each successful generateBuilding and later
		/// handed to the building by setToActualBuilding.
		/// </summary>
		public List_Zones lz;
		private List_Point lp;
		private List_Polygon lpol;
		private List_Component lcom;

		/// <summary>
		/// Keeps the owning variant, which is passed to the zone and component lists and receives
		/// the result in setToActualBuilding.
		/// </summary>
		public d_GenerateBuilding(d_Variant pVar)
		{
			this.pVar = pVar;
            SC_ProgData.setHintNrs(this);
        }

		/// <summary>
		/// Registers the parameter fields with the base class in one of three ways: all or user
		/// requests pair each field with a text key, orientation requests pass only the three
		/// orientation fields, and any other request passes the fields without keys plus
		/// AzimuthMainFacadeYxx.
		/// </summary>
		public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.all || NumGetObjects == Num_GetObjects.user)
            {
                base.getObjects(
                Main_Section, "Main_Section",
                Roof_Art, "Roof_Art",
                Bottom_Art, "Bottom_Art",
                d1_1, "d1_Rectangle",
                d2_1, "d2_Rectangle",
     
                d1_2, "d1_LShape",
                d2_2, "d2_LShape",
                d3_2, "d3_LShape",
                d4_2, "d4_LShape",

                d1_3, "d1_TShape",
                d2_3, "d2_TShape",
                d3_3, "d3_TShape",
                d4_3, "d4_TShape",
                d5_3, "d5_TShape",
                
                Rh1, "h1_Roof",
                Rh2, "h2_Roof",
                Rh3, "h3_Roof",
                RInclination, "Inclination_Roof",
                RGableEnds, "GableEnds_Roof",
                ROffset, "Offset_Roof",

                Bh1, "h1_Cellar",
                Bh2, "h2_Cellar",

                SH1, "Height_FirstStory",
                SH, "Height_Storey",
                CountStoreys, "CountStories",

                coGroup, "GroupComponents",

                TypeOrientationAzimuth, "TypeDefAzimuth",
                OrientationMainFacade_, "OrientationMainFacade",
                AzimuthMainFacade_N, "AzimuthMainFacade_N"
                );
            }
            else if (NumGetObjects == Num_GetObjects.orientation)
            {
                 base.getObjects(
                OrientationMainFacade_, 
                TypeOrientationAzimuth, 
                AzimuthMainFacade_N
                );
            }
            else
            {
              base.getObjects(
              Main_Section,
              Roof_Art,
              Bottom_Art,
              d1_1, 
              d2_1,
              d1_2,  
              d2_2, 
              d3_2,
              d4_2, 
              d1_3, 
              d2_3,
              d3_3,
              d4_3, 
              d5_3,
              Rh1, 
              Rh2,
              Rh3, 
              RInclination,
              RGableEnds,
              ROffset,
              Bh1, 
              Bh2,
              SH, CountStoreys,
              coGroup,
              OrientationMainFacade_, SH1,
              AzimuthMainFacadeYxx, TypeOrientationAzimuth, AzimuthMainFacade_N
              );
            }
		}
        /// <summary>
        /// Acts only on load and only after the data is read (before is false): files older than
        /// data version 3 get AzimuthMainFacade_N computed from the stored OrientationMainFacade_
        /// index.
        /// </summary>
        public override void BeforeAfter_LoadSave(bool before, bool coLoad)
        {
            if (coLoad)
            {
                if (SC_LS.DataVersion < 3)
                {
                    if (!before)
                        AzimuthMainFacade_N.Assign(SC_ProgData.azimuthN_orientation(OrientationMainFacade_.Val));
                }
            }
        }
        /// <summary>
        /// Returns true only when every relevant group passes; checks run in the order footprint,
        /// roof, bottom, and each runs only if the previous passed, so ertext holds the first
        /// failure's message.
        /// </summary>
        public bool ControlData(ref string ertext)
		{
			// An unknown Main_Section value leaves this false, so every later stage is skipped.
			bool IsOk = false;

			switch (Main_Section.Val)
			{
				case 1: IsOk = BranoRia.SC_D.isOK(out ertext, d1_1, d2_1, SH1, SH); break;
				case 2: IsOk = BranoRia.SC_D.isOK(out ertext, d1_2, d2_2, d3_2, d4_2, SH1, SH); break;
				case 3: IsOk = BranoRia.SC_D.isOK(out ertext, d1_3, d2_3, d3_3, d4_3, d5_3, SH1, SH); break;
			}

			// Message shared by both roof-fit failures below.
			String s = BranoRia.SC_D.tr("Geometry of roof and main section don't fit together.");

			if (IsOk)
			{
                switch (Roof_Art.Val)
                {
                    case 1:
                        IsOk = BranoRia.SC_D.isOK(out ertext, Rh1, Rh2, Rh3,RInclination, ROffset);
                        if (IsOk)
                        {
                            if (Rh2.Val < Rh1.Val)
                            {
                                IsOk = false;
                                ertext = BranoRia.SC_D.tr("Invalid data (Roof: h2 < h1).");
                            }
                            if (IsOk)
                            {
                                if (Rh3.Val < Rh2.Val)
                                {
                                    IsOk = false;
                                    ertext = BranoRia.SC_D.tr("Invalid data (Roof: h3 < h2).");
                                }
                            }
                            if (IsOk)
                            {
                                // Example with the defaults (h1 0.5, h2 1.0, h3 2.65, 40°, tan ≈
                                // 0.839): Rd1 ≈ 0.60 and Rd2 ≈ 1.97, so d ≈ 5.12 and a 9 m deep
                                // rectangle fits.
                                double tan = Math.Tan(RInclination.Val * Math.PI / 180.0);
                                Rd1 = (Rh2.Val - Rh1.Val) / tan;
                                Rd2 = (Rh3.Val - Rh2.Val) / tan;
                                // d is the inset of both sloped bands from both sides, so each
                                // checked footprint width must be at least this large.
                                double d = 2 * (Rd1 + Rd2);
                                if (Main_Section.Val == 1)
                                {
                                    IsOk = (d2_1.Val >= d);
                                    // Without gable ends a hipped rectangle needs its y extent no
                                    // larger than its x extent, because the ridge runs along x and
                                    // is shortened by half the y extent at each end.
                                    if (!(RGableEnds.Val) & IsOk)
                                    {
                                        IsOk = (d2_1.Val <= d1_1.Val);
                                    }
                                }
                                else if (Main_Section.Val == 2)
                                    IsOk = (d4_2.Val >= d && d2_2.Val >= d);
                                else if (Main_Section.Val == 3)
                                    IsOk = (d5_3.Val >= d && d2_3.Val >= d);

                                if (!IsOk)
                                    ertext = s;
                            }
                        }
                        break;

                    // Roof_Art 2 checks only h1, pitch and overhang; Rd1 and Rd2 are not
                    // recomputed here.
                    case 2:
                        IsOk = BranoRia.SC_D.isOK(out ertext, Rh1, RInclination, ROffset);
                        if (Main_Section.Val == 1)
                        {
                            if (!(RGableEnds.Val) & IsOk)
                            {
                                IsOk = (d2_1.Val <= d1_1.Val);
                                if (!IsOk)
                                    ertext = s;
                            }
                        }
                        break;

                    // The flat roof only needs a valid h1; cases 4 and 5 have no roof data to
                    // check.
                    case 3: IsOk = BranoRia.SC_D.isOK(out ertext, Rh1); break;
                }
            }

            if (IsOk)
			{
                // Kellergeometrie
				switch (Bottom_Art.Val)
				{
					// Bottom cases 3 and 4 have no cellar heights, so they pass unchecked.
					case 1: case 2:
						IsOk = BranoRia.SC_D.isOK(out ertext, Bh1,Bh2);
						if (IsOk)
						{
							if (Bottom_Art.Val < 3 && Bh2.Val < Bh1.Val)
							{
								IsOk = false;
								ertext = BranoRia.SC_D.tr("Invalid data (Bottom: h1 > h2).");
							}
						}
						break;
				}
			}

			return IsOk;
		}
        #region Geometrie erstellen
        
        /// <summary>
        /// Appends one ring built from the ring starting at iFirstLow raised by dz, keeping vertex
        /// order so the index arithmetic elsewhere holds.
        /// </summary>
        private void generateHorizPoints(int iFirstLow, double dz)
		{
			for (int j = 1; j <= CountVertixMainSection; j++)
			{
				lp.AddPoint(iFirstLow + j - 1, 0.0, 0.0, dz);
			}
		}
		/// <summary>
		/// Appends a ring made by offsetting the ring at indexFirst sideways by dxy (the callers
		/// pass positive values to widen and negative to inset) and lifting it by dz; lifts of
		/// 0.001 or less are skipped.
		/// </summary>
		private void generateEnlargeShrinkPoints(int indexFirst, double dxy, double dz)
		{
			List_Point lp_ = lp.getSubList_(indexFirst, CountVertixMainSection);
			List_Point lp2_ = null;
			d_Point.EnlargeShrinkPoints(lp_, dxy, ref lp2_);
			if (Math.Abs(dz) > 0.001) lp2_.Move(0, 0, dz);
			lp.Add(lp2_);
		}
		/// <summary>
		/// Builds one wall component per footprint edge between two rings, with di the index
		/// distance between them; for a rectangle with rings at 0 and 4 the quads are (0,4,5,1),
		/// (1,5,6,2), (2,6,7,3) and, at the last vertex, the wrap-around (3,7,4,0).
		/// </summary>
		private void generateBetweenLevels(int iFirstLow, int iFirstTop, int ZoneIdentNr, int ZoneIdentNrTo, int Art)
		{
			int di = checked(iFirstTop - iFirstLow);
			d_Polygon d_pol;

			for (int j = 1; j <= CountVertixMainSection; ++j)
			{
				if (j == CountVertixMainSection)
				{
					d_pol = lpol.AddPolygonOfPoints(lp, new int[] { iFirstLow + j - 1, iFirstLow + di + j - 1, iFirstLow + di, iFirstLow }, 0, 0, 0);
				}
				else
					d_pol = lpol.AddPolygonOfPoints(lp, new int[] { iFirstLow + j - 1, iFirstLow + di + j - 1, iFirstLow + di + j, iFirstLow + j }, 0, 0, 0);
				lcom.AddComponentFromPoly(d_pol, ZoneIdentNr, ZoneIdentNrTo, Art);
			}
		}
		/// <summary>
		/// Like the other overload but only for the edges listed in ii, read as pairs (i, j) of
		/// vertex offsets, so ii must have even length; {3,0,1,2} on a rectangle builds the two
		/// walls along x and leaves the gable sides 0-1 and 2-3 open.
		/// </summary>
		private void generateBetweenLevels(int iFirstLow, int iFirstTop, int[] ii, int ZoneIdentNr, int ZoneIdentNrTo, int Art)
		{
			int i, j, k;
            d_Polygon d_pol;

            for (k = 0; k < ii.Length; k = checked(k + 2))
			{
				i = ii[k];
				j = ii[checked(k + 1)];
				d_pol = lpol.AddPolygonOfPoints(lp, new int[] { iFirstLow+i, iFirstTop+i, iFirstTop+j, iFirstLow+j }, 0, 0, 0);
				lcom.AddComponentFromPoly(d_pol, ZoneIdentNr, ZoneIdentNrTo, Art);
			}
		}
		/// <summary>
		/// Turns the whole ring at indexFirst into one horizontal polygon with normal (0, 0, nvZ),
		/// so 1 faces up and -1 down, and makes it a component between NrZone and NrZoneTo.
		/// </summary>
		private void generateHorizComponent(int indexFirst, double nvZ, int NrZone, int NrZoneTo, int Art)
		{
			List_Point lp_ = lp.getSubList_(indexFirst, CountVertixMainSection);
			lpol.AddPolygonOfPoints(lp_);
			d_Polygon d_pol = (d_Polygon)lpol.last();
			d_pol.setNormalVectorDefOrient(0, 0, nvZ);
			lcom.AddComponentFromPoly(d_pol, NrZone, NrZoneTo, Art);
		}
		/// <summary>
		/// Makes a sloped top roof face from the listed point indices with the given normal; the
		/// neighbour code is fixed at -1 and Art at 1.
		/// </summary>
		private void generateCompTopRoof(int NrZone, bool GableEnd, double nvX, double nvY, double nvZ, params int[] ii)
		{
			d_Polygon d_pol = lpol.AddPolygonOfPoints(lp, ii, nvX, nvY, nvZ);
			lcom.AddComponentFromPoly(d_pol, NrZone, -1, 1);
		}
		/// <summary>
		/// Makes a component from the listed point indices in the order given, with the given
		/// normal and zone pair.
		/// </summary>
		private void generateComp(int NrZone, int NrZoneTo, int Art, bool Relevant, double nvX, double nvY, double nvZ, params int[] ii)
		{
			d_Polygon d_pol = lpol.AddPolygonOfPoints(lp, ii, nvX, nvY, nvZ);
			lcom.AddComponentFromPoly(d_pol, NrZone, NrZoneTo, Art);
		}
		/// <summary>
		/// Moves each point at di + i for i in ii by the same offset.
		/// </summary>
		private void MovePoints(double dx, double dy, double dz, int di, params int[] ii)
        {
			foreach (int i in ii)
				((d_Point)lp[checked(i + di)]).Move(dx, dy, dz);
		}
		/// <summary>
		/// With gable ends, pushes the end vertices of an inset ring back out by d, so the gable
		/// wall stays in the footprint plane; for a rectangle vertices 0 and 1 (at x = +hr) move +d
		/// in x and vertices 2 and 3 move -d.
		/// </summary>
		private void MoveEndingsShrinked(int indexFirst, double d)
        {
			if (RGableEnds.Val)
			{
				switch (Main_Section.Val)
				{
					case 1:
						MovePoints(d, 0, 0, indexFirst, 0, 1);
						MovePoints(-d, 0, 0, indexFirst, 2, 3);
						break;

					case 2:
						MovePoints(0, -d, 0, indexFirst, 1, 2);
						MovePoints(-d, 0, 0, indexFirst, 4, 5);
						break;

					case 3:
						MovePoints(d, 0, 0, indexFirst, 0, 1);
						MovePoints(0, -d, 0, indexFirst, 3, 4);
						MovePoints(-d, 0, 0, indexFirst, 6, 7);
						break;
				}
			}
		}
		#endregion
		/// <summary>
		/// Appends the ridge points above the ring at iRoof3 starting at iFirstRoof, builds the
		/// sloped faces between that ring and the ridge, and records iLastRoof. Ridge rise is half
		/// the relevant ring width times tan(pitch); without gable ends the ridge is shortened by
		/// that half width at each end to form hips. RoofVersion records which point layout was
		/// used for L and T footprints, and the gable helpers depend on it.
		/// </summary>
		public void generateSlopedRoof_Top()
		{
			iFirstRoof = lp.Count;
			bool dif;
			double d;
			int i3;
			i3 = iRoof3;
			RoofVersion = 1;
			dif = true;
			// For the simple sloped roof the top faces go to the same zone as the lower attic.
			if (Roof_Art.Val == 2) NrZoneAttic2 = NrZoneAttic1;
			bool attic = true;
			// With gable ends, a knee height and Roof_Art 2, the triangular end faces are left out
			// here because generateGableEnd builds the whole end wall from the ceiling up to the
			// ridge.
			if (RGableEnds.Val && Rh1.Val > 0.001) if (Roof_Art.Val != 1) attic = false;
			if (Main_Section.Val == 1)
			{
				// 3,0,1,
				double d11, d13, dz12;
				// Example for the default 12 by 9 rectangle with no inset: d13 is 4.5, so the
				// ridge sits 4.5 × tan 40° ≈ 3.78 above the ring and, with hips, runs from x = 1.5
				// to x = -1.5.
				d13 = 0.5 * lp.distance(i3,checked(i3 + 1));
				if (RGableEnds.Val) d11 = 0;
				else d11 = d13;
				dz12 = d13*Math.Tan(RInclination.Val * Math.PI / 180.0);
				lp.AddPoint(i3, -d11, -d13, dz12);
				// If the second ridge point did not increase lp.Count, the faces below use only
				// iFirstRoof, so the two long faces become triangles.
				int li=lp.Count;
				lp.AddPoint(checked(i3 + CountVertixMainSection - 1), d11, -d13, dz12);
				if (attic) generateCompTopRoof(NrZoneAttic2, RGableEnds.Val, 1, 0, 1, i3, iFirstRoof, checked(i3 + 1));
				if (lp.Count>li)
                {
					generateCompTopRoof(NrZoneAttic2, false, 0, -1, 1, checked(i3 + 1), iFirstRoof, iFirstRoof + 1, i3 + 2);
					if (attic) generateCompTopRoof(NrZoneAttic2, RGableEnds.Val, -1, 0, 1, i3 + 2,iFirstRoof + 1, i3 + 3);
					generateCompTopRoof(NrZoneAttic2, false, 0, 1, 1, i3 + 3,iFirstRoof + 1, iFirstRoof,i3);
				}
				else
                {
					generateCompTopRoof(NrZoneAttic2, false, 0, -1, 1, checked(i3 + 1), iFirstRoof, i3 + 2);
					if (attic) generateCompTopRoof(NrZoneAttic2, RGableEnds.Val, -1, 0, 1, i3 + 2, iFirstRoof, i3 + 3);
					generateCompTopRoof(NrZoneAttic2, false, 0, 1, 1, checked(i3 + 3), iFirstRoof, i3);
				}
				// With gable ends two more points are appended, copied from the ridge ends and
				// moved outward along x by the overhang; generateRoofOffsetsByGableEnds uses them
				// as iFirstRoof + 2 and + 3.
				if (RGableEnds.Val)
				{
					lp.AddPoint(iFirstRoof, ROffset.Val, 0, 0);
					lp.AddPoint(checked(iFirstRoof + 1), -ROffset.Val, 0, 0);
				}
			}
			else if (Main_Section.Val == 2)
			{
				// 0,1,2,3,4,5
				double d11, d12, d13, d16, d45;
				// d13 is half the arm width along edge 4-5 and d45 half of edge 1-2; when they
				// differ by more than 0.001 an extra point is needed, and RoofVersion 2 is used
				// when the 1-2 arm is wider. The defaults 7 and 7 give equal halves, so no extra
				// point is added.
				d13 = 0.5* checked(lp.distance(i3 + CountVertixMainSection - 2, i3 + CountVertixMainSection - 1));
				d45 = 0.5*checked(lp.distance(i3 + 1,i3 + 2));
				dif = Math.Abs(d45 - d13) > 0.001;

				if (d45 > d13 & dif) RoofVersion = 2;
				if (RGableEnds.Val) d11 = 0;
                else d11 = d13;
				d12 = d13*Math.Tan(RInclination.Val * Math.PI / 180.0);
				lp.AddPoint(checked(i3 + CountVertixMainSection - 1), d11, -d13, d12);
				if (RoofVersion == 1)
				{
					lp.AddPoint(i3, -d13, -d13, d12);
					d16 = d45*Math.Tan(RInclination.Val * Math.PI / 180.0);
					if (dif) lp.AddPoint(checked(i3 + 3), d45, d45, d16);
					if (RGableEnds.Val) d = 0;
					else d = d45;
					lp.AddPoint(checked(i3 + 2), d45, d, d16);
					if (dif) generateCompTopRoof(NrZoneAttic2, false, 1, 0, 1, i3, iFirstRoof + 1, iFirstRoof + 2, iFirstRoof + 3, i3 + 1);
					else generateCompTopRoof(NrZoneAttic2, false, 1, 0, 1,  i3, iFirstRoof + 1, iFirstRoof + 2,  i3 + 1);
					if (attic)
					{
						if (dif) generateCompTopRoof(NrZoneAttic2, RGableEnds.Val, 0, -1, 1, i3 + 1, iFirstRoof + 3,  i3 + 2);
						else generateCompTopRoof(NrZoneAttic2, RGableEnds.Val, 0, -1, 1,  i3 + 1, iFirstRoof + 2, i3 + 2);
					}
					if (dif) generateCompTopRoof(NrZoneAttic2, false, -1, 0, 1, i3 + 2, iFirstRoof + 3, iFirstRoof + 2, i3 + 3);
					else generateCompTopRoof(NrZoneAttic2, false, -1, 0, 1, i3 + 2,  iFirstRoof + 2, iFirstRoof + 1, i3 + 3);
					if (dif) generateCompTopRoof(NrZoneAttic2, false, 0, -1, 1,  i3 + 3, iFirstRoof + 2, iFirstRoof + 1, iFirstRoof, i3 + 4);
					else generateCompTopRoof(NrZoneAttic2, false, 0, -1, 1,  i3 + 3, iFirstRoof + 1, iFirstRoof,  i3 + 4);

					if (attic) generateCompTopRoof(NrZoneAttic2, RGableEnds.Val, -1, 0, 1, i3 + 4,  iFirstRoof, i3 + 5);
					generateCompTopRoof(NrZoneAttic2, false, 0, 1, 1,i3,  iFirstRoof + 1, iFirstRoof, i3 + 5);
				}
				else
				{
					lp.AddPoint(checked(i3 + 3), d13, d13, d12);
					d16 = d45*Math.Tan(RInclination.Val * Math.PI / 180.0);
					lp.AddPoint(i3, -d45, -d45, d16);
					if (RGableEnds.Val) d = 0;
					else d = d45;
					lp.AddPoint(checked(i3 + 2), d45, d, d16);
					generateCompTopRoof(NrZoneAttic2, false, 1, 0, 1,  i3, iFirstRoof + 2, iFirstRoof + 3, i3 + 1);
					if (attic) generateCompTopRoof(NrZoneAttic2, RGableEnds.Val, 0, -1, 1, i3 + 1, iFirstRoof + 3, i3 + 2);
					generateCompTopRoof(NrZoneAttic2, false, -1, 0, 1,  i3 + 2, iFirstRoof + 3, iFirstRoof + 2, iFirstRoof + 1, i3 + 3);
					generateCompTopRoof(NrZoneAttic2, false, 0, -1, 1,  i3 + 3, iFirstRoof + 1, iFirstRoof, i3 + 4);
					if (attic) generateCompTopRoof(NrZoneAttic2, RGableEnds.Val, -1, 0, 1, i3 + 4, iFirstRoof, i3 + 5);
					generateCompTopRoof(NrZoneAttic2, false, 0, 1, 1, i3, iFirstRoof + 2, iFirstRoof + 1, iFirstRoof, i3 + 5);
				}
				if (RGableEnds.Val)
				{
					lp.AddPoint(iFirstRoof, -ROffset.Val, 0, 0);
					if (dif) lp.AddPoint(checked(iFirstRoof + 3), 0, -ROffset.Val, 0);
					else lp.AddPoint(checked(iFirstRoof + 2), 0, -ROffset.Val, 0);
				}
			}
			else if (Main_Section.Val == 3)
			{
				// 0,1,2,3,4,5,6,7
				double d11, d12, d13, d14, d57;
				// For the T shape d13 is half the bar depth (edge 0-1) and d57 half the stem width
				// (edge 3-4); the defaults 7 and 6 give 3.5 and 3, so RoofVersion 1 is used with
				// the stem ridge lower than the bar ridge.
				d13 = 0.5 * lp.distance(i3,checked(i3 + 1));
				d57 = 0.5*checked(lp.distance(i3 + 3,i3 + 4));
				dif = Math.Abs(d57 - d13) > 0.001;

				if (d57 > d13 & dif) RoofVersion = 2;
				if (RGableEnds.Val) d11 = 0;
				else d11 = d13;
				d12 = d13*Math.Tan(RInclination.Val * Math.PI / 180.0);
				// d12s keeps the bar ridge rise for the points added after the stem point in
				// RoofVersion 2.
				double d12s = d12;
				lp.AddPoint(checked(i3 + 7), d11, -d13, d12);
				if (RoofVersion == 1)
				{
					lp.AddPoint(i3, -d11, -d13, d12);
					d14 = d57 * Math.Tan(RInclination.Val * Math.PI / 180.0);
					lp.AddPoint(checked(i3 + 2), -d57, d57, d14);
					if (RGableEnds.Val) d = 0;
					else d = d57;
					lp.AddPoint(checked(i3 + 3), -d57, d, d14);
					if (attic) generateCompTopRoof(NrZoneAttic2, RGableEnds.Val, 1, 0, 1, i3, iFirstRoof+1,i3 + 1);
					generateCompTopRoof(NrZoneAttic2, false, 0, -1, 1, i3 + 1, i3 + 2, iFirstRoof + 2, i3 + 5,i3 + 6, iFirstRoof, iFirstRoof+1);
					generateCompTopRoof(NrZoneAttic2, false, 1, 0, 1,  i3 + 2, iFirstRoof + 2, iFirstRoof + 3, i3 + 3);
					if (attic) generateCompTopRoof(NrZoneAttic2, RGableEnds.Val, 0, -1, 1, i3 + 3, iFirstRoof + 3, i3 + 4);
					generateCompTopRoof(NrZoneAttic2, false, -1, 0, 1, i3 + 4, iFirstRoof + 3, iFirstRoof + 2, i3 + 5);
					if (attic) generateCompTopRoof(NrZoneAttic2, RGableEnds.Val, -1, 0, 1, i3 + 6, iFirstRoof, i3 + 7);
					generateCompTopRoof(NrZoneAttic2, false, 0, 1, 1, i3 + 7, iFirstRoof, iFirstRoof + 1,i3);
				}
				else
				{
					lp.AddPoint(checked(i3 + 5), d13, d13, d12);
					d14 = d57 * Math.Tan(RInclination.Val * Math.PI / 180.0);
					lp.AddPoint(checked(i3 + 5), d57, 2*d13-d57, d14);
					lp.AddPoint(checked(i3 + 2),-d13, d13, d12s);
					lp.AddPoint(i3, -d11, -d13, d12s);
					if (RGableEnds.Val) d = 0; 
					else d = d57;
					lp.AddPoint(checked(i3 + 3), -d57, d, d14);
					if (attic) generateCompTopRoof(NrZoneAttic2, RGableEnds.Val, 1, 0, 1,i3,iFirstRoof+4,i3 + 1);
					generateCompTopRoof(NrZoneAttic2, false, 0, -1, 1, i3 + 1, i3 + 2, iFirstRoof + 3, iFirstRoof + 4);
					generateCompTopRoof(NrZoneAttic2, false, 1, 0, 1,i3 + 2, iFirstRoof + 3, iFirstRoof +2, iFirstRoof + 5, i3 + 3);
					if (attic) generateCompTopRoof(NrZoneAttic2, RGableEnds.Val, 0, -1, 1, i3 + 3, iFirstRoof + 5, i3 + 4);
					generateCompTopRoof(NrZoneAttic2, false, -1,0, 1, i3+4, iFirstRoof + 5, iFirstRoof + 2, iFirstRoof + 1, i3 + 5);
					generateCompTopRoof(NrZoneAttic2, false, 0, -1, 1, i3 + 5, iFirstRoof + 1, iFirstRoof, i3 + 6);
					if (attic) generateCompTopRoof(NrZoneAttic2, RGableEnds.Val, -1, 0, 1, i3 + 6, iFirstRoof, i3 + 7);
					generateCompTopRoof(NrZoneAttic2, false, 0,1, 1, i3+7, iFirstRoof, iFirstRoof + 1, iFirstRoof + 2,iFirstRoof + 3, iFirstRoof + 4,i3);
				}
				if (RGableEnds.Val)
				{
					lp.AddPoint(iFirstRoof, -ROffset.Val, 0, 0);
					if (RoofVersion == 1)
					{
						lp.AddPoint(checked(iFirstRoof + 1), ROffset.Val, 0, 0);
						lp.AddPoint(checked(iFirstRoof + 3), 0, -ROffset.Val, 0);
					}
					else
					{
						lp.AddPoint(checked(iFirstRoof + 4), ROffset.Val, 0, 0);
						lp.AddPoint(checked(iFirstRoof + 5), 0, -ROffset.Val, 0);
					}
				}
			}
			// For L and T gable roofs the last two points are the extended ridge copies appended
			// just above, which later code reaches as iLastRoof - 1 and iLastRoof.
			iLastRoof = checked(lp.Count - 1);
		}
		/// <summary>
		/// Builds the end wall under one gable: the gable edge runs from footprint vertex iFirstLow
		/// to iFirstLow + 1 and iRoof_ is the ridge point above it. For Roof_Art 2 it is one
		/// pentagon from the ceiling through the knee points to the ridge, only when there is a
		/// knee height; for Roof_Art 1 it adds side pieces beside the inset when Rd1 exceeds 0.01
		/// and a six-point part from the inset ring up to the ring at iRoof3.
		/// </summary>
		private void generateGableEnd(int iFirstLow, int iRoof_)
        {
			if(Roof_Art.Val == 2)
            {
				if (Rh1.Val > 0.01)
				{
					generateComp(NrZoneAttic1, -1, 1, false, 0, 0, 0, iFirstLow + iTopCeiling, iFirstLow + iRoof1, iRoof_, iFirstLow + iRoof1+1, iFirstLow + 1 + iTopCeiling);
				}
			}
			else
			{
				if (Rd1 > 0.01)
				{
					if (Rh1.Val > 0.01)
					{
						// 2:3.0,1,2,
						generateComp(NrZoneAttic1, -1, 1, false, 0, 0, 0, iFirstLow + iTopCeiling, iFirstLow + iRoof1, iFirstLow + iRoof2, iFirstLow + iTopCeilingShrinked);
						generateComp(NrZoneAttic1, -1, 1, false, 0, 0, 0, iFirstLow + iTopCeilingShrinked + 1, iFirstLow + iRoof2+1, iFirstLow + iRoof1+1, iFirstLow + iTopCeiling + 1);
					}
					else
					{
						generateComp(NrZoneAttic1, -1, 1, false, 0, 0, 0, iFirstLow + iTopCeiling, iFirstLow + iRoof2, iFirstLow + iTopCeilingShrinked);
						generateComp(NrZoneAttic1, -1, 1, false, 0, 0, 0, iFirstLow + iTopCeilingShrinked + 1, iFirstLow + iRoof2 + 1, iFirstLow + iTopCeiling + 1);
					}
				}
				generateComp(NrZoneAttic, -1, 1, true, 0, 0, 0, iFirstLow + iTopCeilingShrinked, iFirstLow + iRoof2, iFirstLow + iRoof3, iFirstLow + iRoof3+1, iFirstLow + iRoof2+1, iFirstLow + iTopCeilingShrinked + 1);
			}
		}
		/// <summary>
		/// Builds the overhang strips along the eaves and past the gables from the enlarged eave
		/// ring at iRoof0, the ring at iRoof1 and the extended ridge points; overhangs of 0.01 or
		/// less produce nothing.
		/// </summary>
		private void generateRoofOffsetsByGableEnds()
        {
			if (ROffset.Val <= 0.01) return;
			if (Main_Section.Val == 1)
			{
				generateComp(-1, -1, 1, false, 0, 1, 1, iRoof0, iFirstRoof + 2, iFirstRoof, iRoof1, iRoof1 + CountVertixMainSection - 1, iFirstRoof + 1, iFirstRoof + 3, iRoof0 + CountVertixMainSection - 1);
				generateComp(-1, -1, 1, false, 0, -1, 1, iRoof0+1, iFirstRoof + 2, iFirstRoof, iRoof1+1,iRoof1 + 2, iFirstRoof + 1, iFirstRoof + 3, iRoof0 + 2);
			}
			else if (Main_Section.Val == 2)
			{
				// 0,1,2,3,4,5
				generateComp(-1, -1, 1, false, 1, 0, 1, iRoof0, iRoof1, iRoof1+1, iLastRoof - 2, iLastRoof, iRoof0+1);
				generateComp(-1, -1, 1, false, -1, 0, 1, iRoof0 + 2, iLastRoof, iLastRoof - 2, iRoof1 + 2, iRoof1 + 3, iRoof0 + 3);
				generateComp(-1, -1, 1, false, 0, -1, 1, iRoof0 + 3, iRoof0 + 4, iLastRoof - 1, iFirstRoof,iRoof1 + 4, iRoof1 + 3);
				generateComp(-1, -1, 1, false, 0, 1, 1, iRoof0 + 5, iRoof0, iRoof1, iRoof1 + 5, iFirstRoof, iLastRoof - 1);
			}
			else if (Main_Section.Val == 3)
			{
				// 0,1,2,3,4,5,6,7
				if (RoofVersion == 1)
				{
					generateComp(-1, -1, 1, false, 0, 1, 1, iRoof1, iFirstRoof + 1, iLastRoof - 1, iRoof0, iRoof0 + 7, iLastRoof - 2, iFirstRoof, iRoof1 + 7);
					generateComp(-1, -1, 1, false, 0, -1, 1, iRoof1 + 1, iFirstRoof + 1, iLastRoof - 1, iRoof0 + 1, iRoof0 + 2, iRoof1 + 2);
					generateComp(-1, -1, 1, false, 1, 0, 1, iRoof1 + 3, iFirstRoof + 3, iLastRoof, iRoof0 + 3, iRoof0 + 2, iRoof1 + 2);
					generateComp(-1, -1, 1, false, -1, 0, 1, iRoof1 + 4, iFirstRoof + 3, iLastRoof, iRoof0 + 4, iRoof0 + 5, iRoof1 + 5);
					generateComp(-1, -1, 1, false, 0, -1, 1, iRoof1 + 6, iFirstRoof, iLastRoof - 2, iRoof0 + 6, iRoof0 + 5, iRoof1 + 5);
				}
				else
				{
					generateComp(-1, -1, 1, false, 0, 1, 1, iRoof1, iFirstRoof + 4, iLastRoof - 1, iRoof0, iRoof0 + 7, iLastRoof - 2, iFirstRoof, iRoof1 + 7);
					generateComp(-1, -1, 1, false, 0, -1, 1, iRoof1 + 1, iFirstRoof + 4, iLastRoof - 1, iRoof0 + 1, iRoof0 + 2, iRoof1 + 2);
					generateComp(-1, -1, 1, false, 1, 0, 1, iRoof1 + 3, iFirstRoof + 5, iLastRoof, iRoof0 + 3, iRoof0 + 2, iRoof1 + 2);
					generateComp(-1, -1, 1, false, -1, 0, 1, iRoof1 + 4, iFirstRoof + 5, iLastRoof, iRoof0 + 4, iRoof0 + 5, iRoof1 + 5);
					generateComp(-1, -1, 1, false, 0, -1, 1, iRoof1 + 6, iFirstRoof, iLastRoof - 2, iRoof0 + 6, iRoof0 + 5, iRoof1 + 5);
				}
			}
		}
		/// <summary>
		/// Does anything only with gable ends: builds the side walls on the non-gable edges named
		/// by the pair lists, then the gable walls, then the overhang strips; Roof_Art 2 without a
		/// knee height needs only the strips.
		/// </summary>
		private void generate_Sides_GableEnds()
		{
			if (RGableEnds.Val)
			{
				if (Roof_Art.Val == 2 && Rh1.Val < 0.01)
                {
					generateRoofOffsetsByGableEnds();
				}
				else
				{
					if (Main_Section.Val == 1)
					{
						if(Roof_Art.Val == 2)
                        {
							if (Rh1.Val>0.01) 
								generateBetweenLevels(iTopCeiling, iRoof1, new int[] { 3, 0, 1, 2 }, NrZoneAttic, -1, 1);
						}
						else
						{
							if (Rd1 > 0.01)
							{
								if (Rh1.Val > 0.01) generateBetweenLevels(iTopCeiling, iRoof1, new int[] { 3, 0, 1, 2 }, NrZoneAttic1, -1, 1);
								generateBetweenLevels(iTopCeilingShrinked, iRoof2, new int[] { 3, 0, 1, 2 }, NrZoneAttic, NrZoneAttic1, 1);
								generateBetweenLevels(iRoof1, iRoof2, new int[] { 3, 0, 1, 2 }, NrZoneAttic1, -1, 1);
							}
							else if (Rh1.Val > 0.01) generateBetweenLevels(iTopCeiling, iRoof1, new int[] { 3, 0, 1, 2 }, NrZoneAttic, -1, 1);
							if (Rd2 > 0.01) generateBetweenLevels(iRoof2, iRoof3, new int[] { 3, 0, 1, 2 }, NrZoneAttic, -1, 1);
						}
						generateGableEnd(0, iFirstRoof);
						generateGableEnd(2, checked(iFirstRoof + 1));
					}
					else if (Main_Section.Val == 2)
					{
						// 0,1,2,3,4,5
						if (Roof_Art.Val == 2)
						{
							if (Rh1.Val > 0.01) generateBetweenLevels(iTopCeiling, iRoof1, new int[] { 0, 1, 2, 3, 3, 4, 5, 0 }, NrZoneAttic, -1, 1);
						}
						else
						{
							if (Rd1 > 0.01)
							{
								if (Rh1.Val > 0.01) generateBetweenLevels(iTopCeiling, iRoof1, new int[] { 0, 1, 2, 3, 3, 4, 5, 0 }, NrZoneAttic1, -1, 1);
								generateBetweenLevels(iTopCeilingShrinked, iRoof2, new int[] { 0, 1, 2, 3, 3, 4, 5, 0 }, NrZoneAttic, NrZoneAttic1, 1);
								generateBetweenLevels(iRoof1, iRoof2, new int[] { 0, 1, 2, 3, 3, 4, 5, 0 }, NrZoneAttic1, -1, 1);
							}
							else if  (Rh1.Val > 0.01) generateBetweenLevels(iTopCeiling, iRoof1, new int[] { 0, 1, 2, 3, 3, 4, 5, 0 }, NrZoneAttic, -1, 1);
							if (Rd2 > 0.01) generateBetweenLevels(iRoof2, iRoof3, new int[] { 0, 1, 2, 3, 3, 4, 5, 0 }, NrZoneAttic, -1, 1);
						}
						// For the L shape the gables sit on edges 1-2 and 4-5; iLastRoof - 2 is
						// the ridge point made from vertex 2, which lies over edge 1-2, and
						// iFirstRoof lies over edge 4-5.
						generateGableEnd(1, checked(iLastRoof - 2));
						generateGableEnd(4, iFirstRoof);
					}
					else if (Main_Section.Val == 3)
					{
						// 0,1,2,3,4,5,6,7
						if (Roof_Art.Val == 2)
						{
							if (Rh1.Val > 0.01) generateBetweenLevels(iTopCeiling, iRoof1, new int[] { 1, 2, 2, 3, 4, 5, 5, 6, 7, 0 }, NrZoneAttic, -1, 1);
						}
						else
						{
							if (Rd1 > 0.01)
							{
								if (Rh1.Val > 0.01) generateBetweenLevels(iTopCeiling, iRoof1, new int[] { 1, 2, 2, 3, 4, 5, 5, 6, 7, 0 }, NrZoneAttic1, -1, 1);
								generateBetweenLevels(iTopCeilingShrinked, iRoof2, new int[] { 1, 2, 2, 3, 4, 5, 5, 6, 7, 0 }, NrZoneAttic, NrZoneAttic1, 1);
								generateBetweenLevels(iRoof1, iRoof2, new int[] { 1, 2, 2, 3, 4, 5, 5, 6, 7, 0 }, NrZoneAttic1, -1, 1);
							}
							else if (Rh1.Val > 0.01) generateBetweenLevels(iTopCeiling, iRoof1, new int[] { 1, 2, 2, 3, 4, 5, 5, 6, 7, 0 }, NrZoneAttic, -1, 1);
							if (Rd2 > 0.01) generateBetweenLevels(iRoof2, iRoof3, new int[] { 1, 2, 2, 3, 4, 5, 5, 6, 7, 0 }, NrZoneAttic, -1, 1);
						}
						if (RoofVersion == 1)
						{
							generateGableEnd(0, checked(iFirstRoof + 1));
							generateGableEnd(3, checked(iFirstRoof + 3));
						}
						else
						{
							generateGableEnd(0, checked(iFirstRoof + 4));
							generateGableEnd(3, checked(iFirstRoof + 5));
						}
						generateGableEnd(6, iFirstRoof);
					}
					generateRoofOffsetsByGableEnds();
				}
			}
		}
		#region Besondere Hüllflächenteile
		/// <summary>
		/// Appends a zone to lz, sets its kind and attached kind, sets its name from sname and
		/// returns its identity number; kind 1 is remembered as the heated zone, other kinds as
		/// cellar or attic when the attached kind is 2 or 5.
		/// </summary>
		public void NewZone(String sname, int kindZone, int kindAttached, out int IdentNrZone)
		{
			lz.Add();
			d_Zone d_z = (d_Zone)lz.last();
			d_z.KindZone.Val = kindZone;
			d_z.KindAttachedZone_.Val = kindAttached;
			IdentNrZone = d_z.IdentNr.Val;
			if (kindZone == 1) dzHeated = d_z;
			else
			{
				if (kindAttached == 2) dzUnheatedCellar = d_z;
				else if (kindAttached == 5) dzUnheatedAtic = d_z;
            }
			d_z.Name.s = BranoRia.SC_D.tr(sname);
		}
		#endregion
		/// <summary>
		/// Returns false without building anything when ControlData fails; otherwise rebuilds all
		/// four lists. Order matters: zones first so components can take their numbers, then the
		/// footprint ring at z = 0, bottom, storeys and roof, each appending rings whose start
		/// indices later steps read.
		/// </summary>
		public bool generateBuilding(ref string ertext)
		{
			bool ok = false;
			ok = ControlData(ref ertext);

			// Reset even when validation fails, so a failed run leaves the perimeter at 0.
			PerimeterLength = 0;
			if (ok)
			{
				lz = new List_Zones(pVar);
				lz.SetMinUniqeIdentNr(1);
				NewZone("Simulated zone", 1, 1, out NrZoneHeated);

				// Every zone number starts as the heated zone; each optional zone below replaces
				// only the numbers it owns.
				NrZoneCellar = NrZoneHeated;
				NrZoneAttic = NrZoneHeated;
				NrZoneAttic1 = NrZoneAttic;
				NrZoneAttic2 = NrZoneAttic;

				if (Bottom_Art.Val == 1) NewZone("Unheated cellar", 2, 2, out NrZoneCellar);
				if (Roof_Art.Val == 3 && Rh1.Val > 0.01)
                {
					NewZone("Flat roof ventilated space", 2, 1, out NrZoneAttic);
					NrZoneAttic1 = NrZoneAttic;
					NrZoneAttic2 = NrZoneAttic;
				}
				else if (Roof_Art.Val <= 2)
				{
					// A separate unheated attic is created when h1 and h2 differ by more than 0.01
					// or for Roof_Art 2.
					if ( Math.Abs(Rh1.Val - Rh2.Val) > 0.01 || Roof_Art.Val == 2)
                    {
						NewZone("Unheated attic", 2, 5, out NrZoneAttic);
						NrZoneAttic1 = NrZoneAttic;
						NrZoneAttic2 = NrZoneAttic;
					}
					// For Roof_Art 1 NrZoneAttic returns to the heated zone so the inset band
					// under the upper slope stays heated, NrZoneAttic1 stays the side attic from
					// above, and NrZoneAttic2 becomes the space above h3.
					if (Roof_Art.Val == 1)
					{
						NrZoneAttic = NrZoneHeated;
						NewZone("Unheated attic top", 2, 5, out NrZoneAttic2);
					}
				}

				lp = new List_Point();
				lp.SetMinUniqeIdentNr(1);
				lpol = new List_Polygon();
				// Polygon numbers start from the minimum set in d_OpenGL rather than from 1.
				lpol.SetMinUniqeIdentNr(d_OpenGL.minUniqueNrPolygon);
				lcom = new List_Component(pVar);
				lcom.SetMinUniqeIdentNr(1);

				double hr,hr2;
				double z = 0;

				if (Main_Section.Val == 1)
				{
					// Rectangle corners listed clockwise seen from above, starting at (+x, +y);
					// the default 12 × 9 gives a perimeter of 4 × (6 + 4.5) = 42.
					CountVertixMainSection = 4;
					hr = d1_1.Val / 2;
					hr2 = d2_1.Val / 2;
					lp.AddPoint(hr, hr2, z);
					lp.AddPoint(hr, -hr2, z);
					lp.AddPoint(-hr, -hr2, z);
					lp.AddPoint(-hr, hr2, z);
					PerimeterLength = 4 * (hr + hr2);
				}
				else if (Main_Section.Val == 2)
				{
					// L footprint: the full box from (hr, hr2) with the inner corner at (hr - d2,
					// hr2 - d4); the defaults 7, 7, 5, 7 give hr 7, hr2 6 and a perimeter of 52.
					CountVertixMainSection = 6;
					hr = (d1_2.Val + d2_2.Val) / 2;
					hr2 = (d3_2.Val + d4_2.Val) / 2;
					lp.AddPoint(hr, hr2, z);
					lp.AddPoint(hr, hr2 - (d3_2.Val + d4_2.Val), z);
					lp.AddPoint(hr - d2_2.Val, hr2 - (d3_2.Val + d4_2.Val), z);
					lp.AddPoint(hr - d2_2.Val, hr2 - d4_2.Val, z);
					lp.AddPoint(hr - (d1_2.Val + d2_2.Val), hr2 - d4_2.Val, z);
					lp.AddPoint(hr - (d1_2.Val + d2_2.Val), hr2, z);
					PerimeterLength = 4 * (hr + hr2);
				}
				else if (Main_Section.Val == 3)
				{
					// T footprint: a bar of depth d5 along +y and a stem of width d2 set back d3
					// from the +x side; the defaults give hr 9, hr2 5.5 and a perimeter of 58.
					CountVertixMainSection = 8;
					hr = (d1_3.Val + d2_3.Val + d3_3.Val) / 2;
					hr2 = (d4_3.Val + d5_3.Val) / 2;
					lp.AddPoint(hr, hr2, z);
					lp.AddPoint(hr, hr2 - d5_3.Val, z);
					lp.AddPoint(hr - d3_3.Val, hr2 - d5_3.Val, z);
					lp.AddPoint(hr - d3_3.Val, hr2 - d5_3.Val - d4_3.Val, z);
					lp.AddPoint(hr - d3_3.Val - d2_3.Val, hr2 - d5_3.Val - d4_3.Val, z);
					lp.AddPoint(hr - d3_3.Val - d2_3.Val, hr2 - d5_3.Val, z);
					lp.AddPoint(hr - d3_3.Val - d2_3.Val - d1_3.Val, hr2 - d5_3.Val, z);
					lp.AddPoint(-hr, hr2, z);
					PerimeterLength = 4 * (hr + hr2);
				}

				iGround = 0;
				iFirstFloor = 0;
				// Bottom cases 3 and 4 put the heated floor straight on the footprint ring and
				// differ only in the code below it.
				if (Bottom_Art.Val > 2)
				{
					// Boden 
					if (Bottom_Art.Val == 3) generateHorizComponent(0, -1, NrZoneHeated, -2, 1);
					else generateHorizComponent(0, -1, NrZoneHeated, -3, 1);
				}

				// Rest Ground horizontals
				if (Bottom_Art.Val < 3)
				{
					// Cellar floor first; with Bh1 > 0.01 a ring at Bh1 closes the lower walls,
					// then the part from Bh1 to Bh2 is walled with another outside code. With Bh1
					// 1.5 and Bh2 2.5 the rings sit at 1.5 and 2.5 and the heated floor is at 2.5.
					generateHorizComponent(0, -1, NrZoneCellar, -2, 1);
					if (Bh1.Val > 0.01)
					{
						iGround = lp.Count;
						generateHorizPoints(0, Bh1.Val);
						generateBetweenLevels(0, iGround, NrZoneCellar, -2, 1);
						generateHorizComponent(iGround, NrZoneCellar, NrZoneCellar, NrZoneCellar, 3);
						iFirstFloor = iGround;
					}
					// When Bh2 exceeds Bh1 by 0.005 or less no second ring is made and the heated
					// floor uses the ring at iFirstFloor, which is the Bh1 ring or, with a tiny
					// Bh1, the footprint.
					double dz = Bh2.Val - Bh1.Val;
					if (dz > 0.005)
					{
						iFirstFloor = lp.Count;
						generateHorizPoints(iGround, dz);
						generateBetweenLevels(iGround, iFirstFloor, NrZoneCellar, -1, 1);
						// 2.Ground horizontals
						generateHorizComponent(iFirstFloor, -1, NrZoneHeated, NrZoneCellar, 1);
					}
					else
						generateHorizComponent(iFirstFloor, -1, NrZoneHeated, NrZoneCellar, 1);
				}
				// i tracks the start of the ring below the storey being built.
				int i = iFirstFloor;

				if (coDivideIntoStoreys.Val)
				{
					for (int ii = 1; ii <= CountStoreys.Val; ++ii)
					{
						iTopCeiling = lp.Count;
						if (ii == 1) generateHorizPoints(i, SH1.Val);
						else generateHorizPoints(i, SH.Val);
									
						// Only the top ceiling gets a roof-dependent neighbour; for Roof_Art 1
						// with Rd1 below 0.01 it borders NrZoneAttic directly.
						if (ii == CountStoreys.Val)
						{
							if (Roof_Art.Val == 1 && Rd1 < 0.01) generateHorizComponent(iTopCeiling, 1, NrZoneHeated, NrZoneAttic, 1);
							else
							{
								if (Roof_Art.Val == 5) generateHorizComponent(iTopCeiling, 1, NrZoneHeated, -3, 1);
								else if (Roof_Art.Val == 3) generateHorizComponent(iTopCeiling, 1, NrZoneHeated, NrZoneAttic1, 1);
								else if (Roof_Art.Val == 4) generateHorizComponent(iTopCeiling, 1, NrZoneHeated, -1, 1);
								else
								{
									// Dach Horiz.-Fläche später
									generateHorizComponent(iTopCeiling, 1, NrZoneHeated, NrZoneAttic1, 1);
								}
							}
						}
						else generateHorizComponent(iTopCeiling, -1, NrZoneHeated, NrZoneHeated, 1);
						generateBetweenLevels(i, iTopCeiling, NrZoneHeated, -1, 1);
						i = iTopCeiling;
					}
				}
                else
                {
					iTopCeiling = lp.Count;
					// Same total height as the storey loop, e.g. 2.8 + 2.8 × 2 = 8.4 for three
					// storeys.
					generateHorizPoints(i, SH1.Val+SH.Val*checked(CountStoreys.Val-1));
					if (Roof_Art.Val == 1 && Rd1 < 0.01) generateHorizComponent(iTopCeiling, 1, NrZoneHeated, NrZoneAttic, 1);
					else
					{
						if (Roof_Art.Val == 5) generateHorizComponent(iTopCeiling, 1, NrZoneHeated, -3, 1);
						else if (Roof_Art.Val == 3) generateHorizComponent(iTopCeiling, 1, NrZoneHeated, NrZoneAttic1, 1);
						else if (Roof_Art.Val == 4) generateHorizComponent(iTopCeiling, 1, NrZoneHeated, -1, 1);
						else
						{
							// Dach Horiz.-Fläche später
							generateHorizComponent(iTopCeiling, 1, NrZoneHeated, NrZoneAttic1, 1);
						}
					}
					generateBetweenLevels(i, iTopCeiling, NrZoneHeated, -1, 1);
					i = iTopCeiling;
				}
				// Equals the top ceiling ring unless the Roof_Art 1 inset band moves it to a
				// separate ring.
				iTopCeilingShrinked = iTopCeiling;

				// Dach
				iRoof1 = iTopCeiling;
				// Ventilated flat roof: a ring Rh1 above the ceiling, its walls and a top face in
				// the flat-roof zone; with Rh1 of 0.01 or less nothing more is built.
				if (Roof_Art.Val == 3)
				{
					// Flachdach belüftet
					if (Rh1.Val > 0.01)
					{
						iRoof1 = lp.Count;
						generateHorizPoints(iTopCeiling, Rh1.Val);
						generateBetweenLevels(iTopCeiling, iRoof1, NrZoneAttic, -1, 1);
						generateHorizComponent(iRoof1, 1, NrZoneAttic, -1, 1);
					}
				}
                else
                if (Roof_Art.Val <= 2)
				{
					// iRoof0 starts the eave ring widened by the overhang and lowered by the slope
					// across it, e.g. 0.5 - 0.8 × tan 40° ≈ -0.17 relative to the ceiling for the
					// defaults; the ring is only appended when the overhang exceeds 0.01.
					iRoof0 = lp.Count;
					if (ROffset.Val > 0.01)
						generateEnlargeShrinkPoints(iTopCeiling, ROffset.Val, Rh1.Val - ROffset.Val * Math.Tan(RInclination.Val * Math.PI / 180.0));
						
					//Dach oben Punkte
					if (Roof_Art.Val == 2)
					{
						if (Rh1.Val > 0.01)
						{
							iRoof1 = lp.Count;
							generateHorizPoints(iTopCeiling, Rh1.Val);
							if (!RGableEnds.Val) generateBetweenLevels(iTopCeiling, iRoof1, NrZoneAttic, -1, 1);
						}
						// Roof_Art 2 has no stepped bands, so the ridge is built on the knee ring,
						// or on the ceiling ring when h1 is tiny.
						iRoof3 = iRoof1;
						generateSlopedRoof_Top();
					}
					else
					{
						iRoof2 = iRoof1;
						iRoof3 = iRoof1;
						// Roof_Art 1 with a lower band: knee ring at h1, a ring inset by Rd1 at
						// ceiling level with its gable ends pushed back, a flat face over it, and
						// a ring above it at h1 + Rd1 × tan(pitch), which equals h2 because Rd1 =
						// (h2 - h1) / tan; with the defaults 0.5 + 0.60 × 0.839 ≈ 1.0.
						if (Rd1 > 0.01)
						{
							if (Rh1.Val > 0.01)
							{
								iRoof1 = lp.Count;
								generateHorizPoints(iTopCeiling, Rh1.Val);
								if (!RGableEnds.Val) generateBetweenLevels(iTopCeiling, iRoof1, NrZoneAttic1, -1, 1);
							}
							iTopCeilingShrinked = lp.Count;
							generateEnlargeShrinkPoints(iTopCeiling, -Rd1, 0);
							MoveEndingsShrinked(iTopCeilingShrinked,Rd1);
							generateHorizComponent(iTopCeilingShrinked, -1, NrZoneHeated, NrZoneAttic, 1);
							iRoof2 = lp.Count;
							iRoof3 = iRoof2;
							generateHorizPoints(iTopCeilingShrinked, Rh1.Val + Rd1 * Math.Tan(RInclination.Val * Math.PI / 180.0));
							// The wall from the inset ring up to h2 separates NrZoneAttic from the
							// side attic NrZoneAttic1, and the slope from the knee ring to h2
							// closes the side attic outward; with gable ends
							// generate_Sides_GableEnds builds these instead.
							if (!RGableEnds.Val) generateBetweenLevels(iTopCeilingShrinked, iRoof2, NrZoneAttic, NrZoneAttic1, 1);
							if (!RGableEnds.Val) generateBetweenLevels(iRoof1, iRoof2, NrZoneAttic1, -1, 1);
						}
						else
						{
							if (Rh1.Val > 0.01)
							{
								iRoof1 = lp.Count;
								generateHorizPoints(iTopCeiling, Rh1.Val);
								if (!RGableEnds.Val)
								{
									if (Rd1 > 0.01) generateBetweenLevels(iTopCeiling, iRoof1, NrZoneAttic1, -1, 1);
									else generateBetweenLevels(iTopCeiling, iRoof1, NrZoneAttic, -1, 1);
								}
							}
							iRoof2 = iRoof1;
						}
						//Dach unten Punkte
						if (Rd2 > 0.01)
						{
							// The upper band is inset by Rd2 and lifted by Rd2 × tan(pitch), which
							// lands on h3; the flat face there separates NrZoneAttic from the top
							// attic zone before the ridge is built on this ring.
							iRoof3 = lp.Count;
							generateEnlargeShrinkPoints(iRoof2, -Rd2, Rd2 * Math.Tan(RInclination.Val * Math.PI / 180.0));
							MoveEndingsShrinked(iRoof3, Rd2);
							if (!RGableEnds.Val) generateBetweenLevels(iRoof2, iRoof3, NrZoneAttic, -1, 1);
						}
						generateHorizComponent(iRoof3, 1, NrZoneAttic, NrZoneAttic2, 1);
						generateSlopedRoof_Top();
					}
					// Without gable ends the overhang is a full loop of faces from the eave ring
					// at iRoof0 to the ring at iRoof1.
					if (!RGableEnds.Val && ROffset.Val > 0.01)
						generateBetweenLevels(iRoof0, iRoof1, -1, -1, 1);

						// giebel ends
					generate_Sides_GableEnds();
				}


				// For bottom cases 1 to 3 a ring 5 larger than the ring at iGround is added as a
				// horizontal face with codes -2 and -1.
				if (Bottom_Art.Val < 4)
				{
					// Polygone nach außen
					int i2 = lp.Count;
					List_Point lp_ = lp.getSubList_(iGround, CountVertixMainSection);
					List_Point lp2_ = null;
                    d_Point.EnlargeShrinkPoints(lp_, 5, ref lp2_);
					foreach (d_Point d_p in lp2_) lp.Add(d_p);
					generateHorizComponent(i2, 1, -2, -1, 1);
				}
			}
			return ok;
		}
        #region Geometrie umrechnen

        /// <summary>
        /// Needs a successful generateBuilding first, since it works on lp and the other generated
        /// lists. Moves the model vertically, hands the lists to the building, triangulates every
        /// polygon, colours each component by its inclination and computes its area, then runs
        /// optional grouping and the building's after-generation step.
        /// </summary>
        public void setToActualBuilding()
        {
			double mi = 0.0;
			double ma = 0.0;
			double z;
			foreach(d_Point dp in lp)
            {
				if (dp.Z.Val > ma) ma = dp.Z.Val;
				if (dp.Z.Val < ma) mi = dp.Z.Val;
            }
			// Every point is moved down by half of ma - mi as found by the loop above.
			z = (ma - mi) / 2;
			foreach (d_Point dp in lp) dp.Move(0, 0, -z);

            // The building's previous lists are cleared first and then replaced by this
            // generator's lists.
            pVar.Building.openGL.ListPoint.Clear(); pVar.Building.openGL.ListPoint = lp;
            pVar.Building.openGL.ListPolygon.Clear(); pVar.Building.openGL.ListPolygon = lpol;
            pVar.Building.ListComponent.Clear(); pVar.Building.ListComponent = lcom;
            pVar.Building.ListZones.Clear(); pVar.Building.ListZones = lz;
            foreach (d_Polygon x in pVar.Building.openGL.ListPolygon)
            {
                x.BreakIntoTriangles_();
            }
            foreach (d_Component x in pVar.Building.ListComponent)
            {
                // RGB-Farbe nach Neigung definieren
                x.setDefaultColors_(x.Inclination());
                x.CalcArea();
            }
            if (coGroup.Val) pVar.Building.GroupComponensOfTheSameType();
            // Perimeter and cellar height Bh1 are copied onto the building's own GenerateBuilding
            // object.
            pVar.Building.GenerateBuilding.PerimeterLength = PerimeterLength;
            pVar.Building.GenerateBuilding.Bh1.Val = Bh1.Val;

            pVar.Building.After_Generated();
            pVar.ActualizeStartEndDateTime();

            return;
        }
        #endregion

    }
}

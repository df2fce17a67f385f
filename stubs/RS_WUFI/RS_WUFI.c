/* Stand-in for the closed native engine RS_WUFI.dll, which can't be had here: no physics.
 * Built with gcc into libRS_WUFI.so; the exe's config maps RS_WUFI.dll to it by a <dllmap>.
 * It exports every entry point that src/Building_3D/SC_WUFIplus.cs declares, each with the
 * signature of its P/Invoke (Cdecl).
 * - checkext_ is the licence check: it always refuses (code 2, 0 days left), whatever it is given.
 * - The set* calls take what they are handed and keep nothing, but for the constructions' layers,
 *   from which the numerical grid is made (each layer in equal elements); the results, counts and
 *   other tables they are asked for are zero or empty, so a run steps through to its end with zero
 *   results.
 * - The date calls convert between calendar dates and day numbers (WJD, in days).
 * - The polygon tessellation hands on to GLU's tessellator (libGLU.so.1). */
#include <math.h>
#include <stdlib.h>
#include <string.h>

#define EXPORT __attribute__((visibility("default")))

/* The few GLU prototypes used (libglu1-mesa), declared here so no -dev package is needed. */
typedef struct GLUtesselator GLUtesselator;
extern GLUtesselator *gluNewTess(void);
extern void gluDeleteTess(GLUtesselator *tess);
extern void gluTessProperty(GLUtesselator *tess, unsigned int which, double data);
extern void gluTessNormal(GLUtesselator *tess, double x, double y, double z);
extern void gluTessCallback(GLUtesselator *tess, unsigned int which, void (*fn)(void));
extern void gluTessBeginPolygon(GLUtesselator *tess, void *data);
extern void gluTessBeginContour(GLUtesselator *tess);
extern void gluTessVertex(GLUtesselator *tess, double *location, void *data);
extern void gluTessEndContour(GLUtesselator *tess);
extern void gluTessEndPolygon(GLUtesselator *tess);
#define GLU_TESS_VERTEX 100101
#define GLU_TESS_ERROR 100103
#define GLU_TESS_EDGE_FLAG 100104
#define GLU_TESS_COMBINE 100105
#define GLU_TESS_WINDING_RULE 100140
#define GLU_TESS_WINDING_ODD 100130
#define GLU_TESS_WINDING_POSITIVE 100132

/* Count 0 goes with this pointer: the callers copy nothing from it, but never get NULL. */
static double empty_table[1];

/* Numbers of the texts in SC_WUFIplus.dllErTex (0-based) that the preprocess status names. */
#define TEXT_SHADING_PH 4
#define TEXT_VIEW_FACTORS 6
#define TEXT_SHADING 7
#define TEXT_NONE 28

static int last_handle = 0;
static int preprocess_actions = 0, preprocess_text = TEXT_NONE;

/* ---- licence ---- */
EXPORT int checkext_(const char *sVer, const char *user, const char *company, const char *serial, double *remainingDays)
{
    if (remainingDays) *remainingDays = 0;
    return 2; /* refused: no licence can be checked without the engine */
}

/* ---- engine instance ---- */
EXPORT void timeVersion(int idVar) {}
EXPORT int startWUFI_dll(void) { return ++last_handle; }
EXPORT void endWUFI_dll(int idVar) { preprocess_actions = 0; preprocess_text = TEXT_NONE; }
EXPORT int coOK_dll(int idVar) { return 1; }
EXPORT int getLastErrorText_dll_(int idVar, int *typeObject, int *Id_Nr, int *Id_Nr2, int *nrResult)
{
    *typeObject = 0; *Id_Nr = 0; *Id_Nr2 = 0; *nrResult = 0;
    return TEXT_NONE + 1; /* 1-based number of the blank text: there is no error */
}

/* ---- data handed to the engine ---- */
EXPORT void setVariantData(int idVar, int what, double *vals, const char *FileNamePlugIn, int CountPlugInParams, double *PlugIn_Params) {}
EXPORT void setFiles_dll(int idVar, int Count) {}
EXPORT void setFileBasicData_dll(int idVar, int index_o, int IdNr, int CountColumns, int CountValues, double timestep_sec) {}
EXPORT void setFileColumnValues_dll(int idVar, int index_o, int indexColumn, int IdNrColumn, double *Vals) {}
EXPORT void setClimateData_dll(int idVar, const char *FileName, double *data_tab, int CountData) {}
EXPORT void setOptionalClimates_dll(int idVar, int Count) {}
EXPORT void setOptionalClimateData_dll(int idVar, int type, int index_o, int IdNr, double *data_tab, int CountData) {}
EXPORT void setOptionalClimateFileData_dll(int idVar, int index_o, int UNITid, int IdNrFileData, int IdNrColumn, double Multiplication) {}
EXPORT void setZones_dll(int idVar, int Count) {}
EXPORT void setZoneData_dll(int idVar, int index_o, int IdNr, int NrZoneTN, int coHeatedZone, int coAirFlowRelevant, double *vals) {}
EXPORT void setZoneDataTB_dll(int idVar, int index_o, int indexTB, double H, int type, int IdNr_Climate) {}
EXPORT void setBoundaryConditions_dll(int idVar, int Count) {}
EXPORT void setBoundaryConditionData_dll(int idVar, int index_o, int IdNr, double *vals) {}
EXPORT void setConstructions_dll(int idVar, int Count) {}
/* The numerical grid of a construction: each layer divided into GRID_ELEMENTS equal elements; the
 * grid is the element borders from the outer surface (0) inward, layer after layer: element i lies
 * between grid[i-1] and grid[i], layer l holds elements l*GRID_ELEMENTS+1 .. (l+1)*GRID_ELEMENTS,
 * and getComponent_LayerLastIndex answers (l+1)*GRID_ELEMENTS - 1, to which d_ComponentResults
 * adds the one. */
#define GRID_ELEMENTS 4
#define MAX_CONSTRUCTIONS 4096
static double *grids[MAX_CONSTRUCTIONS];
static int grid_counts[MAX_CONSTRUCTIONS];
EXPORT void setConstructionLayers_dll(int idVar, int index_o, int IdNr, int CountLayers, int ArtGrid, double *Thickness)
{
    if (index_o < 0 || index_o >= MAX_CONSTRUCTIONS || CountLayers < 0) return;
    double *g = realloc(grids[index_o], (CountLayers * GRID_ELEMENTS + 1) * sizeof(double));
    if (!g) { grid_counts[index_o] = 0; return; }
    grids[index_o] = g;
    double x = 0;
    int n = 0;
    g[n++] = 0;
    for (int l = 0; l < CountLayers; l++)
    {
        for (int e = 1; e <= GRID_ELEMENTS; e++) g[n++] = x + Thickness[l] * e / GRID_ELEMENTS;
        x += Thickness[l];
    }
    grid_counts[index_o] = n;
}
EXPORT void setMaterialData_dll(int idVar, int Layer_3D, int index_o, int indexLayer, double *Vals) {}
EXPORT void setMaterialFunctionCountXY_dll(int idVar, int Layer_3D, int index_o, int indexLayer, int indexf, int CountXY) {}
EXPORT void setMaterialFunctionXY_dll(int idVar, int Layer_3D, int index_o, int indexLayer, int indexf, int indexXY, double X, double Y) {}
EXPORT void setConstructionSources_dll(int idVar, int index_o, int CountSources) {}
EXPORT void setConstructionSource_dll(int idVar, int index_o, int indexSource, double *Vals) {}
EXPORT void setWindowType_dll(int idVar, int Count) {}
EXPORT void setWindowTypeData_dll(int idVar, int index_o, int IdNr, int co_GlazingFrameDetailed, int CountSHGC, int countLayers, double *Vals) {}
EXPORT void setWindowTypeData_SHGC_Layer_dll(int idVar, int index_o, int what, int index, double *Vals) {}
EXPORT void setComponents_dll(int idVar, int Count) {}
EXPORT void setComponentMainData_dll(int idVar, int index_o, int co_TRHCalcRelevant, int co_AirModelRelevant, int IdNr_ZoneInner, int IdNr_ZoneOuter, int IdNr) {}
EXPORT void setComponentData_dll(int idVar, int index_o, int co_isOpaque, int IdNr_ConstructionWindowType, int IdNr_OptClimate, double *Vals) {}
EXPORT void setComponentDataPHShading_dll(int idVar, int index_o, int co_isOpaque, double *Vals) {}
EXPORT void setComponentAirFlowData_dll(int idVar, int index_o, double *Vals) {}
EXPORT void setInitialConditionsComponent_dll(int idVar, int index_o, double InitTemperature, int CountLayers, double *InitialWC) {}
EXPORT void setInitialConditionsComponentLastCalc_dll(int idVar, int index_o, int what, int CountVals, double *Vals) {}
EXPORT void setTrianglesComponent_dll(int idVar, int index_o, int IdentNr_Polygon, int IdentNrParent, int IdentNr_Component, int iType, int CountPoints, double *XYZ) {}
EXPORT void set3DObjects_dll(int idVar, int Count, int CountMaterials) {}
EXPORT void set3DObjectBasicData_dll(int idVar, int id, int NrInTreeView, int index_o, double quantity, int dim, int CountX, int CountY, int CountZ, int GridKind, double initialTemp, double InitialRH, double CalcOnlyThermal, double ExplicitImplicit) {}
EXPORT void setDistance3DObject_dll(int idVar, int index_o, int ixyz, int index_tab, double dist, int ExpandingContracting) {}
EXPORT void setQuaderBasic3DObject_dll(int idVar, int index_o, int ix, int iy, int iz, int kind, int IdentNr_Object) {}
EXPORT void generateFineDivision3DObject_dll(int idVar, int index_o) {}
EXPORT void set3DObjectMonitors_dll(int idVar, int index_o, int CountMonitors) {}
EXPORT void set3DObjectMonitor_dll(int idVar, int index_o, int indexMonitor, double x, double y, double z) {}
EXPORT void set3DObjectInitialTemperature_dll(int idVar, int index_o, int ix, int iy, int iz, double val) {}
EXPORT void setHVAC_dll(int idVar, int CountSystems) {}
EXPORT void setHVACsystemData_dll(int idVar, int index_o, int SysDefinition, int CountZones, int CountHVACdevice) {}
EXPORT void setHVACdeviceUseIdeal_dll(int idVar, int index_o, int indexDevice, int kindUse) {}
EXPORT void setHVACZoneAssign_dll(int idVar, int index_o, int indexAssign, int indexZone, int IdNrZone, double Share) {}
EXPORT void setHVACdeviceDetailedParams(int idVar, int index_o, int indexDevice, int id_nr, int countvals, double *val) {}
EXPORT void setPeriod_dll(int idVar, int target, int index_o, int index_o1, int indexPeriods, int CountTimePeriods, int IdNrOptionalClimate, int nrAdd) {}
EXPORT void setPeriodValues_dll(int idVar, int target, int index_o, int index_o1, int indexPeriods, int indexTimePeriod, int CountHourValues, double Begin_WJD, double End_WJD,
                                int co_dw0, int co_dw1, int co_dw2, int co_dw3, int co_dw4, int co_dw5, int co_dw6, int iUnit) {}
EXPORT void setPeriodHourValue_dll(int idVar, int target, int index_o, int index_o1, int indexPeriods, int indexTimePeriod, int indexHourValue, double hour, double val) {}
EXPORT void setPeriodAdditionalValues_dll(int idVar, int target, int index_o, int index_o1, int indexPeriods, int indexTimePeriod, double *data_tab, int CountData) {}
EXPORT void setCodedDataFileColumn_dll(int idVar, int what, int index1, int index2, int index3, int iFile, int iColumn) {}
EXPORT void setDataPreProcessCalculationsPH_dll(int idVar, int nparams, double *vals) {}
EXPORT void setData_dll(int idVar, int Kind, int index_o, int index1, int countvals, double *vals) {}

/* ---- climate ---- */
EXPORT void getParamsClimate_dll(int idVar, double *Latitude, double *Longitude, double *HeightNN, double *dUTC)
{
    *Latitude = 0; *Longitude = 0; *HeightNN = 0; *dUTC = 0;
}
EXPORT void getResultsClimate_dll(int idVar, double Azimuth_Radian, double Inclination_Radian, double R1_rain, double R2_Rain, double *Te, double *RHe,
                                  double *RadiationShort, double *DrivingRain, double *WindSpeed, double *CloudIndex, double *SolarRadLongAtmospheric_w)
{
    *Te = 0; *RHe = 0; *RadiationShort = 0; *DrivingRain = 0; *WindSpeed = 0; *CloudIndex = 0; *SolarRadLongAtmospheric_w = 0;
}
EXPORT void getParamExistClimate_dll(int idVar, int nrParam, int *ErrCode, double *Value) { *ErrCode = 0; *Value = 0; }
EXPORT int co_Climate_StartCalc_dll(int idVar) { return 1; }
EXPORT int co_Climate_NextStep_dll(int idVar) { return 1; }
EXPORT void Climate_EndCalc_dll(int idVar) {}

/* ---- results: zero values, empty tables ---- */
EXPORT double *getConstruction_Grid_dll(int idVar, int index_o, int *Count)
{
    if (index_o < 0 || index_o >= MAX_CONSTRUCTIONS || !grids[index_o]) { *Count = 0; return empty_table; }
    *Count = grid_counts[index_o];
    return grids[index_o];
}
EXPORT double *getTrianglesComponent_dll(int idVar, int which, int index_o, int *Count) { *Count = 0; return empty_table; }
EXPORT double *getComponent_DynTable_dll(int idVar, int what, int index_o, int *Count) { *Count = 0; return empty_table; }
EXPORT double *getTable_FineDivision3DObject_dll(int idVar, int index_o, int ixyzAxis, int *Count) { *Count = 0; return empty_table; }
EXPORT double *getResults3DObject_dll(int idVar, int T_RH_WC, int index_o, int ixyzAxis, int indexDivision, int *Count) { *Count = 0; return empty_table; }
EXPORT double getComponent_Result_dll_(int idVar, int index_o, int KindResults, int index_) { return 0; }
EXPORT int getComponent_LayerLastIndex(int idVar, int index_o, int indexLayer) { return (indexLayer + 1) * GRID_ELEMENTS - 1; }
EXPORT double getResultObject3DMonitor_dll(int idVar, int index_o, int indexMonitor, int nr) { return 0; }
EXPORT double getResultObject3DXYZ_dll(int idVar, int index_o, int iaxis, double x, double y, double z) { return 0; }
EXPORT double getResult_dll(int idVar, int KindResult_, int index_o, int index1) { return 0; }
EXPORT double getResultFunction(int idVar, int TypeFunc, double *parameters) { return 0; }
EXPORT double Absolute_Humidity_kg_kg(double temperature_C, double relative_humidity__) { return 0; }
EXPORT int getFanPerformanceCoeff_dll(double *Vals, double *coeff_a, double *coeff_b, double *coeff_c, double *coeff_d)
{
    *coeff_a = 0; *coeff_b = 0; *coeff_c = 0; *coeff_d = 0;
    return 0;
}
/* Negative kinds hand data in through d; the others ask for a value, answered in d. */
EXPORT void GetSetDataExt_dll(int idVar, int KindData, int index_o, int index1, int index2, int index3, double *d, double *vals)
{
    if (KindData >= 0) *d = 0;
}

/* ---- preprocessing and the calculation steps ---- */
EXPORT void PreProcessCalculations_dll(int idVar, int icoPreprocessShading, int icoPreprocessViewFactors)
{
    preprocess_actions = (icoPreprocessShading != 0) + (icoPreprocessViewFactors != 0);
    preprocess_text = icoPreprocessViewFactors ? TEXT_VIEW_FACTORS : icoPreprocessShading ? TEXT_SHADING : TEXT_NONE;
}
EXPORT void PreProcessCalculationsPH_dll(int idVar) { preprocess_actions = 1; preprocess_text = TEXT_SHADING_PH; }
EXPORT void PreProcessCancell_dll(int idVar) {}
/* Nothing is left to compute: the status says OK and not calculating, all actions done. */
EXPORT int getPreprocessStatus_dll(int idVar, int *iOK, int *isCalculating, int *NrAction, int *CountActions, double *Progress)
{
    *iOK = 1; *isCalculating = 0; *NrAction = preprocess_actions; *CountActions = preprocess_actions; *Progress = 100;
    return preprocess_text;
}
EXPORT int co_startCalc_dll(int idVar, double CalcHoursAct) { return 1; }
EXPORT int co_CalcStep_dll(int idVar) { return 1; }
EXPORT void endCalc_dll(int idVar) {}

/* ---- dates: WJD counts days (the hour as fraction); co_leap 0 counts every year as 365 days ---- */
static const int month_start[12] = { 0, 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334 };

static long days_from_civil(long y, int m, int d) /* Gregorian day number, 1 Jan 1970 = 0 */
{
    y -= m <= 2;
    long era = (y >= 0 ? y : y - 399) / 400;
    long yoe = y - era * 400;
    long doy = (153 * (m + (m > 2 ? -3 : 9)) + 2) / 5 + d - 1;
    long doe = yoe * 365 + yoe / 4 - yoe / 100 + doy;
    return era * 146097 + doe - 719468;
}

EXPORT double DatumtoWJD(int Tag, int Monat, int Jahr, double Stunde, int co_leap)
{
    long days;
    if (co_leap) days = days_from_civil(Jahr, Monat, Tag);
    else days = (long)Jahr * 365 + month_start[Monat - 1] + Tag - 1;
    return days + Stunde / 24.0;
}

EXPORT void WJDtoDatum(double WJD, int co_leap, int *Tag, int *Monat, int *Jahr, double *Stunde)
{
    long days = (long)floor(WJD);
    *Stunde = (WJD - days) * 24.0;
    if (co_leap)
    {
        long z = days + 719468;
        long era = (z >= 0 ? z : z - 146096) / 146097;
        long doe = z - era * 146097;
        long yoe = (doe - doe / 1460 + doe / 36524 - doe / 146096) / 365;
        long doy = doe - (365 * yoe + yoe / 4 - yoe / 100);
        long mp = (5 * doy + 2) / 153;
        *Tag = (int)(doy - (153 * mp + 2) / 5 + 1);
        *Monat = (int)(mp < 10 ? mp + 3 : mp - 9);
        *Jahr = (int)(yoe + era * 400 + (*Monat <= 2));
    }
    else
    {
        long y = days / 365, doy = days % 365;
        int m = 11;
        if (doy < 0) { doy += 365; y--; }
        while (month_start[m] > doy) m--;
        *Jahr = (int)y;
        *Monat = m + 1;
        *Tag = (int)(doy - month_start[m] + 1);
    }
}

/* ---- polygon tessellation through GLU ----
 * Start, NewVertex... (the exterior contour), NewPolygon(1 = interior, a hole) and its vertices,
 * Tesselate, getTriangles (vertex count, three doubles each, three vertices a triangle; the area),
 * End. FreeMem drops the tessellator at program end. */
static GLUtesselator *tess;
static double *verts; static int nverts, capverts;           /* x,y,z per vertex */
static int *contour_start, *contour_interior; static int ncontours, capcontours;
static double *tris; static int ntris_v, captris;             /* x,y,z per output vertex */
static double tri_area;
static int tess_error;
struct combined { struct combined *next; double xyz[3]; };
static struct combined *combined_list;

static void grow(void **p, int *cap, int need, size_t size)
{
    if (need <= *cap) return;
    *cap = need * 2 + 16;
    *p = realloc(*p, *cap * size);
}

static void cb_vertex(void *data)
{
    const double *v = data;
    grow((void **)&tris, &captris, (ntris_v + 1) * 3, sizeof(double));
    memcpy(tris + 3 * ntris_v++, v, 3 * sizeof(double));
}
static void cb_edge_flag(unsigned char flag) {} /* set so GLU hands out plain triangles only */
static void cb_error(unsigned int err) { tess_error = 1; }
static void cb_combine(double coords[3], void *vertex_data[4], float weight[4], void **out)
{
    struct combined *c = malloc(sizeof *c);
    memcpy(c->xyz, coords, sizeof c->xyz);
    c->next = combined_list;
    combined_list = c;
    *out = c->xyz;
}

static void newell(int c, double n[3]) /* normal (not unit) of contour c, along which it runs counter-clockwise */
{
    int a = contour_start[c], e = c + 1 < ncontours ? contour_start[c + 1] : nverts;
    n[0] = n[1] = n[2] = 0;
    for (int i = a; i < e; i++)
    {
        const double *p = verts + 3 * i, *q = verts + 3 * (i + 1 < e ? i + 1 : a);
        n[0] += (p[1] - q[1]) * (p[2] + q[2]);
        n[1] += (p[2] - q[2]) * (p[0] + q[0]);
        n[2] += (p[0] - q[0]) * (p[1] + q[1]);
    }
}

static void new_contour(int interior)
{
    grow((void **)&contour_start, &capcontours, ncontours + 1, sizeof(int));
    contour_interior = realloc(contour_interior, capcontours * sizeof(int));
    contour_start[ncontours] = nverts;
    contour_interior[ncontours++] = interior;
}

EXPORT void ExtTessalation_End(void)
{
    while (combined_list) { struct combined *c = combined_list; combined_list = c->next; free(c); }
    nverts = ncontours = ntris_v = 0;
    tri_area = 0;
    tess_error = 0;
}

EXPORT void ExtTessalation_Start(void)
{
    ExtTessalation_End();
    new_contour(0);
}

EXPORT void ExtTessalation_NewVertex(double x, double y, double z)
{
    if (ncontours == 0) new_contour(0);
    grow((void **)&verts, &capverts, (nverts + 1) * 3, sizeof(double));
    verts[3 * nverts] = x; verts[3 * nverts + 1] = y; verts[3 * nverts + 2] = z;
    nverts++;
}

EXPORT void ExtTessalation_NewPolygon(int ExteriorInterior) { new_contour(ExteriorInterior == 1); }

EXPORT void ExtTessalation_Tesselate(void)
{
    double normal[3], n[3];
    ntris_v = 0;
    tri_area = 0;
    if (nverts < 3) return;
    if (!tess)
    {
        tess = gluNewTess();
        gluTessCallback(tess, GLU_TESS_VERTEX, (void (*)(void))cb_vertex);
        gluTessCallback(tess, GLU_TESS_EDGE_FLAG, (void (*)(void))cb_edge_flag);
        gluTessCallback(tess, GLU_TESS_ERROR, (void (*)(void))cb_error);
        gluTessCallback(tess, GLU_TESS_COMBINE, (void (*)(void))cb_combine);
    }
    /* The plane's normal is the exterior contour's; exterior contours are fed counter-clockwise
     * about it and holes clockwise, so the positive winding rule leaves the holes out. Without
     * a usable exterior normal GLU finds the plane itself and odd winding takes the holes. */
    newell(0, normal);
    int oriented = fabs(normal[0]) + fabs(normal[1]) + fabs(normal[2]) > 1e-12;
    if (oriented) gluTessNormal(tess, normal[0], normal[1], normal[2]);
    else gluTessNormal(tess, 0, 0, 0);
    gluTessProperty(tess, GLU_TESS_WINDING_RULE, oriented ? GLU_TESS_WINDING_POSITIVE : GLU_TESS_WINDING_ODD);
    tess_error = 0;
    gluTessBeginPolygon(tess, NULL);
    for (int c = 0; c < ncontours; c++)
    {
        int a = contour_start[c], e = c + 1 < ncontours ? contour_start[c + 1] : nverts;
        if (e - a < 3) continue;
        newell(c, n);
        int reverse = oriented && ((n[0] * normal[0] + n[1] * normal[1] + n[2] * normal[2] < 0) != contour_interior[c]);
        gluTessBeginContour(tess);
        for (int i = 0; i < e - a; i++)
        {
            double *v = verts + 3 * (reverse ? e - 1 - i : a + i);
            gluTessVertex(tess, v, v);
        }
        gluTessEndContour(tess);
    }
    gluTessEndPolygon(tess);
    if (tess_error) ntris_v = 0;
    for (int t = 0; t + 2 < ntris_v; t += 3)
    {
        const double *p = tris + 3 * t, *q = p + 3, *r = p + 6;
        double u[3] = { q[0] - p[0], q[1] - p[1], q[2] - p[2] }, w[3] = { r[0] - p[0], r[1] - p[1], r[2] - p[2] };
        double cx = u[1] * w[2] - u[2] * w[1], cy = u[2] * w[0] - u[0] * w[2], cz = u[0] * w[1] - u[1] * w[0];
        tri_area += 0.5 * sqrt(cx * cx + cy * cy + cz * cz);
    }
}

EXPORT double *ExtTessalation_getTriangles(int *Count, double *Area)
{
    *Count = ntris_v;
    *Area = tri_area;
    return ntris_v > 0 ? tris : empty_table;
}

EXPORT void ExtTessalation_FreeMem(void)
{
    ExtTessalation_End();
    if (tess) gluDeleteTess(tess);
    tess = NULL;
    free(verts); free(contour_start); free(contour_interior); free(tris);
    verts = tris = NULL;
    contour_start = contour_interior = NULL;
    capverts = capcontours = captris = 0;
}

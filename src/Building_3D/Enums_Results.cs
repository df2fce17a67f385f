namespace Building_3D
{
#pragma warning disable 1591
    /// <summary>
    /// Owner kinds of curves, pages and diagrams (d_Curve_Identification.TypeObject): 2 zone,
    /// 3 component, 4 3D object, 5 HVAC system, as the NewCurve_ and makeDiagram calls pass them.
    /// </summary>
    public enum typeObject { Zone = 2, Component, Object3D, HVACSys }
    public enum ENum_Object { HVACsys = typeObject.HVACSys }
    public enum TypeObjectIndex { ResidenceSubUnit }
    public static class cCurve
    {
        public const int math = (int)typeObject.Zone;
    }
    public static class Num_TypeObject
    {
        public const int View3D = (int)typeObject.Object3D;
    }

    /// <summary>
    /// Layer types of a window (d_WindowLayer.typeLayer): 1 pane, 3 shading.
    /// </summary>
    public enum ElementKind { SDE = 1, DSC = 3 }

    /// <summary>
    /// What the engine returns for a window in the film viewer.
    /// </summary>
    public enum curveData_kind { layerTemperatures, layerTemperaturesFrame, boundaryConditions }

    /// <summary>
    /// Unit of a diagram's time axis (d_Diagram.Time_Unit, list indexList_TimeUnit); scaleXTime
    /// divides hours by 24 for 2 and by 8760 for 3.
    /// </summary>
    public enum TimeUnit { hour = 1, month, year }

    /// <summary>
    /// Kind of a graph (d_Graph.typeResults): 1 the graph of a case (d_Variant), 2 the graph of a
    /// component (d_ComponentResults), whose curves batch mode picks by the batch output options
    /// and exports with the monitor position curves.
    /// </summary>
    public enum typeGraph { variant = 1, batch }

    /// <summary>
    /// Kind of a component result curve (AddInfo_Double[0] of NewCurve_): 1 at a surface or the
    /// orientation, 2 at a grid element of a layer (layer index and position follow), 3 between a
    /// layer and the next one.
    /// </summary>
    public enum komp_dim { One = 1, Two, Three }

    /// <summary>
    /// Special curves of d_CurveDraw.TypeSpecialCurve: 1 the daily moving mean, 7 and 8 the gliding
    /// and monthly mean outdoor temperature of the comfort diagrams.
    /// </summary>
    public enum Curve_Special_
    {
        Curve_Special_DynamicMeanTemp = 1, Curve_Special_DailyMeanTemp, Curve_Special_TempCum, Curve_Special_TempFreq,
        Curve_Special_DynamicMeanGlidingTSup = 7, Curve_Special_DynamicMonatMeanTSup
    }

    public enum FontType { normal }
    public enum AlignmentDesignations { left_Top, left_Bottom }
    public enum Type_BasicArrayList { kArray_Dim2, kList_Num }
    public static class PageOrientation
    {
        public const int Auto = 0;
    }

    /// <summary>
    /// Relative humidities (%) that a diagram axis centres on.
    /// </summary>
    public static class F_ProgData
    {
        public static readonly RH_List circular_RH_List = new RH_List();
        public class RH_List
        {
            public double[] _list = { 0, 5, 10, 15, 20, 25, 30, 40, 50, 60, 70, 80, 90, 100 };
        }
    }

    /// <summary>
    /// Tokens of the window type report (D_WindowType), in the order they are used.
    /// </summary>
    public enum enumO
    {
        Textsize, modeContraction, height, align, vertical, right, rectangle, color, y, width, dLine, image, modeAlign,
        modeAlignEnd, x, pos, rowOutputGrid, message, messageEnd, font, st, after, newLine, backColorLV, brk,
        dataWidthColumns, fontSize, EndTable, fitColumnWidth, rowGrid, colWidth, fontHeader, gridSkipRows, coord
    }
#pragma warning restore 1591
}

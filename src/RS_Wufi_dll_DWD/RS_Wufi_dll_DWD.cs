namespace RS_Wufi_dll_DWD
{
    /// <summary>
    /// Special curves of a diagram (d_CurveDraw.TypeSpecialCurve), with the numbers d_Diagram
    /// draws them by.
    /// </summary>
    public enum Curve_Special_
    {
        Curve_Special_DynamicMeanTemp = 1,
        Curve_Special_DailyMeanTemp = 2,
        Curve_Special_TempCum = 3,
        Curve_Special_TempFreq = 4,
        Curve_Special_DynamicMeanGlidingTSup = 7,
        Curve_Special_DynamicMonatMeanTSup = 8
    }
}

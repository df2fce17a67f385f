namespace RS_Filmgraph
{
    /// <summary>
    /// Kind and count values of the layout of a fictive list (C_BasicArrayList_Fictiv), which
    /// reads a list that older files still hold.
    /// </summary>
    public enum Type_BasicArrayList
    {
        kList_Num, kArray_Dim1, kArray_Dim2
    }

    public enum kindBasic
    {
        kShort, kInt, kIDPolygon
    }
}

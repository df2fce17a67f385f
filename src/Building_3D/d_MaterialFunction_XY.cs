/*
 * One X/Y point of a material property function. The constructor picks the two quantities and
 * their hint offsets from the function index, counting hint numbers from the material's first free
 * hint number. getObjects and the two database methods then expose X and Y, for file formats and
 * for reading or inserting rows of the material-function table.
 */
using BranoRia;


namespace Building_3D
{
    public class d_MaterialFunction_XY : C_Basic
    {
        public String_NV X;
        public String_NV Y;

        /// <summary>
        /// NrIndex must be 0 to 6, and cases 1 and 2 build the same axes. Any other value leaves X
        /// and Y null, and the hint assignment below then throws a NullReferenceException.
        /// </summary>
        public d_MaterialFunction_XY(int NrIndex, d_Material dm) : base()
        {
            int iXOffsetHint = 0;
            int iYOffsetHint = 0;
            switch (NrIndex)
            {
                case 0:
                    X = new String_NV(PQid.Dim, 11, 0, 1);
                    Y = new String_NV(PQid.MoistCapperM3, 11, 0, 1000);
                    iXOffsetHint = 1;
                    iYOffsetHint = 2;
                    break;
                case 1:
                case 2:
                    X = new String_NV(PQid.MoistCapperM3, 11, 0, 1000);
                    Y = new String_NV(PQid.Relh, 11, 0, 1);
                    iXOffsetHint = 2;
                    iYOffsetHint = 3;
                    break;
                case 3:
                    X = new String_NV(PQid.MoistCapperM3, 11, 0, 1000);
                    Y = new String_NV("Thermal conductivity", UNITid.Conductivity, "", 11, 0.0000000001, 10000000);
                    iXOffsetHint = 2;
                    iYOffsetHint = 4;
                    break;
                case 4:
                    X = new String_NV(PQid.Dim, 11, 0, 1);
                    Y = new String_NV(PQid.Resistance, 11, 0, 1000000);
                    iXOffsetHint = 1;
                    iYOffsetHint = 5;
                    break;
                case 5:
                    X = new String_NV(PQid.TempC, 11, -100, 120);
                    Y = new String_NV(PQid.half_Azero_a, 11, -10000000000, 10000000000);
                    iXOffsetHint = 6;
                    iYOffsetHint = 7;
                    break;
                case 6:
                    X = new String_NV(PQid.TempC, 11, -100, 120);
                    Y = new String_NV("Thermal conductivity", UNITid.Conductivity, "", 11, 0.0000000001, 10000000);
                    iXOffsetHint = 6;
                    iYOffsetHint = 4;
                    break;
            }
            // Hints are offsets from dm.HintNrFirstFree. For example, with HintNrFirstFree 100 and
            // NrIndex 3, X gets 102 and Y gets 104. Cases sharing an offset, such as 2 for
            // moisture content, share the same hint.
            X.HintNr = dm.HintNrFirstFree + iXOffsetHint;
            Y.HintNr = dm.HintNrFirstFree + iYOffsetHint;
        }


        public override void getObjects(Num_GetObjects NumGetObjects)
        {
            if (NumGetObjects == Num_GetObjects.PiB || NumGetObjects==Num_GetObjects.PiC) base.getObjects(X, "X", Y,"Y");
            else base.getObjects(X, Y);

        }
        /// <summary>
        /// Nr is ignored: every read maps X and Y to the columns Value_X and Value_Y.
        /// </summary>
        public override void getObjectsDB_Read(int Nr, out object[] oo, out string[] FieldNames)
        {
            oo = new object[] { X, Y };
            FieldNames = new string[] { "Value_X", "Value_Y" };

        }

        /// <summary>
        /// Only Nr 1 yields a row of its own. That row stores SC_DBActParams.IDNrDB as the material
        /// number and IntAdditional as the function number, so both must already hold this point's
        /// values. NextAvailable is false after it, and every other Nr goes to the base class.
        /// </summary>
        public override void getObjectsDB_InsertInTable(int Nr, out string sTable, out object[] oo, out string[] FieldNames,out bool NextAvailable)
        {
            switch (Nr)
            {
                case 1:
                    sTable = "Material_Materialfunction"; oo = new object[] { SC_DBActParams.IDNrDB, SC_DBActParams.IntAdditional,  X, Y };
                    FieldNames = new string[] { "Material_Nr", "Function_Nr", "d Value_X", "d Value_Y" };
                    NextAvailable = false;
                    break;
                default:
                    base.getObjectsDB_InsertInTable(Nr, out sTable, out oo, out FieldNames, out NextAvailable);
                    break;
            }
     
        }


    }




}

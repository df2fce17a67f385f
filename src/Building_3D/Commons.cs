/*
 * Declares delegate signatures for native plug-in functions, each returning an int or an ANSI
 * string.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Newtonsoft.Json;

namespace Building_3D
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    public delegate string PlugInInfo(); //no inputs, returns Info (.DLL_Name, .DLL_Version, PlugIn_Name)
    /// <summary>
    /// The index picks one entry; the out values return its ANSI name, unit code, default value and
    /// allowed range.
    /// </summary>
    public delegate int PlugInParameterDef(int index, [MarshalAs(UnmanagedType.LPStr)] out string sname, out int iunit, out double defaultVal,out double MinVal,out double MaxVal);
    public delegate int PlugInResultDef(int index, [MarshalAs(UnmanagedType.LPStr)] out string sname, out int iunit);
    public delegate int PlugInPreferred_ImplicitExplicit();
}

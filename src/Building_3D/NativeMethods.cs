/*
 * Imports kernel32 functions to load a native library, look up an exported function by name, and
 * unload the library again.
 */
using System;
using System.Runtime.InteropServices;

namespace Building_3D
{
    static class NativeMethods
    {
        [DllImport("kernel32.dll")] public static extern IntPtr LoadLibrary(string dllToLoad);
        [DllImport("kernel32.dll")] public static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);
        [DllImport("kernel32.dll")] public static extern bool FreeLibrary(IntPtr hModule);
    }
}

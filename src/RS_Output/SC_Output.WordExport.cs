using System;
using System.Drawing.Imaging;
using System.IO;

namespace RS_Output
{
    /// <summary>
    /// Horizontal alignment as C_Draw takes it (index into C_Draw.StringAlignments).
    /// </summary>
    public enum ALIGNH { left, middle, right }

    /// <summary>
    /// Vertical alignment as C_Draw takes it.
    /// </summary>
    public enum ALIGNV { top, middle, bottom }

    public static class OutPutOption
    {
        public static class AlignType
        {
            public const int Left = 0;
            public const int Middle = 1;
        }
    }

    public static partial class SC_Output
    {
        /// <summary>
        /// Unit of the page margins and of the paper size in the page settings (cm, in IP units inch).
        /// </summary>
        public static UNITid unitMargins = UNITid.cm;
        public static UNITid unitPageSize = UNITid.cm;

        /// <summary>
        /// The font's own name (f, height in 1/100 cm, A/B/G), whichever of the callers' names
        /// for the same value the font was given under (the aliases f14B, f12B, f16B have a B after the digits).
        /// </summary>
        private static string nameOfFont(enumFont ee)
        {
            foreach (string n in Enum.GetNames(typeof(enumFont)))
                if (n.Length > 3 && n[0] == 'f' && char.IsDigit(n[1]) && char.IsDigit(n[2]) && n[3] != 'B' && (enumFont)Enum.Parse(typeof(enumFont), n) == ee)
                    return n;
            return ee.ToString();
        }

        /// <summary>
        /// The picture of an image element as PNG bytes for the Word document; null without picture.
        /// </summary>
        public static byte[] ImageData_ASPOSE(Output_Image oi)
        {
            if (oi.img == null) return null;
            using (MemoryStream ms = new MemoryStream())
            {
                oi.img.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// The EMF bytes of a metafile for the Word document; null where the system gives none.
        /// </summary>
        public static byte[] ImageData_ASPOSE(Metafile met)
        {
            if (met == null) return null;
            try
            {
                IntPtr hemf = met.GetHenhmetafile();
                uint size = GetEnhMetaFileBits(hemf, 0, null);
                if (size == 0) return null;
                byte[] bytes = new byte[size];
                GetEnhMetaFileBits(hemf, size, bytes);
                return bytes;
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                return null;
            }
        }
    }
}

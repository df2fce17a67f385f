// Stand-in for the AVI writer the film export used (a wrapper of the Windows AVI file library, not
// served as a package). It writes an uncompressed AVI (RIFF 'AVI ', one video stream of 24-bit DIB
// frames, idx1 index) with plain file I/O, so it runs under Mono as well. Only the members the
// program calls: Open, AddFrame, Close.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace Building_3D
{
	public class AviWriter
	{
		private BinaryWriter bw;
		private Bitmap bmp;
		private int width, height, stride;
		private uint fps;
		private long posRiffSize, posAvihFrames, posStrhLength, posMoviSize, posMoviStart;
		private List<long> frameOffsets = new List<long>();

		/// <summary>
		/// Opens the file and returns the bitmap whose content AddFrame writes; its rows are taken
		/// as they lie in memory, i.e. as a bottom-up DIB. hwnd and the last flag are not needed.
		/// </summary>
		public Bitmap Open(int hwnd, string fileName, uint frameRate, int width, int height, bool coDialog)
		{
			this.width = width;
			this.height = height;
			this.fps = frameRate == 0 ? 1 : frameRate;
			stride = (width * 3 + 3) & ~3;
			bmp = new Bitmap(width, height, PixelFormat.Format24bppRgb);
			bw = new BinaryWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write), Encoding.ASCII);
			writeHeaders();
			return bmp;
		}

		private void fourCC(string s)
		{
			bw.Write(Encoding.ASCII.GetBytes(s));
		}

		private void writeHeaders()
		{
			fourCC("RIFF"); posRiffSize = bw.BaseStream.Position; bw.Write(0); fourCC("AVI ");
			fourCC("LIST"); bw.Write(4 + 8 + 56 + 12 + 8 + 56 + 8 + 40); fourCC("hdrl");
			fourCC("avih"); bw.Write(56);
			bw.Write((int)(1000000 / fps));            // microseconds per frame
			bw.Write(stride * height * (int)fps);      // max bytes per second
			bw.Write(0);                               // padding granularity
			bw.Write(0x10);                            // AVIF_HASINDEX
			posAvihFrames = bw.BaseStream.Position; bw.Write(0);
			bw.Write(0);                               // initial frames
			bw.Write(1);                               // streams
			bw.Write(stride * height);                 // suggested buffer size
			bw.Write(width); bw.Write(height);
			bw.Write(0); bw.Write(0); bw.Write(0); bw.Write(0);
			fourCC("LIST"); bw.Write(4 + 8 + 56 + 8 + 40); fourCC("strl");
			fourCC("strh"); bw.Write(56);
			fourCC("vids"); fourCC("DIB ");
			bw.Write(0); bw.Write((short)0); bw.Write((short)0); bw.Write(0);
			bw.Write(1); bw.Write((int)fps);           // scale, rate: fps frames per second
			bw.Write(0);                               // start
			posStrhLength = bw.BaseStream.Position; bw.Write(0);
			bw.Write(stride * height); bw.Write(-1); bw.Write(0);
			bw.Write((short)0); bw.Write((short)0); bw.Write((short)width); bw.Write((short)height);
			fourCC("strf"); bw.Write(40);
			bw.Write(40); bw.Write(width); bw.Write(height); bw.Write((short)1); bw.Write((short)24);
			bw.Write(0); bw.Write(stride * height); bw.Write(0); bw.Write(0); bw.Write(0); bw.Write(0);
			fourCC("LIST"); posMoviSize = bw.BaseStream.Position; bw.Write(0); fourCC("movi");
			posMoviStart = bw.BaseStream.Position - 4;
		}

		/// <summary>
		/// Appends the bitmap returned by Open as the next frame.
		/// </summary>
		public void AddFrame()
		{
			BitmapData bd = bmp.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
			byte[] row = new byte[stride];
			frameOffsets.Add(bw.BaseStream.Position - posMoviStart);
			fourCC("00db"); bw.Write(stride * height);
			for (int y = 0; y < height; y++)
			{
				System.Runtime.InteropServices.Marshal.Copy(new IntPtr(bd.Scan0.ToInt64() + (long)y * bd.Stride), row, 0, Math.Min(stride, Math.Abs(bd.Stride)));
				bw.Write(row);
			}
			bmp.UnlockBits(bd);
		}

		/// <summary>
		/// Writes the index and the counts; the file is complete afterwards.
		/// </summary>
		public void Close()
		{
			if (bw == null) return;
			long end = bw.BaseStream.Position;
			fourCC("idx1"); bw.Write(frameOffsets.Count * 16);
			foreach (long off in frameOffsets)
			{
				fourCC("00db"); bw.Write(0x10); bw.Write((int)off); bw.Write(stride * height);
			}
			long fileEnd = bw.BaseStream.Position;
			bw.Seek((int)posRiffSize, SeekOrigin.Begin); bw.Write((int)(fileEnd - 8));
			bw.Seek((int)posAvihFrames, SeekOrigin.Begin); bw.Write(frameOffsets.Count);
			bw.Seek((int)posStrhLength, SeekOrigin.Begin); bw.Write(frameOffsets.Count);
			bw.Seek((int)posMoviSize, SeekOrigin.Begin); bw.Write((int)(end - posMoviSize - 4));
			bw.Close();
			bw = null;
		}
	}
}

/*
 * Describes a font choice by font enum, height in centimetres and style.
 */
using System.Drawing;

namespace RS_Output
{
	public struct userFontData
	{
		public double height;
		public FontStyle fs;
        public enumFont enfont;

		public userFontData(enumFont enfont_, double height_cm, FontStyle fs_)
		{
			enfont=enfont_;
			height=height_cm;
			fs=fs_;
		}
	}
}

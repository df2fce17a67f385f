/*
 * Holds one table row for Output_SmallTable: the cells and any per-row height, font, widths,
 * alignment and background flags. Fields left null, 0 or fNoFont mean that Draw reuses the value
 * of an earlier row.
 */
using System;
using BranoRia;

namespace RS_Output {
	public class RowSmallTable {

        public bool[] isSpecialText;
        public enumFont enfont = enumFont.fNoFont;
        /// <summary>
        /// 0 means the row takes the previous row's height.
        /// </summary>
        public double Height_Row = 0;

		/// <summary>
		/// The sum of this row's own column widths, or 0 when it has none.
		/// </summary>
		public double Width;
		public Object[] oo = null;
		public double[] WidthColumns = null;
		public int[] AlignX = null;
		public bool[] ColorBackGround = null;
        public System.Drawing.Color[] colors = null;

        /// <summary>
        /// Marks a spacer row with no cells, as created by AddRow_dummy.
        /// </summary>
        public bool coDummy = false;


		public RowSmallTable(Object[] o) {
			init(0, enumFont.fNoFont, o, null, null, null);
		}
		public RowSmallTable(double HeightRow,  Object[] o) {
			init(HeightRow, enumFont.fNoFont, o, null, null, null);
		}

		public RowSmallTable(Object[] o,  params int[] indexColumnColorBkg) {
			init(0, enumFont.fNoFont, o, null, null, indexColumnColorBkg);
		}

		public RowSmallTable(double HeightRow,Object[] o,  params int[] indexColumnColorBkg) {
			init(HeightRow, enumFont.fNoFont, o, null, null, indexColumnColorBkg);
		}

		public RowSmallTable(double HeightRow, Object[] o, double[] WidthColumns, int[] AlignRows, params int[] indexColumnColorBkg) {
			init(HeightRow, enumFont.fNoFont, o, WidthColumns, AlignRows, indexColumnColorBkg);
		}

		public RowSmallTable(double HeightRow, enumFont enfont, Object[] o, double[] WidthColumns, int[] AlignRows, params int[] indexColumnColorBkg) {
			init(HeightRow, enfont,  o, WidthColumns, AlignRows, indexColumnColorBkg);
		}

		public RowSmallTable(Object o, double WidthColumn, int AlignRow, params int[] indexColumnColorBkg) {
			init(0, enumFont.fNoFont, new Object[] { o }, new double[] { WidthColumn }, new int[] { AlignRow }, indexColumnColorBkg);
		}

		public RowSmallTable(Object o, double HeightRow, double WidthColumn, int AlignRow, params int[] indexColumnColorBkg) {
			init(HeightRow, enumFont.fNoFont, new Object[] { o }, new double[] { WidthColumn }, new int[] { AlignRow }, indexColumnColorBkg);
		}

		/// <summary>
		/// A null cell array leaves every field at its default, as spacer rows need. Widths and
		/// alignment are cloned, so callers can reuse their arrays.
		/// </summary>
		private void init(double Height_Row, enumFont enfont, Object[] o, double[] WidthColumns, int[] AlignRows, int[] indexColumnColorBkg) {
			Width = 0;
            this.Height_Row = Height_Row;
            this.enfont = enfont;
			if(o != null) {
				oo = new Object[o.Length];
                isSpecialText = new  bool[o.Length];
				if (WidthColumns != null) {
					this.WidthColumns = (double[])WidthColumns.Clone();
                    Width = SC_D.sumArray(this.WidthColumns);
				}
				if (AlignRows != null)
					AlignX = (int[])AlignRows.Clone();

				// A null or empty index list leaves ColorBackGround null, so Draw keeps the
				// previous row's flags.
				if (indexColumnColorBkg != null) {
					if (indexColumnColorBkg.Length != 0)
						ColorBackGround = new bool[o.Length];
				} else
					ColorBackGround = null;

				for (int i = 0; i < oo.Length; i++) {
					if (o[i] == null) {
						// Null cells become "", so ToString and drawing never see null.
						oo[i] = "";
					} else
						oo[i] = o[i];
					isSpecialText[i] = C_Draw.isSpecialText(oo[i].ToString());
					if (indexColumnColorBkg != null) {
						if (indexColumnColorBkg.Length != 0) {
							ColorBackGround[i] = false;
							// Flags the cells whose indices appear in the list. Indices outside
							// the row are ignored. Example: 3 cells with indices {0, 2} give
							// {true, false, true}.
							foreach (int j in indexColumnColorBkg) {
								if (i == j)
									ColorBackGround[i] = true;
							}
						}
					}
				}
			}
		}
	}
}

/*
 * Holds the data for a bar inside a table text cell; Output_Table scales height from Value.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RS_Output {
	public class Output_BalkenText {

		public double Value;
		public double height;
		public double width;
		public double dy;
		public System.Drawing.Brush brush;
		public bool coLeftOriented;

	}
}

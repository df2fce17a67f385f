/*
 * Carries a single public Brush for coloured text and has no behaviour.
 */
using System.Drawing;

namespace RS_Output
{
	public class Output_ColorText
	{
		public Brush brush;

		public Output_ColorText()
		{ }
	}

}

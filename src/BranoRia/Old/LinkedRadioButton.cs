/*
 * Declares a delegate type that passes one integer index to its handlers.
 */
using System.Windows.Forms;

namespace BranoRia
{
    public delegate void RadioButtonCheckedChanged(int indexRB);
}

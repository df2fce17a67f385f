/*
 * Holds a curve's state in public fields that other code reads and sets: drawing flags, two pens,
 * a current value, two lists and data indices; the empty constructor leaves every field at its
 * initializer.
 */
using System.Windows.Forms;
using System.Drawing;
using BranoRia;
using RS_Forms;


namespace RS_Film
{
 public class FilmCurve
 {
  public bool drawTrace = true;
  public bool NewData = false;
  public bool ScaleRightAxis = false;
  public bool drawOneValue = false;
  public bool CanTmpDraw = true;
  public bool redrawLast = false;
  /// <summary>
  /// This list is created with the double kind, while yVals uses the integer kind.
  /// </summary>
  public C_SimpleArrayList iy = new C_SimpleArrayList(kindSimpleArrayList.double_);
  public Pen penTrace;
  public Pen pen;
  public double yVal;
  public C_SimpleArrayList yVals = new C_SimpleArrayList(kindSimpleArrayList.integer_);
  /// <summary>
  /// Both data indices start at -1, before any index is assigned.
  /// </summary>
  public int indexData = -1;
  public int indexDataLast = -1;
  public int indexFirstDraw = 1;

  public FilmCurve() {
  }
 }

}

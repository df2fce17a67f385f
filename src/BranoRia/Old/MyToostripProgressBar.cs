/*
 * Puts a SmoothProgressBar inside a borderless, transparent Panel and hosts that panel as a
 * ToolStrip item. This lets it sit on a ToolStrip or StatusStrip. The colour, value, caption and
 * range properties simply read and write the inner bar. The bar is not docked and has a fixed
 * width of 200, so resizing the item does not stretch it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace BranoRia
{
  /// <summary>
  /// Makes the item available in the designer for ToolStrip and StatusStrip only.
  /// </summary>
  [System.Windows.Forms.Design.ToolStripItemDesignerAvailabilityAttribute(System.Windows.Forms.Design.ToolStripItemDesignerAvailability.ToolStrip | System.Windows.Forms.Design.ToolStripItemDesignerAvailability.StatusStrip)]
  public class MyToostripProgressBar : ToolStripControlHost
  {
    private System.ComponentModel.IContainer components = null;
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    Panel controlPanel;
    /// <summary>
    /// Created during field initialisation, so the constructor body can configure it before adding
    /// it to the panel.
    /// </summary>
    SmoothProgressBar pBar = new SmoothProgressBar();
    //The constructor for the custom control, MyToostripProgressBar
    public MyToostripProgressBar() : base(new Panel())
    {
      // Set default values for progress bar.
      pBar.Value = 0;
      pBar.Dock = DockStyle.None;
      pBar.Width = 200;
      
      // Cast Control to a Panel then set styles for container Panel.
      controlPanel = (Panel)Control;
      // The panel passed to the base constructor is the hosted Control, so it is cast back here
      // for styling.
      controlPanel.BorderStyle = BorderStyle.None;
      controlPanel.BackColor = Color.Transparent;

      controlPanel.Controls.Add(pBar);

    }
    public Color ProgressBarColor1
    {
      get
      {
        return pBar.ProgressBarColor1;
      }
      set
      {
        pBar.ProgressBarColor1 = value;
      }
    }
    public Color ProgressBarColor2
    {
      get
      {
        return pBar.ProgressBarColor2;
      }
      set
      {
        pBar.ProgressBarColor2 = value;
      }
    }
    public int Value
    {
      get
      {
        return pBar.Value;
      }
      set
      {
        pBar.Value = value;
      }
    }
    public string Caption
    {
      get
      {
        return pBar.Caption;
      }
      set
      {
        pBar.Caption = value;
      }
    }
    public int Minimum
    {
      get
      {
        return pBar.Minimum ;
      }
      set
      {
        pBar.Minimum = value;
      }
    }
    public int Maximum
    {
      get
      {
        return pBar.Maximum;
      }
      set
      {
        pBar.Maximum = value;
      }
    }
    private void InitializeComponent()
    {
      this.Size = new System.Drawing.Size(256, 150);
    }

  }

}

/*
 * Maps temperatures to ten equal colour bands and draws a legend for them. It also holds shared
 * brushes for table headings and topic bars, rebuilt from a set of output colour options.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using BranoRia;

namespace BranoRia
{
  public class C_ColorScale
  {

    /// <summary>
    /// Ten colours ordered from the coldest (index 0) to the hottest (index 9); CountColors must
    /// not exceed this length.
    /// </summary>
    private System.Drawing.Color[] colorscale = new Color[]
                       { Color.Navy, Color.Blue, Color.FromArgb(0, 128, 255),Color.FromArgb(4, 251, 189),Color.Lime,
                         Color.FromArgb(180, 242, 13), Color.Yellow, Color.FromArgb(255,128,64),
                         Color.FromArgb(255,128,128),Color.Red
                       };
    private System.Drawing.SolidBrush[] brushes = null;
    private System.Drawing.Drawing2D.HatchBrush[] hatch_brushes=null;

    private double Tmax;
    private double Tmin;
    private double dT;
    private double[] TScale;
    private int CountColors;
    private int CountColors_m1;

    /// <summary>
    /// Brushes are created once per instance, one solid and one hatched brush per band.
    /// </summary>
    public C_ColorScale(double TminE, double TmaxE)
    {
      CountColors = 10;
      CountColors_m1 = CountColors - 1;
      TScale = new double[CountColors]; 
      brushes = new System.Drawing.SolidBrush[CountColors];
      hatch_brushes = new HatchBrush[CountColors];

      setScale(TminE, TmaxE);
      setBrushes();
    }


    /// <summary>
    /// The finalizer disposes every brush that setBrushes created.
    /// </summary>
    ~C_ColorScale()
    {
      for (int i = 0; i < CountColors; i++)
        {brushes[i].Dispose(); hatch_brushes[i].Dispose();}
    }

    public void setScale(double  TminE, double  TmaxE) 
    {

      Tmin = TminE;
      Tmax = TmaxE;
      // TScale[i] holds the upper bound of band i. For Tmin = 0 and Tmax = 20, dT = 2 and TScale =
      // 2, 4, …, 20.
      dT = (Tmax - Tmin) / (CountColors);
      TScale[0] = Tmin + dT;
      for (int i = 1; i < CountColors; i++) TScale[i] = TScale[i - 1] + dT;
    }

    private void setBrushes()
    {
      for (int i = 0; i < CountColors; i++)
      {
        brushes[i] = new System.Drawing.SolidBrush(colorscale[i]);
        hatch_brushes[i] = new System.Drawing.Drawing2D.HatchBrush(System.Drawing.Drawing2D.HatchStyle.DottedDiamond,
          System.Drawing.Color.Gray, colorscale[i]);
      }
    }

    /// <summary>
    /// Returns the first band whose upper bound is at least T, capped at 9. With the bands above, T
    /// = 5 gives 2; anything below Tmin gives 0; anything above Tmax gives 9.
    /// </summary>
    public int getIndex(double T)
    {
      int index = 0;
      while ((T > TScale[index]) && (index < CountColors_m1)) index++;

      return index;
      
    }

    public Color getColor(double T)
    {
      return colorscale[getIndex(T)];
    }

    public System.Drawing.SolidBrush getBrush(double T)
    {
      return brushes[getIndex(T)];
    }
    /// <summary>
    /// The index is not range-checked and must be 0–9.
    /// </summary>
    public System.Drawing.SolidBrush getBrush(int index_)
    {
      return brushes[index_];
    }
    public HatchBrush getHatchBrush(double T)
    {
      return hatch_brushes[getIndex(T)];
    }

    public void drawScale_(int ix, int iy, int width, int height, System.Drawing.Graphics g, System.Drawing.Font fo)
    {
      // Ten swatches with half-row gaps between them fill 9 × 1.5 + 1 = 14.5 rows, so the legend
      // uses the full height.
      double dysimple = (double)height / 14.5;
      double dy2 = 0.5 * dysimple;
      double d7 = 0.4 * width;
      double posY=0.0;
      // Swatch width is 40% of the width but no more than three row heights. The labels start 2 px
      // to its right.
      if (d7 > 3.0 * dysimple) d7 = 3.0 * dysimple;

      int dy=(int) dysimple;
      int ds=(int) dy2;
            int h=(int) d7;
      int ypos; int tpos;

      System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
      sf.LineAlignment = StringAlignment.Center;
      sf.Alignment=StringAlignment.Near;

      tpos =(int) d7+2;
      string s2="";
      for (int j = 0; j < CountColors; j++)
      {
        // Draws from the top down, starting with the hottest band.
        ypos = CountColors_m1 - j;
        g.FillRectangle(brushes[ypos], (int)(ix), (int)posY+iy, h, dy);
        g.DrawRectangle(Pens.Black,ix,(int)posY+iy,h,dy);
        
        // The top band shows only its lower bound, the bottom band only its upper bound, and each
        // middle band shows its range.
        if (ypos == CountColors - 1)
          s2 = ">" + SC_D.ConvertToIPifNecessary(TScale[ypos] - dT,UNITid.TempC).ToString("#0.0#")+"     " + SC_D.sUnit(UNITid.TempC,true);
        else if (ypos == 0)
          s2 = "<" + SC_D.ConvertToIPifNecessary(TScale[ypos],UNITid.TempC).ToString("#0.0#");
        else s2 = SC_D.ConvertToIPifNecessary( TScale[ypos - 1],UNITid.TempC).ToString("#0.0#") + " _ " + SC_D.ConvertToIPifNecessary(TScale[ypos],UNITid.TempC).ToString("#0.0#");
       
        g.DrawString(s2, fo, Brushes.Black, (float)(tpos+ix), (float)( (int) (posY+0.5*dysimple)+iy), sf);
        posY += dysimple+dy2;
      }
      sf.Dispose();
    }


  }

  public static class SC_Output
  {
    public static Brush brushTableHeadings = new SolidBrush(Color.FromArgb(240, 240, 240));
    public static Brush brushFontTopic = new SolidBrush(Color.White);
    public static Brush brushBkgTopic = new SolidBrush(Color.FromArgb(240, 240, 240));
    public static enumFont efontOutputTopic = enumFont.f40AB;
    public static double HeightOutputTopic = 0.6;

    public static C_OutputPredefined OP;

    public static dOutputOptions OutputOptions = new dOutputOptions();
    
    /// <summary>
    /// Disposes the current brushes before replacing them, so references taken earlier must not be
    /// used afterwards.
    /// </summary>
    public static void ActualizeBrush()
    {
      brushTableHeadings.Dispose();
      brushFontTopic.Dispose();
      brushBkgTopic.Dispose();

      brushTableHeadings= new SolidBrush(OutputOptions.ColorBkgTables.Val);
      brushFontTopic = new SolidBrush(OutputOptions.ColorFontTopic.Val);
      brushBkgTopic= new SolidBrush(OutputOptions.ColorBkgTopic.Val);
    }

    /// <summary>
    /// Stores the passed option objects themselves, then rebuilds the brushes from their colours.
    /// </summary>
    public static void setExternData(bool_b UseColorBkgTables_,color_b ColorBkgTables_ , color_b ColorBkgTopic, color_b ColorFontTopic)
    {
      OutputOptions.UseColorBkgTables_ = UseColorBkgTables_;
      OutputOptions.ColorBkgTables = ColorBkgTables_;
      OutputOptions.ColorBkgTopic = ColorBkgTopic;
      OutputOptions.ColorFontTopic = ColorFontTopic;
      ActualizeBrush();


    }

    /// <summary>
    /// Reports whether indexCol appears in the list; an empty list gives false.
    /// </summary>
    public  static bool IsColumnColorBkg(int indexCol, params int[] indexColumnColorBkg)
    {
      bool ret = false;
      foreach (int i in indexColumnColorBkg)
      {
        if (indexCol == i) ret = true;
      }
      return ret;
    }

    public static void drawBackGroundTableHeadings(double x1, double y1, double widthX, double heightY, C_Draw drawer)
    {
      if (OutputOptions.UseColorBkgTables_.Val)
      {
        drawer.FillRectangle(x1, y1, widthX, heightY, brushTableHeadings);
      }
    }

  }

  /// <summary>
  /// The defaults match the initial SC_Output brushes, so the output looks the same before
  /// ActualizeBrush is first called.
  /// </summary>
  public class dOutputOptions:C_Basic
  {
    public bool_b UseColorBkgTables_ = new bool_b(true);
    public color_b ColorBkgTables = new color_b(Color.FromArgb(240, 240, 240));
    public color_b ColorBkgTopic = new color_b(Color.FromArgb(240, 240, 240));
    public color_b ColorFontTopic = new color_b(Color.White);

    public override void getObjects(Num_GetObjects NumGetObjects)
    {
      base.getObjects(UseColorBkgTables_, ColorBkgTables, ColorBkgTopic, ColorFontTopic);
    }

  }
}

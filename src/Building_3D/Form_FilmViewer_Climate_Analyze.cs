/*
 * Shows one climate data set as two polar diagrams with a compass rose: a colour-filled disc of
 * solar radiation values by direction, and a blue polygon of driving rain per direction with scale
 * rings and summary values. setData stores the d_Climate object, finds the minimum and maximum of
 * the solar series for the colour legend, and calls Refresh. The two OnDrawActuell handlers then
 * read the stored object on every redraw of their film control. Both handlers share the geometry
 * from BeforeDraw and the rose from drawOrients, and DoDefault's Refresh runs setData again with
 * the stored object.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using RS_Film;
using BranoRia;
using RS_Forms;

namespace Building_3D
{
  public class Form_FilmViewer_Climate_Analyze : Form_BaseFilm
  {
    private RS_Film.Film_Text film_Text_Title;
    /// <summary>
    /// The climate set given to setData; both draw handlers dereference it without a check, so
    /// setData must run before they paint.
    /// </summary>
    private d_Climate dC;

    private RS_Film.BaseUserControlFilm baseUserControlFilm1;
    private RS_Film.BaseUserControlFilm baseUserControlFilm2;
    private RS_Film.Film_Text film_Text1;
    private RS_Film.Film_Text film_Text2;
    private RS_Film.Film_Text film_Text_RainSum;
    private RS_Film.Film_Various film_Various1;
    private RS_Film.Film_Text film_Text_MeanWindSpeed;
    private RS_Film.Film_Text film_Text_CounterRadiation;
    private RS_Film.Film_Text film_Text_CoudIndex;
    private RS_Film.Film_Text film_Text_RainSum_Val;
    private RS_Film.Film_Text film_Text_MeanWindSpeed_Val;
    private RS_Film.Film_Text film_Text_CounterRadiation_Val;
    private RS_Film.Film_Text film_Text_CoudIndex_Val;
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public Form_FilmViewer_Climate_Analyze()
		{
      InitializeComponent();
      HelpID = 98;

      this.getStartPosition();

      this.BackColor = Color.White;

      // Captions with units are filled only at run time; setData rebuilds them anyway.
      if (!DesignMode)
      {
        this.setUnits();
      }
    }

    #region Dispose
    /// <summary>
    /// Die verwendeten Ressourcen bereinigen.
    /// </summary>
    protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{				
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

    /// <summary>
    /// Builds the two diagram headings from translated text and the current unit string; setData
    /// calls it first each time.
    /// </summary>
    public void setUnits()
    {
      film_Text1.Caption = SC_D.tr("Sun radiation sum") + " " + SC_D.sUnit(UNITid.W_m2, true);
      film_Text2.Caption = SC_D.tr("Driving rain sum") + " " + SC_D.sUnit(UNITid.l_m2, true);
    }

    /// <summary>
    /// Casts o to d_Climate, so another type throws InvalidCastException. It then scans the solar
    /// series for its minimum x0 and maximum M; for values 120, 80 and 300 this gives x0 = 80 and M
    /// = 300.
    /// </summary>
    public override void setData(object o)
    {
      this.setUnits();

      dC = (d_Climate)o;
      base.set_Data(o, null);
      this.film_Text_Title.Caption = dC.ToString_();

      double x0 = 0;
      double M = 0;
      double W;

      int N = dC.SolarRad_OI.CountVal();

      for (int im = 0; im < N; im++)
      {
        W = dC.SolarRad_OI.fVal(im);
        // The first value seeds both the minimum and the maximum, so no sentinel value is needed.
        if (im == 0)
        {
          x0 = W;
          M = x0;
        }
        else
        {
          if (W < x0) x0 = W;
          if (W > M) M = W;
        }
      }
      // With zero or one value the legend is hidden; the solar handler needs more than one value
      // as well.
      if (N > 1)
      {
        // The trailing 0 and 2400 are the same fixed colour range that colorT uses.
        this.film_Various1.LegendScaleColors_setData("", x0, M, UNITid.W_m2, "#0", true, null, 0, 2400);
        this.film_Various1.Visible = true;
      }
      else
        this.film_Various1.Visible = false;


      // Repainting makes both film controls redraw from the new dC.
      this.Refresh();
    }

    /// <summary>
    /// Maps a value to a colour on the fixed range 0 to 2400, so colours do not shift with the
    /// data's own minimum and maximum.
    /// </summary>
    private Color colorT(double T)
    {
      return SC_D.colorVal(0, T, 0, 2400, true);
    }

    /// <summary>
    /// Angle is in degrees clockwise from north, with north at the top of the screen. x uses sin
    /// and y subtracts cos because screen y grows downward; for Angle 90 the point is (x0 + r, y0),
    /// due east. The label sits at r + dr, outside the spoke, which runs from the centre to r.
    /// </summary>
    private void drawOrient(
      Graphics g,
      int x0, int y0,
      double Angle,
      double r,
      double dr,
      string s,
      Font font,
      StringFormat sformat)
    {
      double alpha = Angle * System.Math.PI / 180;

      int x = x0 + (int)((r + dr) * System.Math.Sin(alpha));
      int y = y0 - (int)((r + dr) * System.Math.Cos(alpha));

      if (font != null)
        g.DrawString(SC_D.tr(s), font, Brushes.Black, (float)x, (float)y, sformat);

      x = x0 + (int)(r * System.Math.Sin(alpha));
      y = y0 - (int)(r * System.Math.Cos(alpha));

      g.DrawLine(Pens.Black, x0, y0, x, y);
    }

    /// <summary>
    /// Draws a circle of radius r with a 2 px pen inset by 1 px so the stroke stays inside r. It
    /// then draws the axis cross and the N, S, W and E labels placed just outside the circle, then
    /// the four diagonal spokes. The caller's sformat is changed and ends up centred.
    /// </summary>
    private void drawOrients(
      Graphics g,
      int x0,
      int y0,
      double r,
      double dr,
      Font font,
      StringFormat sformat)
    {
      int ir = (int)r;

      Pen p = new Pen(Color.Black, 2);
      g.DrawEllipse(p, x0 - ir + 1, y0 - ir + 1, 2 * ir - 2, 2 * ir - 2);
      p.Dispose();

      g.DrawLine(Pens.Black, x0 - ir, y0, x0 + ir, y0);
      g.DrawLine(Pens.Black, x0, y0 - ir, x0, y0 + ir);

      if (font != null)
      {
        sformat.Alignment = StringAlignment.Center;
        sformat.LineAlignment = StringAlignment.Far;
        g.DrawString(SC_D.tr("N"), font, Brushes.Black, (float)x0, (float)(y0 - ir), sformat);

        sformat.LineAlignment = StringAlignment.Near;
        g.DrawString(SC_D.tr("S"), font, Brushes.Black, (float)x0, (float)(y0 + ir), sformat);

        sformat.LineAlignment = StringAlignment.Center;
        sformat.Alignment = StringAlignment.Far;
        g.DrawString(SC_D.tr("W"), font, Brushes.Black, (float)(x0 - ir), (float)y0, sformat);

        sformat.Alignment = StringAlignment.Near;
        g.DrawString(SC_D.tr("E"), font, Brushes.Black, (float)(x0 + ir), (float)y0, sformat);
      }
      // drawOrient places its label centred on a point, so the alignment is reset before the
      // diagonals are drawn.
      sformat.LineAlignment = StringAlignment.Center;
      sformat.Alignment = StringAlignment.Center;

      this.drawOrient(g, x0, y0, 45, r, dr, SC_D.tr("NE"), font, sformat);
      this.drawOrient(g, x0, y0, 135, r, dr, SC_D.tr("SE"), font, sformat);
      this.drawOrient(g, x0, y0, 225, r, dr, SC_D.tr("SW"), font, sformat);
      this.drawOrient(g, x0, y0, 315, r, dr, SC_D.tr("NW"), font, sformat);
    }

    /// <summary>
    /// Uses the shorter side as the size and a margin dxy of 6 % of it, then shrinks the size by
    /// two margins. For 400 x 400 this gives dxy = 24, WH = 352 and a centre at (200, 200), so the
    /// rose radius is 176.
    /// </summary>
    private void BeforeDraw(
      Graphics g,
      int Width,
      int Height,
      out int WH,
      out int xy,
      out int dxy,
      out int x0,
      out int y0)
    {
      g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
      g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

      WH = Math.Min(Width, Height);
      xy = WH / 2;
      dxy = (int)(0.06 * WH);
      WH = WH - 2 * dxy;

      x0 = Width / 2;
      y0 = Height / 2;
    }

    /// <summary>
    /// Draws the disc with radius unit d0 = WH / 24 (352 / 24 ≈ 14.7). The centre disc of radius d0
    /// takes value 0. Around it are 16 sectors of 22.5°, starting at north and going clockwise,
    /// each cut into 6 rings: five of width 2·d0 and a last of d0. The outer radius is d0 + 10·d0 +
    /// d0 = 12·d0 = WH / 2, matching the rose. iPoly runs 1 to 96, so values 0 to 96 are read.
    /// </summary>
    private void baseUserControlFilm1_OnDrawActuell(Graphics g, int Width, int Height)
    {
      g.Clear(Color.White);
      int WH, xy, dxy;
      int ir;
      int iPoly = 0;
      int x0, y0;

      this.BeforeDraw(g, Width, Height, out WH, out xy, out dxy, out x0, out y0);

      double Wa = 0;
      double a0, a1;
      double d0 = WH / 24.0;
      double r0;
      double ri = 0;

      Font font;
      StringFormat sformat;

      // MinMax must also hold more than 9 values before the disc is filled.
      if (dC.SolarRad_OI.CountVal() > 1 && dC.MinMax.CountVal() > 9)
      {
        Point[] PP = new Point[6];
        SolidBrush br = new SolidBrush(colorT(dC.SolarRad_OI.fVal(0)));
        g.FillEllipse(br, x0 - (int)d0 - 1, y0 - (int)d0 - 1, (int)(2 * d0) + 1, (int)(2 * d0) + 1);
        br.Dispose();

        for (int i = 1; i < 17; i++)
        {
          a0 = (Wa - 11.25) * Math.PI / 180.0;
          a1 = (Wa + 11.25) * Math.PI / 180.0;

          r0 = d0;

          for (int j = 1; j < 7; j++)
          {
            iPoly++;

            if (j == 6)
              ri = r0 + d0;
            else
              ri = r0 + 2 * d0;

            // Six points: the inner and outer edges each use both sector ends plus the middle
            // angle, which roughly follows the arc.
            PP[0].X = x0 + (int)(r0 * System.Math.Sin(a0));
            PP[0].Y = y0 - (int)(r0 * System.Math.Cos(a0));

            PP[1].X = x0 + (int)(ri * System.Math.Sin(a0));
            PP[1].Y = y0 - (int)(ri * System.Math.Cos(a0));

            PP[2].X = x0 + (int)(ri * System.Math.Sin((a0 + a1) / 2.0));
            PP[2].Y = y0 - (int)(ri * System.Math.Cos((a0 + a1) / 2.0));

            PP[3].X = x0 + (int)(ri * System.Math.Sin(a1));
            PP[3].Y = y0 - (int)(ri * System.Math.Cos(a1));

            PP[4].X = x0 + (int)(r0 * System.Math.Sin(a1));
            PP[4].Y = y0 - (int)(r0 * System.Math.Cos(a1));

            PP[5].X = x0 + (int)(r0 * System.Math.Sin((a0 + a1) / 2.0));
            PP[5].Y = y0 - (int)(r0 * System.Math.Cos((a0 + a1) / 2.0));

            br = new SolidBrush(colorT(dC.SolarRad_OI.fVal(iPoly)));
            g.FillPolygon(br, PP);
            br.Dispose();

            r0 = ri;
          }
          Wa += 22.5;
        }
      }

      font = null;
      // Labels are drawn only when the margin is over 4 px, in a font of 63 % of the margin.
      if (dxy > 4) font = new Font("Arial",
                            (int)(0.63 * dxy),
                            FontStyle.Regular);
      sformat = new StringFormat(StringFormatFlags.NoClip);

      this.drawOrients(g, x0, y0, WH / 2, dxy, font, sformat);

      // The circles at 4·d0 and 8·d0, with the rim at 12·d0, are labelled 30°, 60° and 90°, which
      // is 7.5° per d0.
      ir = (int)(4.0 * d0);
      g.DrawEllipse(Pens.Black, x0 - ir, y0 - ir, 2 * ir, 2 * ir);
      ir = (int)(8.0 * d0);
      g.DrawEllipse(Pens.Black, x0 - ir, y0 - ir, 2 * ir, 2 * ir);

      if (font != null)
      {
        sformat.LineAlignment = StringAlignment.Near;
        sformat.Alignment = StringAlignment.Near;
        g.DrawString("30°", font, Brushes.Black, (float)x0, (float)(y0 - (int)(4.0 * d0) + 1), sformat);
        g.DrawString("60°", font, Brushes.Black, (float)x0, (float)(y0 - (int)(8.0 * d0) + 1), sformat);
        g.DrawString("90°", font, Brushes.Black, (float)x0, (float)(y0 - (int)(12.0 * d0) + 1), sformat);
        font.Dispose();
      }
    }

    /// <summary>
    /// Takes the largest of the first 16 driving rain values as RmOI and scales by dWa so that
    /// value reaches WH / 2.
    /// </summary>
    private void baseUserControlFilm2_OnDrawActuell(Graphics g, int Width, int Height)
    {
      g.Clear(Color.White);
      int WH, xy, dxy, x0, y0;
      int x1 = 0, y1 = 0, x2 = 0, y2 = 0, xl = 0, yl = 0;

      this.BeforeDraw(g, Width, Height, out WH, out xy, out dxy, out x0, out y0);

      Font font = null;
      if (dxy > 4) 
        font = new Font("Arial",
          (int)(0.63 * dxy),
          FontStyle.Regular);
      StringFormat sformat = new StringFormat(StringFormatFlags.NoClip);
      this.drawOrients(g, x0, y0, WH / 2, dxy, font, sformat);

      if (dC.DrivingRain_OI.CountVal() > 1 && dC.MinMax.CountVal() > 9)
      {
        double Wa = 0;
        double dWa, a0, a1;

        double RmOI = 0;

        for (int i = 0; i < 16; i++)
        {
          if (dC.DrivingRain_OI.fVal(i) > RmOI)
            RmOI = dC.DrivingRain_OI.fVal(i);
        }

        // If every value is about zero, no rings or polygon are drawn, which also avoids dividing
        // by zero.
        if (RmOI > 0.00001)
        {
          int grauen;

          dWa = 0.5 * WH / RmOI;
          Pen p;

          // The ring step WW is the smallest listed step above RmOI / 6. For RmOI = 90, nRm = 15
          // gives WW = 50, so one ring is drawn at 50. If nRm is 250 or more, WW stays 0 and no
          // rings are drawn.
          if (RmOI >= 6)
          {
            double nRm = RmOI / 6;
            double WW = 0;
            if (nRm < 250) WW = 250;
            if (nRm < 200) WW = 200;
            if (nRm < 150) WW = 150;
            if (nRm < 100) WW = 100;
            if (nRm < 75) WW = 75;
            if (nRm < 50) WW = 50;
            if (nRm < 10) WW = 10;
            if (nRm < 5) WW = 5;
            if (nRm < 2) WW = 2;

            if (WW > 1)
            {
              sformat.LineAlignment = StringAlignment.Center;
              sformat.Alignment = StringAlignment.Near;

              String S;

              nRm = WW;
              while (nRm < RmOI)
              {
                grauen = (int)(nRm * dWa);
                g.DrawEllipse(Pens.LightGray, x0 - grauen, y0 - grauen, 2 * grauen, 2 * grauen);
                if (font != null)
                {
                  // Ring labels are converted with ConvertToIPifNecessary; the radius stays in the
                  // stored unit.
                  S = SC_D.ConvertToIPifNecessary(nRm, UNITid.l_m2).ToString("#0");
                  g.DrawString(S, font, Brushes.Black, (float)x0, (float)(y0 - grauen), sformat);
                }
                nRm += WW;
              }
              if (font != null)
                g.DrawString("0", font, Brushes.Black, (float)x0, (float)y0, sformat);
            }
          }
          p = new Pen(Color.Blue, 3);

          // Vertex i lies at angle i·22.5° with radius value·dWa. Consecutive vertices are joined,
          // and the first vertex is kept in xl, yl so the last line can close the polygon.
          for (int i = 0; i < 16; i++)
          {
            a0 = Wa * Math.PI / 180.0;
            a1 = (double)dC.DrivingRain_OI.fVal(i) * dWa;

            x1 = x0 + (int)(a1 * System.Math.Sin(a0));
            y1 = y0 - (int)(a1 * System.Math.Cos(a0));

            if (i == 0) { xl = x1; yl = y1; } else
              g.DrawLine(p, x2, y2, x1, y1);

            x2 = x1;
            y2 = y1;

            Wa += 22.5;
          }

          g.DrawLine(p, xl, yl, x1, y1);
          p.Dispose();
        }

        // Captions and values are set inside this handler, only when the rain series and MinMax
        // pass the check above. MinMax indices 9 to 12 are each read only if present, with "--"
        // passed as the alternative text.
        film_Text_RainSum.Caption = SC_D.tr("Normal rain sum") + " " + SC_D.sUnit(UNITid.l_m2, true) + ":";
        film_Text_MeanWindSpeed.Caption = SC_D.tr("Mean wind speed") + " " + SC_D.sUnit(UNITid.m_s, true) + ":";
        film_Text_CoudIndex.Caption = SC_D.tr("Mean cloud index") + " " + SC_D.sUnit(UNITid.No_Units, true) + ":";
        film_Text_CounterRadiation.Caption = SC_D.tr("Counterradiation sum") + " " + SC_D.sUnit(UNITid.W_m2, true) + ":";

        if (dC.MinMax.CountVal() > 9)
        {
          film_Text_RainSum_Val.Caption = SC_D.DoubleToString_StringIfZero(dC.MinMax.fVal(9), UNITid.l_m2, "#0.#", "--");
        }

        if (dC.MinMax.CountVal() > 10)
        {
          film_Text_MeanWindSpeed_Val.Caption = SC_D.DoubleToString_StringIfZero(dC.MinMax.fVal(10), UNITid.m_s, "#0.##", "--");
        }

        if (dC.MinMax.CountVal() > 11)
        {
          film_Text_CoudIndex_Val.Caption = SC_D.DoubleToString_StringIfZero(dC.MinMax.fVal(11), UNITid.No_Units, "#0.##", "--");
        }

        if (dC.MinMax.CountVal() > 12)
        {
          film_Text_CounterRadiation_Val.Caption = SC_D.DoubleToString_StringIfZero(dC.MinMax.fVal(12), UNITid.W_m2, "#0.#", "--");
        }
      }

      if (font != null)
      {
        font.Dispose();
      }
    }

    /// <summary>
    /// Only Refresh is handled; it runs setData again with the stored dC, rebuilding captions and
    /// the legend.
    /// </summary>
    public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
    {
      if (BaseDialogDefault == Num_BaseDialogDefault.Refresh)
      {
        setData(this.dC);
      }
    }

    #region Vom Windows Form-Designer generierter Code
    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.baseUserControlFilm1 = new RS_Film.BaseUserControlFilm();
      this.baseUserControlFilm2 = new RS_Film.BaseUserControlFilm();
      this.film_Text_Title = new RS_Film.Film_Text();
      this.film_Text1 = new RS_Film.Film_Text();
      this.film_Text2 = new RS_Film.Film_Text();
      this.film_Text_RainSum = new RS_Film.Film_Text();
      this.film_Various1 = new RS_Film.Film_Various();
      this.film_Text_MeanWindSpeed = new RS_Film.Film_Text();
      this.film_Text_CounterRadiation = new RS_Film.Film_Text();
      this.film_Text_CoudIndex = new RS_Film.Film_Text();
      this.film_Text_RainSum_Val = new RS_Film.Film_Text();
      this.film_Text_MeanWindSpeed_Val = new RS_Film.Film_Text();
      this.film_Text_CounterRadiation_Val = new RS_Film.Film_Text();
      this.film_Text_CoudIndex_Val = new RS_Film.Film_Text();
      this.SuspendLayout();
      // 
      // baseUserControlFilm1
      // 
      this.baseUserControlFilm1.BackColor = Color.White;
      this.baseUserControlFilm1.Border_Thickness = 0;
      this.baseUserControlFilm1.Location = new System.Drawing.Point(6, 58);
      this.baseUserControlFilm1.Name = "baseUserControlFilm1";
      this.baseUserControlFilm1.Size = new System.Drawing.Size(400, 400);
      this.baseUserControlFilm1.TabIndex = 1;
      this.baseUserControlFilm1.type = RS_Film.TypeFilm.Day_Month_Hour;
      this.baseUserControlFilm1.UseBitMap = true;
      this.baseUserControlFilm1.OnDrawActuell += new RS_Film.BaseUserControlFilm.draw_Actuell(this.baseUserControlFilm1_OnDrawActuell);
      // 
      // baseUserControlFilm2
      // 
      this.baseUserControlFilm2.BackColor = Color.White;
      this.baseUserControlFilm2.Border_Thickness = 0;
      this.baseUserControlFilm2.Location = new System.Drawing.Point(418, 58);
      this.baseUserControlFilm2.Name = "baseUserControlFilm2";
      this.baseUserControlFilm2.Size = new System.Drawing.Size(400, 400);
      this.baseUserControlFilm2.TabIndex = 2;
      this.baseUserControlFilm2.type = RS_Film.TypeFilm.Day_Month_Hour;
      this.baseUserControlFilm2.UseBitMap = true;
      this.baseUserControlFilm2.OnDrawActuell += new RS_Film.BaseUserControlFilm.draw_Actuell(this.baseUserControlFilm2_OnDrawActuell);
      // 
      // film_Text_Title
      // 
      this.film_Text_Title.BackColor = Color.White;
      this.film_Text_Title.Border_Thickness = 0;
      this.film_Text_Title.Caption = "xx";
      this.film_Text_Title.LineAlignment = StringAlignment.Near;
      this.film_Text_Title.Location = new System.Drawing.Point(0, 6);
      this.film_Text_Title.Name = "film_Text_Title";
      this.film_Text_Title.Size = new System.Drawing.Size(824, 18);
      this.film_Text_Title.TabIndex = 8;
      this.film_Text_Title.TextAlignment = StringAlignment.Center;
      this.film_Text_Title.TextColor = Color.Black;
      this.film_Text_Title.TextStyle = FontStyle.Bold;
      this.film_Text_Title.type = RS_Film.TypeFilm.Day_Month_Hour;
      this.film_Text_Title.UseBitMap = false;
      this.film_Text_Title.Vertical = false;
      // 
      // film_Text1
      // 
      this.film_Text1.BackColor = Color.White;
      this.film_Text1.Border_Thickness = 0;
      this.film_Text1.Caption = "xx";
      this.film_Text1.LineAlignment = StringAlignment.Near;
      this.film_Text1.Location = new System.Drawing.Point(2, 36);
      this.film_Text1.Name = "film_Text1";
      this.film_Text1.Size = new System.Drawing.Size(406, 16);
      this.film_Text1.TabIndex = 9;
      this.film_Text1.TextAlignment = StringAlignment.Center;
      this.film_Text1.TextColor = Color.Black;
      this.film_Text1.TextStyle = FontStyle.Bold;
      this.film_Text1.type = RS_Film.TypeFilm.Day_Month_Hour;
      this.film_Text1.UseBitMap = false;
      this.film_Text1.Vertical = false;
      // 
      // film_Text2
      // 
      this.film_Text2.BackColor = Color.White;
      this.film_Text2.Border_Thickness = 0;
      this.film_Text2.Caption = "xx";
      this.film_Text2.LineAlignment = StringAlignment.Near;
      this.film_Text2.Location = new System.Drawing.Point(416, 36);
      this.film_Text2.Name = "film_Text2";
      this.film_Text2.Size = new System.Drawing.Size(406, 16);
      this.film_Text2.TabIndex = 10;
      this.film_Text2.TextAlignment = StringAlignment.Center;
      this.film_Text2.TextColor = Color.Black;
      this.film_Text2.TextStyle = FontStyle.Bold;
      this.film_Text2.type = RS_Film.TypeFilm.Day_Month_Hour;
      this.film_Text2.UseBitMap = false;
      this.film_Text2.Vertical = false;
      // 
      // film_Text_RainSum
      // 
      this.film_Text_RainSum.BackColor = Color.White;
      this.film_Text_RainSum.Border_Thickness = 0;
      this.film_Text_RainSum.Caption = "";
      this.film_Text_RainSum.LineAlignment = StringAlignment.Center;
      this.film_Text_RainSum.Location = new System.Drawing.Point(421, 470);
      this.film_Text_RainSum.Name = "film_Text_RainSum";
      this.film_Text_RainSum.Size = new System.Drawing.Size(252, 15);
      this.film_Text_RainSum.TabIndex = 15;
      this.film_Text_RainSum.TextAlignment = StringAlignment.Far;
      this.film_Text_RainSum.TextColor = Color.Black;
      this.film_Text_RainSum.TextStyle = FontStyle.Regular;
      this.film_Text_RainSum.type = RS_Film.TypeFilm.Day_Month_Hour;
      this.film_Text_RainSum.UseBitMap = false;
      this.film_Text_RainSum.Vertical = false;
      // 
      // film_Various1
      // 
      this.film_Various1.BackColor = Color.White;
      this.film_Various1.Border_Thickness = 0;
      this.film_Various1.Location = new System.Drawing.Point(47, 455);
      this.film_Various1.Name = "film_Various1";
      this.film_Various1.Size = new System.Drawing.Size(322, 34);
      this.film_Various1.TabIndex = 16;
      this.film_Various1.type = RS_Film.TypeFilm.Day_Month;
      this.film_Various1.UseBitMap = true;
      // 
      // film_Text_MeanWindSpeed
      // 
      this.film_Text_MeanWindSpeed.BackColor = Color.White;
      this.film_Text_MeanWindSpeed.Border_Thickness = 0;
      this.film_Text_MeanWindSpeed.Caption = "";
      this.film_Text_MeanWindSpeed.LineAlignment = StringAlignment.Center;
      this.film_Text_MeanWindSpeed.Location = new System.Drawing.Point(417, 488);
      this.film_Text_MeanWindSpeed.Name = "film_Text_MeanWindSpeed";
      this.film_Text_MeanWindSpeed.Size = new System.Drawing.Size(256, 15);
      this.film_Text_MeanWindSpeed.TabIndex = 17;
      this.film_Text_MeanWindSpeed.TextAlignment = StringAlignment.Far;
      this.film_Text_MeanWindSpeed.TextColor = Color.Black;
      this.film_Text_MeanWindSpeed.TextStyle = FontStyle.Regular;
      this.film_Text_MeanWindSpeed.type = RS_Film.TypeFilm.Day_Month_Hour;
      this.film_Text_MeanWindSpeed.UseBitMap = false;
      this.film_Text_MeanWindSpeed.Vertical = false;
      // 
      // film_Text_CounterRadiation
      // 
      this.film_Text_CounterRadiation.BackColor = Color.White;
      this.film_Text_CounterRadiation.Border_Thickness = 0;
      this.film_Text_CounterRadiation.Caption = "";
      this.film_Text_CounterRadiation.LineAlignment = StringAlignment.Center;
      this.film_Text_CounterRadiation.Location = new System.Drawing.Point(13, 498);
      this.film_Text_CounterRadiation.Name = "film_Text_CounterRadiation";
      this.film_Text_CounterRadiation.Size = new System.Drawing.Size(260, 15);
      this.film_Text_CounterRadiation.TabIndex = 18;
      this.film_Text_CounterRadiation.TextAlignment = StringAlignment.Far;
      this.film_Text_CounterRadiation.TextColor = Color.Black;
      this.film_Text_CounterRadiation.TextStyle = FontStyle.Regular;
      this.film_Text_CounterRadiation.type = RS_Film.TypeFilm.Day_Month_Hour;
      this.film_Text_CounterRadiation.UseBitMap = false;
      this.film_Text_CounterRadiation.Vertical = false;
      // 
      // film_Text_CoudIndex
      // 
      this.film_Text_CoudIndex.BackColor = Color.White;
      this.film_Text_CoudIndex.Border_Thickness = 0;
      this.film_Text_CoudIndex.Caption = "";
      this.film_Text_CoudIndex.LineAlignment = StringAlignment.Center;
      this.film_Text_CoudIndex.Location = new System.Drawing.Point(11, 516);
      this.film_Text_CoudIndex.Name = "film_Text_CoudIndex";
      this.film_Text_CoudIndex.Size = new System.Drawing.Size(262, 15);
      this.film_Text_CoudIndex.TabIndex = 19;
      this.film_Text_CoudIndex.TextAlignment = StringAlignment.Far;
      this.film_Text_CoudIndex.TextColor = Color.Black;
      this.film_Text_CoudIndex.TextStyle = FontStyle.Regular;
      this.film_Text_CoudIndex.type = RS_Film.TypeFilm.Day_Month_Hour;
      this.film_Text_CoudIndex.UseBitMap = false;
      this.film_Text_CoudIndex.Vertical = false;
      // 
      // film_Text_RainSum_Val
      // 
      this.film_Text_RainSum_Val.BackColor = Color.White;
      this.film_Text_RainSum_Val.Border_Thickness = 0;
      this.film_Text_RainSum_Val.Caption = "";
      this.film_Text_RainSum_Val.LineAlignment = StringAlignment.Center;
      this.film_Text_RainSum_Val.Location = new System.Drawing.Point(676, 469);
      this.film_Text_RainSum_Val.Name = "film_Text_RainSum_Val";
      this.film_Text_RainSum_Val.Size = new System.Drawing.Size(138, 15);
      this.film_Text_RainSum_Val.TabIndex = 20;
      this.film_Text_RainSum_Val.TextAlignment = StringAlignment.Near;
      this.film_Text_RainSum_Val.TextColor = Color.Black;
      this.film_Text_RainSum_Val.TextStyle = FontStyle.Regular;
      this.film_Text_RainSum_Val.type = RS_Film.TypeFilm.Day_Month_Hour;
      this.film_Text_RainSum_Val.UseBitMap = false;
      this.film_Text_RainSum_Val.Vertical = false;
      // 
      // film_Text_MeanWindSpeed_Val
      // 
      this.film_Text_MeanWindSpeed_Val.BackColor = Color.White;
      this.film_Text_MeanWindSpeed_Val.Border_Thickness = 0;
      this.film_Text_MeanWindSpeed_Val.Caption = "";
      this.film_Text_MeanWindSpeed_Val.LineAlignment = StringAlignment.Center;
      this.film_Text_MeanWindSpeed_Val.Location = new System.Drawing.Point(676, 488);
      this.film_Text_MeanWindSpeed_Val.Name = "film_Text_MeanWindSpeed_Val";
      this.film_Text_MeanWindSpeed_Val.Size = new System.Drawing.Size(136, 15);
      this.film_Text_MeanWindSpeed_Val.TabIndex = 21;
      this.film_Text_MeanWindSpeed_Val.TextAlignment = StringAlignment.Near;
      this.film_Text_MeanWindSpeed_Val.TextColor = Color.Black;
      this.film_Text_MeanWindSpeed_Val.TextStyle = FontStyle.Regular;
      this.film_Text_MeanWindSpeed_Val.type = RS_Film.TypeFilm.Day_Month_Hour;
      this.film_Text_MeanWindSpeed_Val.UseBitMap = false;
      this.film_Text_MeanWindSpeed_Val.Vertical = false;
      // 
      // film_Text_CounterRadiation_Val
      // 
      this.film_Text_CounterRadiation_Val.BackColor = Color.White;
      this.film_Text_CounterRadiation_Val.Border_Thickness = 0;
      this.film_Text_CounterRadiation_Val.Caption = "";
      this.film_Text_CounterRadiation_Val.LineAlignment = StringAlignment.Center;
      this.film_Text_CounterRadiation_Val.Location = new System.Drawing.Point(278, 499);
      this.film_Text_CounterRadiation_Val.Name = "film_Text_CounterRadiation_Val";
      this.film_Text_CounterRadiation_Val.Size = new System.Drawing.Size(109, 15);
      this.film_Text_CounterRadiation_Val.TabIndex = 22;
      this.film_Text_CounterRadiation_Val.TextAlignment = StringAlignment.Near;
      this.film_Text_CounterRadiation_Val.TextColor = Color.Black;
      this.film_Text_CounterRadiation_Val.TextStyle = FontStyle.Regular;
      this.film_Text_CounterRadiation_Val.type = RS_Film.TypeFilm.Day_Month_Hour;
      this.film_Text_CounterRadiation_Val.UseBitMap = false;
      this.film_Text_CounterRadiation_Val.Vertical = false;
      // 
      // film_Text_CoudIndex_Val
      // 
      this.film_Text_CoudIndex_Val.BackColor = Color.White;
      this.film_Text_CoudIndex_Val.Border_Thickness = 0;
      this.film_Text_CoudIndex_Val.Caption = "";
      this.film_Text_CoudIndex_Val.LineAlignment = StringAlignment.Center;
      this.film_Text_CoudIndex_Val.Location = new System.Drawing.Point(278, 516);
      this.film_Text_CoudIndex_Val.Name = "film_Text_CoudIndex_Val";
      this.film_Text_CoudIndex_Val.Size = new System.Drawing.Size(107, 15);
      this.film_Text_CoudIndex_Val.TabIndex = 23;
      this.film_Text_CoudIndex_Val.TextAlignment = StringAlignment.Near;
      this.film_Text_CoudIndex_Val.TextColor = Color.Black;
      this.film_Text_CoudIndex_Val.TextStyle = FontStyle.Regular;
      this.film_Text_CoudIndex_Val.type = RS_Film.TypeFilm.Day_Month_Hour;
      this.film_Text_CoudIndex_Val.UseBitMap = false;
      this.film_Text_CoudIndex_Val.Vertical = false;
      // 
      // Form_FilmViewer_Climate_Analyze
      // 
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = SystemColors.Control;
      this.ClientSize = new System.Drawing.Size(829, 559);
      this.Controls.Add(this.film_Text_CoudIndex_Val);
      this.Controls.Add(this.film_Text_CounterRadiation_Val);
      this.Controls.Add(this.film_Text_MeanWindSpeed_Val);
      this.Controls.Add(this.film_Text_RainSum_Val);
      this.Controls.Add(this.film_Text_CoudIndex);
      this.Controls.Add(this.film_Text_CounterRadiation);
      this.Controls.Add(this.film_Text_MeanWindSpeed);
      this.Controls.Add(this.film_Various1);
      this.Controls.Add(this.film_Text_RainSum);
      this.Controls.Add(this.film_Text2);
      this.Controls.Add(this.film_Text1);
      this.Controls.Add(this.film_Text_Title);
      this.Controls.Add(this.baseUserControlFilm2);
      this.Controls.Add(this.baseUserControlFilm1);
      this.Name = "Form_FilmViewer_Climate_Analyze";
      this.Controls.SetChildIndex(this.baseUserControlFilm1, 0);
      this.Controls.SetChildIndex(this.baseUserControlFilm2, 0);
      this.Controls.SetChildIndex(this.film_Text_Title, 0);
      this.Controls.SetChildIndex(this.film_Text1, 0);
      this.Controls.SetChildIndex(this.film_Text2, 0);
      this.Controls.SetChildIndex(this.film_Text_RainSum, 0);
      this.Controls.SetChildIndex(this.film_Various1, 0);
      this.Controls.SetChildIndex(this.film_Text_MeanWindSpeed, 0);
      this.Controls.SetChildIndex(this.film_Text_CounterRadiation, 0);
      this.Controls.SetChildIndex(this.film_Text_CoudIndex, 0);
      this.Controls.SetChildIndex(this.film_Text_RainSum_Val, 0);
      this.Controls.SetChildIndex(this.film_Text_MeanWindSpeed_Val, 0);
      this.Controls.SetChildIndex(this.film_Text_CounterRadiation_Val, 0);
      this.Controls.SetChildIndex(this.film_Text_CoudIndex_Val, 0);
      this.ResumeLayout(false);

    }
    #endregion
  }
}

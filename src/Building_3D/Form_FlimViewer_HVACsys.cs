/*
 * Draws an animated schematic of a heating system's simulation results, with one equal-width
 * column per device: boiler, heat pump, storage tank, solar collector and a room device (radiator,
 * slab heating or the kind-1100 device). setData_ sorts the result devices into one field per kind
 * and fills the combo box. The handler wired to OnCalcGeometry then rebuilds ListBD and
 * ListBDRotated, first the device shapes and then the connecting pipes, and the OnDrawActuell
 * handler paints those lists. TakeDataAndDisplayFilm moves the static step index that every draw
 * object reads. The coExit flag blocks painting, default handling and combo events while data or
 * geometry is incomplete.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using RS_Film;
using RS_Forms;
using TallaNia;
using BranoRia;

namespace Building_3D
{
  /// <summary>
  /// Summary description for Form_FlimViewer_HVACsys.
  /// </summary>
  public class Form_FlimViewer_HVACsys : Form_BaseFilm
  {
    /// <summary>
    /// System whose Results supply the device list, the system definition code and the variant
    /// data; it is set from itd.o in setData_.
    /// </summary>
    d_HVACsys dhs;
    FilmItemToDisplay itd = null;
    /// <summary>
    /// coExit starts true and is set false only at the end of setData_ and at the end of the
    /// geometry pass. coCombinedTank is true when the drawn tank has kind 7.
    /// </summary>
    bool coExit = true,
         coCombinedTank;

    /// <summary>
    /// ListBD is painted in the panel's own frame. ListBDRotated holds only the solar collector
    /// parts, which are painted in the rotated frame. The geometry pass clears and refills both
    /// lists, so objects from an older layout never stay in them.
    /// </summary>
    C_FilmBaseDrawArayList ListBD = new C_FilmBaseDrawArayList(),
                           ListBDRotated = new C_FilmBaseDrawArayList();

    /// <summary>
    /// These are pixel sizes. The geometry pass recomputes all of them from the panel size except
    /// PosAmbientTemperature, which setData_ sets as the y offset of the ambient temperature
    /// labels.
    /// </summary>
    double Width_FilmVarious = 10,
           WidthThreeWayValve,
           HeightThreeWayValve,
           maxDistWWExchanger = 20,
           pumpDiameter = 20,
           heightElHeater = 20,
           fontHeightScaled = 10,
           PosAmbientTemperature = 5;
    /// <summary>
    /// Last combo index the selection handler acted on. It starts at 0, which matches the
    /// SelectedIndex = 0 set in setData_, so selecting the first entry again does not cause a
    /// rebuild.
    /// </summary>
    int selectedIndexBoiler = 0;

    /// <summary>
    /// One chosen device per kind, or null when the results have no device of that kind. Each
    /// Generate method and each connection block in GenerateConections is skipped when its device
    /// is null.
    /// </summary>
    d_HVACdeviceResults boiler = null,
                        tank = null,
                        solarc = null,
                        radiator = null,
                        tabs = null,
                        DHW = null,
                        klimabrunnen = null,
                        heatpump = null;
    RS_Film.Film_Various film_Clock1;
    private RS_Film.Film_Date_Progress film_Date_Progress1;
    RS_Film.BaseUserControlFilm baseUserControlFilm1;
    /// <summary>
    /// Lists every room device (kinds 100, 200 and 1100). The Generate methods move it over the
    /// room device column.
    /// </summary>
    private LinkedComboBox linkedComboBoxRadiator;
    /// <summary>
    /// These are set by the Generate methods and kept as fields so GenerateConections can read the
    /// coil end points through getXY_FirstLast.
    /// </summary>
    C_FilmPipeDraw pipesBoiler = null,
                   pipesTankDHW = null,
                   pipesTankHeatGener = null,
                   pipesTankSolarCol = null,
                   pipesTABS = null;
    /// <summary>
    /// Inner rectangles of the device drawings. GenerateConections routes the pipes along their
    /// edges.
    /// </summary>
    C_FilmBaseDraw boilerRect = null,
           radiatorRect = null,
           tankRect = null,
           tabsRect = null,
           klimabrunnenRect = null,
           heatpumpRect = null;
      /// <summary>
      /// Invisible polygon whose three points are the rotation origin and the two collector ends.
      /// The paint handler treats null as meaning no collector is present.
      /// </summary>
      C_FilmPolygon solarColPosition = null;
      /// <summary>
      /// Shared scale for the arrows of the kind-1100 device. It is created in GenerateKlimabrunnen
      /// and recalculated at the start of every paint.
      /// </summary>
      C_FilmValue MaxHeatFlowsKlimabrunnen = null;

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// The scale range and the proportion flag are set before InitializeComponent and before the
      /// start position is read. ScaleMinVal_SI and ScaleMaxVal_SI are static, so the range -20 to
      /// 110 applies to every C_FilmBaseDraw, not only to this form.
      /// </summary>
      public Form_FlimViewer_HVACsys()
    {
      HelpID = 92;
        coExit = true;

        C_FilmBaseDraw.ScaleMinVal_SI = -20;
        C_FilmBaseDraw.ScaleMaxVal_SI = 110;
        keepProportions = true;

      //
      // Required for Windows Form Designer support
      //

        InitializeComponent();

        getStartPosition();
        BackColor = Color.White;
    }

    /// <summary>
    /// Loads a new system. itd.o must be a d_HVACsys, otherwise the cast throws
    /// InvalidCastException. Every device field is reset first, so a device missing from the new
    /// results does not stay from the previous call.
    /// </summary>
    public void setData_(FilmItemToDisplay itd)
    {
      boiler = null;
      tank = null;
      solarc = null;
      radiator = null;
      tabs = null;
      DHW = null;
      klimabrunnen = null;
      heatpump = null;
      solarColPosition = null;
      // The items are cleared so that repeated calls do not pile up devices from earlier systems.
      linkedComboBoxRadiator.Items.Clear();
      
      // This keeps paint, combo and geometry handlers out while the fields are half filled.
      coExit = true;
      this.itd = itd;
      this.dhs = (d_HVACsys)itd.o;
        // Ambient temperature labels are placed just below the device combo box, 4 px under its
        // bottom edge.
        PosAmbientTemperature = linkedComboBoxRadiator.Top + linkedComboBoxRadiator.Height + 4;

        d_HVACdeviceResults ddr;
        // Example: the kinds 2, 6, 100, 100, 300 give boiler, tank, the first radiator and DHW,
        // and both radiators go into the combo box. For kinds 1, 2, 5, 6/7 and 300 a later device
        // overwrites an earlier one, so the last one wins. For the room kinds the first one is
        // kept.
        for( int i = 0; i < dhs.Results.ListDevResults.Count; i++ )
        {
          ddr = (d_HVACdeviceResults)dhs.Results.ListDevResults[i];
          // Each device gets a back reference to its system before it is used.
          ddr.dhs = dhs;

          // The three room kinds share the combo box. The first device of each kind becomes the
          // default for its field.
          if( ddr.kind_dll.Val == 100 )
          {
            linkedComboBoxRadiator.Items.Add(ddr);
            if( radiator == null ) 
              radiator = ddr;
          }
          else if( ddr.kind_dll.Val == 200 )
          {
            linkedComboBoxRadiator.Items.Add(ddr);
            if( tabs == null ) 
              tabs = ddr;
          }
          else if( ddr.kind_dll.Val == 1100 )
          {
            linkedComboBoxRadiator.Items.Add(ddr);
            if( klimabrunnen == null ) 
              klimabrunnen = ddr;
          }

          // This second chain runs for every device, so kinds 100, 200 and 1100 reach the
          // first-found checks again; they only keep the first device already chosen above.
          if( ddr.kind_dll.Val == 2 )
            boiler = ddr;
          else if( ddr.kind_dll.Val == 1 )
            heatpump = ddr;
          else if( ddr.kind_dll.Val == 6 || ddr.kind_dll.Val == 7  )
          {
            tank = ddr;
            // Kind 7 marks a combined tank, which moves the solar exchanger curve index in
            // GenerateTank.
            coCombinedTank = ddr.kind_dll.Val == 7;
          }
          else if( ddr.kind_dll.Val == 5 )
            solarc = ddr;
          else if( ddr.kind_dll.Val == 100 )
          {
            if( radiator == null ) radiator = ddr;
          }
          else if( ddr.kind_dll.Val == 200 )
          {
            if( tabs == null ) tabs = ddr;
          }
          else if( ddr.kind_dll.Val == 1100 )
          {
            if( klimabrunnen == null ) klimabrunnen = ddr;
          }
          else if( ddr.kind_dll.Val == 300 )
            DHW = ddr;
        }
        // Setting SelectedIndex raises SelectedIndexChanged while coExit is still true, so that
        // handler returns without a rebuild.
        if( linkedComboBoxRadiator.Items.Count > 0 )
          linkedComboBoxRadiator.SelectedIndex = 0;
        else
          linkedComboBoxRadiator.Visible = false;

        // The variant of the system becomes the static data source read by every draw object.
        d_Variant dv = dhs.pVar;
        // The shared static data source must be set before AfterNewData so the draw objects built
        // afterwards read this variant.
        RS_Film.C_FilmBaseDraw.oData = dv;
        AfterNewData(false);

        // Start at the first time step; coExit is released only after all devices are picked, so
        // no drawing happens on partial data.
        RS_Film.C_FilmBaseDraw.indexData = 0;
        coExit = false;
    }

    void newText( C_FilmBaseDraw fbd, double partX, double partY, int iposX, int iposY, params object[] oo )
    {
        ListBD.Add(new C_FilmText(fbd, partX, partY, iposX, iposY, oo));
    }

    void newText( double x, double y, int iposX, int iposY, params object[]oo )
    {
        ListBD.Add(new C_FilmText(x, y, iposX, iposY, oo));
    }

    /// <summary>
    /// Called for each frame. It only draws the lists built by the geometry pass and builds no
    /// shapes itself.
    /// </summary>
    private void baseUserControlFilm1_OnDrawActuell(System.Drawing.Graphics g, int Width, int Height)
    {
        // Nothing is drawn until setData_ and the geometry pass have completed.
        if( coExit ) return;

        // Calc runs before ListBD is drawn, so the arrows that hold this object are scaled with
        // the value for the current step.
        if( MaxHeatFlowsKlimabrunnen != null )
            MaxHeatFlowsKlimabrunnen.Calc();

      g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
      // One pixel is added on each side so the fill covers the rounded edge of the panel.
      g.FillRectangle( Brushes.White, 0, 0, Width + 1, Height + 1 );

      // The panel list is drawn first. The rotated collector parts then come on top of it.
      ListBD.draw( g );

      // Without a collector the rotated list is empty and no transform is needed.
      if( solarColPosition == null )
        return;

      // The collector block is drawn in a frame translated to its first polygon point and rotated
      // by minus the collector angle, so its local origin sits at that point.
      g.TranslateTransform( (float)solarColPosition.lp[0].X, (float)solarColPosition.lp[0].Y );
      // Example: a tilt of 30 gives RotateTransform(-30). Because screen y grows downward this is
      // a counterclockwise turn, so the far end of the collector rises. This agrees with the
      // anchor points GenerateSolarCollector computes.
      g.RotateTransform( (float)-solarc.ListData.dVal(0) );
      ListBDRotated.draw( g );
      // Undoes the translation and rotation in reverse order so later drawing in this Graphics
      // uses the unrotated frame again.
      g.TranslateTransform( (float)-solarColPosition.lp[0].X, (float)-solarColPosition.lp[0].Y );
      g.RotateTransform( (float)solarc.ListData.dVal(0) );
    }

    /// <summary>
    /// Only the actual_time_show request is handled. It shows the application's current date and
    /// time on the clock and date controls. Example: 14:30 gives TotalHours 14.5.
    /// </summary>
    public override void DoDefault(Num_BaseDialogDefault BaseDialogDefault)
    {
        if( coExit ) return;
        if( BaseDialogDefault == Num_BaseDialogDefault.actual_time_show )
        {
            double xy = SC_WUFIplus.Act_DateTime.TimeOfDay.TotalHours;
            film_Clock1.Clock_setHour(xy);
            film_Clock1.Refresh();

            film_Date_Progress1.setData( SC_WUFIplus.Act_DateTime.Day, SC_WUFIplus.Act_DateTime.Month,
                                         SC_WUFIplus.Act_DateTime.Year, SC_WUFIplus.ActDayWeek,
                                         SC_WUFIplus.ProgressPercent );
            film_Date_Progress1.Refresh();
            baseUserControlFilm1.Refresh();
        }
    }

    /// <summary>
    /// Shows one film step. The date and clock come from ActWJD. The static indexData makes every
    /// draw object read step indexStep on the next paint.
    /// </summary>
    public override void TakeDataAndDisplayFilm(int indexStep, double ActWJD, int ActDayWeek, double ProgressPercent)
    {
      int day, month, year;
      double time;

      SC_WUFIplus.WJDtoDatum(ActWJD, SC_D.BoolInt(false), out day, out month, out year, out time);

      // The clock and the date control are only invalidated, so they repaint later. The panel is
      // refreshed, which repaints it at once with the new index.
      film_Clock1.Clock_setHour( time );
      film_Clock1.Invalidate();

      film_Date_Progress1.setData( day, month, year,
                                   ActDayWeek, ProgressPercent );
      film_Date_Progress1.Invalidate();

      RS_Film.C_FilmBaseDraw.indexData = indexStep;
        baseUserControlFilm1.Refresh();
    }

    /// <summary>
    /// Rebuilds every draw object for the current panel size. The order is: static scales and font,
    /// sizes, one column rectangle per device, the device shapes, and last the connections.
    /// </summary>
    private void baseUserControlFilm1_OnCalcGeometry(System.Drawing.Graphics g, int Width, int Height)
    {
        if( coExit ) return;

        // Set while the geometry is rebuilt so paint and combo events return early instead of
        // drawing half-filled lists; cleared only at the end, so an exception here leaves the view
        // blank.
        coExit = true;

      // The scales are copied into statics because the draw objects read them from C_FilmBaseDraw
      // rather than from this form.
      C_FilmBaseDraw.scaleX = scaleX;
      C_FilmBaseDraw.scaleY = scaleY;

      C_FilmPipeDraw.LineThickness = 5;
      // Thinner pipes on small panels, below 450 px height.
      if( Height < 450 )
        C_FilmPipeDraw.LineThickness = 3;

      ListBD.Clear();
        ListBDRotated.Clear();

      // Example: a panel 629 px wide with 5 device columns gives 629 / 5 = 125 px per column by
      // integer division, and the remaining 4 px stay unused on the right.
      int count = dhs.Results.getCountDeviceFilm();
      
      // The heat exchanger coil spacing follows the panel height; e.g. 467 px gives about 11.7.
      maxDistWWExchanger = Height / 40.0;

      // Each device gets an equal column; count comes from the results and must be non-zero, since
      // integer Width divided by zero throws.
      Width_FilmVarious = Width / count;

        // calculate font size
      RS_Film.C_FilmBaseDraw.fontHeight = (float)Math.Max( 6, Math.Min(0.035 * Width_FilmVarious, 0.025 * Height) );

            // The previous font is disposed before it is replaced, because the shared static font
            // is rebuilt on every geometry pass.
            if( RS_Film.C_FilmBaseDraw.font != null )
                RS_Film.C_FilmBaseDraw.font.Dispose();
        // Example: for a 125 px column and a 467 px panel the font height is max(6, min(4.375,
        // 11.675)) = 6. With scaleX 1 this gives a 6 px Arial font.
        fontHeightScaled = RS_Film.C_FilmBaseDraw.fontHeight * RS_Film.C_FilmBaseDraw.scaleX;
      RS_Film.C_FilmBaseDraw.font = new Font( "Arial", (float)fontHeightScaled, FontStyle.Regular, GraphicsUnit.Pixel );

        // Example: for a 125 px column, min(125, 467) = 125 gives a pump diameter of 8.75 px, an
        // electric heater height of 3.75 px and a three-way valve of 8.75 × 2.19 px.
        pumpDiameter = 0.07 * Math.Min(Width_FilmVarious, Height);

        heightElHeater = 0.03 * Math.Min(Width_FilmVarious, Height);
        WidthThreeWayValve = pumpDiameter;
        HeightThreeWayValve = 0.25 * WidthThreeWayValve;

        int indexFDrect = 0,
            indexCurve = -1;

        // A weight above 0.5 lets GenerateTank draw the matching tank coil. The geometry pass sets
        // the first two to 0 for some definitions, and the third is always 1.
        double c_radiator = 1,
               c_tabs = 1,
               c_Klimabrunnen = 1;

        // indexFDrect is the column slot for the device; the slot depends on the system
        // definition, and a definition not listed keeps the slot from the previous device.
        if (boiler != null)
        {
            // Example layouts: with definition 101 the collector takes column 0, the tank column 1
            // and the boiler column 2. With definition 102 the collector or kind-1100 device takes
            // column 0, the room device column 1, the tank column 2 and the boiler or heat pump
            // column 3. The boiler is placed first, so an unlisted definition leaves it in column
            // 0.
            if (dhs.Results.definition.Val == 101)
            {
                indexFDrect = 2;
            }
            else if (dhs.Results.definition.Val == 102 || dhs.Results.definition.Val == 103)
            {
                indexFDrect = 3;
            }

            indexCurve = -1;
            addRect(boiler, indexCurve, indexFDrect, Height);
        }

        if (heatpump != null)
        {
            // The heat pump always takes column 3, whatever the definition.
            indexFDrect = 3;
            indexCurve = -1;
            addRect(heatpump, indexCurve, indexFDrect, Height);
        }

        // For definition 101 the tank has no radiator coil, for 102 to 104 no slab heating coil;
        // the zero weights switch those exchangers off in GenerateTank.
        if (tank != null)
        {
            // The flag is read again from the tank that is actually drawn before GenerateTank uses
            // it.
            coCombinedTank = tank.kind_dll.Val == 7;
            if (dhs.Results.definition.Val == 101)
            {
                c_radiator = 0;
                indexFDrect = 1;
            }
            else if (dhs.Results.definition.Val == 102 || dhs.Results.definition.Val == 103 || dhs.Results.definition.Val == 104)
            {
                c_tabs = 0;
                indexFDrect = 2;
            }

            // The column colour follows the tank's last curve.
            indexCurve = tank.indexLastCurve.Val;
            addRect(tank, indexCurve, indexFDrect, Height);
        }

        if (solarc != null)
        {
            // The collector and the kind-1100 device both use column 0.
            indexFDrect = 0;
            indexCurve = solarc.indexLastCurve.Val;
            addRect(solarc, indexCurve, indexFDrect, Height);
        }

        if (radiator != null)
        {
            indexFDrect = 1;
            indexCurve = radiator.indexLastCurve.Val;
            addRect(radiator, indexCurve, indexFDrect, Height);
        }

        if (tabs != null)
        {
            indexFDrect = 1;
            // Slab heating uses the curve before its last one for the column colour, the last is
            // the slab itself.
            indexCurve = tabs.indexLastCurve.Val - 1;
            addRect(tabs, indexCurve, indexFDrect, Height);
        }

        if (klimabrunnen != null)
        {
            indexFDrect = 0;
            // The curve for this column is stored as a number in the device data and truncated to
            // an int.
            indexCurve = (int)klimabrunnen.ListData.dVal(1);
            addRect(klimabrunnen, indexCurve, indexFDrect, Height);
        }

        // Device shapes must exist before GenerateConections, which reads their rectangles and
        // pipe end points.
        GenerateBoiler();
        GenerateHeatPump();
        GenerateTank(c_radiator, c_tabs, c_Klimabrunnen);
        GenerateSolarCollector();
        GenerateRadiator();
        GenerateTABS();
        GenerateKlimabrunnen();

        // Everything is appended to ListBD in this order, so the connecting pipes and their labels
        // are painted over the device shapes.
        GenerateConections();

        // The lists are complete at this point, so painting may start.
        coExit = false;
    }

    /// <summary>
    /// Adds the full-height colour column for a device and stores it as ddr.fcr. Example: slot 2
    /// with 125 px columns gives a rectangle at x 250, 125 px wide and as tall as the panel.
    /// </summary>
    void addRect( d_HVACdeviceResults ddr, int indexCurve, int indexFDrect, int Height )
    {
      // The column colour scale is drawn at 70 % of the column height.
      double yposDraw = 0.7;

        C_FilmColorRect cfc = new C_FilmColorRect(indexCurve, yposDraw, true, false,
                                                  indexFDrect * Width_FilmVarious, 0, Width_FilmVarious, Height);
        ListBD.Add(cfc);
        // The column rectangle is kept on the device so the Generate methods can place their
        // shapes inside it.
        ddr.fcr = cfc;
    }

    /// <summary>
    /// Builds the boiler from two helper rectangles. boilerRect is created empty and filled through
    /// setCoordinatesRelative from cfdr2, the top region of the column, so it must be filled before
    /// any shape refers to it.
    /// </summary>
    void GenerateBoiler()
    {
        if( boiler == null ) return;

        boilerRect = new C_FilmBaseDraw();

        // The region covers the full column width and is min(0.7 × width, 0.3 × height) tall.
        // Example: a 125 × 467 px column gives 87.5 px.
        C_FilmBaseDraw cfdr2 = new C_FilmBaseDraw( boiler.fcr.x, boiler.fcr.y, boiler.fcr.width,
                                                                                Math.Min(0.7 * boiler.fcr.width, 0.3 * boiler.fcr.height) );
        // The boiler outline sits half a block below the top region and is slightly narrower than
        // it.
        cfdr2.setCoordinatesRelative(boilerRect, .5, 1.4, .49, 1);

        // The relative points trace the housing: a neck between x 0.3 and 0.7 at the top widens at
        // y 0.15 to 0.27 into the full-width body.
        ListBD.Add(new C_FilmPolygon(-1, 0, true, true, Color.LightGray, boilerRect,
                                                                    0.3, 0.00, 0.3, 0.15,     0.00, 0.27, 0.00, 0.99, 0.99, 0.99,
                                                                    0.99, 0.27, 0.7, 0.15,    0.7, 0.00));
        ListBD.Add(new C_FilmPolygon(-1, 0, false, true, Color.LightSteelBlue, boilerRect, 0.5, 0.88, 0.5, 0.99));

        // The coil covers x 0.15 to 0.85 and y 0.35 to 0.8 of boilerRect. The labels for curves +1
        // and +2 at relative heights 0.35 and 0.8 below mark its top and bottom.
        pipesBoiler = new C_FilmPipeDraw( 1, 1, boiler.indexFirstCurve.Val + 1, boiler.indexFirstCurve.Val + 2, boilerRect,
                                           0.15, 0.35, 0.7, 0.45, maxDistWWExchanger );
        ListBD.Add(pipesBoiler);

        // The flame area is set from the boiler outline after the pipes, so the flame polygon is
        // drawn on top of the coil.
        boilerRect.setCoordinatesRelative(cfdr2, .25, .25, .9, .85);
        ListBD.Add(new C_FilmPolygon(boiler.indexFirstCurve.Val, 0.7, true, false, Color.Red, cfdr2,
                                                                            0.2,   0,
                                                                            0.3    , 0.075,
                                                                            0.4    , 0.17, 
                                                                            0.485  , 0.3,
                                                                            0.52   , 0.4,
                                                                            0.53   , 0.45,
                                                                            0.52   , 0.55,
                                                                            0.505  , 0.6,
                                                                            0.44   , 0.7,
                                                                            0.33   , 0.8, 
                                                                            0.22   , 0.78, 
                                                                            0.1    , 0.72,
                                                                            0.04   , 0.65,
                                                                            0.015  , 0.6,
                                                                            0      , 0.5,
                                                                            0.015  , 0.45, 
                                                                            0.025  , 0.4, 
                                                                            0.1    , 0.1,
                                                                            0.15   , 0.2, 
                                                                            0.17   , 0.1));
        // These labels show the values of the curves given by index. Curve +1 goes at the coil
        // top, curve +2 at the coil bottom, and the first curve centred under the boiler.
        ListBD.Add(new C_FilmText(boilerRect, 0, 0.35, 2, 2, new object[] { boiler.indexFirstCurve.Val + 1 }));
        ListBD.Add(new C_FilmText(boilerRect, 0, 0.8, 2, 2, new object[] { boiler.indexFirstCurve.Val + 2 }));
        ListBD.Add(new C_FilmText(boilerRect, 0.5, 1, 1, 0, new object[] { boiler.indexFirstCurve.Val }));
    }

    /// <summary>
    /// Draws the heat pump as two exchangers: cfdr2 takes the left 35 % of heatpumpRect and cfdr3
    /// the right 35 %. The refrigerant lines in the 30 % gap between them join their ends, with a
    /// pump on one line and a valve symbol in the middle.
    /// </summary>
    void GenerateHeatPump()
    {
        if( heatpump == null ) return;

        double stX, stY, eX, eY, midx;

        C_FilmBaseDraw cfdr1 = new C_FilmBaseDraw(heatpump.fcr.x, heatpump.fcr.y, heatpump.fcr.width,
                                                                                Math.Min(0.7 * heatpump.fcr.width, 0.4 * heatpump.fcr.height) ),
                       cfdr2 = new C_FilmBaseDraw(),
                       cfdr3 = new C_FilmBaseDraw();

        heatpumpRect = new C_FilmBaseDraw();

        // heatpumpRect starts 1.5 times its own width into the upper region and covers 69 % of it,
        // so the gap between the exchangers stays centred.
        cfdr1.setCoordinatesRelative(heatpumpRect, .3, 1.5, .69, 1);
        heatpumpRect.setCoordinatesRelative(cfdr2, 0, 0, 0.35, 1 );
        heatpumpRect.setCoordinatesRelative(cfdr3, 0.65, 0, 0.35, 1 );
        ListBD.Add(new C_FilmRectColorScale(heatpump.indexFirstCurve.Val + 2, heatpump.indexFirstCurve.Val + 2, false, cfdr2));
        ListBD.Add(new C_FilmRectColorScale(heatpump.indexFirstCurve.Val + 5, heatpump.indexFirstCurve.Val + 4, false, cfdr3));

        C_FilmPipeDraw
            cfpipO = new C_FilmPipeDraw( 1, 2, heatpump.indexFirstCurve.Val + 2, heatpump.indexFirstCurve.Val + 1, cfdr2,
                                           0.1, 0.1, 0.8, 0.8, maxDistWWExchanger ),
            cfpipU = new C_FilmPipeDraw( 1, 1, heatpump.indexFirstCurve.Val + 5, heatpump.indexFirstCurve.Val + 4, cfdr3,
                                           0.1, 0.1, 0.8, 0.8, maxDistWWExchanger );

        ListBD.Add(cfpipO);
        ListBD.Add(cfpipU);
        
        ListBD.Add(new C_FilmColorRect(-1, 0, false, true, cfdr2));
        ListBD.Add(new C_FilmColorRect(-1, 0, false, true, cfdr3));

        // getXY_FirstLast(true) returns the first end of a coil and false the last end. The two
        // first ends are joined across the gap.
        cfpipO.getXY_FirstLast( true, out stX, out stY );
        cfpipU.getXY_FirstLast( true, out eX, out eY );
        // The refrigerant loop joins at the midpoint between the two heat exchangers, where the
        // expansion valve is drawn.
        midx = 0.5 * (stX + eX);
        ListBD.Add(new C_FilmPipeDraw( heatpump.indexFirstCurve.Val + 1, heatpump.indexFirstCurve.Val + 1, midx, stY, stX, eY ));
        C_FilmPipeDraw cfpl = new C_FilmPipeDraw( heatpump.indexFirstCurve.Val + 5, heatpump.indexFirstCurve.Val + 5, eX, stY, midx, eY );
        cfpl.setPump(0, 1.2 * pumpDiameter, -1, 1, out stX, out stY );
        ListBD.Add(cfpl);

        cfpipO.getXY_FirstLast( false, out stX, out stY );
        cfpipU.getXY_FirstLast( false, out eX, out eY );
        ListBD.Add(new C_FilmPipeDraw( heatpump.indexFirstCurve.Val + 2, heatpump.indexFirstCurve.Val + 2, midx, stY, stX, eY ));
        ListBD.Add(new C_FilmPipeDraw( heatpump.indexFirstCurve.Val + 4, heatpump.indexFirstCurve.Val + 4, eX, stY, midx, eY ));

        // The two triangles share their apex at (midx, stY) and open in opposite directions, which
        // forms a bow-tie symbol at the level of the last coil ends.
        ListBD.Add(new C_FilmPolygon( midx, stY, 0.7 * WidthThreeWayValve, 1.5 * HeightThreeWayValve,
                                        0, 0, 1, -1, 1, 1 ));
        ListBD.Add(new C_FilmPolygon( midx, stY, 0.7 * WidthThreeWayValve, 1.5 * HeightThreeWayValve,
                                        0, 0, -1, -1, -1, 1 ));

        newText(cfdr2, 0.5, 1, 1, 2, new object[] { heatpump.indexFirstCurve.Val + 2 });
        newText(cfdr2, 0.5, 0, 1, 0, new object[] { heatpump.indexFirstCurve.Val + 1 });

        newText(cfdr3, 0.5, 1, 1, 2, new object[] { heatpump.indexFirstCurve.Val + 5 });
        newText(cfdr3, 0.5, 0, 1, 0, new object[] { heatpump.indexFirstCurve.Val + 4 });

        // The COP caption and the value of curve +7 use the same anchor with opposite alignment,
        // so they stand on both sides of one point.
        newText(heatpumpRect, 0.5, 1, 2, 0, new object[] { "COP" });
        newText(heatpumpRect, 0.5, 1, 0, 0, new object[] { heatpump.indexFirstCurve.Val + 7 });

        newText(cfdr3, 0.5, 0, 1, 2, new object[] { heatpump.indexFirstCurve.Val + 6 });
        newText(heatpumpRect, 0.5, 1.1, 1, 0, new object[] { heatpump.indexFirstCurve.Val });
    }

    /// <summary>
    /// wt0 controls the hot water coil, wt1 the heat generator coil and wt2 the solar coil. The
    /// geometry pass passes c_radiator, c_tabs and c_Klimabrunnen in that order. So definition 101
    /// hides the hot water coil, definitions 102 to 104 hide the heat generator coil, and the solar
    /// coil is drawn whenever a tank is present.
    /// </summary>
    void GenerateTank( double wt0, double wt1, double wt2 )
    {
        if( tank == null ) return;

      // The pixel offset is turned into a relative height. Example: a combo box at top 3 and 21 px
      // high gives 28 px, and 28 / 467 ≈ 0.06 of the column.
      ListBD.Add(new C_FilmText(tank.fcr, 0.5, PosAmbientTemperature / tank.fcr.height, 1, 0, new object[] { tank.indexLastCurve.Val }));

        // Tank drawing height is 70 % of the smaller column dimension; the width input uses half
        // the column height.
        double dim = Math.Min(tank.fcr.width, tank.fcr.height),
               fdiamTank,
               sx = 0.3 * tank.fcr.height,
               heightTank = 0.7 * dim,
               widthTank = 0.5 * tank.fcr.height,
               tankLength = tank.ListData.dVal(0),
               tankVolume = 0.004 * tank.ListData.dVal(1) / (Math.PI * Math.Pow(tank.ListData.dVal(0), 2)),
               wCoD, hCoD, sincos;

        // Computes the drawn tank width wCoD and height hCoD from the available height and width
        // and the two tank values computed above.
        SC_D.CalcImageDimensionRectangle(heightTank, widthTank, tankLength, tankVolume, out wCoD, out hCoD, out sincos );
        // The tank is shifted right by 70 % of the free column width, leaving space on the left
        // for the heating circuit pipes.
        fdiamTank = (tank.fcr.width - wCoD) * 0.7;

        // The tank top sits 30 % of the column height down. Example: a 467 px column puts it at y
        // 140.
        tankRect = new C_FilmBaseDraw(tank.fcr.x + fdiamTank, tank.fcr.y + sx, wCoD, hCoD );
        // The upper half shades from curve +2 at the top to curve +1 in the middle, and the lower
        // half from curve +1 to the first curve. This matches the three labels added at relative
        // heights 0, 0.5 and 1 at the end of the method.
        ListBD.Add(new C_FilmRectColorScale( tank.indexFirstCurve.Val + 2, tank.indexFirstCurve.Val + 1, false,
                                              tankRect.x, tankRect.y, tankRect.width, 0.5 * tankRect.height ));
        ListBD.Add(new C_FilmRectColorScale( tank.indexFirstCurve.Val + 1, tank.indexFirstCurve.Val, false,
                                              tankRect.x, tankRect.y + 0.5 * tankRect.height, tankRect.width, 0.5 * tankRect.height ));
        ListBD.Add(new C_FilmColorRect(-1, 0, false, true, tankRect));

        // Weights above 0.5 switch an exchanger coil on; a zero weight from the geometry pass
        // hides it.
        if( wt0 > 0.5 )
        {
          // When the hot water exchanger spans almost the whole tank height, it is drawn as a
          // full-height coil.
          if( tank.ListData.dVal(2) < 0.01 && tank.ListData.dVal(3) > 0.99 )
          {
            // For the hot water coil, dVal(3) is its top and dVal(2) its bottom, both measured
            // from the tank bottom. Example: 0.1 and 0.4 give a coil from relative y 0.6 with
            // height 0.3.
            pipesTankDHW = new C_FilmPipeDraw( 1, 0, tank.indexFirstCurve.Val + 18, tank.indexFirstCurve.Val + 19, tankRect,
                                                0.05, 0, 0.9, 1, maxDistWWExchanger );
          }
          else
            pipesTankDHW = new C_FilmPipeDraw( 1, 2, tank.indexFirstCurve.Val + 18, tank.indexFirstCurve.Val + 19, tankRect,
                                                0.05, 1 - tank.ListData.dVal(3), 0.9,
                                                tank.ListData.dVal(3) - tank.ListData.dVal(2), maxDistWWExchanger );
          ListBD.Add(pipesTankDHW);
        }

        if( wt1 > 0.5 )
        {
          // Here dVal(4) is the top of the coil and dVal(5) its bottom, so the coil starts at 1 −
          // dVal(4) and spans dVal(4) − dVal(5).
          pipesTankHeatGener = new C_FilmPipeDraw( 1, 2, tank.indexFirstCurve.Val + 15, tank.indexFirstCurve.Val + 16, tankRect,
                                                    0.05, 1 - tank.ListData.dVal(4), 0.9,
                                                    tank.ListData.dVal(4) - tank.ListData.dVal(5), maxDistWWExchanger );
          ListBD.Add(pipesTankHeatGener);
        }

        if( wt2 > 0.5 )
        {
            int indexHL = tank.indexFirstCurve.Val + 13;
            // In a combined tank the solar coil curves sit three slots further on.
            if( coCombinedTank ) indexHL = tank.indexFirstCurve.Val + 16;
                    
            // The solar coil uses dVal(6) as its top and dVal(7) as its bottom, and it draws with
            // the curve pair indexHL and indexHL + 1.
            pipesTankSolarCol = new C_FilmPipeDraw( 1, 1, indexHL, indexHL + 1, tankRect,
                                                    0.05, 1 - tank.ListData.dVal(6), 0.9,
                                                    tank.ListData.dVal(6) - tank.ListData.dVal(7), maxDistWWExchanger );
            ListBD.Add(pipesTankSolarCol);
        }

        double x, y, indexHeaterX, indexHeaterY, scx, scy;

        C_FilmPipeDraw heater = null;
        // Both heater ends are taken from the tank bottom upward. Example: a 200 px tank with its
        // bottom at 400 and dVal(11) = 0.5, dVal(10) = 0.2 gives y 300 and indexHeaterY 360. The
        // difference of 60 selects the vertical heater inside the tank.
        y = tankRect.yBottom - tank.ListData.dVal(11) * tankRect.height;
        indexHeaterY = tankRect.yBottom - tank.ListData.dVal(10) * tankRect.height;
        int indexHeater = 0;

        // Values above 1.5 put the electric heater outside the tank on the right; otherwise it is
        // drawn inside.
        if( tank.ListData.dVal(12) > 1.5 )
        {
          indexHeater = 2;
          // The outside heater loop leaves the tank's right edge at y, runs to x near the column
          // edge, goes down to indexHeaterY and comes back into the tank.
          x = tank.fcr.xRight - 1.05 * heightElHeater;
          heater = new C_FilmPipeDraw(-1, -1, tankRect.xRight, y, x, y, x, indexHeaterY, tankRect.xRight, indexHeaterY);
          ListBD.Add(new C_FilmText(tank.fcr.xRight, 0.5 * (y + indexHeaterY), 0, 1, new object[] { tank.indexFirstCurve.Val + 20 }));

          heater.setElHeater(indexHeater, 1, heightElHeater, 0.375, 0.25, tank.indexFirstCurve.Val + 20, out x, out y, out scx, out scy );
        }
        else
        {
          // A heater taller than 0.1 px is drawn vertically in the tank middle, a flat one across
          // the tank width.
          if( indexHeaterY - y > 0.1 )
          {
            x = tankRect.x + tankRect.width * 0.5;
            indexHeaterX = x;
            indexHeater = 2;
            ListBD.Add(new C_FilmText(x + heightElHeater, y + 0.75 * (indexHeaterY - y), 0, 1, new object[] { tank.indexFirstCurve.Val + 20 }));
          }
          else
          {
            // When both heights are equal, the heater lies flat between 15 % and 85 % of the tank
            // width.
            x = tankRect.x + tankRect.width * 0.15;
            indexHeaterX = tankRect.x + tankRect.width * 0.85;
            indexHeater = 0;
          }
          heater = new C_FilmPipeDraw(-1, -1, x, y, indexHeaterX, indexHeaterY);
          heater.setElHeater(indexHeater, 0, heightElHeater, 0, 1, tank.indexFirstCurve.Val + 20, out x, out y, out scx, out scy );
        }
        ListBD.Add(heater);

        // Labels for the top, middle and bottom values, matching the two colour halves of the
        // tank.
        ListBD.Add(new C_FilmText(tankRect, 0.5, 1, 1, 2, new object[] { tank.indexFirstCurve.Val }));
        ListBD.Add(new C_FilmText(tankRect, 0.5, 0.5, 1, 1, new object[] { tank.indexFirstCurve.Val + 1 }));
        ListBD.Add(new C_FilmText(tankRect, 0.5, 0, 1, 0, new object[] { tank.indexFirstCurve.Val + 2 }));
    }

    /// <summary>
    /// Rotates point (x, y) by the given sine and cosine and shifts by dxy; the y result is
    /// subtracted because screen y grows downward.
    /// </summary>
    double xyrotated( bool coX, double x, double y, double dxy, double sin, double cos )
    {
        // Example: x 10, y 0, sin 0.5, cos 0.866 and dxy 5 give 8.66 + 5 = 13.66 for x. With dxy
        // 100 the y result is 100 − 5 = 95.
        if( coX )
            return x * cos - y * sin + dxy;
        else
            return dxy - ( x * sin + y * cos );
    }

    /// <summary>
    /// Builds the solar collector in its own frame. Example: a 125 × 467 px column gives dim = 0.9
    /// × min(125, 233.5) = 112.5, a bar thickness dd2 of 9 px and a collector length ddim of 101.25
    /// px.
    /// </summary>
    void GenerateSolarCollector()
    {
        if( solarc == null ) return;

        ListBD.Add(new C_FilmText(solarc.fcr, 0.5, PosAmbientTemperature / solarc.fcr.height, 1, 0, new object[] { solarc.indexLastCurve.Val }));
        double dim = 0.9 * Math.Min(solarc.fcr.width, 0.5 * solarc.fcr.height),
               dd2 = 0.08 * dim,
               ddim = 0.9 * dim;

            // The names are swapped on purpose: sintheta holds the cosine of the tilt, costheta
            // the sine, and xyrotated is called with them in that order.
            double rfloat = solarc.ListData.dVal(0) * Math.PI / 180.0,
                   sintheta = Math.Cos(rfloat),
                   costheta = Math.Sin(rfloat);

        // Centres the rotated collector horizontally in its column; y0 is a relative offset for
        // the sun arrow, not a pixel value.
        double x0 = 0.5 * (solarc.fcr.width - ddim * sintheta),
               y0 = 0.9;
        // dy is the y of the rotation origin: the rise of the tilted bar plus five bar
        // thicknesses. Example: tilt 30 gives 101.25 × 0.5 + 45 = 95.6 px.
        double dy = ddim * costheta + 5 * dd2;

        // This invisible polygon only stores three anchor points: the rotation origin and the two
        // collector ends used for pipe connections.
        solarColPosition = new C_FilmPolygon( -1, 0, false, false, Color.Empty, solarc.fcr,
                                                x0 / solarc.fcr.width, dy / solarc.fcr.height,
                                                xyrotated( true, ddim, -dd2 / 2.0, x0, costheta, sintheta ) / solarc.fcr.width,
                                                xyrotated( false, ddim, -dd2 / 2.0, dy, costheta, sintheta ) / solarc.fcr.height,
                                                xyrotated( true, 0, -dd2 / 2.0, x0, costheta, sintheta ) / solarc.fcr.width,
                                                xyrotated( false, 0, -dd2 / 2.0, dy, costheta, sintheta ) / solarc.fcr.height );

        // The bar sits at the local origin, because the paint handler moves the origin to lp[0]
        // before drawing ListBDRotated.
        C_FilmBaseDraw cfdrx = new C_FilmBaseDraw(0,0, ddim, dd2);
        C_FilmRectColorScale cfxx = new C_FilmRectColorScale( solarc.indexFirstCurve.Val + 2, solarc.indexFirstCurve.Val + 1, true, cfdrx);
        // Marked rotated because it is drawn from ListBDRotated inside the rotated frame.
        cfxx.rotated = true;
        ListBDRotated.Add(cfxx);
        ListBDRotated.Add(new C_FilmColorRect(-1, 0, false, true, cfdrx));
        ListBDRotated.Add(new C_FilmText(cfdrx, 0, 0.57, 0, 1, new object[] { solarc.indexFirstCurve.Val + 2 }));
        ListBDRotated.Add(new C_FilmText(cfdrx, 1, 0.57, 2, 1, new object[] { solarc.indexFirstCurve.Val + 1 }));
        ListBDRotated.Add(new C_FilmText(cfdrx, 0.5, dd2 / cfdrx.height, 1, 0, new object[] { solarc.indexFirstCurve.Val }));

        // Sun arrow above the bar: negative relative y lies above it, and the tip at (0.5, 0)
        // touches the bar. With y0 = 0.9 the shaft spans 1.8 to 0.9 bar heights above it.
        C_FilmPolygon fldr = new C_FilmPolygon(solarc.indexFirstCurve.Val + 4, 0.4, true, false, Color.Red, cfdrx,
                                        0.2, -2 * y0,
                                        0.8, -2 * y0,
                                        0.8, -1 * y0,
                                        0.5, 0,
                                        0.2, -1 * y0);

        // The arrow is drawn yellow. The colour passed to the constructor is replaced here.
        fldr.color = Color.Yellow;
        ListBDRotated.Add(fldr);

        ListBDRotated.Add(new C_FilmText(cfdrx, 0.5, -1.75 * y0, 1, 0, new object[] { solarc.indexFirstCurve.Val + 4 }));
    }

    /// <summary>
    /// The radiator rectangle covers 25 % to 70 % of the column width, at 12 % of its height and 7
    /// % tall. The labels show the right curve (+2) on the left side, the +1 curve on the right
    /// side and the first curve above.
    /// </summary>
    void GenerateRadiator()
    {
        if( radiator == null ) return;

        // The combo box is moved over whichever room heating device column is built last.
        linkedComboBoxRadiator.Width = (int)radiator.fcr.width - 4;
        linkedComboBoxRadiator.Left = (int)radiator.fcr.x + 2;

      ListBD.Add(new C_FilmText(radiator.fcr, 0.5, PosAmbientTemperature / radiator.fcr.height, 1, 0, new object[] { radiator.indexLastCurve.Val }));

      radiatorRect = new C_FilmBaseDraw();
      radiator.fcr.setCoordinatesRelative(radiatorRect, .25, 0.12, 0.45, 0.07);
      ListBD.Add(new C_FilmRectColorScale( radiator.indexFirstCurve.Val + 2, radiator.indexFirstCurve.Val + 1, true, radiatorRect ));
      ListBD.Add(new C_FilmColorRect(-1, 0, false, true, radiatorRect));
      ListBD.Add(new C_FilmText(radiatorRect, 0, 0.5, 0, 1, new object[] { radiator.indexFirstCurve.Val + 2 }));
      ListBD.Add(new C_FilmText(radiatorRect, 1, 0.5, 2, 1, new object[] { radiator.indexFirstCurve.Val + 1 }));
      ListBD.Add(new C_FilmText(radiatorRect, 0.5, 0, 1, 2, new object[] { radiator.indexFirstCurve.Val }));
    }

    void GenerateTABS()
    {
        if( tabs == null ) return;

        linkedComboBoxRadiator.Width = (int)tabs.fcr.width - 4;
        linkedComboBoxRadiator.Left = (int)tabs.fcr.x + 2;

        // Slab heating uses the curve before its last for the ambient label, matching its column
        // colour.
        ListBD.Add(new C_FilmText(tabs.fcr, 0.5, PosAmbientTemperature / tabs.fcr.height, 1, 0, new object[] { tabs.indexLastCurve.Val - 1 }));

        tabsRect = new C_FilmBaseDraw();
        // The slab is 70 % of the column wide and 10 % tall. Its pipes are drawn with 90 % of the
        // tank coil spacing.
        tabs.fcr.setCoordinatesRelative(tabsRect, .15, .11, .7, .1);

        // The slab is coloured by its last curve, which is also printed in its centre.
        ListBD.Add(new C_FilmColorRect(tabs.indexLastCurve.Val, 0, true, true, tabsRect));
        pipesTABS = new C_FilmPipeDraw( 2, 2, tabs.indexFirstCurve.Val + 2, tabs.indexFirstCurve.Val + 1,
                                         tabsRect, 0.05, 0.1, 0.9, 0.78, 0.9 * maxDistWWExchanger );
        ListBD.Add(pipesTABS);
        ListBD.Add(new C_FilmText(tabsRect, 0.5, 0.5, 1, 1, new object[] { tabs.indexLastCurve.Val }));
        ListBD.Add(new C_FilmText(tabsRect, 0.5, 0, 1, 2, new object[] { tabs.indexFirstCurve.Val }));
    }

    /// <summary>
    /// Builds the kind-1100 device as a box with incoming arrows on its right and outgoing arrows
    /// on its left for the convective, radiant and moisture values.
    /// </summary>
    void GenerateKlimabrunnen()
    {
        if( klimabrunnen == null ) return;

        // Sum of the convective and radiant flows in both directions, used as the common scale for
        // all four arrows.
        MaxHeatFlowsKlimabrunnen = new C_FilmValue( (RS_Film.C_FilmBaseDraw.oData as d_Variant).Graph,
                                                    new object[] { klimabrunnen.indexFirstCurve.Val + 3, 1.0, klimabrunnen.indexFirstCurve.Val + 7, 1.0, 
                                                                      klimabrunnen.indexFirstCurve.Val + 2, 1.0, klimabrunnen.indexFirstCurve.Val + 6, 1.0 } );

        klimabrunnenRect = new C_FilmBaseDraw();
        klimabrunnen.fcr.setCoordinatesRelative(klimabrunnenRect, .4, .25, .2, .65);

        // Arrows start at least 3 px outside the well box on either side.
        double xIn = klimabrunnenRect.xRight + Math.Max(3, 0.005 * klimabrunnen.fcr.width),
               xOut = klimabrunnenRect.x - Math.Max(3, 0.005 * klimabrunnen.fcr.width),
               yPos = klimabrunnenRect.y + 0.3 * klimabrunnenRect.height - 0.5 * fontHeightScaled,
               length = klimabrunnen.fcr.xRight - xIn - 0.06 * klimabrunnen.fcr.width;

        linkedComboBoxRadiator.Width = (int)klimabrunnen.fcr.width - 4;
        linkedComboBoxRadiator.Left = (int)klimabrunnen.fcr.x + 2;

        // The two header labels show curves whose indices are stored in the device data. The first
        // one is also the column colour curve chosen in the geometry pass.
        ListBD.Add(new C_FilmText(klimabrunnen.fcr, 0.5, (PosAmbientTemperature + 0.5 * fontHeightScaled) / klimabrunnen.fcr.height, 1, 0, new object[] { (int)klimabrunnen.ListData.dVal(1) }));
        ListBD.Add(new C_FilmText(klimabrunnen.fcr, 0.5, (PosAmbientTemperature + 2 * fontHeightScaled) / klimabrunnen.fcr.height, 1, 0, new object[] { (int)klimabrunnen.ListData.dVal(2) }));

        ListBD.Add(new C_FilmColorRect(klimabrunnen.indexFirstCurve.Val + 9, 0, true, true, klimabrunnenRect));
        ListBD.Add(new C_FilmText(klimabrunnenRect, 0.5, .05, 1, 1, new object[] { klimabrunnen.indexFirstCurve.Val + 9 }));

        ListBD.Add(new C_FilmText(klimabrunnenRect, 0.5, .30, 1, 1, new object[] { "convective" }));
        ListBD.Add(new C_FilmText(klimabrunnenRect, 1.08, .28, 0, 2, new object[] { klimabrunnen.indexFirstCurve.Val + 3, 1.0 }));
        ListBD.Add(new C_FilmRectArrow(klimabrunnen.indexFirstCurve.Val + 3, Color.Yellow, true, xIn, yPos, length, fontHeightScaled, 1.0, MaxHeatFlowsKlimabrunnen ));

        ListBD.Add(new C_FilmText(klimabrunnenRect, -.08, .28, 2, 2, new object[] { klimabrunnen.indexFirstCurve.Val + 7, 1.0 }));
        ListBD.Add(new C_FilmRectArrow(klimabrunnen.indexFirstCurve.Val + 7, Color.Yellow, false, xOut, yPos, length, fontHeightScaled, -1.0, MaxHeatFlowsKlimabrunnen ));

        ListBD.Add(new C_FilmText(klimabrunnenRect, 0.5, .6, 1, 1, new object[] { "radiant" }));
        yPos = klimabrunnenRect.y + 0.6 * klimabrunnenRect.height - 0.5 * fontHeightScaled;

        ListBD.Add(new C_FilmText(klimabrunnenRect, 1.08, .58, 0, 2, new object[] { klimabrunnen.indexFirstCurve.Val + 2, 1.0 }));
        ListBD.Add(new C_FilmRectArrow(klimabrunnen.indexFirstCurve.Val + 2, Color.LightSalmon, true, xIn, yPos, length, fontHeightScaled, 1.0, MaxHeatFlowsKlimabrunnen ));

        ListBD.Add(new C_FilmText(klimabrunnenRect, -.08, .58, 2, 2, new object[] { klimabrunnen.indexFirstCurve.Val + 6, 1.0 }));
        ListBD.Add(new C_FilmRectArrow(klimabrunnen.indexFirstCurve.Val + 6, Color.LightSalmon, false, xOut, yPos, length, fontHeightScaled, -1.0, MaxHeatFlowsKlimabrunnen ));

        ListBD.Add(new C_FilmText(klimabrunnenRect, 0.5, .90, 1, 1, new object[] { "moisture" }));
        yPos = klimabrunnenRect.y + 0.9 * klimabrunnenRect.height - 0.5 * fontHeightScaled;

        ListBD.Add(new C_FilmText(klimabrunnenRect, 1.08, .87, 0, 2, new object[] { klimabrunnen.indexFirstCurve.Val + 5, 1.0 }));
        // The incoming moisture arrow gets no shared scale object, unlike the heat arrows.
        ListBD.Add(new C_FilmRectArrow(klimabrunnen.indexFirstCurve.Val + 5, Color.DarkCyan, true, xIn, yPos, length, fontHeightScaled ) );

        // The outgoing moisture arrow is only drawn when the first data value is above 0.5.
        if( klimabrunnen.ListData.dVal(0) > 0.5 )
        {
          ListBD.Add(new C_FilmText(klimabrunnenRect, -.08, .87, 2, 2, new object[] { klimabrunnen.indexFirstCurve.Val + 5, 1.0 }));
          ListBD.Add(new C_FilmRectArrow(klimabrunnen.indexFirstCurve.Val + 5, Color.DarkCyan, false, xOut, yPos, length, fontHeightScaled, -1.0, null ));
        }
    }

    /// <summary>
    /// Builds the pipes between devices. Each block runs only when both of its devices are present.
    /// The local variables are reused from block to block, and some of them are overwritten by the
    /// out values of setPump and setElHeater.
    /// </summary>
    void GenerateConections()
    {
      double firstX = 0, firstY = 0, midX, midY = 0, stX = 0, stY = 0, lastX = 0, lastY = 0, length;
      double elX, elY, elWidth, elHeight;
      C_FilmPipeDraw cfpd = null;

      if( boiler != null && tank != null )
      {
        // The boiler coil's first end gives the start point and the height of the horizontal run.
        // The pipe then bends at midX to the tank coil height.
        pipesBoiler.getXY_FirstLast( true, out firstX, out midY );
        // Without a heat generator coil, the pipe ends at the tank side at the coil's relative
        // height instead.
        if( pipesTankHeatGener == null )
        {
          lastY = tankRect.y + tankRect.height * (1 - tank.ListData.dVal(4)) + 0.55 * C_FilmPipeDraw.LineThickness;
          lastX = tankRect.x + tankRect.width - 2;
        }
        else
        {
          pipesTankHeatGener.getXY_FirstLast( true, out lastX, out lastY );
        }
        // midX lies a quarter of the way across the gap between the tank column and the boiler.
        // Example: column edge 375 and boilerRect at 420 give midX = 386.25.
        length = boilerRect.x - tank.fcr.xRight;
        midX = tank.fcr.xRight + 0.25 * length;

        cfpd = new C_FilmPipeDraw( boiler.indexFirstCurve.Val + 1, tank.indexFirstCurve.Val + 7, firstX, midY, midX, midY, midX, lastY, lastX, lastY );
        cfpd.setPump( 0, pumpDiameter, boiler.indexFirstCurve.Val + 3, 0.7, out stX, out stY );
        ListBD.Add(cfpd);
        // The pump label is placed half a pump diameter below the pump position returned by
        // setPump.
        ListBD.Add(new C_FilmText(stX, stY + pumpDiameter / 2, 1, 0, new object[] { boiler.indexFirstCurve.Val + 3 }));

        // The return line uses the boiler coil's last end and the same bend x as the supply line.
        pipesBoiler.getXY_FirstLast( false, out firstX, out midY );
        if( pipesTankHeatGener == null )
          lastY = tankRect.y + tankRect.height * (1 - tank.ListData.dVal(5)) - 0.7 * C_FilmPipeDraw.LineThickness;
        else
          pipesTankHeatGener.getXY_FirstLast( false, out lastX, out lastY );
        ListBD.Add(new C_FilmPipeDraw( boiler.indexFirstCurve.Val + 2, tank.indexFirstCurve.Val + 8, firstX, midY, midX, midY, midX, lastY, lastX, lastY ));
      }
      
      if( heatpump != null && tank != null )
      {
        // The heat pump has no coil object, so the pipes start at the top-left and bottom-left
        // corners of heatpumpRect. The tank end uses the relative heights dVal(4) and dVal(5).
        firstX = heatpumpRect.x;
        midY = heatpumpRect.y + 0.55 * C_FilmPipeDraw.LineThickness;
        lastY = tankRect.y + tankRect.height * (1 - tank.ListData.dVal(4)) + 0.55 * C_FilmPipeDraw.LineThickness;
        lastX = tankRect.x + tankRect.width - 2;
        length = heatpumpRect.x - tank.fcr.xRight;
        midX = tank.fcr.xRight + 0.25 * length;

        cfpd = new C_FilmPipeDraw( heatpump.indexFirstCurve.Val + 2, tank.indexFirstCurve.Val + 7, firstX, midY, midX, midY, midX, lastY, lastX, lastY );
        cfpd.setPump( 0, pumpDiameter, heatpump.indexFirstCurve.Val + 3, 0.5, out midX, out midY );
        ListBD.Add(cfpd);
        ListBD.Add(new C_FilmText(midX, midY + pumpDiameter / 2, 1, 0, new object[] { heatpump.indexFirstCurve.Val + 3 }));

        midY = heatpumpRect.yBottom - 0.7 * C_FilmPipeDraw.LineThickness;
        // The return line bends 30 % of the gap to the right of the tank rectangle, so it runs
        // apart from the supply bend.
        midX = tankRect.x + tankRect.width + 0.3 * length;
        lastY = tankRect.y + tankRect.height * (1 - tank.ListData.dVal(5)) - 0.7 * C_FilmPipeDraw.LineThickness;
        ListBD.Add(new C_FilmPipeDraw( heatpump.indexFirstCurve.Val + 1, tank.indexFirstCurve.Val + 8, firstX, midY, midX, midY, midX, lastY, lastX, lastY ));
      }

      if( solarc != null && tank != null )
      {
        // pipesTankSolarCol is set whenever a tank is drawn, because GenerateTank always receives
        // a solar weight of 1.
        pipesTankSolarCol.getXY_FirstLast( false, out firstX, out firstY );

        lastY = solarColPosition.lp[2].Y;
        // The solar loop is only drawn when the tank outlet lies below the collector end.
        if( firstY > lastY )
        {
          cfpd = new C_FilmPipeDraw( tank.indexFirstCurve.Val + 5, solarc.indexFirstCurve.Val + 2, firstX, firstY,
                                        solarColPosition.lp[2].X, firstY, solarColPosition.lp[2].X, lastY );
          ListBD.Add(cfpd);

          // The pump goes on the vertical part when the collector is tilted less than 77 degrees
          // and that part is longer than a pump; otherwise on the horizontal part.
          if( solarc.ListData.dVal(0) < 77 && firstY - lastY > pumpDiameter  )
          {
            cfpd.setPump( 1, pumpDiameter, solarc.indexFirstCurve.Val + 3, 0.5, out stX, out stY );
            ListBD.Add(new C_FilmText(stX + pumpDiameter/2, stY, 0, 1, new object[] { solarc.indexFirstCurve.Val + 3 }));
          }
          else
          {
            cfpd.setPump( 0, pumpDiameter, solarc.indexFirstCurve.Val + 3, 0.85, out stX, out stY );
            ListBD.Add(new C_FilmText(stX, stY + pumpDiameter / 2, 1, 0, new object[] { solarc.indexFirstCurve.Val + 3 }));
          }

          pipesTankSolarCol.getXY_FirstLast( true, out firstX, out firstY );
          // The upper line runs from the far collector end to halfway between that end and the
          // column's right edge, then down to the coil's first end.
          length = solarc.fcr.x + solarc.fcr.width - solarColPosition.lp[1].X;
          midX = solarColPosition.lp[1].X + 0.5 * length;

          ListBD.Add(new C_FilmPipeDraw( solarc.indexFirstCurve.Val + 1, tank.indexFirstCurve.Val + 4, solarColPosition.lp[1].X, solarColPosition.lp[1].Y,
                                          midX, solarColPosition.lp[1].Y, midX, firstY, firstX, firstY ));
        }
      }

      if( tank != null && radiator != null )
      {
        // Supply and return heights on the tank come from relative positions, measured from the
        // tank bottom.
        double y1 = tankRect.y + tankRect.height * (1 - tank.ListData.dVal(8)),
               y2 = tankRect.y + tankRect.height * (1 - tank.ListData.dVal(9)),
               x1 = tank.fcr.x + C_FilmPipeDraw.LineThickness + 1;

        // The supply line runs from x1 along y1, bends at 20 % of the space right of the radiator
        // and enters the radiator's right side at its mid height.
        midY = radiatorRect.y + radiatorRect.height / 2;
        length = radiator.fcr.x + radiator.fcr.width - radiatorRect.x - radiatorRect.width;
        midX = radiatorRect.x + radiatorRect.width + 0.2 * length;

        ListBD.Add(new C_FilmPipeDraw( tank.indexFirstCurve.Val + 14, tank.indexFirstCurve.Val + 14, tankRect.x, y1, x1, y1 ));
        
        ListBD.Add(new C_FilmText(tankRect.x, y1 - C_FilmPipeDraw.LineThickness / 2, 2, 2, new object[] { tank.indexFirstCurve.Val + 14 }));
        ListBD.Add(new C_FilmText(tankRect.x, y1 - 1.15 * fontHeightScaled, 2, 2, new object[] { tank.indexFirstCurve.Val + 15 }));

        cfpd = new C_FilmPipeDraw( radiator.indexFirstCurve.Val + 1, radiator.indexFirstCurve.Val + 1,
                                    x1, y1, midX, y1, midX, midY, radiatorRect.x + radiatorRect.width, midY );
        cfpd.setPump( 1, pumpDiameter, radiator.indexFirstCurve.Val + 3, 0.5, out stX, out stY );
        cfpd.setElHeater( 0, 0, heightElHeater, 0.4, 0.45, radiator.indexFirstCurve.Val + 4, out elX, out elY, out elWidth, out elHeight );
        ListBD.Add(cfpd);
        ListBD.Add(new C_FilmText(elX + 0.5 * elWidth, elY + 1.05 * heightElHeater, 1, 0, new object[] { radiator.indexFirstCurve.Val + 4 }));

        ListBD.Add(new C_FilmText(stX - pumpDiameter / 2, stY, 2, 1, new object[] { radiator.indexFirstCurve.Val + 3 }));

        // The return line bends halfway between the column's left edge and the radiator and enters
        // the tank's left side at y2.
        midX = (radiator.fcr.x + radiatorRect.x) / 2;
        ListBD.Add(new C_FilmPipeDraw( radiator.indexFirstCurve.Val + 2, tank.indexFirstCurve.Val + 13,
                                        radiatorRect.x, midY, midX, midY, midX, y2, tankRect.x - 1, y2 ));

        // A vertical bypass joins the supply and return at x1. The three-way valve sits where it
        // meets the supply line.
        ListBD.Add(new C_FilmPipeDraw( radiator.indexFirstCurve.Val + 2, radiator.indexFirstCurve.Val + 2, x1, y1, x1, y2 ));
        GenerateThreeWayValve( x1, y1 );
        
        // The bypass label shows the pump flow minus the tank outlet flow.
        ListBD.Add(new C_FilmText(x1 - C_FilmPipeDraw.LineThickness / 2, (y1 + y2) / 2, 2, 1,
                                                new object[] { radiator.indexFirstCurve.Val + 3, 1.0, tank.indexFirstCurve.Val + 15, -1.0 }));
        ListBD.Add(new C_FilmText(x1 + C_FilmPipeDraw.LineThickness / 2, (y1 + y2) / 2, 0, 1, new object[] { radiator.indexFirstCurve.Val + 2 }));

      }
      
      if( tank != null && tabs != null )
      {
        double y1 = tankRect.y + tankRect.height * (1 - tank.ListData.dVal(8)),
               y2 = tankRect.y + tankRect.height * (1 - tank.ListData.dVal(9)),
               x1 = tank.fcr.x + C_FilmPipeDraw.LineThickness + 1;

        // The tank side matches the radiator block. The slab side connects to the ends of the
        // pipesTABS coil instead.
        length = tabs.fcr.x + tabs.fcr.width - tabsRect.x - tabsRect.width;

        ListBD.Add(new C_FilmPipeDraw( tank.indexFirstCurve.Val + 14, tank.indexFirstCurve.Val + 14, tankRect.x, y1, x1, y1 ));
        
        ListBD.Add(new C_FilmText(tankRect.x, y1 - C_FilmPipeDraw.LineThickness / 2, 2, 2, new object[] { tank.indexFirstCurve.Val + 14 }));
        ListBD.Add(new C_FilmText(tankRect.x, y1 - 1.15 * fontHeightScaled, 2, 2, new object[] { tank.indexFirstCurve.Val + 15 }));

        pipesTABS.getXY_FirstLast( false, out lastX, out midY );
        cfpd = new C_FilmPipeDraw( tabs.indexFirstCurve.Val + 1, tabs.indexFirstCurve.Val + 1,
                                    x1, y1, lastX, y1, lastX, midY );
        cfpd.setPump( 1, pumpDiameter, tabs.indexFirstCurve.Val + 3, 0.45, out stX, out stY );
        // The out values reuse firstX, firstY, midX and midY for the heater's x, y, width and
        // height, so midX is a width in the label that follows.
        cfpd.setElHeater( 0, 0, heightElHeater, 0.4, 0.45, tabs.indexFirstCurve.Val + 4, out firstX, out firstY, out midX, out midY );
        ListBD.Add(new C_FilmText(firstX + 0.5 * midX, firstY + 1.05 * heightElHeater, 1, 0, new object[] { tabs.indexFirstCurve.Val + 4 }));
        ListBD.Add(cfpd);
        
        ListBD.Add(new C_FilmText(stX - pumpDiameter / 2, stY, 2, 1, new object[] { tabs.indexFirstCurve.Val + 3 }));
        ListBD.Add(new C_FilmText(lastX + C_FilmPipeDraw.LineThickness, tabsRect.yBottom, 0, 0, new object[] { tabs.indexFirstCurve.Val + 1 }));

        pipesTABS.getXY_FirstLast( true, out lastX, out midY );

        ListBD.Add(new C_FilmPipeDraw( tabs.indexFirstCurve.Val + 2, tank.indexFirstCurve.Val + 13,
                                        lastX, midY, lastX, y2, tankRect.x - 1, y2 ));
        ListBD.Add(new C_FilmText(lastX - C_FilmPipeDraw.LineThickness, tabsRect.yBottom, 2, 0, new object[] { tabs.indexFirstCurve.Val + 2 }));
        ListBD.Add(new C_FilmPipeDraw( tabs.indexFirstCurve.Val + 2, tabs.indexFirstCurve.Val + 2, x1, y1, x1, y2 ));
        GenerateThreeWayValve( x1, y1 );
        
        ListBD.Add(new C_FilmText(x1 - C_FilmPipeDraw.LineThickness / 2, (y1 + y2) / 2, 2, 1,
                                                new object[] { tabs.indexFirstCurve.Val + 3, 1.0, tank.indexFirstCurve.Val + 15, -1.0 }));
        ListBD.Add(new C_FilmText(x1 + C_FilmPipeDraw.LineThickness / 2, (y1 + y2) / 2, 0, 1, new object[] { tabs.indexFirstCurve.Val + 2 }));
      }

      // The hot water part below needs the tank; it also reads DHW, which must have been found in
      // setData_.
      if( tank == null ) return;

      double tankX = 0, tankY = 0, dhwX = 0, dhwY = 0;

      length = 0;
      // midX is the tank centre and midY a level five scaled font heights above the tank top,
      // where the hot water lines run.
      midX = tankRect.x + tankRect.width / 2;
      midY = tankRect.y - 5 * fontHeightScaled;

      if( pipesTankDHW == null )
      {
        // Without a coil object, the outlet is the tank top centre for a full-height coil,
        // otherwise the tank's right edge at height dVal(3).
        if( tank.ListData.dVal(2) < 0.01 && tank.ListData.dVal(3) > 0.99 )
        {
          tankX = tankRect.x + tankRect.width / 2;
          tankY = tankRect.y;
        }
        else
        {
          tankX = tankRect.x + tankRect.width;
          tankY = tankRect.y + tankRect.height * (1 - tank.ListData.dVal(3));
        }
      }
      else
      {
        pipesTankDHW.getXY_FirstLast( true, out tankX, out tankY );
      }

      // When the hot water outlet is right of the tank middle, the pipe detours to the right of
      // the tank.
      bool cobreak = tankX > midX + 1;

      if( cobreak )
      {
        // Example: 50 px of free space right of the tank gives a detour 7.5 px from the tank edge.
        length = 0.15 * (tank.fcr.x + tank.fcr.width - tankRect.x - tankRect.width);
        dhwX = tankRect.x + tankRect.width + length;

        cfpd = new C_FilmPipeDraw( tank.indexFirstCurve.Val + 11, tank.indexFirstCurve.Val + 11, 
                                   tankX, tankY, dhwX, tankY, dhwX, midY );
      }
      else
      {
        cfpd = new C_FilmPipeDraw( tank.indexFirstCurve.Val + 11, tank.indexFirstCurve.Val + 11, 
                                   midX, tankRect.y, midX, midY );
        dhwX = midX;
      }
      
      ListBD.Add(cfpd);
      newText(dhwX + C_FilmPipeDraw.LineThickness, tankRect.y - 2.5 * fontHeightScaled, 0, 0, new object[] { tank.indexFirstCurve.Val + 11 });
      newText(dhwX + C_FilmPipeDraw.LineThickness, tankRect.y - 1.3 * fontHeightScaled, 0, 0, new object[] { tank.indexFirstCurve.Val + 12 });
      newText(dhwX - C_FilmPipeDraw.LineThickness, tankRect.y - 1.3 * fontHeightScaled, 2, 0, new object[] { DHW.indexFirstCurve.Val });

      // This line runs from the outlet column along midY to the column's right edge.
      ListBD.Add(new C_FilmPipeDraw( tank.indexFirstCurve.Val + 10, tank.indexFirstCurve.Val + 10, dhwX, midY, tank.fcr.xRight, midY ));
      newText(dhwX + C_FilmPipeDraw.LineThickness, midY, 0, 2, new object[] { tank.indexFirstCurve.Val + 10 });
      newText(dhwX + C_FilmPipeDraw.LineThickness, midY + C_FilmPipeDraw.LineThickness / 2, 0, 0, new object[] { DHW.indexFirstCurve.Val + 4 });
      // From here midX is halfway between the column's left edge and the tank. The draw-off line
      // runs left and then drops half a pump diameter.
      midX = (tankRect.x + tank.fcr.x) / 2;

      cfpd = new C_FilmPipeDraw( DHW.indexFirstCurve.Val + 2, DHW.indexFirstCurve.Val + 2, dhwX, midY, midX, midY, midX, midY + pumpDiameter / 2 );
      cfpd.setElHeater( 0, 0, heightElHeater, 0.05, 0.35, DHW.indexFirstCurve.Val + 5, out elX, out elY, out elWidth, out elHeight );
      dhwX = midX + fontHeightScaled / 2;
      ListBD.Add(cfpd);
      ListBD.Add(new C_FilmText(elX + 0.5 * elWidth, elY - 1.05 * heightElHeater, 1, 2, new object[] { DHW.indexFirstCurve.Val + 5 }));
      ListBD.Add(new C_FilmText(dhwX, midY, 0, 2, new object[] { DHW.indexFirstCurve.Val + 2 }));
      ListBD.Add(new C_FilmText(dhwX, midY + C_FilmPipeDraw.LineThickness / 2, 0, 0, new object[] { DHW.indexFirstCurve.Val + 3 }));
      
      // dhwY is the y of the draw-off line's first end. The drop shape starts two line thicknesses
      // below it and is sized from the unscaled font height.
      cfpd.getXY_FirstLast( true, out firstX, out dhwY );
      //dhw
      C_FilmBaseDraw cfdrdhw = new C_FilmBaseDraw(midX - C_FilmBaseDraw.fontHeight / 2, dhwY + 2 * C_FilmPipeDraw.LineThickness,
                                    1.35 * C_FilmBaseDraw.fontHeight, 2.5 * C_FilmBaseDraw.fontHeight);
      ListBD.Add(new C_FilmPolygon(DHW.indexFirstCurve.Val + 3, 0, true, false, Color.Cyan, cfdrdhw,
        0.5, 0,
        0.65, 0.25,
        0.77, 0.4,
        0.9, 0.51,
        1, 0.63,
        0.96, 0.78,
        0.86, 0.89,
        0.66, 0.96,
        0.5, 1,
        0.28, 0.94,
        0.12, 0.87,
        0.01, 0.68,
        0.04, 0.58,
        0.17, 0.42,
        0.35, 0.25));

      // The inlet mirrors the outlet: the bottom centre for a full-height coil, otherwise the
      // right edge at height dVal(2).
      if( pipesTankDHW == null )
      {
        if( tank.ListData.dVal(2) < 0.01 && tank.ListData.dVal(3) > 0.99 )
        {
          tankX = tankRect.x + tankRect.width / 2;
          tankY = tankRect.y + tankRect.height;
        }
        else
        {
          tankX = tankRect.x + tankRect.width;
          tankY = tankRect.y + tankRect.height * (1 - tank.ListData.dVal(2));
        }
      }
      else
      {
        pipesTankDHW.getXY_FirstLast( false, out tankX, out tankY );
      }

      // The inlet line ends three pump diameters below the inlet, on the detour x when the outlet
      // used one.
      if( cobreak )
      {
        cfpd = new C_FilmPipeDraw( tank.indexFirstCurve.Val + 10, tank.indexFirstCurve.Val + 10, tankX, tankY, 
                               dhwX, tankY, dhwX, tankY + 3 * pumpDiameter);
      }
      else
        cfpd = new C_FilmPipeDraw( tank.indexFirstCurve.Val + 10, tank.indexFirstCurve.Val + 10, tankX, tankY, tankX, tankY + 3 * pumpDiameter );
      ListBD.Add(cfpd);
      
      newText(tankX - C_FilmPipeDraw.LineThickness, tankRect.yBottom + C_FilmPipeDraw.LineThickness / 2, 2, 0,
                                                                                new object[] { tank.indexFirstCurve.Val + 3 });
      newText(tankX + C_FilmPipeDraw.LineThickness, tankRect.yBottom + C_FilmPipeDraw.LineThickness / 2, 0, 0,
                                                                                new object[] { tank.indexFirstCurve.Val + 10 });
  }

    /// <summary>
    /// All three triangles have their apex at (x, y). The downward one swaps width and height, and
    /// the negative width mirrors the third one.
    /// </summary>
    void GenerateThreeWayValve( double x, double y )
    {
        // The three-way valve is drawn as three triangles pointing left, down and right around the
        // joint.
        ListBD.Add(new C_FilmPolygon( x, y, WidthThreeWayValve, HeightThreeWayValve,
                                        0, 0, 1, -1, 1, 1 ));
        
        ListBD.Add(new C_FilmPolygon( x, y, HeightThreeWayValve, WidthThreeWayValve,
                                        0, 0, 1, 1, -1, 1 ));
        
        ListBD.Add(new C_FilmPolygon( x, y, -WidthThreeWayValve, HeightThreeWayValve,
                                        0, 0, 1, -1, 1, 1 ));
    }
      /// <summary>
      /// The chosen item is stored in the first non-null field in this order, whatever kind the
      /// item has. The geometry is then rebuilt from the fields.
      /// </summary>
      private void linkedComboBoxRadiator_SelectedIndexChanged(object sender, EventArgs e)
      {
          if (coExit) return;
          // Only reacts to a real change of selection; a new device triggers a full rebuild
          // through AfterNewData.
          if (selectedIndexBoiler != linkedComboBoxRadiator.SelectedIndex)
          {
              // The selected item replaces only the first kind of device present, checked in this
              // order.
              if (radiator != null)
                  radiator = (d_HVACdeviceResults)linkedComboBoxRadiator.SelectedItem;
              else if (tabs != null)
                  tabs = (d_HVACdeviceResults)linkedComboBoxRadiator.SelectedItem;
              else if (klimabrunnen != null)
                  klimabrunnen = (d_HVACdeviceResults)linkedComboBoxRadiator.SelectedItem;

              AfterNewData(true);
              // The index is recorded after the rebuild, so a later event with the same index is
              // ignored.
              selectedIndexBoiler = linkedComboBoxRadiator.SelectedIndex;
          }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
          if (disposing && (components != null))
          {
              components.Dispose();
          }
          base.Dispose(disposing);
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
          this.film_Clock1 = new RS_Film.Film_Various();
          this.film_Date_Progress1 = new RS_Film.Film_Date_Progress();
          this.baseUserControlFilm1 = new RS_Film.BaseUserControlFilm();
          this.linkedComboBoxRadiator = new TallaNia.LinkedComboBox();
          this.SuspendLayout();
          // 
          // film_Clock1
          // 
          this.film_Clock1.BackColor = System.Drawing.Color.White;
          this.film_Clock1.Border_Thickness = 0;
          this.film_Clock1.Location = new System.Drawing.Point(667, 37);
          this.film_Clock1.Name = "film_Clock1";
          this.film_Clock1.Size = new System.Drawing.Size(83, 74);
          this.film_Clock1.TabIndex = 3;
          this.film_Clock1.type = RS_Film.TypeFilm.clock;
          this.film_Clock1.UseBitMap = true;
          // 
          // film_Date_Progress1
          // 
          this.film_Date_Progress1.BackColor = System.Drawing.Color.White;
          this.film_Date_Progress1.Border_Thickness = 0;
          this.film_Date_Progress1.Location = new System.Drawing.Point(657, 128);
          this.film_Date_Progress1.Name = "film_Date_Progress1";
          this.film_Date_Progress1.Size = new System.Drawing.Size(111, 49);
          this.film_Date_Progress1.TabIndex = 39;
          this.film_Date_Progress1.type = RS_Film.TypeFilm.standard;
          this.film_Date_Progress1.UseBitMap = true;
          // 
          // baseUserControlFilm1
          // 
          this.baseUserControlFilm1.BackColor = System.Drawing.Color.White;
          this.baseUserControlFilm1.Border_Thickness = 0;
          this.baseUserControlFilm1.Location = new System.Drawing.Point(0, 0);
          this.baseUserControlFilm1.Name = "baseUserControlFilm1";
          this.baseUserControlFilm1.Size = new System.Drawing.Size(629, 467);
          this.baseUserControlFilm1.TabIndex = 40;
          this.baseUserControlFilm1.type = RS_Film.TypeFilm.standard;
          this.baseUserControlFilm1.UseBitMap = true;
          this.baseUserControlFilm1.OnCalcGeometry += new RS_Film.BaseUserControlFilm.calc_Geometry(this.baseUserControlFilm1_OnCalcGeometry);
          this.baseUserControlFilm1.OnDrawActuell += new RS_Film.BaseUserControlFilm.draw_Actuell(this.baseUserControlFilm1_OnDrawActuell);
          // 
          // linkedComboBoxRadiator
          // 
          this.linkedComboBoxRadiator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.linkedComboBoxRadiator.FormattingEnabled = true;
          this.linkedComboBoxRadiator.Items_Dynamical = false;
          this.linkedComboBoxRadiator.LabelAssociated = null;
          this.linkedComboBoxRadiator.Location = new System.Drawing.Point(276, 3);
          this.linkedComboBoxRadiator.Name = "linkedComboBoxRadiator";
          this.linkedComboBoxRadiator.Notify_Changes = true;
          this.linkedComboBoxRadiator.Size = new System.Drawing.Size(121, 21);
          this.linkedComboBoxRadiator.TabIndex = 41;
          this.linkedComboBoxRadiator.SelectedIndexChanged += new System.EventHandler(this.linkedComboBoxRadiator_SelectedIndexChanged);
          // 
          // Form_FlimViewer_HVACsys
          // 
          this.BackColor = System.Drawing.Color.LightGray;
          this.ClientSize = new System.Drawing.Size(787, 467);
          this.Controls.Add(this.linkedComboBoxRadiator);
          this.Controls.Add(this.baseUserControlFilm1);
          this.Controls.Add(this.film_Date_Progress1);
          this.Controls.Add(this.film_Clock1);
          this.Name = "Form_FlimViewer_HVACsys";
          this.Controls.SetChildIndex(this.film_Clock1, 0);
          this.Controls.SetChildIndex(this.film_Date_Progress1, 0);
          this.Controls.SetChildIndex(this.baseUserControlFilm1, 0);
          this.Controls.SetChildIndex(this.linkedComboBoxRadiator, 0);
          this.ResumeLayout(false);

      }
      #endregion
  }
}

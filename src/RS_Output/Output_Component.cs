/*
 * Shows drawn report output in a WinForms control, either as one continuous "Normal" view or as a
 * paginated "Print Layout" view, and sends the same drawing to the printer, to an enhanced
 * metafile on the clipboard and to a .docx export. Content comes from two sources in order:
 * subscribers of OnDraw, then the C_OutputPredefined object, which is rebuilt through
 * OnGeneratePredefinedOutput when PredefOutputNewGenerate is set and re-laid out for the selected
 * output number when OrganizePredefinedOutput is set. Property setters and toolbar handlers mostly
 * set flags such as setGeometry and call Invalidate; the Paint handler then runs CalcGeometry,
 * paints through Paint_Content and sizes both scroll bars from the drawn height YmaxGlob. The
 * paper field, filled by setPaperDefault or setPaper, is shared by screen painting, printing,
 * metafile and export, and CountPages from the last screen paint sets the print range.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using BranoRia;

#endregion

namespace RS_Output
{
  /// <summary>
  /// The toolbar sits on top, the vertical bar with the previous/next page buttons on the right and
  /// the horizontal bar with the page label at the bottom; output is painted directly on the
  /// control inside rectPaint.
  /// </summary>
  public class Output_Component : UserControl
  {
    /// <summary>
    /// The handler gets the C_Draw prepared for the current target: screen, printer page, metafile
    /// or export.
    /// </summary>
    public delegate void Draw_(C_Draw CD);

    /// <summary>
    /// Called once per page; both Y values already include that page's offset of (pageNr - 1) page
    /// heights.
    /// </summary>
    public delegate void DrawHeadingFootnote(double YtopHeading, double YbottomFootNote, paperCm paper,
      int pageNr, C_Draw CD);

    public delegate void GeneratePredefinedOutput(C_OutputPredefined OutputPredefined);

    public delegate void MouseDown_(object o, MouseEventArgs e);

    public delegate void MouseDblClick_(object o);

    private IContainer components = null;

    /// <summary>
    /// Pixel area of the control that gets drawn; it is the clip and background fill, and its X
    /// centres it when it is narrower than the client area.
    /// </summary>
    private Rectangle rectPaint = new Rectangle(0, 0, 0, 0);

    /// <summary>
    /// Only set when FixedScale is on: the client width expressed in paper cm, counting 770 pixels
    /// per paper width.
    /// </summary>
    public double WidthFixedScaled_Cm;

    // scale =    0 .. normal Widthscaled=100%     
    //            1 .. to window width Widthscaled=clientrectangle.width
    // WholePage =0 .. normal Zoomfactor from Init
    //           =1 .. whole in window
    //WholePageScale= WidthScaled/WidthTotal (optimum scale for whole page)
    // WidthScaled=Scale*clientrectangle.width  Scale>=WholePageScale
    // xPaper=WidthScaled
    public double WidthScaled = 100; // Breite in Bildschirmpunkten

    /// <summary>
    /// Zoom relative to the client width; CalcGeometry and setButtonsScale keep it between
    /// WholePageScale and 5.
    /// </summary>
    public double scale = 1;
    /// <summary>
    /// Negative until CalcGeometry first runs, so no real scale is clamped by it before then.
    /// </summary>
    public double WholePageScale = -0.1;
    /// <summary>
    /// When true the next paint runs CalcGeometry before drawing.
    /// </summary>
    private bool setGeometry = true;
    public bool WholePage = false;
    /// <summary>
    /// Output_Predefined refills the scope combo after a regeneration only while this is true, and
    /// sets it back to true afterwards, so clearing it skips just one refill.
    /// </summary>
    public bool coSetOutputs = true;
    /// <summary>
    /// False until Load succeeds, so nothing but the background is painted before then.
    /// </summary>
    private bool coPaint = false;
    /// <summary>
    /// False when the client area is 10 pixels or less in either direction; the paint then only
    /// clears the background.
    /// </summary>
    private bool coAreaNotToSmall = false;
    /// <summary>
    /// Swaps the page's width-to-height ratio used by CalcGeometry.
    /// </summary>
    private bool coLandscape = false;
    /// <summary>
    /// Created on first use and reused for printing, the clipboard metafile and the export.
    /// </summary>
    public C_Draw drawPrint = null;

    /// <summary>
    /// Page size, margins, printable area and heading/footnote positions in cm; handed to every
    /// initGraph call and to OutputPredefined.
    /// </summary>
    private paperCm paper;


    /// <summary>
    /// The drawer of the pass now running; Output_Predefined and drawHeadingFootnote draw into it.
    /// </summary>
    public C_Draw drawActObject;
    public C_Draw drawScreen;

    /// <summary>
    /// How many cm of paper fit into the visible height at the current zoom.
    /// </summary>
    private double HeightVisibleCm;
    /// <summary>
    /// Pages of the last screen paint: YmaxGlob divided by page height, rounded up.
    /// </summary>
    private int CountPages;
    /// <summary>
    /// Next page the PrintPage handler draws; it stops after MaxPageNrPrint.
    /// </summary>
    private int PageNrPrint;
    private int MaxPageNrPrint;
    /// <summary>
    /// Paper cm per vertical scroll unit: 0.1 in the normal view, page height / CountScrollperPage
    /// in print layout.
    /// </summary>
    private double dY_VScroll;
    /// <summary>
    /// Drawn height beyond the visible height; only a positive value lets the bar scroll.
    /// </summary>
    private double dYmax_VScroll;
    /// <summary>
    /// The bar is reconfigured only when the extent changes; the start value -1 makes the first
    /// paint configure it.
    /// </summary>
    private double dYmax_VScroll_Previous;

    /// <summary>
    /// First and last page shown; the previous/next page buttons start from these.
    /// </summary>
    private int PageNrVisibleTop;
    private int PageNrVisibleLow;
    /// <summary>
    /// Scroll units per page in print layout, so page n starts at (n - 1) * CountScrollperPage.
    /// </summary>
    private int CountScrollperPage;
    /// <summary>
    /// Output number chosen in the scope combo; 0 draws no predefined output, a negative number
    /// enables the scope/sequence button.
    /// </summary>
    private int OutputNr = -1;
    /// <summary>
    /// Index of the view combo: 0 normal, 1 print layout.
    /// </summary>
    private int IndexView = 0;
    /// <summary>
    /// Output number for each scope combo entry, at the same index.
    /// </summary>
    private int[] OutputNumbers;
    private bool paginationAvailable;
    private bool horScrollBar;
    private bool vertScrollBar;
    private bool toolStrip;
    private double PaperWidthPropertyCm;
    private double LeftMarginPropertyCm;
    private double TopMarginPropertyCm;
    /// <summary>
    /// Vertical offset in cm from the last paint, used to keep the position when the bar's range is
    /// rebuilt.
    /// </summary>
    private double dYVScrollPrevious;
    private double WidthVisibleCm;
    /// <summary>
    /// Paper cm per horizontal unit: one tenth of the width that does not fit.
    /// </summary>
    private double dX_HScroll;
    private double dXmax_HScroll;
    private double dXmax_HScroll_Previous;

    /// <summary>
    /// Object under the last mouse-down, reported again on double click.
    /// </summary>
    private object oClicked = null;

    /// <summary>
    /// Makes the next draw pass clear and regenerate the predefined output.
    /// </summary>
    public bool PredefOutputNewGenerate = true;
    /// <summary>
    /// Makes the next draw pass re-lay out the predefined output for OutputNr and the view.
    /// </summary>
    public bool OrganizePredefinedOutput = true;
    public bool coOrganizePositionOutputObjects = true;
    public C_OutputPredefined OutputPredefined = new C_OutputPredefined();
    /// <summary>
    /// Computes the layout as if the client were 770 pixels wide.
    /// </summary>
    private bool FixedScale = false;
    private bool ParentBkgColor = false;

    private bool Button_toolStripButtonSelectOutput = true;
    private bool Button_toolStripButtonOptions = true;


    //Construtor
    public Output_Component()
    {
      InitializeComponent();
      Visible = true;

      coPaint = false;
      // Entry order matches IndexView: 0 normal, 1 print layout.
      toolStripComboBoxPaginated.Items.Add(SC_D.tr("Normal"));
      toolStripComboBoxPaginated.Items.Add(SC_D.tr("Print Layout"));


      // Default page width of 21 cm with 2.5 cm left and top margins; the height comes from
      // setPaperDefault.
      PaperWidthPropertyCm = 21.0;
      LeftMarginPropertyCm = 2.5;
      TopMarginPropertyCm = 2.5;


      dYVScrollPrevious = 0;
      // Zero margins and OriginAtMargins false leave the page margins out of the print origin;
      // margins are applied from paper instead.
      pageSetupDialog1.Document = printDocument1;
      printDocument1.OriginAtMargins = false;
      printDocument1.DefaultPageSettings.Margins.Left = 0;
      printDocument1.DefaultPageSettings.Margins.Top = 0;
      printDocument1.DefaultPageSettings.Margins.Right = 0;
      printDocument1.DefaultPageSettings.Margins.Bottom = 0;
      printDocument1.DefaultPageSettings.Landscape = false;

      drawScreen = new C_Draw();

      // Both bar panels are one bar thick and the bars fill them, so panel1.Width serves as the
      // bar thickness everywhere.
      panel1.Width = vScrollBar1.Width;
      panel2.Height = vScrollBar1.Width;
      vScrollBar1.Dock = DockStyle.Fill;
      hScrollBar1.Dock = DockStyle.Fill;

      // The page buttons are square with the bar width.
      button1.Height = panel1.Width;
      button2.Height = panel1.Width;

      dYmax_VScroll_Previous = -1;
      dXmax_HScroll_Previous = -1;
      // With WholePageScale still -0.1 this only sets the zoom buttons' enabled states.
      setButtonsScale();
      // IndexView is already 0, so the change handler finds no difference and does nothing.
      toolStripComboBoxPaginated.SelectedIndex = 0;
    }

    public ToolStrip Tool_Strip
    {
      get { return toolStrip1; }
    }

    /// <summary>
    /// Each layout property marks the geometry dirty and repaints; the panel visibility itself is
    /// applied by arrangeAll during Load and CalcGeometry.
    /// </summary>
    public bool Pagination_Available
    {
      set
      {
        paginationAvailable = value;
        setGeometry = true;
        Invalidate();
      }
      get { return paginationAvailable; }
    }

    public bool HorScrollBar
    {
      set
      {
        horScrollBar = value;
        setGeometry = true;
        Invalidate();
      }
      get { return horScrollBar; }
    }

    public bool VertScrollBar
    {
      set
      {
        vertScrollBar = value;
        setGeometry = true;
        Invalidate();
      }
      get { return vertScrollBar; }
    }

    public bool ToolStrip
    {
      set
      {
        toolStrip = value;
        setGeometry = true;
        Invalidate();
      }
      get { return toolStrip; }
    }

    /// <summary>
    /// The paper width itself is only taken over when setPaperDefault next runs: at Load, in the
    /// normal view, or when setPaper fails.
    /// </summary>
    public double Paper_Width_Cm
    {
      set
      {
        PaperWidthPropertyCm = value;
        setGeometry = true;
        Invalidate();
      }
      get { return PaperWidthPropertyCm; }
    }

    public double Left_Margin_Cm
    {
      set
      {
        LeftMarginPropertyCm = value;
        setGeometry = true;
        Invalidate();
      }
      get { return LeftMarginPropertyCm; }
    }

    public double Top_Margin_Cm
    {
      set
      {
        TopMarginPropertyCm = value;
        setGeometry = true;
        Invalidate();
      }
      get { return TopMarginPropertyCm; }
    }

    public bool Fixed_Scale
    {
      set
      {
        FixedScale = value;
        setGeometry = true;
        Invalidate();
      }
      get { return FixedScale; }
    }

    /// <summary>
    /// Changes only the background brush, so the geometry stays as it is.
    /// </summary>
    public bool Parent_Bkg_Color
    {
      set
      {
        ParentBkgColor = value;
        Invalidate();
      }
      get { return ParentBkgColor; }
    }

    /// <summary>
    /// Shows or hides the scope/sequence button immediately.
    /// </summary>
    public bool ButtonSelectOutput
    {
      set
      {
        Button_toolStripButtonSelectOutput = value;
        toolStripButtonSelectOutput.Visible = Button_toolStripButtonSelectOutput;
        Invalidate();
      }
      get { return Button_toolStripButtonSelectOutput; }
    }

    public bool ButtonOptions
    {
      set
      {
        Button_toolStripButtonOptions = value;
        toolStripButtonOptions.Visible = Button_toolStripButtonOptions;
        Invalidate();
      }
      get { return Button_toolStripButtonOptions; }
    }

    /// <summary>
    /// Asked before printing (1, 2) and Word export (3); true refuses the action (Form_Output hands on
    /// SC_ProgData.WarnVersionExit, true when the version has run out).
    /// </summary>
    public co_Nr_Object allowButton = null;

    /// <summary>
    /// Asked after the page settings changed: true makes the output be generated anew.
    /// </summary>
    public co_NoParams coRegenateAfterPaperChanged = null;

    /// <summary>
    /// Passed on to the export, which reads it.
    /// </summary>
    public Bool_N coStartWordAfterExport = null;
    /// <summary>
    /// Last path chosen for the export, offered as the default name next time.
    /// </summary>
    public String_N FileNameWordExport = new String_N("");

    /// <summary>
    /// A click on the drawn output takes the focus into the component (so the wheel scrolls it);
    /// a panel inside another window turns it off to leave the focus where it is.
    /// </summary>
    public bool coClickAtPaint = true;

    /// <summary>
    /// The database browser previews one entry: its view stays on the normal (unpaginated) layout.
    /// </summary>
    public void setChoice_DB_Mode()
    {
      toolStripComboBoxPaginated.SelectedIndex = 0;
    }

    /// <summary>
    /// Each group flag shows or hides its toolbar buttons together with their separator.
    /// </summary>
    private bool groupExport = true, groupOptions = true, groupPrint = true, groupView = true, groupZoom = true;

    private static void setVisible(bool co, params ToolStripItem[] items)
    {
      foreach (ToolStripItem item in items) item.Visible = co;
    }

    /// <summary>
    /// Hides or shows the export button and its separator.
    /// </summary>
    public bool GroupExport
    {
      set { groupExport = value; setVisible(value, toolStripButton3, toolStripSeparator); }
      get { return groupExport; }
    }

    /// <summary>
    /// Whether a form wants its output offered for Excel export; the toolbar has no Excel button,
    /// so the setting is only kept.
    /// </summary>
    public bool ExcellExport { get; set; } = true;

    /// <summary>
    /// Hides or shows the page setup button and its separator.
    /// </summary>
    public bool GroupOptions
    {
      set { groupOptions = value; setVisible(value, toolStripButton1, toolStripSeparator4); }
      get { return groupOptions; }
    }

    /// <summary>
    /// Hides or shows both print buttons and their separator.
    /// </summary>
    public bool GroupPrint
    {
      set { groupPrint = value; setVisible(value, printToolStripButton, toolStripButton2, toolStripSeparator2); }
      get { return groupPrint; }
    }

    public bool GroupView
    {
      set { groupView = value; setVisible(value, toolStripLabel1, toolStripComboBoxPaginated, toolStripSeparator1); }
      get { return groupView; }
    }

    public bool GroupZoom
    {
      set
      {
        groupZoom = value;
        setVisible(value, toolStripButton_WholeWidth, toolStripButton_WholePage, toolStripButton_ZoomIn, toolStripButton_ZoomOut, toolStripSeparator3);
      }
      get { return groupZoom; }
    }

    /// <summary>
    /// Raised while regenerating, after the predefined output is cleared and the paper is set, to
    /// fill it anew.
    /// </summary>
    public event GeneratePredefinedOutput OnGeneratePredefinedOutput;

    /// <summary>
    /// Raised on every draw pass before the predefined output is drawn, so that output is painted
    /// over this drawing.
    /// </summary>
    public event Draw_ OnDraw;

    public event MouseDown_ On_MouseDown;


    public event MouseDblClick_ On_MouseDblClick;

    public event DrawHeadingFootnote OnDraw_HeadingFootnote;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void UserControl1_Load(object sender, EventArgs e)
    {
      // If any step fails, the view combo is disabled, default paper is set and coPaint stays
      // false, so only the background is painted.
      try
      {
        OutputPredefined.settings.rawkind.Val = 1;
        arrangeAll();
        toolStripComboBoxPaginated.Enabled = true;
        setPaperDefault();
        setAccordingViewSelection();

        coPaint = true;
      } catch
      {
        toolStripComboBoxPaginated.Enabled = false;
        setPaperDefault();
      }
    }

    // ToolStrip,3 Scrollbalken verstecken?
    private void arrangeAll()
    {
      SuspendLayout();
      toolStrip1.Visible = toolStrip;
      // The page button panel is three bar widths tall with pagination, else one bar width when
      // the horizontal bar shows, else hidden.
      if (paginationAvailable) panel3.Height = 3 * panel1.Width;
      else if (horScrollBar || paginationAvailable) panel3.Height = panel1.Width;
      else panel3.Height = 0;

      panel2.Visible = horScrollBar || paginationAvailable;
      panel4.Visible = paginationAvailable;

      panel1.Visible = vertScrollBar;
      hScrollBar1.Visible = horScrollBar;
      // Pagination needs the vertical bar; this writes the backing field, so Pagination_Available
      // reads false afterwards.
      if (!vertScrollBar) paginationAvailable = vertScrollBar;
      button1.Visible = paginationAvailable;
      button2.Visible = paginationAvailable;

      ResumeLayout();
    }

    //1 Berechnung der Parameter beim Ändern der Bildgröße oder Neuinitialisierung
    private void CalcGeometry()
    {
      SuspendLayout();
      if (DesignMode) arrangeAll();

      double ClientWidth = Width;
      // The vertical bar panel and one pixel are taken off the width.
      if (panel1.Visible) ClientWidth = ClientWidth - panel1.Width - 1;

      double ClientHeight = Height - 1;
      if (toolStrip1.Visible) ClientHeight -= toolStrip1.Height;
      // The horizontal bar panel is as high as the vertical one is wide.
      if (panel2.Visible) ClientHeight -= panel1.Width;

      coPaint = false;

      if ((ClientWidth > 10) && (ClientHeight > 10))
      {
        if (FixedScale)
        {
          // The drawing is laid out at 770 pixels whatever the real width.
          WidthFixedScaled_Cm = ClientWidth * Paper_Width_Cm / 770;
          ClientWidth = 770;
        }

        coAreaNotToSmall = true;
        double Laender1;
        // Width-to-height ratio of the page as shown.
        if (coLandscape) Laender1 = paper.hPaperCm / paper.wPaperCm;
        else Laender1 = paper.wPaperCm / paper.hPaperCm;

        double ClientHeight1 = ClientHeight;
        double WidthPage = Laender1 * ClientHeight1;

        // When the page at full client height would be wider than the client, it is fitted to the
        // width instead.
        if (WidthPage > ClientWidth)
        {
          WidthPage = ClientWidth;
          ClientHeight1 = WidthPage / Laender1;
        }

        // Fraction of the client width that one whole page takes; used as the smallest zoom.
        WholePageScale = WidthPage / ClientWidth;
        if (WholePage) scale = WholePageScale;

        if (scale < WholePageScale) scale = WholePageScale;

        WidthScaled = scale * ClientWidth;
        if (toolStrip1.Visible) rectPaint.Y = toolStrip1.Height;
        else rectPaint.Y = 0;
        rectPaint.Width = (int) WidthScaled;
        rectPaint.Height = (int) ClientHeight;
        // A page wider than the client is cut to the client width; a narrower one is centred. At
        // scale 2 the page is 1630 pixels, the rectangle stays 815, and WidthVisibleCm = 21 * 815
        // / 1630 = 10.5.
        if (rectPaint.Width > ClientWidth) rectPaint.Width = (int) ClientWidth;
        rectPaint.X = (int) ((ClientWidth - rectPaint.Width) / 2.0);
        ClientHeight1 = WidthScaled / Laender1;
        // Visible paper height: page height scaled by client height over the page's scaled pixel
        // height.
        HeightVisibleCm = paper.hPaperCm * ClientHeight / ClientHeight1;
        WidthVisibleCm = paper.wPaperCm * rectPaint.Width / (int) WidthScaled;
        setButtonsScale();
        setGeometry = false;
      } else coAreaNotToSmall = false;

      // Runs even for a too small area, so the panels still match the properties.
      arrangeAll();

      ResumeLayout();
      coPaint = true;
    }

    //3 Vollständiges Malen der sichtbaren Zeichenfläche
    private void Paint_Content(object sender, Graphics g)
    {
      g.PageUnit = GraphicsUnit.Pixel;
      g.SetClip(rectPaint);
      Brush BrushBkg = Brushes.White;
      // This brush is created here and disposed at the end; the white stock brush is never
      // disposed.
      if (ParentBkgColor) BrushBkg = new SolidBrush(Parent.BackColor);
      g.FillRectangle(BrushBkg, rectPaint);

      // The vertical offset in cm is the bar value times cm per unit; horizontally likewise.
      drawScreen.initGraph(g, WidthScaled, paper, rectPaint.X, rectPaint.Y, vScrollBar1.Value * dY_VScroll,
        hScrollBar1.Value * dX_HScroll, HeightVisibleCm, false);
      drawActObject = drawScreen;

      if (OnDraw != null)
        OnDraw(drawScreen);

      Output_Predefined();

      drawScreen.EndGraph();
      // For example, a drawn height of 65 cm on 29.7 cm pages gives ceil(2.19) = 3 pages.
      CountPages = (int) Math.Ceiling(drawScreen.YmaxGlob / paper.hPaperCm);
      if (paginationAvailable && IndexView == 1)
      {
        if (CountPages < 1) CountPages = 1;
        // In print layout the height is extended to whole pages, 89.1 cm in that example, so the
        // last page scrolls fully into view.
        drawScreen.YmaxGlob = CountPages * paper.hPaperCm;
        drawPageBreaks();
        drawHeadingFootnote();
      } else
      {
        // The normal view adds the top margin as free space below the last drawing.
        drawScreen.YmaxGlob += paper.topMarginCm;
      }

      if (ParentBkgColor) BrushBkg.Dispose();
    }

    // Wird von Onpaint aufgerufen
    private void pictureBox1_Paint(object sender, PaintEventArgs e)
    {
      bool painting = false;
      try
      {
        e.Graphics.Clear(BackColor);
        if (coPaint)
        {
          // coPaint is cleared while painting so a nested paint or a geometry call does not
          // re-enter. Any exception ends the paint and sets coPaint true again, so the next paint
          // can draw.
          coPaint = false;
          painting = true;
          if (setGeometry) CalcGeometry();
          if (coAreaNotToSmall)
          {
            // This first paint yields the drawn height that the scroll ranges below depend on.
            Paint_Content(sender, e.Graphics);

            //Scrolling

            setLabelPagination();
            dYmax_VScroll = drawScreen.YmaxGlob - HeightVisibleCm;

            // Reconfigure only when the extent changed and there is something to scroll.
            if ((dYmax_VScroll_Previous != dYmax_VScroll) && (dYmax_VScroll > 0) && (HeightVisibleCm > 0))
            {
              if (paginationAvailable && IndexView == 1)
              {
                //HeightVisible for a paper-Page set scrollbar shifting = paper dimension / 100
                double scrollMaxheightCm = HeightVisibleCm / 100.0;
                // Units per page come from a step of one hundredth of the visible height: 10.93 cm
                // visible gives 29.7 / 0.1093 rounded up = 272 units, each 0.1092 cm; three pages
                // give a Maximum of 816.
                scrollMaxheightCm = Math.Ceiling(paper.hPaperCm / scrollMaxheightCm);
                if (scrollMaxheightCm < 1) scrollMaxheightCm = 1;
                CountScrollperPage = (int) scrollMaxheightCm;
                scrollMaxheightCm = paper.hPaperCm / scrollMaxheightCm;
                dY_VScroll = scrollMaxheightCm;
                vScrollBar1.Minimum = 0;
                vScrollBar1.Maximum = (int) Math.Ceiling((dYmax_VScroll + HeightVisibleCm) / scrollMaxheightCm);
                // A large change of 100 units moves about one visible height, as each unit is near
                // a hundredth of it.
                vScrollBar1.LargeChange = 100;
                vScrollBar1.SmallChange = 10;
              } else
              {
                vScrollBar1.Minimum = 0;
                // The normal view counts in 0.1 cm units: 67.5 cm drawn gives Maximum 676 and,
                // with 10.93 cm visible, LargeChange 109.
                vScrollBar1.Maximum = (int) Math.Ceiling((HeightVisibleCm + dYmax_VScroll) * 10) + 1;
                vScrollBar1.SmallChange = 10;
                vScrollBar1.LargeChange = (int) Math.Max(1, Math.Floor(HeightVisibleCm * 10));
                dY_VScroll = 0.1;
              }

              dYmax_VScroll_Previous = dYmax_VScroll;

              if (dY_VScroll > 0.000001)
              {
                // k is the highest value a bar can reach, Maximum - LargeChange + 1; the old
                // offset in cm is converted to the new units and kept within it.
                int k = vScrollBar1.Maximum - vScrollBar1.LargeChange + 1;
                int z = (int) (dYVScrollPrevious / dY_VScroll);
                if (z > k) z = k;
                vScrollBar1.Value = z;
              }

              // Painted again so the drawing uses the new unit size and value.
              Paint_Content(sender, e.Graphics);
            } else if ((dYmax_VScroll <= 0) || (HeightVisibleCm <= 0))
            {
              dY_VScroll = 0;
              vScrollBar1.Minimum = 0;
              vScrollBar1.Maximum = 0;
              dYmax_VScroll_Previous = 0;
            }

            vScrollBar1.Enabled = dYmax_VScroll > 0;

            dXmax_HScroll = paper.wPaperCm - WidthVisibleCm;
            if ((dXmax_HScroll_Previous != dXmax_HScroll) && (dXmax_HScroll > 0))
            {
              // The hidden width is split into ten steps: 10.5 cm hidden gives 1.05 cm per step
              // over values 0 to 10.
              dX_HScroll = dXmax_HScroll / 10.0;

              hScrollBar1.Minimum = 0;
              hScrollBar1.Maximum = 10;
              hScrollBar1.SmallChange = 1;
              hScrollBar1.LargeChange = 1;
              dXmax_HScroll_Previous = dXmax_HScroll;
            } else if (dXmax_HScroll <= 0)
            {
              dX_HScroll = 0;
              hScrollBar1.Minimum = 0;
              hScrollBar1.Maximum = 0;
              dXmax_HScroll_Previous = 0;
            }

            hScrollBar1.Enabled = dXmax_HScroll > 0;
            // Offset kept in cm so the next range change can restore the position.
            dYVScrollPrevious = vScrollBar1.Value * dY_VScroll;
          }
          coPaint = true;
        }
      } catch (Exception)
      {
        // After a failure the paint ends quietly; coPaint is only restored if this paint had
        // cleared it.
        if (painting) coPaint = true;
        return;
      }
    }

    public double getHeightVisibleCm()
    {
      return HeightVisibleCm;
    }

    // User change the size of the sceen, redraw
    private void Output_Component_SizeChanged(object sender, EventArgs e)
    {
      // Refresh paints at once, so the new geometry is used without waiting for the message queue.
      setGeometry = true;
      Refresh();
    }

    // Call Dialog Setup
    private void toolStripButton1_Click(object sender, EventArgs e)
    {
      bool coPaper = true;
      try
      {
        // Reading the default printer's paper can fail, for example without a printer; the page
        // setup dialog is then not shown.
        OutputPredefined.settings.rawkind.Val = printDialog1.PrinterSettings.DefaultPageSettings.PaperSize.RawKind;
      } catch
      {
        coPaper = false;
      }

      if (coPaper)
      {
        Form_PageSettings f = new Form_PageSettings();
        f.setData();

        if (f.ShowDialog() == DialogResult.OK)
        {
          // The caller decides whether new paper needs a full regeneration; the layout is redone
          // and the paper reloaded either way.
          if (coRegenateAfterPaperChanged != null && coRegenateAfterPaperChanged()) PredefOutputNewGenerate = true;
          setGeometry = true;
          OrganizePredefinedOutput = true;
          setPaper();
          Invalidate();
        }
      }
    }

    // ToolStrip: Button for enlarge zoom factor
    private void toolStripButton_ZoomIn_Click(object sender, EventArgs e)
    {
      // Steps of 0.1 up to 5; the next CalcGeometry clamps any overshoot.
      if (scale < 5) scale += 0.1;
      WholePage = false;
      setGeometry = true;

      Invalidate();
    }

    // Toolstrip: Button for slow zoom factor
    private void toolStripButton_ZoomOut_Click(object sender, EventArgs e)
    {
      // Zooming out stops at one step above the whole page scale.
      if (scale >= (WholePageScale + 0.1)) scale -= 0.1;
      WholePage = false;
      setGeometry = true;
      Invalidate();
    }

    // Call when changed the zoomfactor
    private void setButtonsScale()
    {
      // Clamps scale and enables each zoom button only where its step is still possible.
      if (scale < WholePageScale) scale = WholePageScale;
      if (scale > 5) scale = 5;
      toolStripButton_ZoomIn.Enabled = scale < 5;
      toolStripButton_ZoomOut.Enabled = scale >= (WholePageScale + 0.1);
      toolStripButton_WholePage.Enabled = scale != WholePageScale;
      toolStripButton_WholeWidth.Enabled = scale != 1.0;
    }

    // ToolStrip: Button fit to the whole viewpoint
    private void toolStripButton_WholePage_Click(object sender, EventArgs e)
    {
      // WholePage makes CalcGeometry set scale to WholePageScale on the next paint.
      WholePage = true;
      setGeometry = true;
      hScrollBar1.Value = 0;

      Invalidate();
      if (vScrollBar1.Value > vScrollBar1.Maximum) vScrollBar1.Value = vScrollBar1.Maximum;
    }

    // ToolStrip: Button fit to the whole width of viewpoint
    private void toolStripButton_WholeWidth_Click(object sender, EventArgs e)
    {
      // Scale 1 makes the page exactly as wide as the client.
      scale = 1;
      WholePage = false;
      setGeometry = true;
      hScrollBar1.Value = 0;

      Invalidate();
      if (vScrollBar1.Value > vScrollBar1.Maximum) vScrollBar1.Value = vScrollBar1.Maximum;
    }

    /// <summary>
    /// The paint reads the new value to compute the vertical offset.
    /// </summary>
    private void vScrollBar1_ValueChanged(object sender, EventArgs e)
    {
      Invalidate();
    }

    // Bildlauf durch Drehen am Mausrädchen möglich
    private void Output_Component_MouseWheel(object sender, MouseEventArgs e)
    {
      // One SmallChange per wheel notch whatever the delta's size; a positive delta scrolls up,
      // and the value is kept between 0 and the highest reachable value.
      if (e.Delta != 0)
      {
        int newValue = vScrollBar1.Value;
        newValue -= (e.Delta/Math.Abs(e.Delta))*vScrollBar1.SmallChange;
        if (newValue < 0) newValue = 0;
        else
        {
          int k = vScrollBar1.Maximum - vScrollBar1.LargeChange + 1;
          if (newValue > k) newValue = k;
        }
        vScrollBar1.Value = newValue;
      }
    }

    // Scrollbalken

    private void hScrollBar1_Scroll(object sender, ScrollEventArgs e)
    {
      Invalidate();
    }

    /// <summary>
    /// One gray line at the bottom of each page, running from -leftMarginCm to wPaperCm -
    /// leftMarginCm, one paper width.
    /// </summary>
    private void drawPageBreaks()
    {
      for (int i = 1; i <= CountPages; i++)
      {
        double y = i*paper.hPaperCm;
        double x0 = paper.wPaperCm - paper.leftMarginCm;
        drawScreen.Line(-paper.leftMarginCm, y, x0, y, enumPen.p3Gray);
      }
    }

    /// <summary>
    /// The 0.05 cm tolerance keeps a page that only touches an edge from counting: at offset 25 cm
    /// with 10.93 visible and 29.7 cm pages the label reads Page: 1-2/3.
    /// </summary>
    private void setLabelPagination()
    {
      if (IndexView == 1)
      {
        string st;
        double Y = vScrollBar1.Value*dY_VScroll;
        PageNrVisibleTop = (int) Math.Ceiling((Y + 0.05)/paper.hPaperCm);
        if (PageNrVisibleTop == 0) PageNrVisibleTop = 1;
        PageNrVisibleLow = (int) Math.Ceiling((Y + HeightVisibleCm - 0.05)/paper.hPaperCm);
        if (PageNrVisibleLow > CountPages) PageNrVisibleLow = CountPages;
        if (PageNrVisibleTop == PageNrVisibleLow) st = PageNrVisibleLow.ToString();
        else st = PageNrVisibleTop + "-" + PageNrVisibleLow;
        label1.Text = SC_D.tr("Page") + ": " + st + "/" + CountPages;
      } else label1.Text = "";
    }

    /// <summary>
    /// Called once per draw pass with every page's positions; the drawer of that pass decides what
    /// of it lands on its target.
    /// </summary>
    private void drawHeadingFootnote()
    {
      if (OnDraw_HeadingFootnote != null)
      {
        for (int i = 1; i <= CountPages; i++)
        {
          double Ytop = paper.TopHeadingCm + (i - 1)*paper.hPaperCm;
          double Ybottom = paper.BottomFootnoteCm + (i - 1)*paper.hPaperCm;
          OnDraw_HeadingFootnote(Ytop, Ybottom, paper, i, drawActObject);
        }
      }
    }

    // different print options

    private void printToolStripButton_Click(object sender, EventArgs e)
    {
      if (allowButton != null && allowButton(1, this)) return;
      PageNrPrint = 1;
      MaxPageNrPrint = CountPages;
      printDocument1.Print();
    }

    /// <summary>
    /// Fixed page height of 29.7 cm with the whole sheet printable: the heading at 0.35, footnote
    /// at 29.25, page content up to 29.1 and printable height 29.1 - 2.5 = 26.6 cm.
    /// </summary>
    private void setPaperDefault()
    {
      coLandscape = false;
      paper.hPaperCm = 29.7;
      if (PaperWidthPropertyCm > 0.001) paper.wPaperCm = PaperWidthPropertyCm;
      else paper.wPaperCm = 21;
      paper.leftMarginCm = LeftMarginPropertyCm;
      paper.topMarginCm = TopMarginPropertyCm;
      paper.Left_PrintableAreaCm = 0;
      paper.Top_PrintableAreaCm = 0;
      paper.Right_PrintableAreaCm = paper.wPaperCm;
      paper.Bottom_PrintableAreaCm = paper.hPaperCm;
      // The heading, footnote and page bottom as in the print layout, which the reports read in both views.
      paper.TopHeadingCm = Math.Max(0.35, paper.Top_PrintableAreaCm);
      paper.BottomFootnoteCm = paper.Bottom_PrintableAreaCm - 0.45;
      paper.YmaxControlNexPageCm = paper.BottomFootnoteCm - 0.15;
      paper.HeightPrinablePageCm = paper.YmaxControlNexPageCm - paper.topMarginCm;
    }

    /// <summary>
    /// Reads paper and margins from the page settings only in print layout with pagination;
    /// otherwise, or when reading fails, the default page is used.
    /// </summary>
    private void setPaper()
    {
      bool caseException = true;
      if (paginationAvailable && IndexView == 1)
      {
        try
        {
          caseException = false;
          coLandscape = pageSetupDialog1.PageSettings.Landscape;
          paper.hPaperCm = SC_Output.paperSettings.paperHeight_cm();
          paper.wPaperCm = SC_Output.paperSettings.paperWidth_cm();
          paper.leftMarginCm = SC_Output.paperSettings.LeftMargin.Val;
          paper.topMarginCm = SC_Output.paperSettings.TopMargin.Val;


          // Mono gives no printable area (an empty rectangle) and no hard margins: there the whole page
          // (Bounds, the margins being 0) is printable.
          RectangleF printableArea = printDocument1.DefaultPageSettings.PrintableArea;
          if (printableArea.IsEmpty) printableArea = printDocument1.DefaultPageSettings.Bounds;
          // PrintableArea is in hundredths of an inch and is converted to cm.
          paper.Left_PrintableAreaCm = C_Draw.HundretsOfInch_Cm(printableArea.Left);
          paper.Top_PrintableAreaCm = C_Draw.HundretsOfInch_Cm(printableArea.Top);
          paper.Right_PrintableAreaCm = C_Draw.HundretsOfInch_Cm(printableArea.Right);
          paper.Bottom_PrintableAreaCm = C_Draw.HundretsOfInch_Cm(printableArea.Bottom);

          // The margins are widened to at least the printer's hard margins.
          if (paper.Left_PrintableAreaCm > paper.leftMarginCm) paper.leftMarginCm = paper.Left_PrintableAreaCm;
          if (paper.Top_PrintableAreaCm > paper.topMarginCm) paper.topMarginCm = paper.Top_PrintableAreaCm;
          paper.TopHeadingCm = Math.Max(0.35, paper.Top_PrintableAreaCm);
          paper.BottomFootnoteCm = paper.Bottom_PrintableAreaCm - 0.45;
          paper.YmaxControlNexPageCm = paper.BottomFootnoteCm - 0.15;
          paper.HeightPrinablePageCm = paper.YmaxControlNexPageCm - paper.topMarginCm;
        } catch
        {
          caseException = true;
          paper.TopHeadingCm = Math.Max(0.35, paper.Top_PrintableAreaCm);
          paper.BottomFootnoteCm = paper.Bottom_PrintableAreaCm - 0.45;
          paper.YmaxControlNexPageCm = paper.BottomFootnoteCm - 0.15;
          paper.HeightPrinablePageCm = 23.5;
        }
      }

      if (caseException)
      {
        setPaperDefault();
      }

      setGeometry = true;
    }

    private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
    {
      if (drawPrint == null)
      {
        drawPrint = new C_Draw();
      }


      double WidthScaled;
      // Printer pixels across the sheet: dots per inch times width in hundredths of an inch / 100,
      // so 600 dpi on an 827-wide sheet gives 4962.
      int dX = printDocument1.DefaultPageSettings.PrinterResolution.X;
      WidthScaled = dX*printDocument1.DefaultPageSettings.PaperSize.Width/100;

      // One world unit is one device pixel: points scaled by 72/dX. Mono's PostScript printing draws
      // text in points whatever the page unit, so a pixel page unit put cell texts outside their clip.
      e.Graphics.PageUnit = GraphicsUnit.Point;
      e.Graphics.Transform = new System.Drawing.Drawing2D.Matrix(72f/dX, 0, 0, 72f/dX, 0, 0);

      // Page n is drawn with its global Y offset of (n - 1) page heights, one page high.
      drawPrint.initGraph(e.Graphics, WidthScaled, paper, 0, 0, paper.hPaperCm*(PageNrPrint - 1), // Yglob
        0, paper.hPaperCm, true);
      drawActObject = drawPrint;

      if (OnDraw != null)
        OnDraw(drawPrint);
      Output_Predefined();
      drawPrint.EndGraph();
      drawHeadingFootnote();

      PageNrPrint++;
      // Printing continues while the next page is within MaxPageNrPrint.
      e.HasMorePages = PageNrPrint <= MaxPageNrPrint;
    }

    /// <summary>
    /// Records one page, offset 0, into an enhanced metafile at 120 pixels per 2.56 cm, so a 21 x
    /// 29.7 cm page gives a frame of 984 x 1392 pixels, then places it on the clipboard.
    /// </summary>
    public void MakeMetafileToClipBoard()
    {
      MemoryStream ms = new MemoryStream();

      Graphics g1 = CreateGraphics();
      g1.PageUnit = GraphicsUnit.Pixel;
      IntPtr hdc = g1.GetHdc();
      int WidthScaled = (int) (paper.wPaperCm*120/2.56);

      RectangleF uiRectangle = new RectangleF(0, 0, WidthScaled, (float) (paper.hPaperCm*120/2.56));
      Metafile strip_metafile = new Metafile(ms, hdc, uiRectangle, MetafileFrameUnit.Pixel);
      // The control's device context only serves as the metafile reference and is released before
      // its Graphics is disposed.
      g1.ReleaseHdc(hdc);
      g1.Dispose();

      Graphics strip_graphics = Graphics.FromImage(strip_metafile);
      strip_graphics.PageUnit = GraphicsUnit.Pixel;

      if (drawPrint == null)
      {
        drawPrint = new C_Draw();
      }
      drawPrint.initGraph(strip_graphics, WidthScaled, paper, 0, 0, 0, 0, paper.hPaperCm, false);

      drawActObject = drawPrint;
      if (OnDraw != null)
        OnDraw(drawPrint);
      Output_Predefined();
      drawPrint.EndGraph();
      strip_graphics.Dispose();

      // Globale Funktion wird aufgerufen
      SC_D.PutEnhMetafileOnClipboard(Handle, strip_metafile);

      strip_metafile.Dispose();
      ms.Dispose();
    }

    // Export in Word: the output as laid out for print, written by SC_Output.Export_Word_ASPOSE
    private void toolStripButton3_Click(object sender, EventArgs e)
    {
      if (allowButton != null && allowButton(3, this)) return;
      SaveFileDialog sfd = new SaveFileDialog();
      sfd.Filter = "Word (*.docx)|*.docx";
      sfd.FileName = FileNameWordExport.s;
      if (sfd.ShowDialog() == DialogResult.OK)
      {
        FileNameWordExport.s = sfd.FileName;
        SC_Output.ActControl = this;
        SC_Output.Export_Word_ASPOSE(coStartWordAfterExport, sfd.FileName, ExportWordPages);
      }
      sfd.Dispose();
    }

    /// <summary>
    /// Sets up the drawer on a fresh graphics of this control, then asks every object of every page
    /// in listPages to export itself.
    /// </summary>
    private void ExportWordPages()
    {
      // The objects measure their texts with the output's drawer (SC_Output.OP.drawer): it gets a live
      // graphics, as printing does, since the one of the last paint is gone.
      if (drawPrint == null) drawPrint = new C_Draw();
      using (Graphics g = CreateGraphics())
      {
        g.PageUnit = GraphicsUnit.Pixel;
        drawPrint.initGraph(g, WidthScaled, paper, 0, 0, 0, 0, paper.hPaperCm, false);
        OutputPredefined.drawer = drawPrint;
        SC_Output.OP = OutputPredefined;
        foreach (TOutputPage page in OutputPredefined.listPages)
          foreach (Output_Base o in page.listDraw)
            o.ExportWord();
        drawPrint.EndGraph();
      }
    }

    /// <summary>
    /// label2 has no text, so giving it the focus brings the focus into the control without
    /// anything visible.
    /// </summary>
    private void Output_Component_Click(object sender, EventArgs e)
    {
      if (coClickAtPaint) label2.Focus();
    }

    /// <summary>
    /// The view index changes first, since button states, paper and layout all read it before the
    /// repaint.
    /// </summary>
    private void toolStripComboBox1_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (IndexView != toolStripComboBoxPaginated.SelectedIndex)
      {
        IndexView = toolStripComboBoxPaginated.SelectedIndex;
        setAccordingViewSelection();
        setPaper();
        OrganizePredefinedOutput = true;
        Invalidate();
      }
    }

    /// <summary>
    /// The dialog offers pages 1 to CountPages; the chosen range is kept inside it, e.g. a to-page
    /// below the from-page prints just the from-page.
    /// </summary>
    private void toolStripButton2_Click(object sender, EventArgs e)
    {
      if (allowButton != null && allowButton(2, this)) return;
      printDocument1.PrinterSettings.MinimumPage = 1;
      printDocument1.PrinterSettings.FromPage = 1;
      printDocument1.PrinterSettings.MaximumPage = CountPages;
      printDocument1.PrinterSettings.ToPage = CountPages;

      DialogResult dr = printDialog1.ShowDialog();
      if (dr == DialogResult.OK)
      {
        PageNrPrint = printDocument1.PrinterSettings.FromPage;
        MaxPageNrPrint = printDocument1.PrinterSettings.ToPage;
        if (PageNrPrint < 1) PageNrPrint = 1;
        if (PageNrPrint > CountPages) PageNrPrint = CountPages;
        if (MaxPageNrPrint < PageNrPrint) MaxPageNrPrint = PageNrPrint;
        printDocument1.Print();
      }
    }

    /// <summary>
    /// Print, export, page setup and page buttons are only enabled in print layout with pagination;
    /// printing also needs CountPages from the last paint to be positive.
    /// </summary>
    private void setAccordingViewSelection()
    {
      bool visible = (IndexView == 1 && paginationAvailable);
      printToolStripButton.Enabled = visible && CountPages > 0;
      toolStripButton2.Enabled = printToolStripButton.Enabled;
      toolStripButton3.Enabled = printToolStripButton.Enabled;
      button1.Enabled = visible;
      button2.Enabled = visible;
      toolStripButton1.Enabled = visible;
    }

    // GoTo Prevpage Pagination

    private void button1_Click(object sender, EventArgs e)
    {
      int newScrollValue = Math.Max(0, (PageNrVisibleTop - 1)*CountScrollperPage);
      if (PageNrVisibleTop == PageNrVisibleLow
          && vScrollBar1.Value <= newScrollValue)
      {
        newScrollValue = Math.Max(0, (PageNrVisibleTop - 2)*CountScrollperPage);
      }
      if (vScrollBar1.Maximum >= newScrollValue)
        vScrollBar1.Value = newScrollValue;
    }

    // Goto Nextpage Pagination

    private void button2_Click(object sender, EventArgs e)
    {
      // The top of the page after the first visible one, unless that page is the last.
      int newScrollValue = PageNrVisibleTop*CountScrollperPage;

      if (vScrollBar1.Maximum >= newScrollValue)
      {
        // exact position of next page may be obmitted due to value rounding!
        if (PageNrVisibleTop < CountPages)
          vScrollBar1.Value = newScrollValue;
      }
    }

    // Set possible selections for Scope

    public void setOutputs(string[] ss, int[] numbers)
    {
      toolStripComboBox2.Items.Clear();
      OutputNumbers = (int[]) numbers.Clone();
      foreach (string s in ss)
        toolStripComboBox2.Items.Add(s);
      bool coVisible = OutputNumbers.Length > 1;
      toolStripLabel2.Visible = coVisible;
      toolStripComboBox2.Visible = coVisible;
      if (OutputNumbers.Length > 0)
        toolStripComboBox2.SelectedIndex = 0;
    }

    /// <summary>
    /// Builds the scope entries from the predefined topics' names and numbers in list order.
    /// </summary>
    public void setOutputs()
    {
      Array.Resize(ref OutputNumbers, OutputPredefined.listToutputTopic.Count);
      toolStripComboBox2.Items.Clear();
      for (int i = 0; i < OutputPredefined.listToutputTopic.Count; i++)
      {
        TOutputTopic ot = (TOutputTopic) OutputPredefined.listToutputTopic[i];
        toolStripComboBox2.Items.Add(ot.name);
        OutputNumbers[i] = ot.NrOutput;
      }
      if (OutputPredefined.listToutputTopic.Count > 0)
        toolStripComboBox2.SelectedIndex = 0;
      bool coVisible = OutputPredefined.listToutputTopic.Count > 1;
      toolStripLabel2.Visible = coVisible;
      toolStripComboBox2.Visible = coVisible;
    }

    /// <summary>
    /// Selects the first entry with that number, else the first entry; with no entries the index
    /// stays -1.
    /// </summary>
    public void setOutputNumber(int nr)
    {
      int index = -1;
      int i = 0;
      while (index < 0 && i < OutputNumbers.Length)
      {
        if (OutputNumbers[i] == nr) index = i;
        if (index < 0) i++;
      }
      if (index < 0 && OutputNumbers.Length > 0) index = 0;
      toolStripComboBox2.SelectedIndex = index;
    }

    // Änderung der Selektion durch ComBox
    private void toolStripComboBox2_SelectedIndexChanged(object sender, EventArgs e)
    {
      // An index outside the numbers sets OutputNr to 0, which draws no predefined output.
      int index = toolStripComboBox2.SelectedIndex;
      if (index > -1 && index < OutputNumbers.Length)
        OutputNr = OutputNumbers[index];
      else OutputNr = 0;
      OrganizePredefinedOutput = true;
      toolStripButtonSelectOutput.Enabled = OutputNr < 0;
      Invalidate();
    }

    /// <summary>
    /// Requests a full regeneration on the next paint.
    /// </summary>
    public void StartNew()
    {
      PredefOutputNewGenerate = true;
      Invalidate();
    }

    /// <summary>
    /// Shared by screen paint, printing, metafile and export; paper and drawer are set first so
    /// generation, layout and drawing all use the current target.
    /// </summary>
    private void Output_Predefined()
    {
      OutputPredefined.paper = paper;
      OutputPredefined.drawer = drawActObject;
      if (PredefOutputNewGenerate)
      {
        // Regeneration order: clear, publish as SC_Output.OP, reload paper, raise the event, then
        // refill the scope combo, whose selection sets OutputNr for the check below.
        OutputPredefined.ClearAll_(drawActObject);

        if (OnGeneratePredefinedOutput != null)
        {
          SC_Output.OP = OutputPredefined;
          setPaper();
          OnGeneratePredefinedOutput(OutputPredefined);
        }
        PredefOutputNewGenerate = false;
        OrganizePredefinedOutput = true;
        if (coSetOutputs) setOutputs();
        coSetOutputs = true;
      }

      if (OutputNr != 0)
      {
        if (OrganizePredefinedOutput)
        {
          // Layout runs once per request, for the chosen output and view; later passes only draw.
          OutputPredefined.OrganizeOutput(OutputNr, IndexView == 1, coOrganizePositionOutputObjects);
          OrganizePredefinedOutput = false;
        }
        OutputPredefined.Draw(drawActObject);
      }
    }

    private void printDocument1_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
    {
    }

    /// <summary>
    /// After the options dialog confirms, the shared brushes are rebuilt and the output repainted.
    /// </summary>
    private void toolStripButtonOptions_Click(object sender, EventArgs e)
    {
      Form_Output_Options f = new Form_Output_Options();
      if (f.ShowDialog() == DialogResult.OK)
      {
        SC_Output.ActualizeBrush();
        Invalidate();
      }
    }

    private void toolStripButtonSelectOutput_Click(object sender, EventArgs e)
    {
      int[] nrs;
      // An external scope/sequence list takes precedence over the user-defined one.
      if (OutputPredefined.ExternNrsScopeSequenceUserDef != null)
        nrs = OutputPredefined.ExternNrsScopeSequenceUserDef;
      else nrs = OutputPredefined.NrsScopeSequenceUserDef;

      Form_Output_ScopeSequence f =
        new Form_Output_ScopeSequence(OutputPredefined.listToutputTopic.ToArray(), nrs, null);


      f.ShowDialog();
      if (f.DialogResult == DialogResult.OK)
      {
        OrganizePredefinedOutput = true;
        Invalidate();
      }
    }

    private void Output_Component_MouseDown(object sender, MouseEventArgs e)
    {
      // Hit testing only runs with a subscriber; otherwise oClicked keeps its last value for the
      // double click.
      if (On_MouseDown != null)
      {
        oClicked = null;
        // Rectangles come from the screen drawer in control pixels; where several contain the
        // point, the object latest in listT wins, and no hit gives null.
        for (int i = 0; i < OutputPredefined.listT.Count; i++)
        {
          Output_Base obj = (Output_Base) OutputPredefined.listT[i];
          int xk, yk, xw, yw;
          obj.GetRectangleDrawn(drawScreen, out xk, out yk, out xw, out yw);
          if (e.X >= xk && e.X <= xk + xw && e.Y >= yk && e.Y <= yk + yw)
            oClicked = obj;
        }
        On_MouseDown(oClicked, e);
      }
    }


    private void Output_Component_DoubleClick(object sender, EventArgs e)
    {
      if (On_MouseDblClick != null)
      {
        On_MouseDblClick(oClicked);
      }
    }

    private void Output_Component_MouseMove(object sender, MouseEventArgs e)
    {
    }

    /// <summary>
    /// Builds the toolbar, bar panels, print objects and wires the events; page setup does not
    /// offer orientation, and the print dialog allows page ranges.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources =
        new System.ComponentModel.ComponentResourceManager(typeof (Output_Component));
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolStripButton_BigSmall = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
      this.toolStripComboBox2 = new System.Windows.Forms.ToolStripComboBox();
      this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
      this.toolStripComboBoxPaginated = new System.Windows.Forms.ToolStripComboBox();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonSelectOutput = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonOptions = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton_WholeWidth = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton_WholePage = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton_ZoomIn = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton_ZoomOut = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
      this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
      this.panel1 = new System.Windows.Forms.Panel();
      this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
      this.panel3 = new System.Windows.Forms.Panel();
      this.button2 = new System.Windows.Forms.Button();
      this.button1 = new System.Windows.Forms.Button();
      this.panel2 = new System.Windows.Forms.Panel();
      this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
      this.panel4 = new System.Windows.Forms.Panel();
      this.label1 = new System.Windows.Forms.Label();
      this.printDocument1 = new System.Drawing.Printing.PrintDocument();
      this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
      this.printDialog1 = new System.Windows.Forms.PrintDialog();
      this.label2 = new System.Windows.Forms.Label();
      this.toolStrip1.SuspendLayout();
      this.panel1.SuspendLayout();
      this.panel3.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel4.SuspendLayout();
      this.SuspendLayout();
      this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
      {
        this.toolStripButton_BigSmall,
        this.toolStripSeparator5,
        this.toolStripLabel2,
        this.toolStripComboBox2,
        this.toolStripLabel1,
        this.toolStripComboBoxPaginated,
        this.toolStripSeparator1,
        this.toolStripButton1,
        this.toolStripButtonSelectOutput,
        this.toolStripButtonOptions,
        this.toolStripSeparator4,
        this.toolStripButton_WholeWidth,
        this.toolStripButton_WholePage,
        this.toolStripButton_ZoomIn,
        this.toolStripButton_ZoomOut,
        this.toolStripSeparator3,
        this.printToolStripButton,
        this.toolStripButton2,
        this.toolStripSeparator2,
        this.toolStripButton3,
        this.toolStripSeparator,
        this.helpToolStripButton
      });
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
      this.toolStrip1.Size = new System.Drawing.Size(834, 25);
      this.toolStrip1.Stretch = true;
      this.toolStrip1.TabIndex = 0;
      this.toolStripButton_BigSmall.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton_BigSmall.Image = ((System.Drawing.Image) (resources.GetObject("toolStripButton_BigSmall.Image")));
      this.toolStripButton_BigSmall.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton_BigSmall.Name = "toolStripButton_BigSmall";
      this.toolStripButton_BigSmall.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton_BigSmall.Text = "toolStripButton1";
      this.toolStripButton_BigSmall.ToolTipText = "Expand / Shrink Window";
      this.toolStripButton_BigSmall.Click += new System.EventHandler(this.toolStripButton_BigSmall_Click);
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
      this.toolStripLabel2.Name = "toolStripLabel2";
      this.toolStripLabel2.Size = new System.Drawing.Size(36, 22);
      this.toolStripLabel2.Text = "Scope";
      this.toolStripComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.toolStripComboBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.toolStripComboBox2.MaxDropDownItems = 20;
      this.toolStripComboBox2.Name = "toolStripComboBox2";
      this.toolStripComboBox2.Size = new System.Drawing.Size(300, 25);
      this.toolStripComboBox2.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox2_SelectedIndexChanged);
      this.toolStripLabel1.Name = "toolStripLabel1";
      this.toolStripLabel1.Size = new System.Drawing.Size(29, 22);
      this.toolStripLabel1.Text = "View";
      this.toolStripComboBoxPaginated.AutoSize = false;
      this.toolStripComboBoxPaginated.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.toolStripComboBoxPaginated.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.toolStripComboBoxPaginated.MaxDropDownItems = 2;
      this.toolStripComboBoxPaginated.Name = "toolStripComboBoxPaginated";
      this.toolStripComboBoxPaginated.Size = new System.Drawing.Size(105, 21);
      this.toolStripComboBoxPaginated.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBox1_SelectedIndexChanged);
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton1.Image = ((System.Drawing.Image) (resources.GetObject("toolStripButton1.Image")));
      this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton1.Name = "toolStripButton1";
      this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton1.ToolTipText = "Page Setup";
      this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
      this.toolStripButtonSelectOutput.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonSelectOutput.Image = ((System.Drawing.Image) (resources.GetObject("toolStripButtonSelectOutput.Image")));
      this.toolStripButtonSelectOutput.ImageTransparentColor = System.Drawing.Color.White;
      this.toolStripButtonSelectOutput.Name = "toolStripButtonSelectOutput";
      this.toolStripButtonSelectOutput.Size = new System.Drawing.Size(23, 22);
      this.toolStripButtonSelectOutput.ToolTipText = "Scope/Sequence";
      this.toolStripButtonSelectOutput.Click += new System.EventHandler(this.toolStripButtonSelectOutput_Click);
      this.toolStripButtonOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButtonOptions.Image = ((System.Drawing.Image) (resources.GetObject("toolStripButtonOptions.Image")));
      this.toolStripButtonOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonOptions.Name = "toolStripButtonOptions";
      this.toolStripButtonOptions.Size = new System.Drawing.Size(23, 22);
      this.toolStripButtonOptions.ToolTipText = "Options";
      this.toolStripButtonOptions.Click += new System.EventHandler(this.toolStripButtonOptions_Click);
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
      this.toolStripButton_WholeWidth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton_WholeWidth.Image = ((System.Drawing.Image) (resources.GetObject("toolStripButton_WholeWidth.Image")));
      this.toolStripButton_WholeWidth.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton_WholeWidth.Name = "toolStripButton_WholeWidth";
      this.toolStripButton_WholeWidth.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton_WholeWidth.ToolTipText = "Whole Width";
      this.toolStripButton_WholeWidth.Click += new System.EventHandler(this.toolStripButton_WholeWidth_Click);
      this.toolStripButton_WholePage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton_WholePage.Image = ((System.Drawing.Image) (resources.GetObject("toolStripButton_WholePage.Image")));
      this.toolStripButton_WholePage.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton_WholePage.Name = "toolStripButton_WholePage";
      this.toolStripButton_WholePage.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton_WholePage.ToolTipText = "Whole Page";
      this.toolStripButton_WholePage.Click += new System.EventHandler(this.toolStripButton_WholePage_Click);
      this.toolStripButton_ZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton_ZoomIn.Image = ((System.Drawing.Image) (resources.GetObject("toolStripButton_ZoomIn.Image")));
      this.toolStripButton_ZoomIn.ImageTransparentColor = System.Drawing.Color.Transparent;
      this.toolStripButton_ZoomIn.Name = "toolStripButton_ZoomIn";
      this.toolStripButton_ZoomIn.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton_ZoomIn.ToolTipText = "Zoom In";
      this.toolStripButton_ZoomIn.Click += new System.EventHandler(this.toolStripButton_ZoomIn_Click);
      this.toolStripButton_ZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton_ZoomOut.Enabled = false;
      this.toolStripButton_ZoomOut.Image = ((System.Drawing.Image) (resources.GetObject("toolStripButton_ZoomOut.Image")));
      this.toolStripButton_ZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton_ZoomOut.Name = "toolStripButton_ZoomOut";
      this.toolStripButton_ZoomOut.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton_ZoomOut.ToolTipText = "Zoom Out";
      this.toolStripButton_ZoomOut.Click += new System.EventHandler(this.toolStripButton_ZoomOut_Click);
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
      this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.printToolStripButton.Image = ((System.Drawing.Image) (resources.GetObject("printToolStripButton.Image")));
      this.printToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.printToolStripButton.Name = "printToolStripButton";
      this.printToolStripButton.Size = new System.Drawing.Size(23, 22);
      this.printToolStripButton.Text = "&Print";
      this.printToolStripButton.ToolTipText = "Print All";
      this.printToolStripButton.Click += new System.EventHandler(this.printToolStripButton_Click);
      this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton2.Image = ((System.Drawing.Image) (resources.GetObject("toolStripButton2.Image")));
      this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton2.Name = "toolStripButton2";
      this.toolStripButton2.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton2.Text = "Print Dialog";
      this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
      this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolStripButton3.Enabled = false;
      this.toolStripButton3.Image = ((System.Drawing.Image) (resources.GetObject("toolStripButton3.Image")));
      this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButton3.Name = "toolStripButton3";
      this.toolStripButton3.Size = new System.Drawing.Size(23, 22);
      this.toolStripButton3.ToolTipText = "Export in Word";
      this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
      this.toolStripSeparator.Name = "toolStripSeparator";
      this.toolStripSeparator.Size = new System.Drawing.Size(6, 25);
      this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.helpToolStripButton.Enabled = false;
      this.helpToolStripButton.Image = ((System.Drawing.Image) (resources.GetObject("helpToolStripButton.Image")));
      this.helpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.helpToolStripButton.Name = "helpToolStripButton";
      this.helpToolStripButton.Size = new System.Drawing.Size(23, 22);
      this.helpToolStripButton.Text = "Help";
      this.panel1.Controls.Add(this.vScrollBar1);
      this.panel1.Controls.Add(this.panel3);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
      this.panel1.Location = new System.Drawing.Point(816, 25);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(18, 443);
      this.panel1.TabIndex = 1;
      this.vScrollBar1.Location = new System.Drawing.Point(0, 175);
      this.vScrollBar1.Name = "vScrollBar1";
      this.vScrollBar1.Size = new System.Drawing.Size(17, 80);
      this.vScrollBar1.TabIndex = 1;
      this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
      this.panel3.Controls.Add(this.button2);
      this.panel3.Controls.Add(this.button1);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel3.Location = new System.Drawing.Point(0, 362);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(18, 81);
      this.panel3.TabIndex = 0;
      this.button2.BackgroundImage = ((System.Drawing.Image) (resources.GetObject("button2.BackgroundImage")));
      this.button2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.button2.Dock = System.Windows.Forms.DockStyle.Top;
      this.button2.Location = new System.Drawing.Point(0, 18);
      this.button2.Name = "button2";
      this.button2.Size = new System.Drawing.Size(18, 23);
      this.button2.TabIndex = 1;
      this.button2.Click += new System.EventHandler(this.button2_Click);
      this.button1.Dock = System.Windows.Forms.DockStyle.Top;
      this.button1.Image = ((System.Drawing.Image) (resources.GetObject("button1.Image")));
      this.button1.Location = new System.Drawing.Point(0, 0);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(18, 18);
      this.button1.TabIndex = 0;
      this.button1.Click += new System.EventHandler(this.button1_Click);
      this.panel2.Controls.Add(this.hScrollBar1);
      this.panel2.Controls.Add(this.panel4);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel2.Location = new System.Drawing.Point(0, 446);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(816, 22);
      this.panel2.TabIndex = 2;
      this.panel2.Visible = false;
      this.hScrollBar1.Location = new System.Drawing.Point(260, 3);
      this.hScrollBar1.Name = "hScrollBar1";
      this.hScrollBar1.Size = new System.Drawing.Size(80, 17);
      this.hScrollBar1.TabIndex = 1;
      this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
      this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel4.Controls.Add(this.label1);
      this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel4.Location = new System.Drawing.Point(0, 0);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(119, 22);
      this.panel4.TabIndex = 0;
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(3, 2);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(35, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "label1";
      this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
      this.printDocument1.QueryPageSettings += new System.Drawing.Printing.QueryPageSettingsEventHandler(this.printDocument1_QueryPageSettings);
      this.pageSetupDialog1.AllowOrientation = false;
      this.pageSetupDialog1.Document = this.printDocument1;
      this.pageSetupDialog1.EnableMetric = true;
      this.pageSetupDialog1.ShowHelp = true;
      this.printDialog1.AllowSomePages = true;
      this.printDialog1.Document = this.printDocument1;
      this.printDialog1.ShowHelp = true;
      this.printDialog1.UseEXDialog = true;
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(3, 25);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(0, 13);
      this.label2.TabIndex = 3;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.Controls.Add(this.label2);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.toolStrip1);
      this.DoubleBuffered = true;
      this.Location = new System.Drawing.Point(0, 2);
      this.Name = "Output_Component";
      this.Size = new System.Drawing.Size(834, 468);
      this.Load += new System.EventHandler(this.UserControl1_Load);
      this.DoubleClick += new System.EventHandler(this.Output_Component_DoubleClick);
      this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.Output_Component_MouseWheel);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
      this.Click += new System.EventHandler(this.Output_Component_Click);
      this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Output_Component_MouseMove);
      this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Output_Component_MouseDown);
      this.SizeChanged += new System.EventHandler(this.Output_Component_SizeChanged);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel4.ResumeLayout(false);
      this.panel4.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton printToolStripButton;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
    private System.Windows.Forms.ToolStripButton helpToolStripButton;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.VScrollBar vScrollBar1;
    private System.Windows.Forms.HScrollBar hScrollBar1;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Button button2;
    /// <summary>
    /// One print document is shared by page setup, print dialog and the PrintPage handler, so their
    /// settings meet there.
    /// </summary>
    private PrintDocument printDocument1;
    private PageSetupDialog pageSetupDialog1;
    private System.Windows.Forms.ToolStripButton toolStripButton1;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton toolStripButton_ZoomIn;
    private System.Windows.Forms.ToolStripButton toolStripButton_ZoomOut;
    private System.Windows.Forms.ToolStripButton toolStripButton_WholePage;
    private System.Windows.Forms.ToolStripButton toolStripButton_WholeWidth;
    private System.Windows.Forms.PrintDialog printDialog1;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripComboBox toolStripComboBoxPaginated;
    private System.Windows.Forms.ToolStripLabel toolStripLabel1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ToolStripButton toolStripButton2;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton toolStripButton3;
    private System.Windows.Forms.ToolStripLabel toolStripLabel2;
    private System.Windows.Forms.ToolStripComboBox toolStripComboBox2;
    private System.Windows.Forms.ToolStripButton toolStripButtonSelectOutput;
    private System.Windows.Forms.ToolStripButton toolStripButtonOptions;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripButton toolStripButton_BigSmall;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;

    public delegate void ClickExpandShrinkWindow(Control o);

    /// <summary>
    /// Set by the host to enlarge or shrink the window holding this control; without it the button
    /// does nothing.
    /// </summary>
    public ClickExpandShrinkWindow ClickExpandShrinkW = null;

    public void toolStripButton_BigSmall_Click(object sender, EventArgs e)
    {
      if (ClickExpandShrinkW != null) ClickExpandShrinkW(this);
    }

    /// <summary>
    /// Shows or hides the expand/shrink button together with its separator.
    /// </summary>
    public void setButton_BigSmall_Visible(bool coVisible)
    {
      toolStripButton_BigSmall.Visible = coVisible;
      toolStripSeparator5.Visible = coVisible;
    }
  }
}

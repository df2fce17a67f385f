/*
 * Places report elements either on printer or clipboard graphics or into an Aspose.Words document,
 * and holds the static state all of these helpers share. Export_Word_ASPOSE resets that state,
 * builds a document with one section and body, and runs the caller's fill procedure. The fill
 * procedure passes elements to addObjectInBox or addObjectInBox_Gener, which call
 * BeforeAddObjectInBox for page breaks and an anchor paragraph, then add absolutely positioned
 * shapes made by newShape_ASPOSE. Text inside those shapes is built by newParagraph_ASPOSE
 * followed by newRun_ASPOSE, because every run is appended to the static paragraph; charts and
 * groups become metafiles through createMetaFile. Overhang beyond an object's box is measured by
 * drawing it once with coCalculatinOffsets set, so that checkOffset records the four offset
 * fields, and bar chart axes are scaled by Calc_Min_Max_dXY.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using Aspose.Words;
using Aspose.Words.Drawing;
using Aspose.Words.Tables;
using BranoRia;

namespace RS_Output
{
    public static partial class SC_Output
    {

        #region Fields_Properties_All_CommonlyUsed_SC_Output_Variables_CLASS_OUTPUT
        /// <summary>
        /// settings of the paper format those are just in use
        /// </summary>
        public static d_PaperSettings paperSettings;

        /// <summary>
        /// the distance of the printable area from the left edge of the paper
        /// </summary>
        public static double oLeft_cm;

        /// <summary>
        /// the distance of the printable area from the right edge of the paper
        /// </summary>
        public static double oRight_cm;

        /// <summary>
        /// the distance of the printable area from the top edge of the paper
        /// </summary>
        public static double oTop_cm;

        /// <summary>
        /// the distance of the printable area from the bottom edge of the paper
        /// </summary>
        public static double oBottom_cm;

        public static int indexListPaperSize;

        /// <summary>
        /// Predefined-output collector fed by the helpers here: NewText, NewImage, NewRectangle,
        /// NewTick and AddNewEl add elements to it, and its drawer supplies the user font list that
        /// newRunFont_ASPOSE reads for enum values 18 to 20.
        /// </summary>
        public static C_OutputPredefined OP;

        /// <summary>
        /// Paper dimensions in cm handed to the metafile drawer in createMetaFile; wPaperCm is also
        /// turned there into a pixel width at 120/2.56 pixels per cm.
        /// </summary>
        public static paperCm paper;

        /// <summary>
        /// background color of highlighted table cells
        /// </summary>
        public static Color colTableHiglights;

        /// <summary>
        /// the distance of the printable area from the top edge of the paper
        /// </summary>
        public static double TopDistance_PrintableAreaCm=0.35;        

        /// <summary>
        /// the distance of the printable area from the bottom edge of the paper
        /// </summary>
        public static double BottomDistance_PrintableAreaCm = 0.35;

        /// <summary>
        /// the distance of the printable area from the left edge of the paper
        /// </summary>
        public static double LeftDistance_PrintableAreaCm = 0.35;

        /// <summary>
        /// height of the output field in which also the header is put in ASPOSE.WORD
        /// </summary>
        public static double HeightHeaderCm = 0.9;

        /// <summary>
        /// height of the output field in which the footer belongs to in ASPOSE.WORD
        /// </summary>
        public static double HeightFooterCm = 0.2;
        
        /// <summary>
        /// in ASPOSE.WORD the summarized height of all pages created until now
        /// </summary>
        public static double dYpreviousPages = 0.0;

        /// <summary>
        /// in ASPOSE.WORD the summarized height of all pages created until now includes height of the page that next will be created
        /// </summary>
        public static double dYpreviousPagesPlusNextPage = 0.0;

        /// <summary>
        /// true while output is in action
        /// </summary>
        public static bool coExporting = false;

        /// <summary>
        /// true while group is in aspose word edited
        /// </summary>
        public static bool coExportingGroup = false;

        /// <summary>
        /// true while calculating the offsets
        /// </summary>
        public static bool coCalculatinOffsets = false;

        /// <summary>
        /// last graphics heigth from drawn outputobject in pixels
        /// </summary>
        public static int lastGraphicsHeight = 0;

        /// <summary>
        /// output object for which we are calculating the offset
        /// </summary>
        static Output_Base obCalcOffset = null; 

        /// <summary>
        /// font color of the second-level subtitles
        /// </summary>
        public static Color colorFontTopicPassiveHouse = Color.FromArgb(255, 100, 100, 0);

        /// <summary>
        /// the brush for painting  the cell background in the output
        /// </summary>
        public static Brush brushTableHeadings = new SolidBrush(Color.FromArgb(240, 240, 240));
        /// <summary>
        /// font color for the heading in output work sheet
        /// </summary>
        public static Brush brushFontTopic = new SolidBrush(Color.White);

        /// <summary>
        /// background color in the heading in output work sheet
        /// </summary>
        public static Brush brushBkgTopic = new SolidBrush(Color.FromArgb(240, 240, 240));

        /// <summary>
        /// brush with the font color of the second-level subtitles
        /// </summary>
        public static Brush brushFontTopicPassiveHouse = new SolidBrush(colorFontTopicPassiveHouse);

        /// <summary>
        /// font of the printed heading 
        /// </summary>
        public static enumFont efontOutputTopic = enumFont.f40AB;

        /// <summary>
        /// height of the output print topic
        /// </summary>
        public static double HeightOutputTopic = 0.65;

        /// <summary>
        /// in the output options there are submitted which color and where it shall be put in output work sheet
        /// </summary>
        public static dOutputOptions OutputOptions = new dOutputOptions();

        /// <summary>
        /// control used as device context for metafiles and as owner of the clipboard
        /// </summary>
        public static System.Windows.Forms.Control ActControl = null;

        /// <summary>
        /// print document whose page settings are checked and adjusted
        /// </summary>
        public static System.Drawing.Printing.PrintDocument printDocument = null;

        public static System.Windows.Forms.PageSetupDialog pagesetupDialog = null;

        /// <summary>
        /// drawer used to paint into metafiles
        /// </summary>
        public static C_Draw drawMetFile = null;

        /// <summary>
        /// heading and footnote of the output sheet
        /// </summary>
        public static TOutputTopic actTOutputTopic = null;

        /// <summary>
        /// in Export_Word_Aspose aspose licens should be set up only once
        /// </summary>
        private static bool coSetLicence = true;
        
        /// <summary>
        /// is Aspose licenz accepted?
        /// </summary>

        public static bool coASPOSE = true;

        /// <summary>
        /// Builder created over doc at the start of each export.
        /// </summary>
        static Aspose.Words.DocumentBuilder docbuilder;

        /// <summary>
        /// Body of the single section built by Export_Word_ASPOSE; BeforeAddObjectInBox appends the
        /// anchor paragraph to it when none exists yet.
        /// </summary>
        static Body body;

        /// <summary>
        /// Document currently being exported; every node created in this class takes it as owner,
        /// so Export_Word_ASPOSE must have set it before any of the _ASPOSE helpers run.
        /// </summary>
        static Document doc;

        /// <summary>
        /// Section created for each export; its page setup holds the margins and paper size taken
        /// from paperSettings.
        /// </summary>
        static Section section;

        /// <summary>
        /// Paragraph that newRun_ASPOSE and newRunFont_ASPOSE append runs to. newParagraph_ASPOSE
        /// replaces it, so code that builds a paragraph inside a shape or cell must set it back to
        /// parParent afterwards, otherwise later runs land in that shape or cell.
        /// </summary>
        public static Paragraph paragraph = null;

        /// <summary>
        /// Body-level paragraph captured by BeforeAddObjectInBox; every floating shape is appended
        /// to it.
        /// </summary>
        public static Paragraph parParent = null;

        /// <summary>
        /// Run most recently created by newRunFont_ASPOSE; callers fill its Text and append it
        /// before the next run is created.
        /// </summary>
        private static Run run = null;

        /// <summary>
        /// Win32 GDI call that copies the bytes of an enhanced metafile handle into a buffer; with
        /// a zero size and a null buffer it returns the number of bytes needed.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32", EntryPoint = "GetEnhMetaFileBits")]
        private static extern uint GetEnhMetaFileBits(IntPtr hemf, uint cbBuffer, byte[] lpbBuffer);

        #endregion

        #region METHODS_OF_SC_Output_CLASS_OUTPUT


        /// <summary>
        /// Replaces the table and topic brushes with new solid brushes in the current OutputOptions
        /// colors, disposing the old ones first so their GDI handles are freed;
        /// brushFontTopicPassiveHouse is not rebuilt here. Code still holding one of the old
        /// brushes would be using a disposed object.
        /// </summary>
        public static void ActualizeBrush()
        {
            brushTableHeadings.Dispose();
            brushFontTopic.Dispose();
            brushBkgTopic.Dispose();
            brushTableHeadings = new SolidBrush(OutputOptions.ColorBkgTables.Val);
            brushFontTopic = new SolidBrush(OutputOptions.ColorFontTopic.Val);
            brushBkgTopic = new SolidBrush(OutputOptions.ColorBkgTopic.Val);
        }

        /// <summary>
        /// Stores the four color options given by the caller in OutputOptions and then rebuilds the
        /// brushes, so the drawing helpers use the new colors at once.
        /// </summary>
        public static void setExternData(Bool_N UseColorBkgTables_, Color_N ColorBkgTables_, Color_N ColorBkgTopic, Color_N ColorFontTopic)
        {
            OutputOptions.UseColorBkgTables_ = UseColorBkgTables_;
            OutputOptions.ColorBkgTables = ColorBkgTables_;
            OutputOptions.ColorBkgTopic = ColorBkgTopic;
            OutputOptions.ColorFontTopic = ColorFontTopic;
            ActualizeBrush();            
        }

        /// <summary>
        /// Returns true when indexCol equals any of the listed column indices; with no indices
        /// given the loop does not run and the result is false. Example: IsColumnColorBkg(2, 0, 2)
        /// gives true, IsColumnColorBkg(1) gives false.
        /// </summary>
        public static bool IsColumnColorBkg(int indexCol, params int[] indexColumnColorBkg)
        {
            bool ret = false;
            foreach (int ind in indexColumnColorBkg)
                if (indexCol == ind) ret = true;
            return ret;
        }

        /// <summary>
        /// coloring first column of a row in output tables in bkg which differs from the cells
        /// </summary>
        public static void drawBackGroundTableHeadings(double x1, double y1, double widthX, double heightY, C_Draw drawer)
        {
            // The fill is drawn only when table background coloring is switched on; otherwise the
            // area keeps the sheet background.
            if (OutputOptions.UseColorBkgTables_.Val)
            {
                drawer.FillRectangle(x1, y1, widthX, heightY, brushTableHeadings);
            }
        }

        /// <summary>
        /// Checks whether the paper size of the default printer matches the paper format of the settings
        /// and reports a mismatch
        /// </summary>
        public static bool CheckPrinterSettings()
        {
            // Sizes are compared in cm: the settings give cm directly, while the printer's paper
            // sizes go through C_Draw.HundretsOfInch_Cm.
            double heightSI, widthSI, printHeightSI, printWidthSI, d0, d1;
            heightSI = paperSettings.paperHeight_cm();
            widthSI = paperSettings.paperWidth_cm();
            printHeightSI = C_Draw.HundretsOfInch_Cm(printDocument.DefaultPageSettings.PaperSize.Height);
            printWidthSI = C_Draw.HundretsOfInch_Cm(printDocument.DefaultPageSettings.PaperSize.Width);
            d0 = Math.Abs(heightSI - printHeightSI);
            d1 = Math.Abs(widthSI - printWidthSI);
            // A difference above 0.1 cm in either height or width counts as a different paper
            // format.
            if (d0 > 0.1 || d1 > 0.1)
            {
                int sizePrinter = 0;
                int sizePrinterToSet = -1;
                string sout;
                // Scans every size the printer offers; sizePrinterToSet ends as the index of the
                // last size matching within 0.1 cm both ways, or -1 when none matches.
                foreach (System.Drawing.Printing.PaperSize ps in printDocument.PrinterSettings.PaperSizes)
                {
                    d0 = Math.Abs(heightSI - C_Draw.HundretsOfInch_Cm(ps.Height));
                    d1 = Math.Abs(widthSI - C_Draw.HundretsOfInch_Cm(ps.Width));
                    if (d0 < 0.1 && d1 < 0.1)
                        sizePrinterToSet = sizePrinter;
                    sizePrinter++;
                }
                // Display text of the configured paper format, taken from the list data of
                // paperSize and shown in either message.
                sout = (string)paperSettings.paperSize.getObjectFromListData(1);
                // Both branches inform the user and return false, so the method returns true only
                // when the default paper already matches; it does not change the printer settings.
                if (sizePrinterToSet < 0)
                {
                    SC_D.ShowMessage(SC_D.tr("Printer does not support") + " " + sout + ".", entext.Error, false, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    System.Windows.Forms.DialogResult dr=SC_D.ShowMessage(SC_D.tr("Printer paper size is currently not set to") + " " + sout + ".", entext.Info, false, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    return false;
                }
            }
            else
                return true;
        }

        /// <summary>
        /// reads the distances of the printable area and sets the margins of the printer to zero
        /// </summary>
        public static void initPrinter()
        {
            try
            {
                // Left and top distances are the printable area's left and top edges; the bottom
                // distance is the paper height in cm minus the printable area's bottom edge. No
                // right distance is read.
                LeftDistance_PrintableAreaCm = C_Draw.HundretsOfInch_Cm(printDocument.DefaultPageSettings.PrintableArea.Left);
                TopDistance_PrintableAreaCm = C_Draw.HundretsOfInch_Cm(printDocument.DefaultPageSettings.PrintableArea.Top);
                BottomDistance_PrintableAreaCm = paperSettings.paperHeight_cm() - C_Draw.HundretsOfInch_Cm(printDocument.DefaultPageSettings.PrintableArea.Bottom);
            }
            catch
            {
                // If reading the printable area throws, all three distances fall back to 0.35 cm,
                // the same values the fields start with.
                TopDistance_PrintableAreaCm = 0.35;
                BottomDistance_PrintableAreaCm = 0.35;
                LeftDistance_PrintableAreaCm = 0.35;
            }
            // Margins are set to zero and the orientation to portrait whether or not the printable
            // area could be read.
            printDocument.OriginAtMargins = false;
            printDocument.DefaultPageSettings.Margins.Left = 0;
            printDocument.DefaultPageSettings.Margins.Top = 0;
            printDocument.DefaultPageSettings.Margins.Right = 0;
            printDocument.DefaultPageSettings.Margins.Bottom = 0;
            printDocument.DefaultPageSettings.Landscape = false;
        }


        /// <summary>
        /// Adds an image output object scaled into the given rectangle, or an empty rectangle if there is no image
        /// </summary>
        public static void insertImageRect(double x, double y, double WidthPicture, double heightPicture, bool coRect, Object o)
        {
            // The object may be a plain Image or an Image_N wrapper; anything else, including
            // null, leaves image null.
            Image image = null;
            if (o is Image)
                image = (Image)o;
            else if (o is Image_N)
            {
                image = (o as Image_N).image;
            }


            double WidthImage, heigthImage, w, h, ws;
            bool coKeepScale;
            // Without an image only a rectangle is placed; its width 17.0 - x makes it end at x =
            // 17.0, so x = 2 gives a width of 15 cm.
            if (image == null)
                OP.NewRectangle(x, y, 17.0 - x, heightPicture);
            else
            {
                // Image_N supplies its own dimensions through getDimensions; a plain Image uses
                // its pixel width and height.
                if (o is Image_N)
                    (o as Image_N).getDimensions(out WidthImage, out heigthImage, out coKeepScale);
                else
                {
                    WidthImage = image.Width;
                    heigthImage = image.Height;
                }

                // Zero or negative dimensions add nothing. Otherwise the frame stays WidthPicture
                // by heightPicture, and the w and h computed by SC_D.CalcImageDimensionRectangle
                // from frame and image size become the image size inside it.
                if (WidthImage > 0 && heigthImage > 0)
                {
                    SC_D.CalcImageDimensionRectangle(WidthPicture, heightPicture, WidthImage, heigthImage, out w, out h, out ws);
                    Output_Image oi = OP.NewImage(x, y, 0, WidthPicture, heightPicture, image, o);
                    oi.HeightImage = h;
                    oi.WidthImage = w;
                    // codrawRect asks for an outline around the frame; addObjectInBox reads the
                    // same flag to add an outline shape in the document.
                    oi.codrawRect = coRect;
                }
            }
        }

        /// <summary>
        /// all outputdevice bkg is Gray with normal-black character
        /// </summary>
        public static void CreateOutput_subtitle_1(bool coTranslate, string title, double Width, double x, ref double y)
        {
            // The title is translated only when asked. The box is 0.6 cm high with centered text
            // on a light gray band, and y advances by 0.8 cm, leaving 0.2 cm before the next
            // element; ConnectWithNext ties the heading to the element after it.
            string stitle = title;
            if (coTranslate)
                stitle = SC_D.tr(title);
            OP.NewText(x, y, 0, stitle, Width, 0.6, false, 0, (int)ALIGNH.middle, Color.LightGray, enumFont.f40AB, Color.Empty).ConnectWithNext = true;
            y += 0.8;
        }

        /// <summary>
        /// is one of this subtitle such subtitles are drawn, Max=3 (subtitle1, 2, 3)
        /// </summary>
        public static void CreateOutput_subtitle_2(bool coTranslate, string s1, double Width, double x, ref double y)
        {
            string stext = s1;
            if (coTranslate)
                stext = SC_D.tr(s1);
            // Second level: a 0.5 cm box without background in colorFontTopicPassiveHouse; y
            // advances 0.65 cm, so y = 3.0 becomes 3.65.
            OP.NewText(x, y, 0, stext, Width, 0.5, false, 0, 0, Color.Empty, enumFont.f40AB, colorFontTopicPassiveHouse).ConnectWithNext = true;
            y += 0.65;
        }

        /// <summary>
        /// Third-level subtitle: black f30AB text in a 0.5 cm box without background, optionally
        /// translated; y advances by 0.6 cm and ConnectWithNext ties it to the following element.
        /// </summary>
        public static void CreateOutput_subtitle_3(bool coTranslate, string s1, double Width, double x, ref double y)
        {
            string stext = s1;
            if (coTranslate)
                stext = SC_D.tr(s1);
            OP.NewText(x, y, 0, stext, Width, 0.5, false, 0, 0, Color.Empty, enumFont.f30AB, Color.Black).ConnectWithNext = true;
            y += 0.6;
        }

        /// <summary>
        /// It containts the 9 different developed and at end to be choused colors
        /// </summary>
        public static Color get_Color(int index, bool coReddish)
        {
            // Red is the default: with coReddish false, or with an index outside 0 to 8, the
            // result is Red.
            Color ret = Color.Red;
            if (coReddish)
            {
                if (index == 0)
                    ret = Color.Red;
                else if (index == 1)
                    ret = Color.DarkRed;
                else if (index == 2)
                    ret = Color.LightSalmon;
                else if (index == 3)
                    ret = Color.Chocolate;
                else if (index == 4)
                    ret = Color.Magenta;
                else if (index == 5)
                    ret = Color.YellowGreen;
                else if (index == 6)
                    ret = Color.Coral;
                else if (index == 7)
                    ret = Color.Olive;
                else if (index == 8)
                    ret = Color.SandyBrown;
            }
            return ret;
        }

        /// <summary>
        /// A bar chart wil be added. If all axis limits are zero, they are calculated from the values.
        /// Because the drawing array can be a more than one dimensional array
        /// it is calculated which parameter is the max, and which is the min value
        /// </summary>
        public static Output_Chart BarChart(int type, bool coSideBySide, bool coVertical, bool coUnitVisible,
            double X, double Y, double Width, double dBarSpace, UNITid idUnit, double ValLimitSI, double AminSI, double AmaxSI, int Count_SI, double AminIP, double AmaxIP, int Count_IP, int iVerification,
        bool CoLeftRight, bool coMin1Left, double[][] vals, string[][] ss, Color[][] colors)
        {
            // vals holds one inner array per bar; ss and colors are passed on to the chart with
            // the same nesting.
            int len = vals.Length;
            int Count = Count_SI;
            int len1;
            Output_Chart oc;

            // Axis limits are calculated only when all four given limits are zero; if any is
            // nonzero the given limits are used as they stand.
            if (AminSI == 0 && AmaxSI == 0 && AminIP == 0 && AmaxIP == 0)
            {
                double mi = 0, ma = 0, sm, sp, dXX;
                bool first = true;
                for (int i = 0; i < len; i++)
                {
                    len1 = vals[i].Length;
                    sp = 0;
                    sm = 0;
                    for (int j = 0; j < len1; j++)
                    {
                        // Side by side, every single value counts, so mi and ma become the overall
                        // minimum and maximum. Stacked, the positive and negative parts of one bar
                        // are summed separately, since the stack reaches those sums. Example
                        // stacked bar {5, -2, 3, -1}: sp = 8, sm = -3.
                        if (coSideBySide)
                        {
                            if (first)
                            {
                                mi = vals[i][j];
                                ma = mi;
                                first = false;
                            }
                            else
                            {
                                if (vals[i][j] < mi) mi = vals[i][j];
                                if (vals[i][j] > ma) ma = vals[i][j];
                            }
                        }
                        else
                        {
                            if (vals[i][j] > 0) 
                                sp += vals[i][j];
                            else
                                sm += vals[i][j];
                        }
                    }
                    // For stacked bars the first bar seeds mi and ma from its sums; later bars
                    // only widen them.
                    if (!coSideBySide)
                    {
                        if (first)
                        {
                            mi = sm;
                            ma = sp;
                            first = false;
                        }
                        else
                        {
                            if (sm < mi) mi = sm;
                            if (sp > ma) ma = sp;
                        }
                    }
                }
                // Left/right layout: the axis must reach both ma on one side of zero and mi on the
                // other, with the same step on both sides.
                if (CoLeftRight)//here a left area and a right area is needed to place 
                {
                    double dXleft = 0, XAminleft = 0, XAmaxleft = 0, dXright = 0, XAminright = 0, XAmaxright = 0;
                    // When all values are zero, a range of 0 to Count_SI is used so the axis still
                    // gets a scale.
                    if (ma < 1.0E-15 && mi > -1.0E-15)
                    {
                        mi = 0.0;
                        ma = Count_SI;
                    }
                    // The third out parameter of Calc_Min_Max_dXY is the step, so dXX takes the
                    // larger of the steps found for the positive and the negative side, giving
                    // both halves one tick spacing. Example with Count_SI = 5, ma = 37, mi = -12:
                    // steps 8 and 3, so dXX = 8.
                    if (ma > 0)
                        Calc_Min_Max_dXY(0, ma, Count_SI, idUnit, false, out dXleft, out XAminleft, out XAmaxleft);
                    if (mi < 0)
                        Calc_Min_Max_dXY(0, -mi, Count_SI, idUnit, false, out dXright, out XAminright, out XAmaxright);
                    dXX = Math.Max(XAmaxleft, XAmaxright);
                    ma = SC_D.ConvertToIPifNecessary(ma, idUnit);
                    mi = SC_D.ConvertToIPifNecessary(mi, idUnit);
                    // Counts the whole steps needed on each side. In the example, 5 steps reach 40
                    // >= 37 and 2 steps reach 16 >= 12, so icLeft = 5 and icRight = 2. At least
                    // one step on the positive side is always kept.
                    int icLeft = 0, icRight = 0;
                    while (dXX * icLeft < ma) icLeft++;
                    if (icLeft < 1) icLeft = 1;
                    while (dXX * icRight < -mi) icRight++;
                    // When the bars are stacked and coMin1Left is set, the negative side also
                    // keeps at least one step even if no value is negative.
                    if (!coSideBySide&coMin1Left)
                    {
                        if (icRight<1) icRight = 1;
                    }
                    // In the example the range becomes -16 to 40 with Count = 7 sections; the IP
                    // count follows the SI count.
                    AminSI = -icRight * dXX;
                    AmaxSI = icLeft * dXX;
                    Count_SI = icRight + icLeft;
                    Count_IP = Count_SI;
                    Count = Count_SI;
                }
                else
                {
                    // Single-sided: a maximum of zero gives the range 0 to Count_SI with step 1;
                    // otherwise the range is calibrated from 0 up to ma.
                    if (ma == 0)
                    {
                        AminSI = 0;
                        AmaxSI = Count_SI;
                        dXX = 1.0;
                    }
                    else
                        Calc_Min_Max_dXY(0, ma, Count_SI, idUnit, false, out AminSI, out AmaxSI, out dXX);
                }
                // In IP mode the calculated limits are taken as the IP limits, which the next
                // block converts to SI.
                if (SC_D.IPunits()) 
                {
                    AminIP = AminSI;
                    AmaxIP = AmaxSI;
                }
                Count_IP = Count_SI;
            }
            // In IP mode the chart is built from the IP limits, given or calculated, multiplied by
            // the factor from SC_D.ConvertFactor into SI, and the IP count is used.
            if (SC_D.IPunits()) 
            {
                Count = Count_IP;
                double fac = SC_D.ConvertFactor(idUnit, TUnitSystem.SI);
                AminSI = fac * AminIP;
                AmaxSI = fac * AmaxIP;
            }
            // The step passed to the chart is the range divided by Count; in the left/right
            // example, (40 - (-16)) / 7 = 8.
            oc = new Output_Chart(type, coSideBySide, coVertical, X, Y, Width, dBarSpace, idUnit, AminSI, AmaxSI,
                (AmaxSI - AminSI) / Count, vals, ss, colors);
            oc.ValLimit = ValLimitSI;
            OP.AddNewEl(oc);
            // A tick is added to the right of the chart only for iVerification 0 or 1, checked
            // when it is 1.
            if (iVerification < 2)
                OP.NewTick(1, X + Width + 0.65, Y - 0.1, 0.8, iVerification == 1);
            // Hiding units turns off both the left and the bottom unit labels.
            if (!coUnitVisible)
            {
                oc.coUnitLeft = false;
                oc.coUnitBottom = false;
            }
            return oc;
        }

        /// <summary>
        /// Here we calculate the calibration for a given range
        /// </summary>
        public static void Calc_Min_Max_dXY(double XYmin, double XYmax, int CountSections, UNITid numUnitXY, bool OutputAlwaysSI,
        out double XYAmin, out double XYAmax, out double dXYA)
        {
            // Limits are first brought into the display unit system; the swap after that lets
            // callers pass them in either order.
            XYmin = SC_D.ConvertToIPifNecessary(XYmin, numUnitXY);
            XYmax = SC_D.ConvertToIPifNecessary(XYmax, numUnitXY);
            double Span, shiftXY;
            if (XYmin > XYmax)
            {
                double d;
                d = XYmax;
                XYmax = XYmin;
                XYmin = d;
            }
            // Span is the raw section width. Below 0.001 the range is treated as a single point:
            // CountSections unit steps around the midpoint, so 5 to 5 with 4 sections gives 3 to 7
            // with step 1.
            Span = (XYmax - XYmin) / CountSections;
            shiftXY = 0.0;
            if (Span < 0.001)
            {
                Span = (XYmax + XYmin) / 2.0;
                XYAmin = Math.Floor(Span - CountSections / 2.0);
                XYAmax = XYAmin + CountSections;
                dXYA = 1.0;
            }
            else
            {
                double x2, b10, div;
                // Finds the power of ten b10, at least 1, that keeps Span / b10 at or below 10,
                // then rounds that ratio up to the next value in the table. Example: 0 to 37 in 5
                // sections gives Span 7.4, b10 1, div 8 and a step of 8. A span of 0.04 keeps b10
                // at 1 and rounds to 0.05.
                x2 = (1.0);
                while (Span / x2 > 10.0)
                    x2 *= 10.0;
                b10 = x2;
                div = Span / b10;
                if (div > 8)
                    div = 10;
                else
                    if (div > 7)
                    div = 8;
                    else if (div > 5)
                    div = 6;
                    else if (div > 3)
                    div = 5;
                    else if (div > 2)
                    div = 3;
                    else if (div > 1.5)
                    div = 2;
                    else if (div > 1)
                    div = 1.5;
                    else if (div > 0.5)
                    div = 1;
                    else if (div > 0.3)
                    div = 0.5;
                    else if (div > 0.1)
                    div = 0.2;
                    else if (div > 0.05)
                    div = 0.1;
                    else if (div > 0.03)
                    div = 0.05;
                    else if (div > 0.01)
                    div = 0.02;
                    else if (div > 0.005)
                    div = 0.01;
                    else if (div > 0.003)
                    div = 0.005;
                    else if (div > 0.001)
                    div = 0.002;
                    else
                    div = 0.001;
                Span = div * b10;
                dXYA = Span;
                // If the range contains zero, the grid starts at zero; otherwise it starts at a
                // multiple of the step near the midpoint, truncated toward zero by the int cast.
                if (XYmin <= 0 && XYmax >= 0)
                { shiftXY = 0; }
                else
                {
                    shiftXY = (XYmax + XYmin) / 2.0; int itemp;
                    itemp = (int)(shiftXY / dXYA);
                    shiftXY = ((double)itemp) * dXYA;
                }
                // From that start the limits move outward by whole steps until they cover XYmin
                // and XYmax; in the example XYAmin stays 0 while XYAmax steps 8, 16, 24, 32, 40.
                XYAmin = shiftXY;
                XYAmax = shiftXY;
                while (XYAmin > XYmin)
                    XYAmin -= dXYA;
                while (XYAmax < XYmax)
                    XYAmax += dXYA;
            }
            // With OutputAlwaysSI, limits and step are scaled back by the factor from
            // SC_D.ConvertFactorToSIifIPUnits.
            if (OutputAlwaysSI)
            {
                double c2;
                c2 = SC_D.ConvertFactorToSIifIPUnits(numUnitXY);
                XYAmin *= c2;
                XYAmax *= c2;
                dXYA *= c2;
            }
        }

        /// <summary>
        /// puts the graphic from page setting of output on clipbaord as metafile
        /// </summary>
        public static void MakeMetafileToClipBoard(Output_Base ob, bool coCalcOffsets)
        {
            // An object without extent yields null and nothing reaches the clipboard. The metafile
            // is disposed right after SC_D.PutEnhMetafileOnClipboard, so that call must take what
            // it needs from it first.
            System.Drawing.Imaging.Metafile met = createMetaFile(ob, coCalcOffsets);
            if (met != null)
            {
                SC_D.PutEnhMetafileOnClipboard(ActControl.Handle, met);
                met.Dispose();
            }
        }

        /// <summary>
        /// returns the double value stored at the given offset after the tag in the list
        /// </summary>
        public static double getValueD(string stag, int index_, ArrayList list)
        {
            // Returns -1 when the list is null or the tag is absent. The value sits index_ + 1
            // places after the tag: for list {"w", 2.0, 3.0} and index_ 1 the result is 3.0. The
            // element must be a boxed double, otherwise the cast throws.
            double ret = -1;
            if (list != null)
            {
                int index = list.IndexOf(stag);
                if (index >= 0)
                    ret = (double)list[index + index_ + 1];
            }
            return ret;
        }

        /// <summary>
        /// returns the index of the section, among the widths following the tag in the list, that contains val
        /// </summary>
        public static int IndexWithin(string stag, int count, double val, int align, ArrayList list)
        {
            // Adds up the widths after the tag until the running sum passes val. Example: list
            // {"w", 2.0, 3.0, 1.5}, count 3, val 5.0 gives sums 2, 5, 6.5; right alignment accepts
            // val equal to a sum and returns 1, other alignments need val below it and return 2.
            // Returns -1 when val lies beyond all count widths.
            int ret = -1;
            int index;
            int i = 0;
            index = list.IndexOf(stag);
            double d = 0;
            while (ret < 0 && i < count)
            {
                d += (double)list[i + index + 1];
                if (align == (int)ALIGNH.right)
                {
                    if (val <= d)
                        ret = i;
                }
                else
                {
                    if (val < d)
                        ret = i;
                }
                i++;
            }
            return ret;
        }

        /// <summary>
        /// All offset will set zo 0
        /// </summary>
        public static void ZeroOffsets()
        {
            oLeft_cm = 0;
            oRight_cm = 0;
            oTop_cm = 0;
            oBottom_cm = 0;
        }

        /// <summary>
        /// In this sub CalculateOffsets will calculated.
        /// </summary>
        public static void CalculateOffsets(Output_Base ob, C_Draw drawer)
        {
            // Sets the flag so that checkOffset, called from the drawing code, records overhang
            // beyond the object's own box; obCalcOffset supplies the Width and Height those checks
            // compare against.
            coCalculatinOffsets = true;
            ZeroOffsets();
            obCalcOffset = ob;
            ob.Draw(drawer);
            // A 0.01 cm reserve is added on each side, so even an object that stays inside its box
            // gets a small border.
            oLeft_cm += 0.01;
            oRight_cm += 0.01;
            oTop_cm += 0.01;
            oBottom_cm += 0.01;
            coCalculatinOffsets = false;
        }

        /// <summary>
        /// Checks offsets such as left, right, top, botton.
        /// </summary>
        public static void checkOffset(double x, double y)
        {
            // Acts only during CalculateOffsets. A negative x or y lies left of or above the
            // object box and overhangs by -x or -y; otherwise only the part beyond Width or Height
            // counts. Example with Width 10: x = -0.3 makes oLeft_cm 0.3, x = 10.4 makes oRight_cm
            // 0.4. Offsets only ever grow.
            if (coCalculatinOffsets)
            {
                if (x < 0)
                {
                    if (-x > oLeft_cm)
                        oLeft_cm = -x;
                }
                else
                {
                    if (x - obCalcOffset.Width > oRight_cm)
                        oRight_cm = x - obCalcOffset.Width;
                }
                if (y < 0)
                {
                    if (-y > oTop_cm)
                        oTop_cm = -y;
                }
                else
                {
                    if (y - obCalcOffset.Height > oBottom_cm)
                        oBottom_cm = y - obCalcOffset.Height;
                }
            }
        }

        /// <summary>
        /// Checks the offsets for BOTTON and RIGHT. Calculates the max width that is needed for clipboard output..
        /// </summary>
        public static void checkOffset(double x, double y, string stext, enumFont enfont, bool coVerical, int horAlign, int verAlign, C_Draw drawer)
        {
            if (coCalculatinOffsets)
            {
                // Measures the text and checks the box edges that follow from its alignment; for
                // vertical text width and height swap, with the width taken as twice the text
                // height.
                double wx = drawer.TextWidth_cm(stext, enfont);
                double hy = drawer.TextHeight_cm(stext, enfont);
                double fx0 = 1, fx1 = 1, fy0 = 1, fy1 = 1;
                double dd;
                if (coVerical)
                {
                    dd = wx;
                    wx = 2 * hy;
                    hy = dd;
                }
                // Left alignment keeps both factors at 1, so both horizontal checks use x + wx;
                // middle checks x + wx/2 and x - wx/2; right checks x - wx and x. Example x = 5,
                // wx = 2, middle: checks 6 and 4.
                if (horAlign == (int)ALIGNH.middle)
                {
                    fx0 = 0.5;
                    fx1 = -0.5;
                }
                else if (horAlign == (int)ALIGNH.right)
                {
                    fx0 = -1;
                    fx1 = 0;
                }
                // Vertically, top alignment (the default) checks y + hy, middle y + hy/2 and y -
                // hy/2, bottom y - hy and y; each horizontal edge is checked at the anchor's y,
                // each vertical one at its x.
                if (verAlign == (int)ALIGNV.middle)
                {
                    fy0 = 0.5;
                    fy1 = -0.5;
                }
                else if (verAlign == (int)ALIGNV.bottom)
                {
                    fy0 = -1;
                    fy1 = 0;
                }
                checkOffset(x + fx0 * wx, y);
                checkOffset(x + fx1 * wx, y);
                checkOffset(x, y + fy0 * hy);
                checkOffset(x, y + fy1 * hy);
            }
        }
        #endregion


        #region BLOCK_ASPOSE_GENERATE_WORD_DOCUMENT

        /// <summary>
        /// appends a page break to the current paragraph
        /// </summary>
        public static void insertPageBreak()
        {
            // The break run goes into the current paragraph, so paragraph must not be null when
            // this is called.
            Run run = new Aspose.Words.Run(doc, ControlChar.PageBreak);
            paragraph.AppendChild(run);
        }

        /// <summary>
        /// Creates the ASPOSE.WORD document, lets the given procedure fill it, adds header and footer,
        /// saves it and opens it if requested
        /// </summary>
        public static void Export_Word_ASPOSE(Bool_N coStartWord, string filepath, Procedure_NoParams doEW)
        {
            // The license file is loaded once per process; coSetLicence stays false for all later
            // exports.
            bool coSaveCopyFile;
            if (coSetLicence)
            {
                coSetLicence = false;
                License license = new License();
                license.SetLicense("Aspose.Words.lic");
            }
            // Resets the shared export state: no paragraph yet, and page counters at the first
            // page, so the first break comes once an object starts below one paper height.
            coExportingGroup = false;
            coExporting = true;
            paragraph = null;
            dYpreviousPages = 0;
            dYpreviousPagesPlusNextPage = paperSettings.paperHeight_cm();
            // The new document's default content is removed so the section built here is the only
            // one at the start.
            doc = new Aspose.Words.Document();

            SCReport.AsposeDoc = doc;
            docbuilder = new DocumentBuilder(doc);
            doc.RemoveAllChildren();
            section = new Section(doc);
            section.PageSetup.SectionStart = SectionStart.NewPage;
            // Paper size value 9 selects A4; every other value gives Letter.
            if (paperSettings.paperSize.Val == 9)
                section.PageSetup.PaperSize = PaperSize.A4;
            else
                section.PageSetup.PaperSize = PaperSize.Letter;
            // Left, top and bottom margins come from the settings; the right margin is a fixed 0.9
            // cm, header and footer distances 0.4 cm.
            section.PageSetup.LeftMargin = Points_ASPOSE(paperSettings.LeftMargin.Val);
            section.PageSetup.RightMargin = Points_ASPOSE(0.9);
            section.PageSetup.TopMargin = Points_ASPOSE(paperSettings.TopMargin.Val);
            section.PageSetup.BottomMargin = Points_ASPOSE(paperSettings.BottomMargin.Val);
            section.PageSetup.HeaderDistance = Points_ASPOSE(0.4);
            section.PageSetup.FooterDistance = Points_ASPOSE(0.4);
            doc.AppendChild(section);
            body = new Body(doc);
            section.AppendChild(body);
            // The caller fills the document through addObjectInBox and related helpers; header and
            // footer are added afterwards to the first section, and the paper size is then applied
            // again to every section, covering sections the fill may have added.
            doEW();
            HeaderFooter();
            foreach (Section sectionShouldPrint in doc)
            {
                if (paperSettings.paperSize.Val == 9)
                    sectionShouldPrint.PageSetup.PaperSize = PaperSize.A4;
                else
                    sectionShouldPrint.PageSetup.PaperSize = PaperSize.Letter; 
            }
            // The saved file is opened only when coStartWord is given and true; if starting it
            // fails, the exception message is shown and the saved file remains.
            doc.Save(filepath);
            coSaveCopyFile = false;
            if (coStartWord != null)
                coSaveCopyFile = coStartWord.Val;
            if (coSaveCopyFile)
            {
                try
                {
                    System.Diagnostics.Process.Start(filepath);
                }
                catch (System.Exception ex)
                {
                    coSaveCopyFile = false;
                    SC_D.ShowMessage(ex.Message, entext.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            // The export flags are cleared once the file is saved and possibly opened.
            coExporting = false;
            coExportingGroup = false;
        }

        /// <summary>
        /// It convert the size in cm to the size in ASPOSE.WORD
        /// </summary>
        public static double Points_ASPOSE(double d_cm)
        {
            // Centimeters to points by way of millimeters: 2.54 cm is 25.4 mm, which is 72 points.
            return ConvertUtil.MillimeterToPoint(10 * d_cm);
        }

        /// <summary>
        /// ASPOSE.WORD paragraphs are used for all writings that are to be output. It is also determined hear
        /// at which text will be alignd.
        /// </summary>
        public static void newParagraph_ASPOSE(int alignmentX, Color color, double dyBefore_cm, object efont_fontheight, double dyAfter_cm, bool coExact)
        {
            // Line height defaults to 0.3 cm. For an enumFont other than fNoFont, the two
            // characters after the first one of its name give the height in hundredths of a cm, so
            // "40" gives 0.40 cm; any other object must be a boxed double in cm.
            double xFontHeight = 0.3;
            if (efont_fontheight is enumFont)
            {
                enumFont ee = (enumFont)efont_fontheight;
                if (ee != enumFont.fNoFont)
                {
                    string s = nameOfFont(ee);
                    xFontHeight = double.Parse(s.Substring(1, 2)) / 100.0;
                }
            }
            else
                xFontHeight = (double)efont_fontheight;
            // The new paragraph is not attached anywhere; the caller appends it to a body, shape
            // or cell. With coExact the line spacing is fixed exactly at the font height; without
            // it the spacing rule is left unchanged.
            paragraph = new Paragraph(doc);
            paragraph.ParagraphFormat.Alignment = ParagraphAlignment_ASPOSE(alignmentX);
            if (color != Color.Empty)
                paragraph.ParagraphFormat.Shading.BackgroundPatternColor = color;
            paragraph.ParagraphFormat.SpaceBefore = Points_ASPOSE(dyBefore_cm);
            paragraph.ParagraphFormat.LineSpacing = Points_ASPOSE(xFontHeight);
            paragraph.ParagraphFormat.SpaceAfter = Points_ASPOSE(dyAfter_cm);
            if (coExact)
                paragraph.ParagraphFormat.LineSpacingRule = LineSpacingRule.Exactly;
        }

        /// <summary>
        /// In different instructions a paragraph is needed with a small String this is provided here
        /// </summary>
        public static void newParagraph_ASPOSE()
        {
            // Default paragraph: left aligned, no shading, 0.1 cm before and after, lines exactly
            // 0.55 cm.
            newParagraph_ASPOSE((int)ALIGNH.left, Color.Empty, 0.1, 0.55, 0.1, true);
        }

        /// <summary>
        /// DRAWING converts the alignment from ours into the alignment of ASPOSE.WORD
        /// </summary>
        public static ParagraphAlignment ParagraphAlignment_ASPOSE(int alignmentWUFI)
        {
            // Any value other than middle or right maps to Left; the two drawing converters below
            // fall back to Top and Left the same way.
            ParagraphAlignment ret = ParagraphAlignment.Left;
            if (alignmentWUFI == (int)ALIGNH.middle)
                ret = ParagraphAlignment.Center;
            else if (alignmentWUFI == (int)ALIGNH.right)
                ret = ParagraphAlignment.Right;
            return ret;
        }

        /// <summary>
        /// converts our vertical alignment into the one of ASPOSE.WORD
        /// </summary>
        public static Aspose.Words.Drawing.VerticalAlignment DrawingVerticalAlignment_ASPOSE(int alignmentWUFI)
        {
            Aspose.Words.Drawing.VerticalAlignment ret = VerticalAlignment.Top;
            if (alignmentWUFI == (int)ALIGNV.middle)
                ret = VerticalAlignment.Center;
            else if (alignmentWUFI == (int)ALIGNV.bottom)
                ret = VerticalAlignment.Bottom;
            return ret;
        }

        /// <summary>
        /// converts our horizontal alignment into the one of ASPOSE.WORD
        /// </summary>
        public static Aspose.Words.Drawing.HorizontalAlignment DrawingHorizontalAlignment_ASPOSE(int alignmentWUFI)
        {
            Aspose.Words.Drawing.HorizontalAlignment ret = HorizontalAlignment.Left;
            if (alignmentWUFI == (int)ALIGNH.middle)
                ret = HorizontalAlignment.Center;
            else if (alignmentWUFI == (int)ALIGNH.right)
                ret = HorizontalAlignment.Right;
            return ret;
        }

        /// <summary>
        /// creates a new run with the given font name, height of the font, color, bold and italic
        /// </summary>
        public static void newRunFont_ASPOSE(string FontName, double Font_height_cm, Color FontColor, bool bold, bool italic)
        {
            // The font size is given in cm and converted to points; Color.Empty, or false for bold
            // or italic, leave the run's defaults in place.
            run = new Run(doc);
            run.Font.Name = FontName;
            run.Font.Size = Points_ASPOSE(Font_height_cm);
            if (FontColor != Color.Empty)
                run.Font.Color = FontColor;
            if (bold)
                run.Font.Bold = bold;
            if (italic)
                run.Font.Italic = italic;
        }

        /// <summary>
        /// creates a new run whose font is given either as enumFont or as height in cm
        /// </summary>
        public static void newRunFont_ASPOSE(object efont_fontheight, Color color, bool coSymbol)
        {
            // Arial is used unless a symbol run is requested.
            string fontName = "Arial";
            if (coSymbol)
                fontName = "Symbol";
            if (efont_fontheight is enumFont)
            {
                enumFont ee = (enumFont)efont_fontheight;
                // Built-in fonts (enum value below 18) take height, weight and family from the
                // font name: the two characters after the first, times 0.96, give the height in
                // hundredths of a cm, so "40" gives 0.384 cm, about 10.9 points; a "B" makes it
                // bold and a "G" switches to Symbol. Italic is not set on this path.
                if (ee != enumFont.fNoFont && (int)ee < 18)
                {
                    string s;
                    double height;
                    bool bold, italic;
                    s = nameOfFont(ee);
                    height = double.Parse(s.Substring(1, 2)) * 0.96 / 100;
                    bold = (s.Contains("B"));
                    italic = false;
                    if (s.Contains("G"))
                        fontName = "Symbol";
                    newRunFont_ASPOSE(fontName, height, color, bold, italic);
                }
                else if ((int)ee < 21)
                {
                    // Values 18 to 20 are looked up in the drawer's user font list; the last
                    // matching entry gives height, bold and italic, and without a match a plain
                    // 0.25 cm font is used.
                    int ii = -1;
                    for (int i = 0; i < OP.drawer.listUserFontData.Count; i++)
                    {
                        if (OP.drawer.listUserFontData[i].enfont == ee)
                            ii = i;
                    }
                    if (ii >= 0)
                        newRunFont_ASPOSE(fontName, OP.drawer.listUserFontData[ii].height, color, (OP.drawer.listUserFontData[ii].fs & FontStyle.Bold) != 0, (OP.drawer.listUserFontData[ii].fs & FontStyle.Italic) != 0);
                    else
                        newRunFont_ASPOSE(fontName, 0.25, color, false, false);
                }
            }
            else
                newRunFont_ASPOSE(fontName, (double)efont_fontheight, color, false, false);
        }

        /// <summary>
        /// wrote a text with a given character in the output document.
        /// </summary>
        public static void newRunFont_ASPOSE(string stext, object efont_fontheight)
        {
            // Does nothing while no paragraph exists; otherwise the text becomes one run in the
            // default color.
            if (paragraph != null)
            {
                newRunFont_ASPOSE(efont_fontheight, Color.Empty, false);
                run.Text = stext;
                paragraph.AppendChild(run);
            }
        }

        /// <summary>
        /// wrote a text with a given color and a font given character in the output document.
        /// </summary>
        public static void newRun_ASPOSE(string stext, object efont_fontheight, Color color)
        {
            // Does nothing without a current paragraph. "!!" is turned into two spaces before any
            // other parsing.
            if (paragraph != null)
            {
                
                //two exclamation marks stand for two subsequent spaces
                stext = stext.Replace("!!", "  ");


                // Text that C_Draw.isSpecialText flags is split into lines at '~' or newline and
                // each line into segments at '|', and each segment becomes its own run. A "#"
                // prefix, alone or after "^" or "`", selects the Symbol font; "^" and "`" are only
                // removed, and the run keeps the normal font.
                if (C_Draw.isSpecialText(stext))
                {
                    string stempp = "", stemp, ss;
                    string[] sss1 = stext.Split('~', '\n');
                    int imax1 = sss1.Length - 1, imax2;
                    bool coSymbol = false;
                    bool coLineBreak = false;
                    for (int i = 0; i <= imax1; i++)
                    {
                        stemp = sss1[i];
                        string[] sss2 = stemp.Split('|');
                        imax2 = sss2.Length - 1;
                        for (int i1 = 0; i1 <= imax2; i1++)
                        {
                            coSymbol = false;
                            coLineBreak = false;
                            ss = sss2[i1];
                            stempp = ss;
                            if (ss.StartsWith("^#") || ss.StartsWith("`#"))
                            {
                                stempp = ss.Substring(2);
                                coSymbol = true;
                            }
                            else if (ss.StartsWith("^") || ss.StartsWith("`"))
                            {
                                stempp = ss.Substring(1);
                            }
                            else if (ss.StartsWith("#"))
                            {
                                stempp = ss.Substring(1);
                                coSymbol = true;
                            }
                            // Every line except the last ends with a line break appended to its
                            // last segment. Example "a|#b~c": runs "a", then "b" in Symbol
                            // followed by a break, then "c".
                            coLineBreak = imax1 > 0 && i1 == imax2 && i < imax1 ; 
                            newRunFont_ASPOSE(efont_fontheight, color, coSymbol);
                            if (coLineBreak)
                                stempp = stempp + ControlChar.LineBreak;
                            run.Text = stempp;
                            paragraph.AppendChild(run);
                        }
                    }
                }
                else
                {
                    // Plain text goes into a single run.
                    newRunFont_ASPOSE(efont_fontheight, color, false);
                    run.Text = stext;
                    paragraph.AppendChild(run);
                }
            }
        }

        /// <summary>
        /// alignment of a table is formatted.
        /// </summary>
        public static void formatTable_ASPOSE(Table table)
        {
            // Column widths are fixed to what each cell set, the table sits at the left without
            // indent, and top and bottom padding are zero so exact row heights are kept.
            table.AllowAutoFit = false;
            table.AutoFit(AutoFitBehavior.FixedColumnWidths);
            table.Alignment = TableAlignment.Left;
            table.LeftIndent = 0;
            table.TopPadding = 0;
            table.BottomPadding = 0;
        }
        #endregion

        #region BLOCK_OF_TOOLS_BETWEEN_TERMINAL_AND_ASPOSE

        /// <summary>
        /// puts the graphic from page setting of output on metafie as memory stream
        /// </summary>
        public static System.Drawing.Imaging.Metafile createMetaFile(Output_Base ob, bool coCalcOffsets)
        {
            // Objects narrower or lower than 0.001 cm give null.
            if (ob.Height < 0.001 || ob.Width < 0.001)
                return null;
            else
            {
                oLeft_cm = 0;
                oRight_cm = 0;
                oTop_cm = 0;
                oBottom_cm = 0;
                    
                System.Drawing.Imaging.Metafile metFile = null;
                if (ob == null)
                    return metFile;
                MemoryStream mem = null;
                // The control's screen device context is the reference for the metafile; it is
                // released only after both passes.
                Graphics grClipboard = ActControl.CreateGraphics();
                grClipboard.PageUnit = GraphicsUnit.Pixel;
                IntPtr hdc = grClipboard.GetHdc();

                System.Drawing.RectangleF rectGraphics;
                int wGraphicsMax, hGraphicsMax;
                int countLoop = 1;
                double YGlob0 =0, XGlob0 = 0, dYTop0=0;
                // With offset calculation two passes run: the first only measures overhang, the
                // second draws with the object moved right and down by the measured left and top
                // offsets inside a frame widened by all four. The metafile of the last pass is
                // returned.
                if (coCalcOffsets) countLoop = 2; 
                // Position and dYTop are saved and set for drawing at the metafile origin, then
                // restored after the loop, so callers see the object unchanged.
                YGlob0 = ob.YGlob; //save the output coordinates
                XGlob0 = ob.XGlob;
                //calculate the output
                dYTop0 = ob.dYTop;
                ob.dYTop = 0;
                ZeroOffsets();
                for (int i = 1; i <= countLoop; i++)
                {
                    ob.XGlob = oLeft_cm;
                    ob.YGlob = oTop_cm;
                    mem = new System.IO.MemoryStream();
                    // Frame size in pixels at 120/2.56 pixels per cm, plus 0.05 cm; a 10 cm wide
                    // object without offsets gives 10.05 * 120 / 2.56 = 471 pixels.
                    wGraphicsMax = (int)((oLeft_cm + ob.Width + oRight_cm + 0.05) * 120 / 2.56);
                    hGraphicsMax = (int)((oTop_cm + ob.Height + oBottom_cm + 0.05) * 120 / 2.56);
                    rectGraphics = new System.Drawing.RectangleF(0, 0, wGraphicsMax, hGraphicsMax);
                    metFile = new System.Drawing.Imaging.Metafile(mem, hdc, rectGraphics, System.Drawing.Imaging.MetafileFrameUnit.Pixel);
                    Graphics grMetFile = Graphics.FromImage(metFile);
                    grMetFile.PageUnit = GraphicsUnit.Pixel;
                    // The frame height converted from pixels to points using the metafile's
                    // vertical resolution.
                    lastGraphicsHeight = (int)(hGraphicsMax * 72 / grMetFile.DpiY);
                    if (drawMetFile == null)
                        drawMetFile = new C_Draw();
                    // The drawer is created once and reused; initGraph points it at this pass's
                    // metafile graphics.
                    drawMetFile.initGraph(grMetFile, (int)(paper.wPaperCm * 120/2.56), paper, 0, 0, 0, 0, paper.hPaperCm, false);
                    if (coCalcOffsets && i == 1)
                    {
                        CalculateOffsets(ob, SC_Output.drawMetFile);
                    }
                    else
                    {
                        // Only the drawing pass clears the background to white; the measuring pass
                        // leaves it as it is.
                        grMetFile.Clear(Color.White);
                        ob.Draw(SC_Output.drawMetFile);
                    }
                    // Graphics and stream are released in each pass before the next metafile is
                    // created.
                    drawMetFile.EndGraph();
                    grMetFile.Dispose();
                    mem.Dispose();
                }
                grClipboard.ReleaseHdc(hdc);
                grClipboard.Dispose();

                //reset original values
                ob.dYTop = dYTop0; 
                ob.YGlob = YGlob0;
                ob.XGlob = XGlob0;
                return metFile;
            }
        }

        /// <summary>
        /// creates a shape positioned on the page, without wrapping and without margins
        /// </summary>
        public static Shape newShape_ASPOSE(ShapeType st, double x_cm, double y_cm, double width_cm, double height_cm)
        {
            Shape ret = new Shape(doc, st);

            ret.RelativeHorizontalPosition = Aspose.Words.Drawing.RelativeHorizontalPosition.Page;
            ret.RelativeVerticalPosition = Aspose.Words.Drawing.RelativeVerticalPosition.Page;
            // Positions are relative to the page. Left adds the left margin; Top subtracts the
            // height of the preceding pages and a fixed 0.8 cm and adds the top margin. Example: y
            // 32, dYpreviousPages 29.7, top margin 1.5 gives 32 - 29.7 + 1.5 - 0.8 = 3.0 cm.
            ret.Left = Points_ASPOSE(x_cm + SC_Output.paperSettings.LeftMargin.Val);
            ret.Top = Points_ASPOSE(y_cm - dYpreviousPages + SC_Output.paperSettings.TopMargin.Val - 0.8);
            ret.Width = Points_ASPOSE(width_cm);
            ret.Height = Points_ASPOSE(height_cm);
            ret.WrapType = WrapType.Tight;

            // Shapes by default have some internal margins, set them to 0 so that the text is positioned
            // exactly where we want it.
            ret.DistanceTop = 0;
            ret.DistanceBottom = 0;
            ret.DistanceLeft = 0;
            ret.DistanceRight = 0;

            ret.TextBox.InternalMarginBottom = 0;
            ret.TextBox.InternalMarginLeft = 0;
            ret.TextBox.InternalMarginRight = 0;
            ret.TextBox.InternalMarginTop = 0;
            return ret;
        }

        /// <summary>
        /// inserts a page break when the object lies beyond the current page and makes sure that a paragraph exists
        /// </summary>
        public static void BeforeAddObjectInBox(double yglob)
        {
            // An object starting below the current page's end adds one paper height to both
            // counters and a page break; the page advances by one per call.
            if (yglob > dYpreviousPagesPlusNextPage)
            {
                dYpreviousPages += paperSettings.paperHeight_cm();
                dYpreviousPagesPlusNextPage += paperSettings.paperHeight_cm();
                insertPageBreak();
            }
            // On first use a default paragraph is created and attached to the body; the current
            // paragraph is then recorded as parParent, the anchor for shapes.
            if (paragraph == null)
            {
                newParagraph_ASPOSE();
                body.AppendChild(paragraph);
            }
            parParent = paragraph;
        }

        /// <summary>
        /// Adds an output object to the ASPOSE.WORD document as text box, image, metafile image or table
        /// </summary>
        public static void addObjectInBox(object o)
        {
            if (o is Output_Base)
            {
                Output_Base ob = (Output_Base)o;
                // Objects with coDraw false are skipped; the others first get page handling and an
                // anchor paragraph.
                if (ob.coDraw)
                {
                    BeforeAddObjectInBox(ob.YGlob);
                    if (o is Output_Text)
                    {
                        Output_Text ot0 = null;
                        double xSh = 0;
                        ot0 = (Output_Text)o;
                        // With this flag, middle aligned text moves left by half its width and
                        // right aligned text by its full width, so XGlob is taken as the center or
                        // right edge; width 4 with middle alignment gives -2.
                        if (ot0.moveXexportcentralRightAlignment)
                        {
                            if (ot0.HorAlign == (int)ALIGNH.middle)
                                xSh = -0.5 * Math.Max(0.1, ot0.Wwidth_cm);
                            if (ot0.HorAlign == (int)ALIGNH.right)
                                xSh = -Math.Max(0.1, ot0.Wwidth_cm);
                        }
                        // The box is at least 0.1 cm in each direction.
                        Shape shape = newShape_ASPOSE(ShapeType.TextBox,
                        ob.XGlob + xSh, ob.YGlob, Math.Max(0.1, ot0.Wwidth_cm), Math.Max(0.1, ot0.Wheight_cm));
                        // A background color fills the box and indents the text 0.1 cm; the
                        // outline follows codrawRect.
                        if (ob.colorBKG != Color.Empty)
                        {
                            shape.Filled = true;
                            shape.FillColor = ob.colorBKG;
                            shape.TextBox.InternalMarginLeft = Points_ASPOSE(0.1);
                        }
                        else
                            shape.Filled = false;
                        shape.Stroked = ob.codrawRect;
                        // The text gets its own paragraph inside the shape; afterwards paragraph
                        // is set back to parParent so later text is not written into the box.
                        newParagraph_ASPOSE((int)ob.HorAlign, Color.Empty, 0, ob.Height, 0, true);
                        newRun_ASPOSE(ot0.s, ot0.enfont, ot0.colorFont);
                        shape.AppendChild(paragraph);
                        parParent.AppendChild(shape);
                        paragraph = parParent;
                    }
                    else if (o is Output_Image)
                    {
                        Output_Image ot1 = (Output_Image)o;
                        byte[] bytes = ImageData_ASPOSE(ot1);
                        // Images without data or smaller than 0.01 cm are skipped. The picture is
                        // centered in the object's frame: a 6 cm frame with a 4 cm image starts 1
                        // cm right of XGlob.
                        if (bytes != null && ot1.WidthImage > 0.01 && ot1.HeightImage > 0.01)
                        {
                            Shape shape = newShape_ASPOSE(ShapeType.Image,
                            ob.XGlob + 0.5 * (ob.Width -ot1.WidthImage ), ob.YGlob + 0.5 * (ob.Height-ot1.HeightImage), ot1.WidthImage, ot1.HeightImage);
                            shape.ImageData.ImageBytes = bytes;
                            parParent.AppendChild(shape);
                            paragraph = parParent;
                            // The outline is a separate unfilled text box over the whole frame.
                            if (ob.codrawRect && ob.Width > 0.01 && ob.Height > 0.01)
                            {
                                shape = newShape_ASPOSE(ShapeType.TextBox, ob.XGlob, ob.YGlob, ob.Width, ob.Height);
                                shape.Filled = false;
                                shape.Stroked = true;
                                parParent.AppendChild(shape);
                            }

                        }
                    }
                    else  if (o is Output_Chart || o is Output_Diagram || o is Output_Tick || o is Output_Group) //when it is more complicate,it is convenient to use the metfile
                    {
                        // Charts, diagrams, ticks and groups are rendered to a metafile with
                        // offsets measured; the picture is then moved up and left by the top and
                        // left offsets and enlarged by all four, so overhanging labels stay where
                        // they were drawn.
                        System.Drawing.Imaging.Metafile met = createMetaFile(ob, true);
                        byte[] bytes = ImageData_ASPOSE(met);
                        if (bytes != null)
                        {
                            Shape shape = newShape_ASPOSE(ShapeType.Image,
                            ob.XGlob - oLeft_cm, ob.YGlob - oTop_cm, ob.Width + oLeft_cm + oRight_cm, ob.Height + oTop_cm + oBottom_cm);
                            
                            shape.ImageData.ImageBytes = bytes;
                            parParent.AppendChild(shape);
                            paragraph = parParent;
                        }
                    }
                    else if (o is Output_Table_Organized || o is Output_SmallTable)
                    {
                        Paragraph paragraphTitle = null;
                        Table table;
                        // Organized and small tables are built by the two newTable_ASPOSE
                        // overloads; each may also return a title paragraph.
                        bool coOrganized = o is Output_Table_Organized;
                        if (coOrganized)
                            table = newTable_ASPOSE((Output_Table_Organized)o, out paragraphTitle);
                        else
                            table = newTable_ASPOSE((Output_SmallTable)o, out paragraphTitle);
                        if (table != null)
                        {
                            // The title, if any, goes above the table inside a borderless text box
                            // 0.5 cm larger than the object each way and moved right by the
                            // table's left padding. A null table, which only an organized table
                            // narrower than 0.1 cm gives, adds nothing.
                            formatTable_ASPOSE(table);
                            Shape shape = newShape_ASPOSE(ShapeType.TextBox, ob.XGlob, ob.YGlob, Math.Max(0.1, ob.Width+0.5), Math.Max(0.1, ob.Height+0.5));
                            shape.Left += table.LeftPadding;
                            shape.Stroked = false;
                            if (paragraphTitle != null)
                                shape.AppendChild(paragraphTitle);
                            shape.AppendChild(table);
                            parParent.AppendChild(shape);
                            paragraph = parParent;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// creates a vertically centered table cell with the given content
        /// </summary>
        public static Cell newCell_ASPOSE(object o, int alignmentX, Color colorbkg, double width_cm, object efont_fontheight, Color colorText)
        {
            // Cells get 0.05 cm padding at the sides and a new paragraph with 0.05 cm spacing; a
            // width is applied only above 0.0001 cm.
            Cell ret = new Cell(doc);
            ret.CellFormat.LeftPadding = Points_ASPOSE(0.05);
            ret.CellFormat.RightPadding = Points_ASPOSE(0.05);
            newParagraph_ASPOSE((int)alignmentX, Color.Empty, 0.05, efont_fontheight, 0.05, true);
            if (colorbkg != Color.Empty)
                ret.CellFormat.Shading.BackgroundPatternColor = colorbkg;
            if (width_cm > 0.0001)
            {
                ret.CellFormat.Width = Points_ASPOSE(width_cm);
                ret.CellFormat.WrapText = true;
            }
            ret.CellFormat.VerticalAlignment = CellVerticalAlignment.Center;
            // For an output object the merge flags are applied in order, so Previous wins over
            // First when both are set; codrawRect false removes the borders, and the object's
            // background overrides colorbkg.
            if (o != null)
            {
                if (o is Output_Base)
                {
                    Output_Base ob = (Output_Base)o;
                    if (ob.HCellMergeFirst)
                        ret.CellFormat.HorizontalMerge = CellMerge.First;
                    if (ob.HCellMergePrevious)
                        ret.CellFormat.HorizontalMerge = CellMerge.Previous;
                    if (ob.VCellMergeFirst)
                        ret.CellFormat.VerticalMerge = CellMerge.First;
                    if (ob.VCellMergePrevious)
                        ret.CellFormat.VerticalMerge = CellMerge.Previous;
                    if (!ob.codrawRect)
                        ret.CellFormat.Borders.LineStyle = LineStyle.None;
                    if (ob.colorBKG != Color.Empty)
                        ret.CellFormat.Shading.BackgroundPatternColor = ob.colorBKG;

                }
            }
            // The paragraph is attached before the content is added, because newRun_ASPOSE appends
            // to the static paragraph.
            ret.AppendChild(paragraph);
            if (o != null)
            {
                // A Color or Color_N only shades the cell; a double is written with at most one
                // decimal, so 3.14 becomes "3.1" and 12 stays "12"; an image is only scaled and
                // puts nothing in the cell; any other object is written with ToString.
                if (o is Color)
                    ret.CellFormat.Shading.BackgroundPatternColor = (Color)o;
                else if (o is Color_N)
                    ret.CellFormat.Shading.BackgroundPatternColor = ((Color_N)o).Val;
                else if (o is double)
                    newRun_ASPOSE(((double)o).ToString("#0.#"), efont_fontheight, colorText);
                else if (o is Output_Text)
                {
                    string s1 = ((Output_Text)o).s;
                    newRun_ASPOSE(s1, efont_fontheight, colorText);
                }
                else if (o is Output_Image)
                {
                    Output_Image oi = (Output_Image)o;
                    oi.ScaleImage();
                }
                else if (o is string)
                {
                    newRun_ASPOSE((string)o, efont_fontheight, colorText);
                }
                else
                    newRun_ASPOSE(o.ToString(), efont_fontheight, colorText);
            }
            return ret;
        }

        /// <summary>
        /// wrapper for cell in header row
        /// </summary>
        public static Cell newCell_ASPOSE(Row row, object o, int alignmentX, double width_cm, object efont_fontheight)
        {
            // Row helper with no background and default text color; the cell is appended to the
            // row and returned so callers can change its borders.
            Cell ret = newCell_ASPOSE(o, (int)alignmentX, Color.Empty, width_cm, efont_fontheight, Color.Empty);
            row.AppendChild(ret);
            return ret;
        }

        /// <summary>
        /// vertical aligned table will be produced
        /// </summary>
        public static Table newTable_ASPOSE(Output_SmallTable st, out Paragraph paragraphTitle)
        {
            Table ret = new Table(doc);
            // A non-empty title gets its own paragraph, with line height the title height minus
            // 0.1 cm, returned through paragraphTitle for the caller to place above the table.
            if (st.title != "")
            {
                newParagraph_ASPOSE((int)ALIGNH.left, Color.Empty, 0.05, st.HeightTitle - 0.1, 0.05, true);
                newRun_ASPOSE(st.title, C_OutputPredefined.FontTableTitle, Color.Empty);
                paragraphTitle = paragraph;
            }
            else
                paragraphTitle = null;

            enumFont actFont = C_OutputPredefined.FontTable;
            Row row;
            Cell cell;
            // Defaults are 2.0 cm column width, 0.45 cm row height and left alignment. Settings
            // carry over: a row without widths, colors, alignment, height or font keeps those of
            // the last row that had them, and columns beyond an array keep the last width and
            // alignment used.
            double ww = 2.0;
            double hh = 0.45;
            bool[] coRed = null;
            double[] ColumnWidths = null;
            Color[] colors = null;
            int[] alignX = null;
            Color cc0 = Color.Empty ;
            int colj;
            int al0= (int)ALIGNH.left;
            RowSmallTable rst;
            for (int i = 0; i < st.ListRows.Count; i++)
            {
                rst = (RowSmallTable)st.ListRows[i];
                if (rst.ColorBackGround != null)
                    coRed = rst.ColorBackGround;
                if (rst.WidthColumns != null)
                    ColumnWidths = rst.WidthColumns;
                if (rst.AlignX != null)
                    alignX = rst.AlignX;
                if (rst.Height_Row > 0.0001)
                    hh = rst.Height_Row;
                if (rst.colors != null)
                    colors = rst.colors;
                row = new Row(doc);
                //Specify rows height
                row.RowFormat.Height = Points_ASPOSE(hh);
                row.RowFormat.HeightRule = HeightRule.Exactly;

                // Rows without cell objects are not added to the table.
                if (rst.oo != null)
                {
                    if (rst.enfont != enumFont.fNoFont)
                        actFont = rst.enfont;
                    for (colj = 0; colj < rst.oo.Length; colj++)
                    {
                        cc0 = Color.Empty;
                        if (colors != null)
                        {
                            if (colj < colors.Length)
                                cc0 = colors[colj];
                        }
                        // A highlight wins over the per-column color: coRed true gives
                        // colTableHiglights.
                        if (coRed != null)
                        {
                            if (colj < coRed.Length)
                            {
                                if (coRed[colj])
                                    cc0 = colTableHiglights;
                            }
                        }
                        if (ColumnWidths != null)
                        {
                            if (colj < ColumnWidths.Length)
                                ww = ColumnWidths[colj];
                        }
                        if (alignX != null)
                        {
                            if (colj < alignX.Length)
                                al0 = alignX[colj];
                        }
                        cell = newCell_ASPOSE(rst.oo[colj], al0, cc0, ww, actFont, Color.Empty);
                        row.AppendChild(cell);
                    }
                    ret.AppendChild(row);
                    // With column titles, the first row is cloned into a second row below it with
                    // its runs cleared, and the two are merged vertically so the first row's text
                    // spans both.
                    if (i == 0)
                    {
                        if (st.listTitleColumns.Count > 0)
                        {
                            Row row0 = (Row)row.Clone(true);
                            foreach (Cell cel in row0.Cells)
                            {
                                if (cel.FirstParagraph != null)
                                    cel.FirstParagraph.Runs.Clear();
                                cel.CellFormat.VerticalMerge = CellMerge.Previous;
                            }
                            foreach (Cell cel in row.Cells)
                                cel.CellFormat.VerticalMerge = CellMerge.First;
                            ret.AppendChild(row0);
                            TitleColumns tc0 = null;
                            for (int i0 = 0; i0 < st.listTitleColumns.Count; i0++)
                            {
                                tc0 = st.listTitleColumns[i0];
                                // For columns under a title the vertical merge is undone: the
                                // lower row gets the original text, the upper row shows the title
                                // in the group's first column and merges horizontally across the
                                // rest. Each column in the range must have a run in the upper row.
                                for (int j = tc0.indexCol1; j <= tc0.indexCol2; j++)
                                {
                                    if (row0.Cells[j].FirstParagraph != null)
                                       row0.Cells[j].FirstParagraph.AppendChild(row.Cells[j].FirstParagraph.Runs[0].Clone(true));
                                    row0.Cells[j].CellFormat.VerticalMerge = CellMerge.None;
                                    row.Cells[j].CellFormat.VerticalMerge = CellMerge.None;
                                    if (j == tc0.indexCol1)
                                    {
                                        row.Cells[j].FirstParagraph.Runs[0].Text = tc0.sTitle;
                                        row.Cells[j].CellFormat.HorizontalMerge = CellMerge.First;
                                    }
                                    else
                                    {
                                        row.Cells[j].FirstParagraph.Runs.Clear();
                                        row.Cells[j].CellFormat.HorizontalMerge = CellMerge.Previous;
                                    }
                                }
                                // The first title group's Partheight splits the original height:
                                // 0.45 cm (about 12.76 points) with 0.4 gives the title row 5.10
                                // points and the lower row 7.65.
                                if (i0 == 0)
                                {
                                    row.RowFormat.Height *= tc0.Partheight;
                                    row0.RowFormat.Height *= (1 -tc0.Partheight);
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// horizontal aligned table will be produced
        /// </summary>
        public static Table newTable_ASPOSE(Output_Table_Organized st, out Paragraph paragraphTitle)
        {
            Table ret = null;
            paragraphTitle = null;
            Output_TableRow tr;
            Output_Text ot;
            Row row;
            Cell cell=null;
            // First pass: a non-empty text as first element is the title and adds its height; each
            // table row adds its height, and the widest row sets st.Width, counting text by
            // Wwidth_cm and other objects by Width.
            st.Height = 0;
            Output_Base ob;
            double width;
            if (st.listDraw.Count > 0)
            {
                ob = (Output_Base)st.listDraw[0];
                if (ob is Output_Text)
                {
                    string title = ((Output_Text)ob).s;
                    if (title != "")
                    {
                        ot = (Output_Text)ob;
                        newParagraph_ASPOSE((int)ALIGNH.left, Color.Empty, 0.05, ot.Height - 0.1, 0.05, true);
                        newRun_ASPOSE(title, ot.enfont, Color.Empty);
                        paragraphTitle = paragraph;
                        st.Height += ot.Height;
                    }
                }
            }
            st.Width = 0;
            foreach (object o in st.listDraw)
            {
                if (o is Output_TableRow)
                {
                    tr = (Output_TableRow)o;
                    width = 0;
                    foreach (Output_Base mo in tr.listRowObjects)
                    {
                        if (mo is Output_Text)
                            width += ((Output_Text)mo).Wwidth_cm;
                        else
                            width += mo.Width;
                    }
                    if (width > st.Width)
                        st.Width = width;
                    st.Height += tr.Height;
                }
            }
            // Tables narrower than 0.1 cm return null, which addObjectInBox skips.
            if (st.Width < 0.1)
                return ret;
            ret = new Table(doc);
            foreach (object o in st.listDraw)
            {
                if (o is Output_TableRow)
                {
                    tr = (Output_TableRow)o;
                    row = new Row(doc);
                    // Second pass builds one row per table row with its exact height; row objects
                    // other than text or image add no cell.
                    row.RowFormat.Height = Points_ASPOSE(tr.Height);
                    row.RowFormat.HeightRule = HeightRule.Exactly;
                    foreach (Output_Base mo in tr.listRowObjects)
                    {
                        cell = null;
                        if (mo is Output_Text)
                        {
                            ot = (Output_Text)mo;
                            cell = newCell_ASPOSE(ot, (int)ot.HorAlign, ot.colorBKG, ot.Wwidth_cm, ot.enfont, ot.colorFont);
                        }
                        else if (mo is Output_Image)
                        {
                            cell = newCell_ASPOSE(mo, mo.HorAlign, mo.colorBKG, mo.Width, C_OutputPredefined.FontTable, Color.Empty);
                        }
                        // Row objects other than text or image add no cell.
                        if (cell != null)
                            row.AppendChild(cell);
                    }
                    ret.AppendChild(row);
                }
            }
            return ret;
        }

        /// <summary>
        /// wrapper for header cells
        /// </summary>
        private static void newCellHeader(Row row, string s, int alignment, double width_cm, double fontheight_cm, bool coLine, int inr)
        {
            // Header and footer cell helper. With coLine, a header cell (inr 0) gets light green
            // 0.15 cm lines above and below, a footer cell only a top line; side lines are removed
            // in both.
            Cell cell = newCell_ASPOSE(row, s, (int)alignment, width_cm, fontheight_cm);
            if (coLine)
                if (inr == 0)
                {
                    cell.CellFormat.Borders.Top.LineStyle = LineStyle.Single;
                    cell.CellFormat.Borders.Bottom.LineStyle = LineStyle.Single;
                    cell.CellFormat.Borders.LineWidth = Points_ASPOSE(.15);
                    cell.CellFormat.Borders.Color = Color.LightGreen;
                    cell.CellFormat.Borders.Left.LineStyle = LineStyle.None;
                    cell.CellFormat.Borders.Right.LineStyle = LineStyle.None;
                }
                else
                {
                    cell.CellFormat.Borders.Top.LineStyle = LineStyle.Single;
                    cell.CellFormat.Borders.Bottom.LineStyle = LineStyle.None;
                    cell.CellFormat.Borders.Left.LineStyle = LineStyle.None;
                    cell.CellFormat.Borders.Right.LineStyle = LineStyle.None;
                }
        }

        /// <summary>
        /// will create the headers and footers in ASPOSE.WORD
        /// </summary>
        public static void HeaderFooter()
        {
            if (actTOutputTopic != null)
            {
                // Header sizes: a 1.15 cm row, a 1.15 cm page box, a 0.92 cm gap and a heading
                // cell of 17.0 - 1.15 - 0.92 = 14.93 cm, font 0.6095 cm.
                double hBig = 1.15;
                double hSmall = hBig;
                double wTau = 0.8*hSmall;
                double wFilled = 17.0 - hSmall - wTau;
                double fontHeight = 0.53 * hBig ;
                HeaderFooterType hft = HeaderFooterType.HeaderPrimary;
                // The first iteration builds the header and the second the footer, both in the
                // first section only.
                for (int iLoop = 0; iLoop < 2; iLoop++)
                {
                    HeaderFooter headerFooter = new HeaderFooter(doc, hft);
                    doc.FirstSection.HeadersFooters.Add(headerFooter);
                    Table table = new Aspose.Words.Tables.Table(doc);
                    headerFooter.AppendChild(table);
                    table.ClearBorders();
                    Row row = new Row(doc);
                    table.AppendChild(row);
                    // Heading types above zero remove the row borders; otherwise the header is a
                    // single 17 cm cell in a 0.8 cm row with f50A text and no page number.
                    if (actTOutputTopic.typeHeading > 0)
                    {
                        row.RowFormat.Borders.LineStyle = LineStyle.None;
                    }
                    else if (iLoop == 0)
                    { 
                        hBig = 0.8;
                        wFilled = 17.0;
                    }

                    row.RowFormat.Height = Points_ASPOSE(hBig);
                    row.RowFormat.HeightRule = HeightRule.Exactly;
                    if (iLoop == 0)
                    {
                        if (actTOutputTopic.typeHeading > 0)
                        { 
                        newCellHeader(row, actTOutputTopic.sHeading, (int)ALIGNH.left, wFilled, fontHeight, true, iLoop);
                        newCellHeader(row, "", (int)ALIGNH.left, wTau, fontHeight, false, iLoop);
                        newCellHeader(row, "", (int)ALIGNH.middle, hSmall, fontHeight, true, iLoop);
                        // The field goes into the last cell's paragraph, since creating that cell
                        // left the static paragraph pointing there.
                        paragraph.AppendField("PAGE");
                        }
                        else
                        {
                            newCell_ASPOSE(row, actTOutputTopic.sHeading, (int)ALIGNH.left, wFilled, enumFont.f50A);
                        }
                    }
                    else
                    {
                        // Footer: a footnote cell of 17.0 - 1.5 = 15.5 cm and a 1.5 cm right
                        // aligned cell holding "Page " and the page field, in a 0.5 cm row with a
                        // 0.25 cm font.
                        newCellHeader(row, actTOutputTopic.sFootnote, (int)ALIGNH.left, wFilled, fontHeight, true, iLoop);
                        newCellHeader(row, SC_D.tr("Page")+" ", (int)ALIGNH.right, hSmall, fontHeight, true, iLoop);
                        paragraph.AppendField("PAGE");
                    }
                    formatTable_ASPOSE(table);
                    // Sizes for the footer iteration.
                    hBig = 0.5;
                    hSmall = 3 * hBig;
                    wFilled = 17.0 - hSmall;
                    fontHeight = 0.25;
                    hft = HeaderFooterType.FooterPrimary;
                }
            }
        }

        /// <summary>
        /// each output with type string will be output here
        /// </summary>
        public static void addObjectInBox_Gener(object o, double yglob_cm, double xglob_cm, double width_cm, double height_cm)
        {
            // Only strings are placed, with formatting from the static SCReport settings; when
            // SCReport.coTable is set nothing is added after the page handling.
            BeforeAddObjectInBox(yglob_cm);
            double xSh = 0;
            if (o is string)
            {
                // The same alignment shift as for Output_Text: middle moves left by half the
                // width, right by the full width.
                if (SCReport.HorAlign > 0)
                {
                    if (SCReport.HorAlign == (int)ALIGNH.middle)
                        xSh = -0.5 * Math.Max(0.1, width_cm);
                    if (SCReport.HorAlign == (int)ALIGNH.right)
                        xSh = -Math.Max(0.1, width_cm);
                }
                if (SCReport.coTable)
                {           
                }
                else
                {
                    Shape shape = newShape_ASPOSE(ShapeType.TextBox,
                    xglob_cm + xSh, yglob_cm, Math.Max(0.1, width_cm), Math.Max(0.1, height_cm));
                    if (SCReport.coDrawFilledRect)
                    {
                        shape.Filled = true;
                        shape.FillColor = SCReport.color;
                        shape.TextBox.InternalMarginLeft = Points_ASPOSE(0.1);
                    }
                    else
                        shape.Filled = false;
                    shape.Stroked = SCReport.coDrawRect;
                    // The text gets a paragraph inside the shape, and paragraph is then set back
                    // to parParent.
                    newParagraph_ASPOSE(SCReport.HorAlign, Color.Empty, 0, height_cm, 0, true);
                    newRun_ASPOSE((string)o, SCReport.enfont, SCReport.colorFont);
                    shape.AppendChild(paragraph);
                    parParent.AppendChild(shape);
                    paragraph = parParent;
                }
            }
        }

                #endregion

    }

}

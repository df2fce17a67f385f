/*
 * Holds one positioned text item of an output page. The constructors all funnel into init, which
 * reads the display string, resolves the height from the measured text and prepares line spacing
 * for multi-line "special" text. It also records the export size. Draw then paints an optional
 * background and frame, and one of three layouts: a bar with a value, spaced multi-line text, or
 * plain text. A "!!" in the string splits it into a left part and a right-aligned part. ExportWord
 * hands the item to SC_Output.addObjectInBox when coASPOSE is set.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using BranoRia;
using RS_Output;

namespace RS_Output
{
    public class Output_Text : Output_Base
    {
        public string s;
        public enumFont enfont;
        public Color colorFont = Color.Empty;
        public Brush brushFont = null;

        //
        // Special Text ! Use of "~" for new line
        //
        public bool SpecialText;
        /// <summary>
        /// Gap between successive lines of special text; computed by arrangeVerticalSpacialText
        /// from Height and the line count.
        /// </summary>
        public double LineSpacingSpecialText;
        public double dYFirstLineSpecialText;

        // additional name for export function. This values must not be changed, values Width_cm and Height_am used for Aspose positioning, could be changed
        public double Wwidth_cm;
        /// <summary>
        /// Export size taken from the constructor arguments. A width or height under 0.01 is
        /// replaced by 1.05 times the measured text size, while this.Width and this.Height keep
        /// what init set.
        /// </summary>
        public double Wheight_cm;

        public bool isNewTopic = false;

        public object AdditionalData;     // additional things, like Output_BalkenText

        /// <summary>
        /// Set when the export width had to be estimated and the text is centred or right-aligned.
        /// </summary>
        public bool moveXexportcentralRightAlignment = false;
        //
        // constructor
        //
        public Output_Text(double X, double Y, Object o)
        {
            init(X, Y, 0, o, enumFont.f30A, 0, 0, false, 0, 0, false);
        }
        public Output_Text(double X, double Y, Object o, enumFont enfont_)
        {
            init(X, Y, 0, o, enfont_, 0, 0, false, 0, 0, false);
        }
        public Output_Text(double X, double Y, Object o, int HorAlign, int VertAlign)
        {
            init(X, Y, 0, o, enumFont.f30A, 0, 0, false, HorAlign, VertAlign, false);
        }
        public Output_Text(double X, double Y, double dYTop, Object o, bool ConnectWithNext)
        {
            init(X, Y, dYTop, o, enumFont.f30A, 0, 0, false, 0, 0, ConnectWithNext);
        }
        public Output_Text(double X, double Y, double dYTop, Object o, enumFont enfont_, bool ConnectWithNext)
        {
            init(X, Y, dYTop, o, enfont_, 0, 0, false, 0, 0, ConnectWithNext);
        }
        public Output_Text(double X, double Y, double dYTop, Object o, enumFont enfont_, bool ConnectWithNext, int HorAlign, int VertAlign)
        {
            init(X, Y, dYTop, o, enfont_, 0, 0, false, HorAlign, VertAlign, ConnectWithNext);
        }
        public Output_Text(double X, double Y, double dYTop, Object o, double Width, double Height, bool coRectAngle)
        {
            // Rectangle constructors without explicit alignment default VertAlign to 1, while the
            // other constructors pass 0.
            init(X, Y, dYTop, o, enumFont.f30A, Width, Height, coRectAngle, 0, 1, false);
        }
        public Output_Text(double X, double Y, double dYTop, Object o, double Width, double Height, bool coRectAngle, int HorAlign, int VertAlign)
        {
            init(X, Y, dYTop, o, enumFont.f30A, Width, Height, coRectAngle, HorAlign, VertAlign, false);
        }
        public Output_Text(double X, double Y, double dYTop, Object o, enumFont enfont_, double Width, double Height, bool coRectAngle, int HorAlign, int VertAlign)
        {
            init(X, Y, dYTop, o, enfont_, Width, Height, coRectAngle, HorAlign, VertAlign, false);
        }
        public Output_Text(double X, double Y, double dYTop, Object o,      enumFont enfont_, double Width, double Height, bool coRectAngle)
        {
            init(X, Y, dYTop, o, enfont_, Width, Height, coRectAngle, 0, 1, false);
        }

        public Output_Text(double X, double Y, double dYTop, double Value, string sFormat, double Width, double Height, bool coLeftOriented, Brush brush)
        {
            // Value is formatted with sFormat for the label, and init_BalkenText stores the raw
            // value for the bar.
            init(X, Y, dYTop, Value.ToString(sFormat), enumFont.f30A, Width, Height, true, 0, 1, false);
            init_BalkenText(Value, brush, coLeftOriented);
            ((Output_BalkenText)AdditionalData).dy = 0.25 * Height;
            ((Output_BalkenText)AdditionalData).width = 0.5 * Height;
        }

        public Output_Text(double X, double Y, double dYTop, Object o, double Width, double Height, bool coRectAngle, int HorAlign, int VertAlign, Color colorBKG, enumFont enfont_, Color colorFont)
        {
            init(X, Y, dYTop, o, enfont_, Width, Height, coRectAngle, HorAlign, VertAlign, false);
            setColorBKG(colorBKG);
            setColorFont(colorFont);
        }

        public void setColorFont(Color col)
        {
            colorFont = col;

            // Reuses the shared topic brushes when the colour matches one of them. For any other
            // colour brushFont is left as it was. Draw then builds a temporary SolidBrush only if
            // brushFont is null.
            if (colorFont == SC_Output.OutputOptions.ColorFontTopic.Val) brushFont = SC_Output.brushFontTopic;
            else if (colorFont == SC_Output.colorFontTopicPassiveHouse)
            {
                brushFont = SC_Output.brushFontTopicPassiveHouse;
            }
        }

        void init(double X, double Y, double dYTop, Object o, enumFont enfont, double Width, double Height, bool coRectAngle, int HorAlign, int VertAlign, bool ConnectWithNext)
        {
            bool moveHeight_ = true;
            AdditionalData = null;

            this.X = X;
            this.XGlob = X;
            this.Y = Y;
            this.dYTop = dYTop;

            C_Draw drawer = SC_Output.OP.drawer;

            // BranoRia.C_BaseData_N is defined as editable 
            Object value_ = null;
            // When the object is a C_BaseData_N whose edited value is a Color, that colour becomes
            // the item's background.
            if (o is C_BaseData_N) (o as C_BaseData_N).EditedObject(true, ref value_);
            if (value_ is Color)
            {
                s = "";
                Color color_ = (Color)value_;
                setColorBKG(color_);
            }

            
            s = o.ToString();

            this.enfont = enfont;
            this.Width = Width;
            this.Height = Height;
            // A negative Height means a fixed height. The absolute value is used and the
            // auto-growth below is skipped, so -0.6 stays exactly 0.6.
            if (this.Height < 0)
            {
                this.Height = -this.Height;
                moveHeight_ = false;
            }

            this.codrawRect = coRectAngle;
            this.HorAlign = HorAlign;  // 1=center, 2=rechts
            this.VertAlign = VertAlign;
            this.ConnectWithNext = ConnectWithNext;

            //
            // Falls Height <= 0 ist, Text-Hoehe berechnen
            //
            if (moveHeight_)
            {
                // A zero height becomes one measured text line. With a width given, the wrapped
                // text height plus 0.05 wins when larger. For example, a line height of 0.4
                // wrapping to 0.9 gives 0.95.
                if (this.Height < 1E-5) this.Height = drawer.TextHeight_cm(s, enfont);
                if (Width > 1E-5)
                {
                    double hh = (drawer.TextHeight_cm(s, Width, enfont) + 0.05);
                    if (this.Height < hh) this.Height = hh;
                }
            }

            //
            // Text mit Vertical Spacing?
            //
            SpecialText = C_Draw.isSpecialText(s);
            if (SpecialText)
            {
                arrangeVerticalSpacialText(drawer);
            }

            // 
            // additional data for Export
            //
            if (Width < 0.01)
            {
                // These assignments change the arguments, not the fields, so only the export size
                // receives the 1.05-scaled measured size.
                Width = 1.05 * drawer.TextWidth_cm(s, enfont);
                if (HorAlign > 0) moveXexportcentralRightAlignment = true;
            }
            if (Height < 0.01) Height = 1.05 * drawer.TextHeight_cm(s, enfont);
            Wwidth_cm = Width;
            Wheight_cm = Height;
        }

        public void arrangeVerticalSpacialText(C_Draw drawer)
        {
            // Counts lines split on '~' and '\n'. With Height 1.0, a "T" height th of 0.3 and n =
            // 2, the first line offset is (1.0 - 0.6) / 3 ≈ 0.133 and the line spacing is 0.133 +
            // 0.285 - 0.03 ≈ 0.388.
            int n = s.Split(new char[] { '~', '\n' } ).Length;
            if (n <= 0) n = 1;

            double th = drawer.TextHeight_cm("T", enfont);

            dYFirstLineSpecialText = (Height - th * n) / (n + 1);

            LineSpacingSpecialText = dYFirstLineSpecialText + 0.95 * th - 0.03;
        }

        void init_BalkenText(double Value, Brush brush, bool coLeft)
        {
            AdditionalData = new Output_BalkenText();

            ((Output_BalkenText)AdditionalData).Value = Value;
            ((Output_BalkenText)AdditionalData).brush = brush;

            ((Output_BalkenText)AdditionalData).coLeftOriented = coLeft;
        }
        //
        // methods
        //
        public override void Draw(C_Draw drawer)
        {
            if (!coDraw) return;

            string s1 = "";
            string s2 = "";
            bool coDispose;
            Brush useBrushFont;

            // Only the first "!!" splits. "Total!!12.5" draws "Total" with HorAlign and "12.5"
            // right-aligned (align 2) in the same box.
            if (s.Contains("!!"))
            {
                int ii = s.IndexOf("!!");
                s1 = s.Substring(0, ii);
                s2 = s.Substring(ii + 2);
            }
            else s1 = s;

            if (colorBKG != Color.Empty)
            {
                // A prepared brush takes precedence over creating a fill from colorBKG.
                if (brushBKG != null) drawer.FillRectangle(XGlob, YGlob, Width, Height, brushBKG);
                else                  drawer.FillRectangle(XGlob, YGlob, Width, Height, colorBKG);
            }
            if (codrawRect) drawer.Rectangle(XGlob, YGlob, Width, Height);

            // Only a brush created here is disposed at the end. Shared brushes such as brushFont
            // and Brushes.Black must not be.
            coDispose = false;
            useBrushFont = Brushes.Black;
            if (colorFont != Color.Empty)
            {
                if (brushFont != null) useBrushFont = brushFont;
                else
                {
                    useBrushFont = new SolidBrush(colorFont);
                    coDispose = true;
                }
            }

            if (AdditionalData != null)
            {
                //
                // BalkenText
                //
                if (((Output_BalkenText)AdditionalData).coLeftOriented)
                {
                    drawer.FillRectangle(XGlob + Width - ((Output_BalkenText)AdditionalData).height - 0.05, YGlob + ((Output_BalkenText)AdditionalData).dy, ((Output_BalkenText)AdditionalData).height, ((Output_BalkenText)AdditionalData).width, ((Output_BalkenText)AdditionalData).brush);
                    drawer.Text(XGlob + Width - ((Output_BalkenText)AdditionalData).height - 0.1, YGlob + 0.5 * Height, Height, s1, 2, 1, enfont, useBrushFont);
                }
                else
                {
                    drawer.FillRectangle(XGlob + 0.05, YGlob + ((Output_BalkenText)AdditionalData).dy, ((Output_BalkenText)AdditionalData).height, ((Output_BalkenText)AdditionalData).width, ((Output_BalkenText)AdditionalData).brush);
                    drawer.Text(XGlob + ((Output_BalkenText)AdditionalData).height + 0.1, YGlob + 0.5 * Height, Height, s1, 0, 1, enfont, useBrushFont);
                }
            }   
            else if (SpecialText)
            {
                drawer.TextSpecial(XGlob, YGlob + dYFirstLineSpecialText + 0.03, Height, Width, s1, enfont, HorAlign, LineSpacingSpecialText);
                if (s2 != "") drawer.TextSpecial(XGlob, YGlob + dYFirstLineSpecialText,          Height, Width, s2, enfont, 2,        LineSpacingSpecialText);
            }
            else
            {
                // A box width selects the overload that aligns within the box. Otherwise the text
                // is aligned relative to the anchor point alone.
                if (Width > 0.0001)
                {
                    drawer.Text(XGlob, YGlob, Height, Width, s1, HorAlign, VertAlign, enfont, useBrushFont);
                    if (s2 != "") drawer.Text(XGlob, YGlob, Height, Width, s2, 2, VertAlign, enfont, useBrushFont);
                }
                else
                {
                    drawer.Text(XGlob, YGlob, Height, s1, HorAlign, VertAlign, enfont, useBrushFont);
                    if (s2 != "") drawer.Text(XGlob, YGlob, Height, s2, 2, VertAlign, enfont, useBrushFont);

                }
            }

            if (coDispose) useBrushFont.Dispose();
        }

        //
        // Export Excel
        //
        public override void ExportExcel(ref int nrRow, ref int nrCol)
        {
        }

        //
        // Export Word
        //
        public override void ExportWord() 
        {
            if (SC_Output.coASPOSE)
            {
                SC_Output.addObjectInBox(this);
            }
        }
 
    }
}

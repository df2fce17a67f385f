/*
 * Places an output element on paginated output and converts its position for drawing. Organize
 * reads the shared cursor yGlob from C_OutputPredefined, may start a new page, sets XGlob/YGlob,
 * advances the cursor by Height and adds the element to the current page's draw list. Draw,
 * ExportExcel and ExportWord do nothing here and are left to subclasses. Organize must run before
 * GetRectangleDrawn, because GetRectangleDrawn reads the global coordinates it sets.
 */
using System;

namespace RS_Output
{
using System.Windows.Forms;

using System.Drawing;


public class Output_Base
{
    #region Variables

    public double X;
    public double Y = 0.0;
    public double Width;
    public double Height;

    // die globalen Koordinaten der Seite gehören nicht hierher
    public Double XGlob = 0.0;
    public Double YGlob = 0.0;

    public double dYTop = 0;

    public bool ConnectWithNext = false;
    public bool NewPageBefore = false;

    public bool codrawRect;

    public bool HCellMergeFirst;
    public bool HCellMergePrevious;
    public bool VCellMergeFirst;
    public bool VCellMergePrevious;

    public bool coDraw = true;

    public int HorAlign;
    public int VertAlign;

    #region Attribues

    public object oData = null;

    public Color colorBKG = Color.Empty;
    public Brush brushBKG = null;

    #endregion

    #endregion


    #region Funktionen

    #region virtuell

    public virtual void Organize(bool paginated, Double dYnext,
                                 C_OutputPredefined OutputPredefined)
    {
        NewPageBefore = false;

        YGlob = OutputPredefined.yGlob;
        // The dYTop gap is added only when the page already holds content, so an element at the
        // top of a fresh page gets no gap.
        if (!OutputPredefined.FullPaperSpaceFree()) YGlob = YGlob + dYTop;

        if (paginated)
        {
            #region Neues Kapitel auf neuer Seite

            // neues Kapitel darf immer nur in seitenlogik erfolgen.
            // sonst Fehler, da die Totalen dann bereits berechnet wurden
            if (SC_Output.paperSettings.NewTopicNewPage.Val)
                if (this is Output_Text) 
                    if (((Output_Text)this).isNewTopic) 
                        if (OutputPredefined.CreatePage()) YGlob = OutputPredefined.yGlob;
                        
            #endregion

            double h = Height;
            // When linked to the next element, both heights are reserved together only if they fit
            // on one printable page. For example, Height 2 and dYnext 3 on a 25 page give h = 5.
            if (ConnectWithNext)
            {
                if (dYnext + h < OutputPredefined.paper.HeightPrinablePageCm)
                    h = h + dYnext;
            }


            // The cursor is written back first so ControlNextPage tests the space from this
            // element's top. If it breaks the page, the cursor is taken from the new page.
            OutputPredefined.yGlob = YGlob;
            bool dum = false;
            OutputPredefined.ControlNextPage(h, ref dum);
            if (dum) YGlob = OutputPredefined.yGlob;
            NewPageBefore = dum;
        }
        // The cursor advances by Height, not h, so a linked next element starts directly below
        // this one.
        OutputPredefined.yGlob = YGlob + Height;
        XGlob = X;

        // Seitenliste setzen
        OutputPredefined.actPage.listDraw.Add(this);

        return;
    }

    public virtual void Draw(C_Draw drawer)
    {
        return;
    }

    public virtual void ExportExcel(ref int nrRow, ref int nrCol)
    {
        return;
    }

    public virtual void ExportWord()
    {
        return;
    }

    #endregion

    #region wird meist nicht überschrieben

    public virtual void GetRectangleDrawn(C_Draw drawer,
                                          out int X, out int Y,
                                          out int Width_, out int Height_)
    {
        // These values stand when the element lies outside the drawer's vertical range.
        X = -10; Y = -10; Width_ = 0; Height_ = 0;
        if (drawer.InRange(YGlob, YGlob + Height))
        {
            X = drawer.iX(XGlob);
            Y = drawer.iY(YGlob);
            Width_ = drawer.iXY(Width);
            Height_ = drawer.iXY(Height);
        }
        return;
    }

    public void setColorBKG(Color col)
    {
        colorBKG = col;
        // Only these three colours select a brush; any other colour leaves brushBKG as it was.
        if (colorBKG == SC_Output.OutputOptions.ColorBkgTables.Val)
            brushBKG = SC_Output.brushTableHeadings;
        else if (colorBKG == SC_Output.OutputOptions.ColorBkgTopic.Val)
            brushBKG = SC_Output.brushBkgTopic;
        else if (colorBKG == Color.LightGray)
            brushBKG = Brushes.LightGray;
    }

    #endregion

    #endregion

} // eof Output_Base
} // eof namespace RS_Output

using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using UserForms;

namespace BranoRia
{
  public class Output_Base
  {
    public double X; // left position in paperM
    public double Width;  // only border;
    public double Height;

    public double XGlob;  // position in png, if whole fit to the height of a printed page then YGlob = YGlob

    public double YGlob;


    public double Y = 0.0;  // if whole paper has to be shown on slide Y=YGlob

    public double dYTop = 0.0;


    public bool ConnectWithNext = false;   // if paginated=true and ConnectWithNext=false and the next element
    // does not fit onto the page and the height of the current element is the higher as the printed page space
    // then ConnectWithNext=true


    public object oData = null;

    /// <summary>
    /// Places the element vertically on the global output, moving it to a new page when pagination
    /// requires, then advances the shared yGlob past its own height.
    /// </summary>
    public virtual void Organize(bool paginated, object Onext, C_OutputPredefined OutputPredefined)
    {
      // object plate are topics like Table,Text , Plot, livepreview, Image etc.
      YGlob = OutputPredefined.yGlob;
      // The gap above an element is skipped at the top of a fully free page.
      if (!OutputPredefined.FullPaperSpaceFree()) YGlob += dYTop;
      if (paginated)
      {
        if (OutputPredefined.settings.NewTopicNewPage.Val)
        {
          if (this is Output_Text)
          { //new page by new table
            // With NewTopicNewPage set, an Output_Text with nrSpecial 2 starts a new page unless
            // the current page is still empty.
            if ((this as Output_Text).nrSpecial == 2)
            {
              if (OutputPredefined.NextPageIfNotEmptyPage()) YGlob = OutputPredefined.yGlob;
            }
          }
        }
        double Height_ = Height;
        // A connected element is kept together with the next one only if both fit on a single
        // printable page; otherwise this element is placed on its own.
        if (ConnectWithNext && Onext != null)
        {
          double dhNext = (Onext as Output_Base).dYTop + (Onext as Output_Base).Height;
          if (dhNext + Height_ < OutputPredefined.paper.HeightPrinablePageCm)
          { Height_ += dhNext; }
        }


        OutputPredefined.yGlob = YGlob;
        bool isNP = false;
        OutputPredefined.ControlNextPage(Height_, ref isNP);
        if (isNP) YGlob = OutputPredefined.yGlob;
      }

      // The reserved height may include the next element, but yGlob advances only by this
      // element's own height, so the next element is laid out directly after it.
      OutputPredefined.yGlob = YGlob + Height;

      XGlob = X;


    }
    public virtual void Draw(C_Draw drawer)
    {

    }

    /// <summary>
    /// An element outside the drawer's visible range reports an empty rectangle at (-10, -10).
    /// </summary>
    public virtual void GetRectangleDrawn(C_Draw drawer, out int X, out int Y, out int Width_, out int Height_)
    {
      X = -10;
      Y = -10;
      Width_ = 0;
      Height_ = 0;
      if (drawer.InRange(YGlob, YGlob + Height))
      {
        X = drawer.iX(XGlob);
        Y = drawer.iY(YGlob);
        Width_ = drawer.iXY(Width);
        Height_ = drawer.iXY(Height);
      }
    }
  }

  public class Output_Line : Output_Base
  {
    private enumPen enpen= enumPen.p025Black;
    public Output_Line(double X,double Y,double dX, double dY)
    {
      init(X, Y, dX, dY);
  
    }

    public Output_Line(double X, double Y, double dX, double dY, enumPen enpen)
    {
      init(X, Y, dX, dY);
      this.enpen = enpen;

    }

    public void init(double X, double Y, double dX, double dY)
    {
      this.X = X; XGlob = X;
      this.Y = Y;
      dYTop = 0.0f;
      Width = dX;
      Height = dY;
    }

    public override void Draw(C_Draw drawer)
    {
      drawer.Line(XGlob, YGlob, XGlob + Width, YGlob + Height, enpen);
    }


  }

  public class Output_Image : Output_Base
  {
    private System.Drawing.Image img;

    public Output_Image(double X,double Y,double dYTop,double Width,double Height, Image img)
    {
        this.img = img;
        init(X, Y, dYTop, Width, Height);

    }

    private void init(double X,double Y,double dYTop,double Width,double Height)
    {
      this.X = X; XGlob = X;
      this.Y = Y;
      this.dYTop= dYTop;
      // A width or height near zero means the image's own physical size is used, and both
      // dimensions are replaced, not just the zero one.
      if (Width < 0.0001 || Height < 0.0001)
      {
        this.Width = img.PhysicalDimension.Width/1000F;
        this.Height = img.PhysicalDimension.Height/1000F;
      }
      else
      {
        this.Width = Width;
        this.Height = Height;
        
      }
    }

    public override void Draw(C_Draw drawer)
    {
      if (drawer.InRange(YGlob, YGlob + Height))
      {
        drawer.drawImage(XGlob, YGlob, Width, Height, img);
      }
    }
  }
}

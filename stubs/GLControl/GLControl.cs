// Stand-in for OpenTK.GLControl, the Windows Forms control of the OpenTK.GLControl package, which is not served here
// (OpenTK 2.0.0 is). It holds only what the 3D view calls beyond UserControl's own members: VSync, MakeCurrent and
// SwapBuffers. It makes a real OpenGL context on its own window with OpenTK 2.0's platform classes: on Windows on the
// window handle; under Mono's X11 driver on the X window, which is created with the GLX visual of the context's mode,
// so that Mesa (also under Xvfb) draws into it.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Platform;

namespace OpenTK
{
  public class GLControl : UserControl
  {
    // Mono's X11 driver of System.Windows.Forms; null on Windows
    static readonly Type x11 = X11Driver();

    IntPtr visualInfo;
    IWindowInfo window;
    IGraphicsContext context;
    bool vsync;

    public GLControl()
    {
      SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
      DoubleBuffered = false;
    }

    public bool VSync
    {
      get { return vsync; }
      set { vsync = value; if (context != null) context.SwapInterval = value ? 1 : 0; }
    }

    public void MakeCurrent()
    {
      context.MakeCurrent(window);
    }

    public void SwapBuffers()
    {
      context.SwapBuffers();
    }

    static Type X11Driver()
    {
      FieldInfo driver = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI")?.GetField("driver", BindingFlags.Static | BindingFlags.NonPublic);
      Type type = driver?.GetValue(null)?.GetType();
      return type?.Name == "XplatUIX11" ? type : null;
    }

    static object X11Field(string name)
    {
      return x11.GetField(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
    }

    protected override void CreateHandle()
    {
      Toolkit.Init(new ToolkitOptions { Backend = PlatformBackend.PreferNative });
      if (x11 == null) { base.CreateHandle(); return; }
      // OpenTK picks the GLX visual of the default mode as it makes the context; the X window is then made with it
      IntPtr display = (IntPtr)X11Field("DisplayHandle"), root = (IntPtr)X11Field("RootWindow");
      int screen = (int)X11Field("ScreenNo");
      context = new GraphicsContext(GraphicsMode.Default, Utilities.CreateX11WindowInfo(display, screen, root, root, IntPtr.Zero));
      XVisualInfo template = new XVisualInfo { VisualID = context.GraphicsMode.Index.Value };
      int count;
      visualInfo = XGetVisualInfo(display, (IntPtr)1 /* VisualIDMask */, ref template, out count);
      IntPtr visual = Marshal.PtrToStructure<XVisualInfo>(visualInfo).Visual;
      FieldInfo customVisual = x11.GetField("CustomVisual", BindingFlags.Static | BindingFlags.NonPublic);
      FieldInfo customColormap = x11.GetField("CustomColormap", BindingFlags.Static | BindingFlags.NonPublic);
      customVisual.SetValue(null, visual);
      customColormap.SetValue(null, XCreateColormap(display, root, visual, 0 /* AllocNone */));
      try { base.CreateHandle(); }
      finally { customVisual.SetValue(null, IntPtr.Zero); customColormap.SetValue(null, IntPtr.Zero); }
    }

    protected override void OnHandleCreated(EventArgs e)
    {
      if (x11 == null)
      {
        window = Utilities.CreateWindowsWindowInfo(Handle);
        context = new GraphicsContext(GraphicsMode.Default, window);
      }
      else window = Utilities.CreateX11WindowInfo((IntPtr)X11Field("DisplayHandle"), (int)X11Field("ScreenNo"), Handle, (IntPtr)X11Field("RootWindow"), visualInfo);
      context.MakeCurrent(window);
      context.LoadAll();
      context.SwapInterval = vsync ? 1 : 0;
      base.OnHandleCreated(e);
    }

    protected override void OnHandleDestroyed(EventArgs e)
    {
      base.OnHandleDestroyed(e);
      if (context != null) { context.Dispose(); context = null; }
      if (window != null) { window.Dispose(); window = null; }
    }

    protected override void OnResize(EventArgs e)
    {
      if (context != null) context.Update(window);
      base.OnResize(e);
    }

    [StructLayout(LayoutKind.Sequential)]
    struct XVisualInfo
    {
      public IntPtr Visual;
      public IntPtr VisualID;
      public int Screen;
      public int Depth;
      public int Class;
      public IntPtr RedMask, GreenMask, BlueMask;
      public int ColormapSize;
      public int BitsPerRgb;
    }

    [DllImport("libX11.so.6")]
    static extern IntPtr XGetVisualInfo(IntPtr display, IntPtr vinfo_mask, ref XVisualInfo vinfo_template, out int nitems);

    [DllImport("libX11.so.6")]
    static extern IntPtr XCreateColormap(IntPtr display, IntPtr window, IntPtr visual, int alloc);
  }
}

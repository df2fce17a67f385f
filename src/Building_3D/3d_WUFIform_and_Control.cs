using System.Drawing.Imaging;
using System.Windows.Forms;

using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;


using BranoRia;

using RS_Forms;

using EvreNia;

namespace Building_3D
{
}

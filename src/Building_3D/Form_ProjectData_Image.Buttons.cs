using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using BranoRia;
using OpenTK.Graphics.OpenGL;
using PixelFormat = System.Drawing.Imaging.PixelFormat;

namespace Building_3D
{
	/// <summary>
	/// The buttons of the project image page: an image from a file, or the picture the 3D view
	/// shows now.
	/// </summary>
	public partial class Form_ProjectData_Image
	{
		private void button1_Click(object sender, EventArgs e)
		{
			if (openFileDialog1.ShowDialog() != DialogResult.OK) return;
			try
			{
				// The file stays free: the image is copied out of the stream it was read from.
				using (Image im = Image.FromFile(openFileDialog1.FileName)) setProjectImage(new Bitmap(im));
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, SC_D.tr("Error"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		private void button_getActualImage_Click_1(object sender, EventArgs e)
		{
			Control c = SC_ProgData.formOGL.OGL.OGLControl;
			if (c.Width <= 0 || c.Height <= 0) return;
			SC_ProgData.formOGL.OGL.OGLControl.MakeCurrent();
			// The view is drawn once with a white background for the picture and then in its own colour again.
			Color background = SC_ProgData.formOGL.OGL.ColorBackGround;
			if (dpd.coWhiteBackground.Val) SC_ProgData.formOGL.OGL.ColorBackGround = Color.White;
			c.Refresh();
			Bitmap bmp = new Bitmap(c.Width, c.Height, PixelFormat.Format24bppRgb);
			BitmapData bd = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
			// OpenGL rows start at the bottom; the bitmap is flipped after reading.
			GL.ReadPixels(0, 0, bmp.Width, bmp.Height, OpenTK.Graphics.OpenGL.PixelFormat.Bgr, PixelType.UnsignedByte, bd.Scan0);
			bmp.UnlockBits(bd);
			SC_ProgData.formOGL.OGL.ColorBackGround = background;
			c.Invalidate();
			bmp.RotateFlip(RotateFlipType.RotateNoneFlipY);
			setProjectImage(bmp);
		}

		private void setProjectImage(Image im)
		{
			dpd.Image_Project.image = im;
			dpd.Image_Project.barrImg = null;
			setImage();
			SC_D.DataChangedNotify(this, dpd.Image_Project);
			SC_D.Data_Changed();
		}
	}
}

/*
 * Stores 3D polygons as lists of copied points, turns tessellation callbacks into flat triangle
 * lists on each polygon, and draws them with OpenTK. OnTessBegin records the primitive mode and
 * resets the vertex counter. OnTessVertex then keeps a sliding window of the last three vertices
 * and appends triangles to polyAct, which must point at the target polygon before the callbacks
 * run. DrawOGL fills the stored triangles when asked and always outlines each polygon's closed
 * edge loop.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using OpenTK.Graphics.OpenGL;
using System.Drawing;

#region
namespace ZENRORIO
{

	public partial class C_OGLdraw

	{
		

		private int vertexNum = 0;
		/// <summary>
		/// Three xyz triples, newest at indices 0-2; each vertex callback shifts the older ones up
		/// by three.
		/// </summary>
		private double[] vertices = new double[9];
		private c_point v0 = new c_point();
		public ArrayList List_Polygons = new ArrayList();





		private uint triangleMode;


		private c_polygon polyAct;

		public void ClearAll()
		{
			List_Polygons.Clear();
		}

		public void AddPolygon(params c_point[] points)

		{

			List_Polygons.Add(new c_polygon());
			c_point pp;
			var actpol = (c_polygon)List_Polygons[List_Polygons.Count - 1];
			for (var i = 0; i < points.Length; i++)
			{
				pp = new c_point(points[i].x, points[i].y, points[i].z);
				actpol.List_Points.Add(pp);
			}

		}

		public void AddPolygon(double[] xx, double[] yy, double[] zz)

		{
			var actpol = new c_polygon();
			c_point pp;
			for (var i = 0; i < xx.Length; i++)
			{
				pp = new c_point(xx[i], yy[i], zz[i]);
				actpol.List_Points.Add(pp);
			}
			List_Polygons.Add(actpol);

		}



		private void OnTessVertex(IntPtr data)

		{

			//Коррекция дерганых вызовов, подробности: http://bytes.com/topic/c-sharp/answers/716105-openglnet-razzle-dazzle

			for (var p = 5; p >= 0; p--)

				vertices[p + 3] = vertices[p];



			// The loop above moves indices 0..5 to 3..8 from the top down, so nothing is
			// overwritten before it is moved. This copy then puts the newest vertex at 0..2,
			// making p1 the newest, p2 the previous and p3 the one before that.
			Marshal.Copy(data, vertices, 0, 3);

			var p1 = new c_point(vertices[0], vertices[1], vertices[2]);

			var p2 = new c_point(vertices[3], vertices[4], vertices[5]);

			var p3 = new c_point(vertices[6], vertices[7], vertices[8]);

			// vertexNum is 1 only for the first vertex after OnTessBegin, so v0 keeps that vertex
			// for later fan triangles.
			if (vertexNum == 1)

			{

				v0.x = vertices[0];

				v0.y = vertices[1];

				v0.z = vertices[2];



			}



			switch (triangleMode)

			{

				case 4: // GL_TRIANGLES


					{

						// A triangle is complete when vertexNum is a multiple of three, e.g. on
						// vertices 3, 6 and 9.
						if (vertexNum % 3 == 0)

						{

							polyAct.Triangles.Add(new c_point(p1));

							polyAct.Triangles.Add(new c_point(p2));

							polyAct.Triangles.Add(new c_point(p3));

						}

					}

					break;



				case 6: // GL_TRIANGLE_FAN

					// From the third vertex on, each new vertex forms a triangle with hub v0 and
					// the previous vertex.
					if (vertexNum > 2)

					{

						polyAct.Triangles.Add(new c_point(v0));

						polyAct.Triangles.Add(new c_point(p1));

						polyAct.Triangles.Add(new c_point(p2));



					}

					break;



				case 5: // GL_TRIANGLE_STRIP

					// From the third vertex on, each new vertex forms a triangle with the two
					// before it.
					if (vertexNum > 2)

					{

						polyAct.Triangles.Add(new c_point(p1));

						polyAct.Triangles.Add(new c_point(p2));

						polyAct.Triangles.Add(new c_point(p3));

					}

					break;

			}



			vertexNum++;

		}



		private void OnTessBegin(uint mode)

		{

			triangleMode = mode;
			vertexNum = 1;

			CsGL.OpenGL.OpenGL.glBegin(mode);

		}






		private void OnTessEnd()

		{

			CsGL.OpenGL.OpenGL.glEnd();

		}



		public void BreakIntoTriangles()

		{

			foreach (c_polygon pp0 in List_Polygons)
				BreakIntoTriangles(pp0);

		}

		public void DrawOGL(c_polygon pol, bool coOpaque)

		{
			int i;
			if (coOpaque)

				if (pol.Triangles.Count > 0)

				{
					// Culling is off during the fill so triangles show whatever their winding,
					// then restored.
					GL.Disable(EnableCap.CullFace);

					GL.Color3(Color.DarkGreen);
					GL.Begin(BeginMode.Triangles);


					// Reads triples, so the Triangles count is expected to be a multiple of three.
					for (i = 0; i < pol.Triangles.Count; i = i + 3)

					{

						var p1 = (c_point)pol.Triangles[i];

						var p2 = (c_point)pol.Triangles[i + 1];

						var p3 = (c_point)pol.Triangles[i + 2];

						GL.Vertex3(p1.x, p1.y, p1.z);

						GL.Vertex3(p2.x, p2.y, p2.z);

						GL.Vertex3(p3.x, p3.y, p3.z);

					}
					GL.End();
					GL.Enable(EnableCap.CullFace);
				}
			GL.Color3(Color.Gray);
			var nMax = (pol.List_Points).Count;
			// With 4 points this draws edges 0-1, 1-2, 2-3 and, at i == nMax, 3-0 to close the
			// loop.
			for (i = 1; i <= nMax; i++)
			{
				c_point p1 = (c_point)pol.List_Points[i - 1];
				c_point p2;
				if (i == nMax) p2 = (c_point)pol.List_Points[0];
				else p2 = (c_point)pol.List_Points[i];
				GL.LineWidth(2.0f);
				GL.Begin(BeginMode.Lines);
				GL.Vertex3(p1.x, p1.y, p1.z);
				GL.Vertex3(p2.x, p2.y, p2.z);
				GL.End();
				GL.LineWidth(1.0f);
			}

		}

		public void DrawOGL(bool coOpaque)

		{

			foreach (c_polygon pol in List_Polygons)

			{



				DrawOGL(pol, coOpaque);

			}

		}

	}
	public class c_point
	{

		public double x;

		public double y;

		public double z;
		public c_point(double x, double y, double z)

		{

			this.x = x;

			this.y = y;

			this.z = z;

		}

		public c_point(c_point pp)

		{

			x = pp.x;

			y = pp.y;

			z = pp.z;

		}

		public c_point()

		{

		}

	}

	public class c_polygon

	{

		public ArrayList List_Points = new ArrayList();



		/// <summary>
		/// Flat vertex list, three consecutive entries per triangle.
		/// </summary>
		public ArrayList Triangles = new ArrayList();



	}

}
#endregion

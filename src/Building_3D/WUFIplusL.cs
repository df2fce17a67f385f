/*
 * Holds the settings of a film result diagram and draws outlined polygons with OpenGL.
 * d_FilmDiagram keeps the left and optional right axis ranges, with values stored in SI and a
 * separate display unit. It also keeps a list of curves built from grouped arguments, mirrors
 * itself and its curves as tree nodes, and checks its axes. C_OGLdraw stores copies of polygons
 * and has each c_polygon split into triangles by an external tessellation routine. It then draws
 * them through OpenTK. BreakIntoTriangles_ must run before DrawOGL, or only the outlines appear.
 */
namespace Building_3D;

using BranoRia;
using RS_Film;
using RS_Forms;
using EvreNia;
using TallaNia;
using RS_Output;
using System;
using System.Collections;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public class d_FilmDiagram : C_Basic
{
	public string descrLeft_;
	public String_N Name = new String_N("");
	public string descr_Right = "";
	public UNITid NumUnitX = (UNITid)0;
	public String_NV Amin = new String_NV("Minimal value", (UNITid)0, 0d, 10, -1e+20, 1e+20);
	public String_NV Amax = new String_NV("Maximal value", (UNITid)0, 0d, 10, -1e+20, 1e+20);
	public String_NV dA = new String_NV("Increment", (UNITid)0, 1d, 10, 1d, 1e+20);
	public String_NV AminR = new String_NV("Minimal value, right axis", (UNITid)0, 0d, 10, -1e+20, 1e+20);
	public String_NV AmaxR = new String_NV("Maximal value, right axis", (UNITid)0, 0d, 10, -1e+20, 1e+20);
	public String_NV dAR = new String_NV("Increment, right axis", (UNITid)0, 1d, 10, 1d, 1e+20);
	public String_NV dXA = new String_NV("Increment thickness", (UNITid)16, 10d, 6, 1d, 50000d);
	public String_NV Amin2 = new String_NV("Minimal value", (UNITid)24, 0d, 10, 0d, 1e+20);
	public String_NV Amax2 = new String_NV("Maximal value", (UNITid)24, 100d, 10, 0d, 1e+20);
	public String_NV dA2 = new String_NV("Increment", (UNITid)24, 10d, 20, 1d, 1e+20);
	public Bool_N RightAxis = new Bool_N(false);
	public Int_NV Unit_WaterContent = new Int_NV("Unit", 1, SC_ProgData.indexList_UnitWaterContent, (int[])null);
	public List_TcurveFilm ListCurvesFilm = new List_TcurveFilm();
	public bool ZeroBased = false;
	public LinkedTreeNode TN = null;

	/// <summary>
	/// Each axis value is stored in SI through setValue_SI, and then Change_UNITid switches only
	/// the unit it is shown in, so callers pass SI numbers together with the display unit.
	/// </summary>
	public void Init(
		string Name,
		string descrLeft,
		double Amin,
		double Amax,
		double dA,
		UNITid NumUnitY,
		UNITid NumUnitdY,
		UNITid NumUnitX,
		bool ZeroBased,
		bool RightAxisAsLeftAxis)
	{
		this.Name.s = SC_D.tr(Name);
		this.descrLeft_ = SC_D.tr(descrLeft);
		this.NumUnitX = NumUnitX;
		this.Amin.setValue_SI(Amin);
		((C_BaseData_N)this.Amin).Change_UNITid(NumUnitY);
		this.Amax.setValue_SI(Amax);
		((C_BaseData_N)this.Amax).Change_UNITid(NumUnitY);
		this.dA.setValue_SI(dA);
		((C_BaseData_N)this.dA).Change_UNITid(NumUnitdY);
		// This copies the left range to the right axis but leaves RightAxis false, so dataOK does
		// not check the right axis until InitRightAxis turns it on.
		if (RightAxisAsLeftAxis)
		{
			this.AminR.setValue_SI(Amin);
			((C_BaseData_N)this.AminR).Change_UNITid(NumUnitY);
			this.AmaxR.setValue_SI(Amax);
			((C_BaseData_N)this.AmaxR).Change_UNITid(NumUnitY);
			this.dAR.setValue_SI(dA);
			((C_BaseData_N)this.dAR).Change_UNITid(NumUnitdY);
		}
		this.ZeroBased = ZeroBased;
	}

	/// <summary>
	/// Turns the right axis on and sets its range the same way Init sets the left one. The
	/// description is stored as given, without going through SC_D.tr.
	/// </summary>
	public void InitRightAxis(
		string descrRight,
		double Amin,
		double Amax,
		double dA,
		UNITid NumUnitY,
		UNITid NumUnitdY)
	{
		this.RightAxis.Val = true;
		this.descr_Right = descrRight;
		this.AminR.setValue_SI(Amin);
		((C_BaseData_N)this.AminR).Change_UNITid(NumUnitY);
		this.AmaxR.setValue_SI(Amax);
		((C_BaseData_N)this.AmaxR).Change_UNITid(NumUnitY);
		this.dAR.setValue_SI(dA);
		((C_BaseData_N)this.dAR).Change_UNITid(NumUnitdY);
	}

	/// <summary>
	/// Reads oo in groups of four: name (string), result kind (int) and two Colors, and makes one
	/// curve per group. For example, ("T", 1, Color.Red, Color.Blue) adds one curve. A length that
	/// is not a multiple of four runs past the array end, and a wrong type fails its cast.
	/// </summary>
	public void AddCurve(params object[] oo)
	{
		int num = oo.Length;
		int index = 0;
		while (index < num)
		{
			object[] objArray = oo;
			int num2 = index;
			index = checked(num2 + 1);
			string name = (string)objArray[num2];
			object[] objArray2 = oo;
			int num3 = index;
			index = checked(num3 + 1);
			int kind = (int)objArray2[num3];
			object[] objArray3 = oo;
			int num4 = index;
			index = checked(num4 + 1);
			Color fromARGB = (Color)objArray3[num4];
			object[] objArray4 = oo;
			int num5 = index;
			index = checked(num5 + 1);
			Color color = (Color)objArray4[num5];
			TcurveFilm tcurveFilm = new TcurveFilm((object)fromARGB, (object)color, 3);
			tcurveFilm.Name.s = SC_D.tr(name);
			tcurveFilm.KindResult = kind;
			((ArrayList)this.ListCurvesFilm).Add((object)tcurveFilm);
		}
	}

	/// <summary>
	/// Casts the stored entry back to TcurveFilm. The ArrayList indexer throws for an index outside
	/// 0..Count-1.
	/// </summary>
	public TcurveFilm CurveFilm(int index) 
	{
		return 
			(TcurveFilm)((ArrayList)this.ListCurvesFilm)[index];
	}

	/// <summary>
	/// Creates the node only once and afterwards only changes its text, so the same node object
	/// stays where it already sits in the tree.
	/// </summary>
	public void actualizeTreeNode()
	{
		string str = SC_D.tr("Diagram") + ": " + this.Name.s;
		if (this.TN == null)
			this.TN = new LinkedTreeNode(str, (object)this, (short)0, (sbyte)0);
		else
			((TreeNode)this.TN).Text = str;
	}

	public void setTreeNode(TreeNodeCollection TNparent)
	{
		this.actualizeTreeNode();
		// Removing before adding lets repeated calls move the node to the end without duplicating
		// it. The children are cleared and then rebuilt from the current curve list.
		TNparent.Remove((TreeNode)this.TN);
		((TreeNode)this.TN).Nodes.Clear();
		TNparent.Add((TreeNode)this.TN);
		((TreeNode)this.TN).BackColor = ((TreeNode)this.TN).TreeView.BackColor;
		int num = 0;
		while (num < ((ArrayList)this.ListCurvesFilm).Count)
		{
			TcurveFilm tcurveFilm = this.CurveFilm(num);
			tcurveFilm.actualizeTreeNode();
			((TreeNode)this.TN).Nodes.Add((TreeNode)tcurveFilm.TN);
			((TreeNode)tcurveFilm.TN).BackColor = ((TreeNode)tcurveFilm.TN).TreeView.BackColor;
			checked { ++num; }
		}
	}

	/// <summary>
	/// Passes the axis fields, the right-axis flag, the curve list and the water-content unit to
	/// the base implementation. The descriptions, NumUnitX and ZeroBased are not among them.
	/// </summary>
	public override void getObjects(Num_GetObjects NumGetObjects)
	{
		base.getObjects(this.Name,
			this.Amin,
			this.Amax,
			this.dA,
			this.AminR,
			this.AmaxR,
			this.dAR,
			this.dXA,
			this.RightAxis,
			this.ListCurvesFilm,
			this.Amin2,
			this.Amax2,
			this.dA2,
			this.Unit_WaterContent);
	}

	/// <summary>
	/// The right axis is checked only when it is on and the left axis passed, so ertext names the
	/// first failing axis, prefixed with the diagram name.
	/// </summary>
	public bool dataOK(out string ertext)
	{
		bool flag = SC_D.isOK_Axis(out ertext, this.Amin, this.Amax, this.dA);
		if (flag && flag && this.RightAxis.Val)
			flag = SC_D.isOK_Axis(out ertext, this.AminR, this.AmaxR, this.dAR);
		if (!flag)
			ertext = this.Name.s + ": " + ertext;
		return flag;
	}
}

public class List_FilmDiagram : C_BasicArrayList
{
	public override object createObject()
	{
		return (object)new d_FilmDiagram();
	}
}

public class C_OGLdraw
{
	private double[] vertices = new double[9];
	private c_point v0 = new c_point();
	/// <summary>
	/// Holds c_polygon objects in the order they were added.
	/// </summary>
	public ArrayList List_Polygons = new ArrayList();

	public void ClearAll()
	{
		this.List_Polygons.Clear();
	}

	/// <summary>
	/// Each point is copied, so later changes to the caller's c_point objects do not alter the
	/// stored polygon.
	/// </summary>
	public void AddPolygon(params c_point[] points)
	{
		c_polygon c_polygon = new c_polygon();
		int index = 0;
		while (index < points.Length)
		{
			c_point c_point = new c_point(points[index].x, points[index].y, points[index].z);
			c_polygon.List_Points.Add((object)c_point);
			checked { ++index; }
		}
		this.List_Polygons.Add((object)c_polygon);
	}

	/// <summary>
	/// The length of xx sets the point count, so yy and zz must be at least as long.
	/// </summary>
	public void AddPolygon(double[] xx, double[] yy, double[] zz)
	{
		c_polygon c_polygon = new c_polygon();
		int index = 0;
		while (index < xx.Length)
		{
			c_point c_point = new c_point(xx[index], yy[index], zz[index]);
			c_polygon.List_Points.Add((object)c_point);
			checked { ++index; }
		}
		this.List_Polygons.Add((object)c_polygon);
	}

	public void BreakIntoTriangles_()
	{
		foreach (c_polygon list_Polygon in this.List_Polygons)
			list_Polygon.BreakIntoTriangles_();
	}

	/// <summary>
	/// pol.Triangles is a flat list of points read three at a time. The green fill is drawn only
	/// when coOpaque is set and tessellation produced points. Face culling is turned off during the
	/// fill so both sides show, and then turned back on.
	/// </summary>
	public void DrawOGL(c_polygon pol, bool coOpaque)
	{
		if (coOpaque && pol.Triangles.Count > 0)
		{
			OpenTK.Graphics.OpenGL.GL.Disable(OpenTK.Graphics.OpenGL.EnableCap.CullFace);
			OpenTK.Graphics.OpenGL.GL.Color3(Color.DarkGreen);
			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Triangles);
			int num = checked(pol.Triangles.Count - 1);
			int index = 0;
			while (index <= num)
			{
				c_point triangle1 = (c_point)pol.Triangles[index];
				c_point triangle2 = (c_point)pol.Triangles[checked(index + 1)];
				c_point triangle3 = (c_point)pol.Triangles[checked(index + 2)];
				OpenTK.Graphics.OpenGL.GL.Vertex3(triangle1.x, triangle1.y, triangle1.z);
				OpenTK.Graphics.OpenGL.GL.Vertex3(triangle2.x, triangle2.y, triangle2.z);
				OpenTK.Graphics.OpenGL.GL.Vertex3(triangle3.x, triangle3.y, triangle3.z);
				checked { index += 3; }
			}
			OpenTK.Graphics.OpenGL.GL.End();
			OpenTK.Graphics.OpenGL.GL.Enable(OpenTK.Graphics.OpenGL.EnableCap.CullFace);
		}
		// Draws the outline edge by edge. With three points the edges are 0-1, 1-2 and 2-0,
		// because the last point wraps back to index 0.
		OpenTK.Graphics.OpenGL.GL.Color3(Color.Gray);
		int count = pol.List_Points.Count;
		int v_point2 =1;
		while (v_point2 <= count)
		{
			c_point v_point0 = (c_point)pol.List_Points[checked(v_point2 - 1)];
			c_point v_point1;
			if (v_point2 == count)
				v_point1 = (c_point)pol.List_Points[0];
			else
				v_point1 = (c_point)pol.List_Points[v_point2];
			// The width is raised to 2 for each edge and reset to 1 right after, so later drawing
			// keeps the default width.
			OpenTK.Graphics.OpenGL.GL.LineWidth(2f);
			OpenTK.Graphics.OpenGL.GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Lines);
			OpenTK.Graphics.OpenGL.GL.Vertex3(v_point0.x, v_point0.y, v_point0.z);
			OpenTK.Graphics.OpenGL.GL.Vertex3(v_point1.x, v_point1.y, v_point1.z);
			OpenTK.Graphics.OpenGL.GL.End();
			OpenTK.Graphics.OpenGL.GL.LineWidth(1f);
			checked { ++v_point2; }
		}
	}

	public void DrawOGL(bool coOpaque)
	{
		foreach (c_polygon list_Polygon in this.List_Polygons)
			this.DrawOGL(list_Polygon, coOpaque);
	}
}

/// <summary>
/// A plain 3D coordinate. The copy constructor duplicates all three values.
/// </summary>
public class c_point
{
	public double x;
	public double y;
	public double z;

	public c_point()
	{
	}

	public c_point(double x, double y, double z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public c_point(c_point pp)
	{
		this.x = pp.x;
		this.y = pp.y;
		this.z = pp.z;
	}
}

public class c_polygon
{
	public ArrayList List_Points = new ArrayList();
	public ArrayList Triangles = new ArrayList();

	/// <summary>
	/// Feeds every point to the external tessellator between Start and End, after dropping earlier
	/// results. getTriangles returns a count num1 and a pointer to num1*3 doubles. Each triple
	/// becomes one point, so num1 = 6 gives 18 doubles, 6 points and two triangles drawn by
	/// DrawOGL.
	/// </summary>
	public unsafe void BreakIntoTriangles_()
	{
		this.Triangles.Clear();
		double normal_x;
		SC_WUFIplus.ExtTessalation_Start();
		foreach (c_point list_Point in this.List_Points)
			SC_WUFIplus.ExtTessalation_NewVertex(list_Point.x, list_Point.y, list_Point.z);
		SC_WUFIplus.ExtTessalation_Tesselate();
		int num1 = 0;
		IntPtr trianglesHandle = (IntPtr)SC_WUFIplus.ExtTessalation_getTriangles(out num1, out normal_x);
		if (num1 > 0)
		{
			int length = checked(num1 * 3);
			double[] destination = new double[checked(length - 1 + 1)];
			// The doubles are copied into a managed array before ExtTessalation_End runs.
			Marshal.Copy(trianglesHandle, destination, 0, length);
			int num2 = checked(length - 1);
			int index = 0;
			while (index <= num2)
			{
				c_point c_point = new c_point(destination[index], destination[checked(index + 1)], destination[checked(index + 2)]);
				this.Triangles.Add((object)c_point);
				checked { index += 3; }
			}
		}
		SC_WUFIplus.ExtTessalation_End();
	}
}

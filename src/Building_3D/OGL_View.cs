/*
 * Shows a building model in an interactive 3D OpenTK view, where the user picks vertices and
 * polygons with the mouse and edits geometry through a right-click menu. A mouse press picks a
 * point or polygon and updates ListChoosenPoints, ListChoosenPolygons and the Checked flags.
 * setContextMenuStrip then builds menu entries that suit that selection, and
 * contextMenuStrip1_ItemClicked_1 matches the clicked text to open a modal dialog or to edit
 * directly. Public callbacks such as AfterVectorEdited, After1DoubleEdidted and trySetNewPoints
 * take offsets, counts or distances, then add points or build polygons, which are previewed as
 * temporary objects until confirmed as components. Outside selections come in through
 * ObjectSelectedExtern, which sets each polygon's drawKind; drawScene uses drawKind, Checked and
 * the view options to draw everything.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using OpenTK.Graphics.OpenGL;
using BranoRia;

namespace Building_3D
{
  /// <summary>
  /// Picking state (Picking_, NotPicking, coPickingByColor), projection fields and draw helpers are
  /// inherited from OGL_Basic. The two selection lists must stay in step with the Checked flags on
  /// the building's points and polygons, so most handlers clear or refill both together.
  /// </summary>
  public class OGL_View : OGL_Basic
  {
    /// <summary>
    /// The model whose openGL point and polygon lists are picked, edited and drawn;
    /// ObjectSelectedExtern may swap in another building, and AfterBuildingGenerationLoad sets it
    /// to null first so the next selection recentres the view.
    /// </summary>
    public d_Building Building = new d_Building(SC_ProgData.VariantAct);   //for OGL, defines objects and where they have to be built in

    /// <summary>
    /// Points and polygons are not selected together: a point click is handled only when no polygon
    /// is selected, and a polygon click only when no point is selected.
    /// </summary>
    public List_Point ListChoosenPoints = new List_Point();          //Liste von choosenen Points
    /// <summary>
    /// A click on one polygon lists every polygon of its component here, each added only once.
    /// </summary>
    public List_Polygon ListChoosenPolygons = new List_Polygon();    //Liste von choosenen Polygons
    public ArrayList ListTmpObjects = new ArrayList ();              //Liste der TeporÃ¤ren Points, die erst durch Ãœbernahme erzeugt werden
    /// <summary>
    /// Object of the latest ObjectSelectedExtern call that arrived while AcceptObjectSelectedExtern
    /// was false; the delete-components handler resets it and then replays whatever arrived during
    /// the deletion.
    /// </summary>
    private object LastExternObjectNotAccepted = null; //so that catched object notAccepted has more usability

    /// <summary>
    /// Last selection made from outside or by a polygon click; OptionDrawAdjustedComponentsChanged
    /// re-applies it, and DrawPolygons draws the orientations of a zone held here.
    /// </summary>
    private object LastChoosenObject = null;  //object last given from building
    
    /// <summary>
    /// Flat list of vertices, three per triangle, filled by afterTimeStepCalculated and drawn in
    /// translucent gray by drawTrianglesShadow.
    /// </summary>
    public ArrayList TrianglesShadow = new ArrayList ();       //verschattung selektierter Bauteil
    public ArrayList TrianglesShadowLines = new ArrayList();   //only for checking

    //Options for oGL
    public bool PointsVisible = false;    //Option for Points visible
    /// <summary>
    /// When true, every polygon with drawKind below 4 gets the transparency alpha in DrawPolygon,
    /// not only openings and transparent components.
    /// </summary>
    public bool Transparency = false;     //Option for Transparency visible
    /// <summary>
    /// When true, DrawPolygon skips the fill of polygons whose component has ConditionalNotVisible
    /// set.
    /// </summary>
    public bool ConditionalNotVisible = false;  //Option to draw conditional not visible polygons
    /// <summary>
    /// While true, DrawPolygons outlines ListChoosenPoints in selection order; it is set only
    /// around the error box after a failed "Make component of selected vertices".
    /// </summary>
    public bool DrawContourOfSelectedPoints = false;
    /// <summary>
    /// While false, an ObjectSelectedExtern call is only stored in LastExternObjectNotAccepted;
    /// mouse presses and edits clear it so a selection being built here is not overwritten.
    /// </summary>
    public bool AcceptObjectSelectedExtern = true;
    /// <summary>
    /// drawScene draws nothing while this is false; it is cleared while a polygon is created from
    /// vertices.
    /// </summary>
    public bool CoCandraw = true;
    /// <summary>
    /// When false, setContextMenuStrip leaves the menu empty.
    /// </summary>
    public bool CanActivateLocalMenue = true;

    /// <summary>
    /// Optional filter that is asked before a clicked point or polygon changes state; null lets
    /// everything through.
    /// </summary>
    public co_1object CanSelectObject = null;

    //*********************************************************************  
    public OGL_View (OpenTK.GLControl OGLControl)
    {
      // Creates the building's d_OpenGL container before Init. The menu starts empty and is
      // refilled by setContextMenuStrip on each right click; its item clicks, and drop-down clicks
      // added later, all go to contextMenuStrip1_ItemClicked_1.
      Building.openGL = new d_OpenGL();
      Init(OGLControl);
      OGLControl.ContextMenuStrip = new ContextMenuStrip();
      OGLControl.ContextMenuStrip.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked_1);
    }
    //*********************************************************************  
    private bool CanSelectObject_(object o)
    {
      // Returns true when no filter is set, otherwise the filter's answer for o.
      bool Res = true;
      if (CanSelectObject != null) Res = CanSelectObject(o);
      return Res;
    }
    //*********************************************************************     
    public override void Center_(bool coRightButton)
    {
      // Only a right-button centre moves the geometry. When CenterAxis returns true, the polygons
      // are re-triangulated and the window overhangs rebuilt, because both derive from point
      // coordinates.
      if (coRightButton)
      {
        if (Building != null)
        {
          if (Building.openGL.ListPoint.CenterAxis())
          {
            Building.openGL.ListPolygon.BreakIntoTriangles();
            foreach (d_Component DC in Building.ListComponent)
              DC.VisualizeWindowOverhang();


          }
        }
      }
      base.Center_(coRightButton);

      if (Building != null)
      {
        // Projection size is twice the furthest point's distance and at least 12. For example,
        // distance 4 gives 8, raised to 12; distance 9 gives 18; a distance under 0.111 is treated
        // as 10, giving 20.
        Zminmax = Building.openGL.ListPoint.GreatestDistanceToAxisCenter();
        if (Zminmax < 0.111) Zminmax = 10;
        startingProjectionSize = 2 * Zminmax;
      }
      else
      {
        startingProjectionSize = 0;
        Zminmax = 10;
      }
      startingProjectionSize = Math.Max(12, startingProjectionSize);
      projectionSize = startingProjectionSize;
      Invalidate();
    }

    //***********************************************************************
    public void ObjectSelectedExtern(d_Building pBuilding, object o)
    {
      // Runs before the acceptance check, so orphan polygons are removed even when the selection
      // itself is refused.
      if (Building != null) Building.openGL.ListPolygon.removeOrphantPolygons();
      // When refused, o is only remembered; the windows/openings toolbar button is refreshed in
      // either case.
      if (AcceptObjectSelectedExtern)
      {
        LastChoosenObject = o;
        // coDraw is off while drawKinds are rewritten. It is switched back on below, except for a
        // first building, where Center_ is called instead.
        coDraw = false;
        ListChoosenPoints.Clear();
        ListChoosenPolygons.Clear();
        // True when no building was shown before; the view is then centred once the drawKinds are
        // set.
        bool coFirst = Building == null;
        // Option value 2 also colours a zone's polygons whose component names the zone as
        // IdentNrZoneTo, not only as IdentNrZone.
        bool CoVisualHeater = SC_ProgData.Options.OptionsView.ComponentsAdjoinedToZone.Val == 2;
        if (Building != pBuilding)
        {
          Building = pBuilding;
        }
        // Every Checked flag is cleared, so an outside selection shows nothing as picked, except
        // the component polygons re-checked below.
        Building.openGL.ListPolygon.setAllUnChecked();
        Building.openGL.ListPoint.setAllUnChecked();
        ListChoosenPoints.Clear();

        if (o is d_Building)
        {
          Building.SetDrawKindOfPolygons();
        }
        else if (o is d_Zone)
        {
          // Zone: polygons of components in the zone get drawKind 3, other component polygons get
          // 1, and polygons without a component get 0, which DrawPolygon skips entirely.
          d_Zone Zone = (d_Zone)o;
          foreach (d_Polygon P in Building.openGL.ListPolygon)
          {
            if (P.ParentComponent != null)
            {
              if (P.ParentComponent.IdentNrZone.Val == Zone.IdentNr.Val || CoVisualHeater && P.ParentComponent.IdentNrZoneTo.Val == Zone.IdentNr.Val)
              {
                P.drawKind = 3;
              }
              else P.drawKind = 1;
            }
            else P.drawKind = 0;
          }
        }
        else if (o is d_Component)
        {
          d_Component component = (d_Component)o;
          // A component whose Visual is off highlights nothing: every polygon is set to 1.
          if (component.Visual.Val)
          {
            // Visible component: its own rule sets the drawKinds, then its polygons are checked
            // and listed as chosen, so menu actions apply to it.
            component.SetDrawKindOfPolygons(Building);
            foreach (d_ObjectNr objNr in component.ListPolygonNr)
            {
              objNr.Polygon.Checked = true;
              ListChoosenPolygons.Add(objNr.Polygon);
            }
          }
          else
          {
            foreach (d_Polygon P in Building.openGL.ListPolygon) P.drawKind = 1;
          }
        }
        else if( o is int) //int only for needs of colormasters
        { 
          // Integer selections mark polygons by zone class: 1 for heated zones, 2 for attached
          // zones, 3 for components whose two zone numbers are both negative; everything else
          // stays at drawKind 1.
          int res = (int)o;
          foreach (d_Polygon P in Building.openGL.ListPolygon) P.drawKind = 1;
          if (res == 1)//colormaster - Heated zones
          {
            foreach (d_Zone Zone in Building.ListZones) //Zonen von polygons richtig einfÃ¤rben
            {
              if (Zone.isHeatedZone())
              {
                foreach (d_Polygon P in Building.openGL.ListPolygon)
                {
                  if (P.ParentComponent != null)
                  {
                    if (P.ParentComponent.IdentNrZone.Val == Zone.IdentNr.Val) P.drawKind = 3;
                  }
                }
              }
            }
          }
          else if (res == 2)//colormaster - Attached Zones
          {
            foreach (d_Zone Zone in Building.ListZones) //Zonen von polygons richtig einfÃ¤rben
            {
              if (Zone.isAttachedZone())
              {
                foreach (d_Polygon P in Building.openGL.ListPolygon)
                {
                  if (P.ParentComponent.IdentNrZone.Val == Zone.IdentNr.Val) P.drawKind = 3;
                }
              }
            }
          }
          else if (res == 3)//colormaster - cutted meshes
          {
            foreach (d_Polygon P in Building.openGL.ListPolygon)
            {
              if (P.ParentComponent.IdentNrZone.Val < 0 && P.ParentComponent.IdentNrZoneTo.Val < 0) P.drawKind = 3;
            }
          }
        }
        else
        {
          // Any other object type resets every polygon to drawKind 1.
          foreach (d_Polygon P in Building.openGL.ListPolygon) P.drawKind = 1;
        }
        if (coFirst)
        {
          coDraw = false;
          Center_(false);  //to make building visible
        }
        else
        {
          coDraw = true;
          Invalidate();
        }
        Invalidate();
      }
      else LastExternObjectNotAccepted = o;
      set_toolStripButton_WindowsOpenings();

    }

    //**************************************************************************
    public void AfterBuildingGenerationLoad(d_Building bnew)
    {
      // With Building set to null, ObjectSelectedExtern treats the new building as the first one,
      // gives it whole-building drawKinds and recentres the view.
      AcceptObjectSelectedExtern = true;
      Building = null;
      ObjectSelectedExtern(bnew, bnew);
    }

    //*********************************************************************
    public override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
    {
      base.OnMouseUp (e);

      // Re-enables outside selections after every mouse interaction, including a press that
      // returned early because picking threw.
      AcceptObjectSelectedExtern = true;
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
    }
    //*********************************************************************
    private void ClearAndSetUnchecked()
    {
      // Clears both selection lists and every Checked flag on the building's points and polygons.
      ListChoosenPolygons.Clear();
      ListChoosenPoints.Clear();
      Building.openGL.ListPolygon.setAllUnChecked();
      Building.openGL.ListPoint.setAllUnChecked();
    }

    //*********************************************************************
    public override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
    {
      if (!OGLControl.Focused) OGLControl.Focus();

      // Outside selections are refused while the press is handled; they are allowed again at the
      // end of this method and in OnMouseUp.
      AcceptObjectSelectedExtern = false;
      int index = -1;
      OGLControl.MakeCurrent();
      try
      {
        // Pick colours are reset before SelectAt runs the pick pass, which hands new ones to the
        // drawn polygons and points; if anything throws, the press ends with the selection
        // unchanged.
        foreach (d_Polygon P in Building.openGL.ListPolygon) P.colorPick = 0;
        foreach (d_Point P in Building.openGL.ListPoint) P.colorPick = 0;
        index = SelectAt(e.X, e.Y);
      }
      catch
      {
        return;
      }
      System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Arrow;
      lastMouseX = System.Windows.Forms.Control.MousePosition.X;
      lastMouseY = System.Windows.Forms.Control.MousePosition.Y;
      if (e.Button == System.Windows.Forms.MouseButtons.Right)
      {
        setContextMenuStrip();
      }
      TreeNode dad = null;
      if (e.Button == System.Windows.Forms.MouseButtons.Left)
      {
        // Ctrl is detected from the modifier flags' text, so combinations such as Ctrl+Shift also
        // count as Ctrl.
        bool ctrlKey = Control.ModifierKeys.ToString().Contains("Control");
        if (!ctrlKey)
        {
          // Without Ctrl, the tree node above the currently selected component is remembered so it
          // can be reselected when this click clears the selection.
          if (ListChoosenPolygons.Count > 0)
          {
            d_Polygon P = (d_Polygon)ListChoosenPolygons[0];
            if (P.ParentComponent != null)
            {
              dad = P.ParentComponent.TN.Parent;
            }
          }
        }
        // With name picking, an index of 0 or less means nothing was hit; with colour picking, the
        // index is always looked up.
        if ((index > 0) || coPickingByColor)
        {
          d_Point ChoosenPoint = null;
          d_Polygon ChoosenPolygon = null;
          bool doMessLeftClick = true;
          // Axis handles only set NrAxisChecked and skip the clear-on-miss path at the end.
          if (index == NrPickXAxis)
          {
            NrAxisChecked = 1;
            doMessLeftClick = false;
          }
          else if (index == NrPickYAxis)
          {
            NrAxisChecked = 2;
            doMessLeftClick = false;
          }
          else if (index == NrPickZAxis)
          {
            NrAxisChecked = 3;
            doMessLeftClick = false;
          }
          else
          {
            if (coPickingByColor)
            {
              // With colour picking the index is a pick colour: polygons are tried first, then
              // points.
              ChoosenPolygon = Building.openGL.ListPolygon.getPolygontwithPickColor(index);
              if (ChoosenPolygon == null) ChoosenPoint = Building.openGL.ListPoint.getPointwithPickColor(index);
            }
            else
            {
              // With name picking, numbers below the polygon list's MinUniqeIdentNr belong to
              // points and the rest to polygons.
              if (index < Building.openGL.ListPolygon.MinUniqeIdentNr) ChoosenPoint = (d_Point)Building.openGL.ListPoint.getObjectWithNr(index);
              else ChoosenPolygon = (d_Polygon)Building.openGL.ListPolygon.getObjectWithNr(index);
            }
          }
          if (ChoosenPoint != null)
          {
            // Without Ctrl everything is cleared first, so the point is handled; with Ctrl, a
            // point click is ignored while polygons are selected.
            if (!ctrlKey) ClearAndSetUnchecked();

            if (ListChoosenPolygons.Count == 0)
            {
              if (ChoosenPoint != null)
              {
                if (dad != null) dad.TreeView.SelectedNode = dad;
                // The new state is read before the reset. Without Ctrl the earlier clear makes it
                // always true; with Ctrl a second click on the same point removes it.
                bool coChecked = !ChoosenPoint.Checked;
                Building.openGL.ListPolygon.setAllUnChecked();
                ListChoosenPolygons.Clear();
                // If the filter rejects the point, polygon selection is still cleared but the
                // point keeps its state.
                if (CanSelectObject_(ChoosenPoint))
                {
                  if (!ctrlKey) Building.openGL.ListPoint.setAllUnChecked();
                  ChoosenPoint.Checked = coChecked;
                  if (ChoosenPoint.Checked)
                  {
                    if (ListChoosenPoints.IndexOf(ChoosenPoint) < 0) ListChoosenPoints.Add(ChoosenPoint);
                  }
                  else ListChoosenPoints.Remove(ChoosenPoint);
                }
              }
            }
          }
          else if (ChoosenPolygon != null)
          {
            if (!ctrlKey) ClearAndSetUnchecked();
            if (ListChoosenPoints.Count == 0)
            {
              if (ChoosenPolygon != null)
              {
                // A plain click always selects the polygon; Ctrl toggles it and keeps the other
                // selected polygons.
                bool coChecked = true;
                if (ctrlKey) coChecked = !ChoosenPolygon.Checked;
                Building.openGL.ListPoint.setAllUnChecked();
                ListChoosenPoints.Clear();
                if (!ctrlKey)
                {
                  Building.openGL.ListPolygon.setAllUnChecked();
                  ListChoosenPolygons.Clear();
                }
                if (CanSelectObject_(ChoosenPolygon))
                {
                  ChoosenPolygon.Checked = coChecked;
                  if (ChoosenPolygon.Checked)
                  {
                    // Selection is per component: every polygon of the parent is checked and
                    // listed once, and the clicked one is recorded as nrPolygonLastSelected before
                    // the drawKinds are reset for that component.
                    ChoosenPolygon.ParentComponent.nrPolygonLastSelected = ChoosenPolygon.IdentNr.Val;
                    foreach (d_ObjectNr objNr in ChoosenPolygon.ParentComponent.ListPolygonNr)
                    {
                      objNr.Polygon.Checked = true;
                      if (ListChoosenPolygons.IndexOf(objNr.Polygon) < 0)
                      {
                        ListChoosenPolygons.Add(objNr.Polygon);
                      }
                    }
                    //change drawKind of polygons such that screen shows the edited component
                    ChoosenPolygon.ParentComponent.SetDrawKindOfPolygons(Building);
                  
                    ChoosenPolygon.ParentComponent.doDefault(BranoRia.Num_doDefault.UserSelect);
                    LastChoosenObject = ChoosenPolygon.ParentComponent;
                  }
                  else
                  {
                    // Deselecting removes the whole component. If other components stay selected,
                    // the last listed polygon's component is redrawn and notified as the current
                    // one.
                    foreach (d_ObjectNr objNr in ChoosenPolygon.ParentComponent.ListPolygonNr)
                    {
                      objNr.Polygon.Checked = false;
                      ListChoosenPolygons.Remove(objNr.Polygon);
                    }
                    if (ListChoosenPolygons.Count > 0)
                    {
                      d_Polygon P = (d_Polygon)(ListChoosenPolygons).last();
                      ChoosenPolygon.ParentComponent.nrPolygonLastSelected = P.IdentNr.Val;
                      //change drawKind of polygons such that screen shows the edited component
                      P.ParentComponent.SetDrawKindOfPolygons(Building);
                      P.ParentComponent.doDefault(BranoRia.Num_doDefault.UserSelect);
                      LastChoosenObject = P.ParentComponent;
                    }
                  }
                }
              }
            }
          }
          else if (coPickingByColor && doMessLeftClick )
          {
            // A colour pick that hit nothing and was not an axis clears the selection and restores
            // the remembered tree node.
            ClearAndSetUnchecked();
            if (dad != null) dad.TreeView.SelectedNode = dad;
          }
        }
        else
        {
          // A miss under name picking clears the selection the same way.
          ClearAndSetUnchecked(); //in Building
          if (dad != null) dad.TreeView.SelectedNode = dad;
        }
        Invalidate();
      }
      AcceptObjectSelectedExtern = true;
      set_toolStripButton_WindowsOpenings();
    }

    //*********************************************************************
    public void AddTmpObject(object o)
    {
      // Temporary objects are drawn on every frame until DeleteTmpObjects_ clears them.
      ListTmpObjects.Add(o);
    }

    //*********************************************************************
    public void DeleteTmpObjects_()
    {
      ListTmpObjects.Clear ();
    }
    //*********************************************************************
    public void ContextMenuStrip_AddSubItems(params string[] ss)
    {
      // Sub-items attach to whatever item was added last, so call this right after adding the
      // parent. Each call also sends that item's drop-down clicks to the same handler, and the
      // texts go through SC_D.tr just as the handler's comparisons do.
      ToolStripMenuItem tsmi = (ToolStripMenuItem)OGLControl.ContextMenuStrip.Items[OGLControl.ContextMenuStrip.Items.Count - 1];
      tsmi.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked_1);
      foreach (string s in ss)
      {
        tsmi.DropDownItems.Add(SC_D.tr(s));
      }
    }

    //*********************************************************************
    public void setContextMenuStrip()
    {
      // Rebuilt from scratch on each right click. The vertex section appears only when points are
      // shown and no polygons are marked; the component section appears only when no vertex is
      // chosen, and "-" separators are added only between groups.
      OGLControl.ContextMenuStrip.Items.Clear();
      if (CanActivateLocalMenue)
      {
        if (PointsVisible && !Building.openGL.ListPolygon.AreSomeMarkedPolygons() )
        {
          if (ListChoosenPoints.Count > 0)
          {
            OGLControl.ContextMenuStrip.Items.Add(SC_D.tr("New Copy/Move vertices"));
            if (Building.openGL.ListPolygon.Count > 0) OGLControl.ContextMenuStrip.Items.Add(SC_D.tr("Find intersecting points with vector"));
            // Two-point operations need exactly two vertices; ListChoosenPoints[0] and [1] define
            // the line.
            if (ListChoosenPoints.Count == 2)
            {
              OGLControl.ContextMenuStrip.Items.Add("-");
              OGLControl.ContextMenuStrip.Items.Add(SC_D.tr("2 points operation"));
              ContextMenuStrip_AddSubItems(new String[]{"Find intersection points on line segment",
                                                          "Find intersection points on line extention",
                                                          "Add point on line segment extension",
                                                          "Add point on line segment",
                                                          "Divide line segment into equal sections",
                                                          "Show distance" });
            } 
          }
          //no point selected
          else if (Building.openGL.ListPoint.Count > 0) OGLControl.ContextMenuStrip.Items.Add(SC_D.tr("Select all vertices"));
          //nothing selected
          if (ListChoosenPoints.Count == 0) OGLControl.ContextMenuStrip.Items.Add(SC_D.tr("New vertices"));
          // A separator comes before "Delete unused vertices" only when the chosen-vertex block
          // above did not already add one.
          bool coShow = true;
          if (ListChoosenPoints.Count > 0)
          {
            coShow = false;
            OGLControl.ContextMenuStrip.Items.Add("-");
            if (ListChoosenPoints.Count > 1) OGLControl.ContextMenuStrip.Items.Add(SC_D.tr("Make component(s) on line"));
            OGLControl.ContextMenuStrip.Items.Add(SC_D.tr("Delete selected vertices"));
          }
          if (Building.openGL.ListPoint.Count > 0 && ListChoosenPoints.Count == 0)
          {
            if (coShow) OGLControl.ContextMenuStrip.Items.Add("-");
            OGLControl.ContextMenuStrip.Items.Add(SC_D.tr("Delete unused vertices"));

          }
          // Three or more chosen vertices can outline a new polygon.
          if (ListChoosenPoints.Count > 2)
          {
            OGLControl.ContextMenuStrip.Items.Add("-");
            OGLControl.ContextMenuStrip.Items.Add(SC_D.tr("Make component of selected vertices"));
          }

        }
        if (ListChoosenPoints.Count == 0)
        {
          if (ListChoosenPolygons.Count > 0)
          {
            bool coGroup;
            bool coUnGroup;
            bool coEdit;
            bool coProperties;
            // These calls only ask: Group and UnGroup run with their ask flags set, so they just
            // report whether the action is possible.
            CanEdit(out coEdit, out coProperties);
            Group(true, out coGroup);
            UnGroup (true, true, out coUnGroup);
            if (OGLControl.ContextMenuStrip.Items.Count > 0) OGLControl.ContextMenuStrip.Items.Add("-");
            if (coProperties) OGLControl.ContextMenuStrip.Items.Add(SC_D.tr("Properties"));
            if (coEdit)
            {
              OGLControl.ContextMenuStrip.Items.Add(SC_D.tr("Windows") + "/" + SC_D.tr("Openings"));
            }
            OGLControl.ContextMenuStrip.Items.Add(SC_D.tr("Change orientation (inner <-> outer)"));
            if (coGroup | coUnGroup) OGLControl.ContextMenuStrip.Items.Add("-");
            if (coGroup) OGLControl.ContextMenuStrip.Items.Add(SC_D.tr("Group"));
            if (coUnGroup)
            {
              OGLControl.ContextMenuStrip.Items.Add(SC_D.tr("Ungroup"));
              // Ungroup gets a sub-menu when a drawKind 5 polygon is selected; the handler acts on
              // the plain "Ungroup" item only when it has no sub-items.
              bool coContainsMainPolygon = false;
              foreach (d_Polygon P in ListChoosenPolygons)
              {
                if (P.drawKind == 5) coContainsMainPolygon = true;
              }
              if (coContainsMainPolygon )
              {
                ContextMenuStrip_AddSubItems(new String[]{ "Ungroup main component","Ungroup all selected components"});
              }
            }
            OGLControl.ContextMenuStrip.Items.Add("-");
            OGLControl.ContextMenuStrip.Items.Add(SC_D.tr("New copy/move component"));
            ContextMenuStrip_AddSubItems(new String[]{ "New copy/move main component",
                                                        "New copy/move all selected components"});
            OGLControl.ContextMenuStrip.Items.Add(SC_D.tr("Create component(s) of border"));
            OGLControl.ContextMenuStrip.Items.Add(SC_D.tr("Expand/Shrink component"));
            OGLControl.ContextMenuStrip.Items.Add("-");
            OGLControl.ContextMenuStrip.Items.Add(SC_D.tr("Delete selected component(s)"));
          }
          else
          {
            // Nothing is selected, so only whole-building actions are offered.
            if (Building.openGL.ListPolygon.Count > 0)
            { 
              if (OGLControl.ContextMenuStrip.Items.Count > 0) OGLControl.ContextMenuStrip.Items.Add("-");
              OGLControl.ContextMenuStrip.Items.Add(SC_D.tr("Select all components"));
              OGLControl.ContextMenuStrip.Items.Add(SC_D.tr("Show all components"));
            }
          }
        }
      }
    }
    //*********************************************************************
    public void contextMenuStrip1_ItemClicked_1(object sender, ToolStripItemClickedEventArgs e)
    {
      // Items are told apart by their displayed text, so each comparison must use the same SC_D.tr
      // string that setContextMenuStrip used. Dialogs are opened modally with this view passed in.
      if (e.ClickedItem.Text == SC_D.tr("New vertices"))
      {
        Form_NewPoints FNP = new Form_NewPoints (this);
        FNP.ShowDialog();
      }
      else if (e.ClickedItem.Text == SC_D.tr("New Copy/Move vertices"))
      {
        // Form_PointsCopyMove is opened with 0 to 4 across its five uses; AfterVectorEdited and
        // tryCreateComponentsOnBorder switch on the same five numbers.
        Form_PointsCopyMove FNP = new Form_PointsCopyMove(0, this);
        FNP.ShowDialog();
      }
      else if (e.ClickedItem.Text == SC_D.tr("Find intersecting points with vector"))
      {
        Form_Vector FNP = new Form_Vector(0, this);
        FNP.ShowDialog();
      }
      else if (e.ClickedItem.Text == SC_D.tr("Find intersection points on line segment"))
      {
        FindIntersectionPointsBetweenPoints ( (d_Point)ListChoosenPoints[0],(d_Point)ListChoosenPoints[1]);
      }
      else if (e.ClickedItem.Text == SC_D.tr("Find intersection points on line extention"))
      {
        // Extends the line from the first point, through the second, to a length equal to the
        // furthest point's distance from the axis centre. Example: p1 at the origin, p2 at
        // (3,4,0), distance 20: the unit vector is (0.6,0.8,0) and the end point is (12,16,0).
        d_Point p1 = (d_Point)ListChoosenPoints[0];
        double maxDistance = Building.openGL.ListPoint.GreatestDistanceToAxisCenter();
        OGL_Vector ogl_v = new OGL_Vector(p1, (d_Point)ListChoosenPoints[1]);
        ogl_v.Normalize();
        d_Point p2 = new d_Point(p1.X.Val + maxDistance * ogl_v.x, p1.Y.Val + maxDistance * ogl_v.y, p1.Z.Val + maxDistance * ogl_v.z);
        FindIntersectionPointsBetweenPoints(p1,p2);
      }
      else if (e.ClickedItem.Text == SC_D.tr("Add point on line segment extension"))
      {
        // The first arguments 0 to 3 given to Form_Edit_1Double match the branches of
        // After1DoubleEdidted.
        Form_Edit_1Double FE_1d = new Form_Edit_1Double (1 , "Number", "Extension", UNITid.cm, this);
        FE_1d.ShowDialog();
      }
      else if (e.ClickedItem.Text == SC_D.tr("Add point on line segment"))
      {
        Form_Edit_1Double FE_1d = new Form_Edit_1Double(3, "Number", "Distance", UNITid.cm, this);
        FE_1d.ShowDialog();
      }
      else if (e.ClickedItem.Text == SC_D.tr("Divide line segment into equal sections"))
      {
        Form_Edit_1Double FE_1d = new Form_Edit_1Double (2 , "Number", "Count of segments",UNITid.NoUnit, this);
        FE_1d.ShowDialog();
      }
      else if (e.ClickedItem.Text == SC_D.tr("Show distance"))
      {
        // The menu is hidden before the modal box. The length is converted by
        // ConvertToIPifNecessary and formatted with up to three decimals, so 1.23456 shows as
        // 1.235.
        OGLControl.ContextMenuStrip.Visible = false;
        OGL_Vector ogl_v = new OGL_Vector((d_Point)ListChoosenPoints[0], (d_Point)ListChoosenPoints[1]);
        double d = SC_D.ConvertToIPifNecessary(ogl_v.Length(), UNITid.cm);
        MessageBox.Show(SC_D.tr("Distance") + ": " + d.ToString("#0.###") + " " + SC_D.sUnit (UNITid.cm, false),
                              SC_D.tr("Information"), MessageBoxButtons.OK);
      }
      else if (e.ClickedItem.Text == SC_D.tr("Delete selected vertices"))
      {
        // Usage is recounted first: all points are marked unused, then each polygon marks its own.
        // Only checked points left unused are deleted, and the rest are named in sMessage;
        // afterwards the selection is refilled from the points still checked.
        Building.openGL.ListPoint.setAllPointsUnUsed();
        Building.openGL.ListPolygon.setPointsUsed();
        string sMessage = "";
        if (Building.openGL.ListPoint.deletePointsCheckedIfUnused(ref sMessage))
          Invalidate();
        else
        {
          Invalidate();
          sMessage = SC_D.tr("Following vertices could not be deleted") + ":\n" + sMessage;
          OGLControl.ContextMenuStrip.Visible = false;
          MessageBox.Show(sMessage);
        }
        Building.openGL.ListPoint.FillListWithPointsChecked(ListChoosenPoints);
      }
      else if (e.ClickedItem.Text == SC_D.tr("Delete unused vertices"))
      {
        // Same recount, then every unused point is deleted, whether or not it is selected.
        Building.openGL.ListPoint.setAllPointsUnUsed();
        Building.openGL.ListPolygon.setPointsUsed();
        Building.openGL.ListPoint.deletePointsUnused();
        Building.openGL.ListPoint.FillListWithPointsChecked(ListChoosenPoints);
        Invalidate();
      }
      else if (e.ClickedItem.Text == SC_D.tr("Select all vertices"))
      {
        Building.openGL.ListPoint.setAllChecked();
        Building.openGL.ListPoint.FillListWithPointsChecked(ListChoosenPoints);
        Building.openGL.ListPolygon.setAllUnChecked();
        ListChoosenPolygons.Clear();
        Invalidate();
      }
      else if (e.ClickedItem.Text == SC_D.tr("Unselect all vertices"))
      {
        Building.openGL.ListPoint.setAllUnChecked();
        ListChoosenPoints.Clear();  //not necessary
        Invalidate();
      }
      else if (e.ClickedItem.Text == SC_D.tr("Group"))
      {
        // With the ask flag false, grouping is actually performed.
        bool CanBeGrouped;
        Group(false, out CanBeGrouped);
      }
      else if (e.ClickedItem.Text == SC_D.tr ("Ungroup all selected components") || e.ClickedItem.Text == SC_D.tr("Ungroup")
                      && (e.ClickedItem as ToolStripMenuItem).DropDownItems.Count == 0   )
      {
        // Reached by the "Ungroup all selected components" sub-item, or by the plain "Ungroup"
        // item when it has no sub-menu.
        bool CanBeUnGrouped;
        UnGroup(true, false, out CanBeUnGrouped);
      }
      else if (e.ClickedItem.Text == SC_D.tr ("Ungroup main component"))
      {
        bool CanBeUnGrouped;
        UnGroup(false, false, out CanBeUnGrouped);
      }
      else if (e.ClickedItem.Text == SC_D.tr("New copy/move main component"))
      {
        Form_PointsCopyMove FNP = new Form_PointsCopyMove(3, this);
        FNP.ShowDialog();
      }
      else if (e.ClickedItem.Text == SC_D.tr("New copy/move all selected components"))
      {
        Form_PointsCopyMove FNP = new Form_PointsCopyMove(4, this);
        FNP.ShowDialog();
      }
      else if (e.ClickedItem.Text == SC_D.tr("Create component(s) of border"))
      {
        Form_PointsCopyMove FNP = new Form_PointsCopyMove(1, this);
        FNP.ShowDialog();
      }
      else if (e.ClickedItem.Text == SC_D.tr("Expand/Shrink component"))
      {
        Form_Edit_1Double FNP = new Form_Edit_1Double(0, "Number", "Expand/Shrink factor", UNITid.cm, this);  
        FNP.ShowDialog();
      }
      else if (e.ClickedItem.Text == SC_D.tr("Make component(s) on line"))
      {
        Form_PointsCopyMove FNP = new Form_PointsCopyMove(2, this);
        FNP.ShowDialog();
      }
      else if (e.ClickedItem.Text == SC_D.tr("Delete selected component(s)"))
      {
        // Outside selections are held back while components are removed, and any that arrive are
        // replayed afterwards. Each selected polygon's component is removed and notified, the
        // polygons are deleted, and every remaining component is flagged to rebuild its part
        // orientations.
        LastExternObjectNotAccepted = null;
        AcceptObjectSelectedExtern = false;
        foreach (d_Polygon P in ListChoosenPolygons)
        {
          Building.ListComponent.Remove(P.ParentComponent);
          P.ParentComponent.doDefault(BranoRia.Num_doDefault.DeleteFromList);
        }
        
        Building.openGL.ListPolygon.deleteSelectedPolygons(true);
        Building.openGL.ListPolygon.removeOrphantPolygons();
        ListChoosenPolygons.Clear();
        setPointsVisible(PointsVisible);
        AcceptObjectSelectedExtern = true;
        if (LastExternObjectNotAccepted != null) ObjectSelectedExtern(Building, LastExternObjectNotAccepted);
        foreach( d_Component C in Building.ListComponent)
        {
          SC_ProgData.ActIndexComponent = 0;
          C.coCreateNewListPartOrientation = true;
        }
        Building.doDefault(BranoRia.Num_doDefault.UserChange);
      }
      else if (e.ClickedItem.Text == SC_D.tr("Change orientation (inner <-> outer)"))
      {
        // Reverses the vertex order of the checked polygons. Components that use default colours
        // get their icon and colours recomputed from the new inclination and are flagged to
        // rebuild their part orientations.
        Building.openGL.ListPolygon.changePointsSuccesionInCheckedPolygons();
        foreach (d_Polygon P in ListChoosenPolygons)
        {
          if (P.ParentComponent.SetDefaultColor.Val)
          {
            P.ParentComponent.setIconNr_();
            if (P.ParentComponent.SetDefaultColor.Val) P.ParentComponent.setDefaultColors_(P.ParentComponent.Inclination());
            else P.ParentComponent.setColors_();
            P.ParentComponent.coCreateNewListPartOrientation = true;
          }
        }
        Building.doDefault(BranoRia.Num_doDefault.UserChange);
        Invalidate();
      }
      else if (e.ClickedItem.Text == SC_D.tr("Select all components"))
      {
        // Polygons at drawKind 3 are raised to 4 so they get the selected frame; all are checked,
        // the list is refilled from the flags, and setPointsVisible repaints.
        Building.openGL.ListPolygon.setAllUnChecked();
        foreach (d_Polygon P in Building.openGL.ListPolygon)
        {
          if (P.drawKind == 3) P.drawKind = 4;
          P.Checked = true;
        }
        Building.openGL.ListPolygon.FillListWithPolygonsChecked(ListChoosenPolygons);
        Building.openGL.ListPoint.setAllUnChecked();
        ListChoosenPoints.Clear();
        setPointsVisible(PointsVisible); //make point selection as node points if possible

      }
      else if (e.ClickedItem.Text == SC_D.tr("Show all components"))
      {
        // drawKind 3 for every polygon shows each component with a normal frame; outside
        // selections are held back while the building is notified.
        AcceptObjectSelectedExtern = false;
        foreach (d_Polygon P in Building.openGL.ListPolygon) P.drawKind = 3;
        Building.doDefault(BranoRia.Num_doDefault.UserSelect);
        Invalidate();
        AcceptObjectSelectedExtern = true;
      }
      else if (e.ClickedItem.Text == SC_D.tr("Make component of selected vertices"))
      {
        // Drawing is paused while the polygon is added. On success the new polygon is last in the
        // list and is previewed as a silver temporary component with drawKind 5, until
        // InsertComponentFromChoosenPolygonsEditKind asks for its kind.
        CoCandraw = false;
        string sMessage = "";
        if (Building.openGL.ListPolygon.AddPolygonOfPoints(true, true, true, ListChoosenPoints, ref sMessage))
        {
          d_Polygon poly = (d_Polygon)Building.openGL.ListPolygon.last();
          Building.openGL.ListPolygon.setAllUnChecked();
          ListChoosenPolygons.Clear();
          Building.openGL.ListPoint.setAllUnChecked();
          ListChoosenPoints.Clear();

          ListChoosenPolygons.Add(poly);
          setPointsUsed();
          d_Component tmpDC = new d_Component(Building.pVar);
          tmpDC.AddPolygon(ListChoosenPolygons);
          poly.Checked = true;
          poly.BreakIntoTriangles_();
          poly.drawKind = 5;
          tmpDC.Art.Val = 2;
          tmpDC.color_i = Color.Silver;
          tmpDC.color_e_ = Color.Silver;
          AddTmpObject(tmpDC);
          CoCandraw = true;
          Invalidate();
          InsertComponentFromChoosenPolygonsEditKind();

        }
        else
        {
          // On failure the chosen vertices are outlined while the modal message is open; then the
          // outline flag and the temporary objects are removed.
          Building.openGL.ListPolygon.removeOrphantPolygons();
          DrawContourOfSelectedPoints = true;
          CoCandraw = true;
          Invalidate();
          sMessage = SC_D.tr ("Component could be not created because") +":\n" + sMessage;
          OGLControl.ContextMenuStrip.Visible = false;
          MessageBox.Show(sMessage);
          DrawContourOfSelectedPoints = false;
          DeleteTmpObjects_();
          Invalidate();
        }
      }
      else if (e.ClickedItem.Text == SC_D.tr("Windows") + "/" + SC_D.tr("Openings"))
      {
        EditWindowsOpenings();
      }
      else if (e.ClickedItem.Text == SC_D.tr("Properties"))
      {
        // Acts on the component of the first chosen polygon. After any change, the U-value name,
        // colours and tree node are refreshed; the tree text, icon, form data and change
        // notifications are updated only when dataChanged3 is set.
        d_Polygon P = (d_Polygon)ListChoosenPolygons[0];
        d_Component DC = P.ParentComponent;
        Form_ComponentKind FC = new Form_ComponentKind(DC, Building);
        FC.ShowDialog();
        if (FC.DataChanged)
        {
          DC.SetUvalueName();
          DC.setColors_();
          DC.SetParentTreeNode(true);
          if (FC.dataChanged3)
          {
            DC.setTNtext();
            DC.setIconNr_();
            SC_ProgData.ActForm.setData(DC);
            Invalidate();
            SC_ProgData.Data_Changed( this, DC );         
            Building.doDefault(BranoRia.Num_doDefault.UserChange);
          }

        }

      }
    }
    //*******************************************************
    private d_Polygon getMainPolygon()
    {
      // Returns the last polygon in list order with drawKind 5, or null; several edits use it as
      // the polygon being worked on.
      d_Polygon mainPolygon = null;
      foreach (d_Polygon poly in Building.openGL.ListPolygon)
      {
        if (poly.drawKind == 5) mainPolygon = poly;
      }
      return mainPolygon;
    }
    //*********************************************************************
    private void InsertComponentFromChoosenPolygonsEditKind()
    {
      // Splits the chosen polygons into components by inclination: each round takes the first
      // polygon without a component and gathers every free polygon within 1 of its inclination.
      // Example: inclinations 0, 0.4, 90 and 90.5 give two components. The loop ends only once
      // AddPolygon has given every polygon a ParentComponent.
      int cCount = ListChoosenPolygons.Count;
      if (ListChoosenPolygons.Count > 0)
      {
        ArrayList componentsToEdit = new ArrayList();
        d_Component tmpComponent = new d_Component(Building.pVar);
        // The template takes the first zone's number, no target zone and colour numbers 1 and 2;
        // the dialog edits it, and each new component copies it through Assign.
        tmpComponent.IdentNrZone.Val = ((d_Zone)Building.ListZones.first()).IdentNr.Val;  //first component is unheated zone
        tmpComponent.IdentNrZoneTo.Val = -1;
        tmpComponent.IdentNrColor_i.Val = 1;
        tmpComponent.IdentNrColor_e.Val = 2;
        Form_ComponentKind Fdd = new Form_ComponentKind(tmpComponent, Building);
        if (Fdd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {

          foreach (d_Polygon P in ListChoosenPolygons)
          {
            // Parents are cleared so the grouping loop sees every polygon as free, and
            // inclinations are recomputed for the comparison.
            P.ParentComponent = null;
            P.Calc_Inclination_AzimuthY(); ;
          }
          DeleteTmpObjects_();
          while (cCount > 0)
          {
            d_Component DC = new d_Component(Building.pVar);
            DC.Assign(tmpComponent, Num_GetObjects.UserInput);
            d_Polygon P1 = null;
            foreach (d_Polygon P in ListChoosenPolygons)
            {
              if (P1 == null && P.ParentComponent == null) P1 = P;
            }
            foreach (d_Polygon P in ListChoosenPolygons)
            {
              if (P.ParentComponent == null)
              {
                if (Math.Abs(P.Inclination - P1.Inclination) < 1)
                {
                  DC.AddPolygon(P);
                }
              }
            }
            componentsToEdit.Add(DC);
            cCount = 0;
            foreach (d_Polygon P in ListChoosenPolygons)
            {
              if (P.ParentComponent == null) cCount++;
            }
          }
          // Every new component is added to the building, coloured, placed in the tree and
          // reported through Data_Changed; only the first one gets the New notification.
          bool first = true;
          foreach (d_Component DC in componentsToEdit)
          {
            Building.ListComponent.Add(DC);
            if (DC.SetDefaultColor.Val) DC.setDefaultColors_(DC.Inclination());
            DC.SetParentTreeNode(false);
            DC.setIconNr_();
            if (first) DC.doDefault(BranoRia.Num_doDefault.New);
            SC_ProgData.Data_Changed(this, DC);
            first = false;
          }
        }
        else
        {
          // On cancel, the selected new polygons are deleted, the temporary preview is dropped,
          // and each remaining polygon runs removePolygonNrInside_IfNotReferenced_ against the
          // reduced list.
          Building.openGL.ListPolygon.deleteSelectedPolygons(true);
          DeleteTmpObjects_();
          foreach (d_Polygon P in Building.openGL.ListPolygon)
          {
            P.removePolygonNrInside_IfNotReferenced_(Building.openGL.ListPolygon);
          }
          Invalidate();
        }
        Building.doDefault(BranoRia.Num_doDefault.UserChange);
      }
    }

    //*******************************************************
    private void setDataToNewComponentsCopiedFromParentComponents(ArrayList listNewComponentsCopiedFromParentComponents)
    { 
      // Links each copied component to its polygons, then registers it as
      // InsertComponentFromChoosenPolygonsEditKind does, except that each copy also gets
      // UserChange.
      bool first = true;
      foreach (d_Component DC in listNewComponentsCopiedFromParentComponents)
      {
        //Attention: redundancy to DC.SetParentToPolygons ();
        for (int i = 0; i < DC.ListPolygonNr.Count; i++)
        {
          d_Polygon P = DC.ListPolygonNr.Polygon(i);
          P.ParentComponent = DC;
        }
        Building.ListComponent.Add(DC);
        if (DC.SetDefaultColor.Val) DC.setDefaultColors_(DC.Inclination());
        DC.SetParentTreeNode(false);
        DC.setIconNr_();
        if (first) DC.doDefault(BranoRia.Num_doDefault.New);
        DC.doDefault(BranoRia.Num_doDefault.UserChange);
        first = false;
      }
      Invalidate();
    }
    //*******************************************************
    public void trySetNewPoints(List_Point lp)
    { 
      // Replaces the selection with the given points; the point returned by AddPoint is the one
      // selected, so selection refers to the building's own list.
      Building.openGL.ListPoint.setAllUnChecked();
      ListChoosenPoints.Clear();
      d_Point p;
      foreach (d_Point p1 in lp)
      {
        p = Building.openGL.ListPoint.AddPoint(p1);
        p.Checked = true;
        ListChoosenPoints.Add(p);
      }
      Invalidate();
    }

    //*******************************************************
    public void AfterVectorEdited(int ArtDialog, double dx, double dy, double dz, int Count)
    { 
      // Values 1 to 4 all go to tryCreateComponentsOnBorder, which branches on the value again.
      switch (ArtDialog)
      {
        case 0:
          trySetNewCopyMovePoints(dx, dy, dz, Count);
          break;
        case 1:
          tryCreateComponentsOnBorder(ArtDialog, dx, dy, dz, Count);
          break;
        case 2:
          tryCreateComponentsOnBorder(ArtDialog, dx, dy, dz, Count);
          break;
        case 3:
          tryCreateComponentsOnBorder(ArtDialog, dx, dy, dz, Count);
          break;
        case 4:
          tryCreateComponentsOnBorder(ArtDialog, dx, dy, dz, Count);
          break;
      }
    }
    //*******************************************************
    public void AfterIntersectionPointsFound(List_Point lp)
    {
      // Found points are previewed as large temporary spheres while the box is open. OK adds them
      // to the building and makes them the selection; Cancel, or no hits, keeps the old selection.
      // In both cases the previews are removed and every listed point is checked.
      OGLControl.ContextMenuStrip.Visible = false;
      string sMsg;
      MessageBoxButtons mbb;
      if (lp.Count > 0)
      {
        foreach (d_Point p in lp) AddTmpObject(p);
        Invalidate();
        sMsg = lp.Count.ToString() + " " + SC_D.tr("intersection point(s) have been found") + ".";
        mbb = MessageBoxButtons.OKCancel;
      }
      else
      {
        sMsg = SC_D.tr("No intersection points have been found") + ".";
        mbb = MessageBoxButtons.OK;
      }
      DialogResult dr = MessageBox.Show (sMsg, SC_D.tr ("Information"), mbb);
      if (dr == DialogResult.OK && lp.Count > 0)
      {
        ListChoosenPoints.Clear();
        Building.openGL.ListPoint.setAllUnChecked();
        foreach (d_Point p1 in lp) ListChoosenPoints.Add (Building.openGL.ListPoint.AddPoint(p1));
      }
      DeleteTmpObjects_();
      ListChoosenPoints.setAllChecked ();
      Invalidate();
    }
    //*******************************************************
    public void AfterVectorEdited(int ArtDialog, double dx, double dy, double dz)
    {
      // For each chosen vertex, the segment from it to that vertex moved by (dx,dy,dz) is tested
      // against every polygon; hits from all segments collect in one list.
      switch (ArtDialog)
      { 
        case 0:
          DeleteTmpObjects_();
          List_Point lp = new List_Point();
          d_Point p = new d_Point();
          foreach (d_Point p1 in ListChoosenPoints)
          {
            p.X.Val = p1.X.Val + dx;
            p.Y.Val = p1.Y.Val + dy;
            p.Z.Val = p1.Z.Val + dz;
            
            foreach (d_Polygon P in Building.openGL.ListPolygon)
            {
              P.AreIntersecting_(p1, p, lp);
            }
          }
          AfterIntersectionPointsFound (lp);
          break;
      }
    }
    //*******************************************************
    public void After1DoubleEdidted(int ArtDialog, double d)
    {
      // 0 scales, 1 adds a point beyond the second vertex, 3 adds a point from the first vertex
      // toward the second, and 2 divides the segment. Example with p1 (0,0,0), p2 (10,0,0) and d
      // 2: code 3 gives (2,0,0) and code 1 gives (12,0,0).
      if (ArtDialog == 0) Expand_Shrink_Comp(d);
      else if (ArtDialog == 1 || ArtDialog == 3) 
      {
        d_Point p1 = (d_Point)ListChoosenPoints[0];
        d_Point p2 = (d_Point)ListChoosenPoints[1];
        OGL_Vector ogl_v = new OGL_Vector(p1, p2);
        ogl_v.Normalize();
        d_Point p;
        if (ArtDialog == 3)
        {
          p = new d_Point(p1.X.Val + d * ogl_v.x, p1.Y.Val + d * ogl_v.y, p1.Z.Val + d * ogl_v.z);
        }
        else 
        {
          p = new d_Point(p2.X.Val + d * ogl_v.x, p2.Y.Val + d * ogl_v.y, p2.Z.Val + d * ogl_v.z);
        }
        p = Building.openGL.ListPoint.AddPoint(p);
        Building.openGL.ListPoint.setAllUnChecked();
        ListChoosenPoints.Clear();
        p.Checked = true;
        ListChoosenPoints.Add(p);
        Invalidate();
      }
      else if (ArtDialog == 2)
      {
        d_Point p1 = (d_Point)ListChoosenPoints[0];
        d_Point p2 = (d_Point)ListChoosenPoints[1];
        OGL_Vector ogl_v = new OGL_Vector(p1, p2);
        // d is the number of sections and r the section length. Example: length 10 and d 4 give r
        // 2.5 and new points at 2.5, 5 and 7.5; the end points are not added, and the new points
        // replace the selection.
        double r = ogl_v.Length() / d;
        ogl_v.Normalize();
        Building.openGL.ListPoint.setAllUnChecked();
        ListChoosenPoints.Clear();
        for (double i = 1; i < d; i++)
        {
          d_Point p = new d_Point(p1.X.Val + i*ogl_v.x*r, p1.Y.Val + i*ogl_v.y*r, p1.Z.Val + i*ogl_v.z*r);
          p = Building.openGL.ListPoint.AddPoint(p);
          p.Checked = true;
          ListChoosenPoints.Add(p);
        }
        Invalidate();
      }
    }
    //*******************************************************
    public void FindIntersectionPointsBetweenPoints(d_Point p1, d_Point p2)
    {
      // Drops earlier previews and collects where segment p1 to p2 crosses any polygon.
      DeleteTmpObjects_();
      List_Point lp = new List_Point();
      foreach (d_Polygon P in Building.openGL.ListPolygon)
      {
        P.AreIntersecting_(p1, p2, lp);
      }
      AfterIntersectionPointsFound(lp);
    }
    //*******************************************************
    public void trySetNewCopyMovePoints(double dx, double dy, double dz, int Count)
      {
      // The selection is copied first because the list is cleared before the new points are added.
      // Copy i is shifted by i times the offset; for example, offset (1,0,0) and Count 2 turn a
      // point at x 0 into new points at x 1 and x 2, and the originals are no longer selected.
      List_Point lp = new List_Point();
      d_Point p;
      foreach (d_Point p1 in ListChoosenPoints) lp.Add(p1);
      Building.openGL.ListPoint.setAllUnChecked();
      ListChoosenPoints.Clear();
      for (int i = 1; i <= Count; i++)
      {
        foreach (d_Point p1 in lp)
        {
          p = Building.openGL.ListPoint.AddPoint(p1.X.Val + dx*i, p1.Y.Val + dy*i, p1.Z.Val + dz*i);
          p.Checked = true;
          ListChoosenPoints.Add(p);
        }
      }
      Invalidate();
    }
    //*******************************************************
    public void tryCreateComponentsOnBorder(int ArtDialog, double dx, double dy, double dz, int Count)
    { 
      // Builds new polygons for ArtDialog 1 to 4, previews them as one silver temporary component
      // and asks whether to continue.
      bool coErr = false;
      string ErrMsg = "";
      string sCB = "";
      int countSuccess = 0;
      int countErrors = 0;
      // Every polygon appended after this index is new; the index separates the new polygons for
      // selection, copying and rollback.
      int countPolygonsOld = Building.openGL.ListPolygon.Count;
      d_Component tmpC = null;
      bool coComeliCopyMove = false;

      // 1 builds polygons on the main polygon's outline points and 2 on the chosen vertices; 3
      // copies the main polygon and 4 every chosen polygon. In modes 3 and 4 the new polygons keep
      // their source component, which is then copied.
      if (ArtDialog == 1)
      {
        d_Polygon mainPolygon = getMainPolygon();
        if (mainPolygon != null)
        {
          Building.openGL.ListPolygon.CreatePolygonsOnPoints(mainPolygon.getListPoint(), true, dx, dy, dz, Count,
            Building.openGL.ListPoint, ref countSuccess, ref countErrors, ref sCB);
          if (countErrors > 0)
          {
            ErrMsg = ErrMsg + sCB + "\n";
            coErr = true;
          }
        }
      }
      else if (ArtDialog == 2)
      {
        Building.openGL.ListPolygon.CreatePolygonsOnPoints(ListChoosenPoints, false, dx, dy, dz, Count,
          Building.openGL.ListPoint, ref countSuccess, ref countErrors, ref sCB);
        if (countErrors > 0)
        {
          ErrMsg = ErrMsg + sCB + "\n";
          coErr = true;
        }
      }
      else if (ArtDialog == 3)
      {
        coComeliCopyMove = true;
        d_Polygon mainPolygon = getMainPolygon();
        if (mainPolygon != null)
        {
          Building.openGL.ListPolygon.CreateMovePolygons(mainPolygon, dx, dy, dz, Count,
            Building.openGL.ListPoint, ref countSuccess, ref countErrors, ref sCB);
          if (countErrors > 0)
          {
            ErrMsg = ErrMsg + sCB + "\n";
            coErr = true;
          }
        }
      }
      else if (ArtDialog == 4)
      {
        coComeliCopyMove = true;
        foreach (d_Polygon selPolygon in ListChoosenPolygons)
        {
          Building.openGL.ListPolygon.CreateMovePolygons(selPolygon, dx, dy, dz, Count,
            Building.openGL.ListPoint, ref countSuccess, ref countErrors, ref sCB);
          if (countErrors > 0)
          {
            ErrMsg = ErrMsg + sCB + "\n";
            coErr = true;
          }
        }
      }

      // The selection is cleared so that it can be rebuilt from the new polygons only.
      Building.openGL.ListPolygon.setAllUnChecked();
      ListChoosenPolygons.Clear();
      Building.openGL.ListPoint.setAllUnChecked();
      ListChoosenPoints.Clear();

      //for coComeliCopyMove
      ArrayList listNewComponentsCopiedFromParentComponents = null;
      ArrayList listParentsOfNewComponents = null;
      if (coComeliCopyMove)
      {
        listNewComponentsCopiedFromParentComponents = new ArrayList();
        listParentsOfNewComponents = new ArrayList();
      }
      //set newly created polygons 
      for (int i = countPolygonsOld; i < Building.openGL.ListPolygon.Count; i++)
      {
        d_Polygon P = (d_Polygon)Building.openGL.ListPolygon[i];
        ListChoosenPolygons.Add(P);
        setPointsUsed();
        if (coComeliCopyMove)
        {
          // One copy per distinct source component. The two lists stay parallel, so an index in
          // listParentsOfNewComponents finds the matching copy in the other list.
          if (listParentsOfNewComponents.IndexOf(P.ParentComponent) < 0)
          {
            if (P.ParentComponent != null)
            {
              listParentsOfNewComponents.Add(P.ParentComponent);
              d_Component DC1 = new d_Component(Building.pVar);
              DC1.Assign(P.ParentComponent, Num_GetObjects.UserInput);
              listNewComponentsCopiedFromParentComponents.Add(DC1);
            }
          }
        }
      }
      if (coComeliCopyMove)
      {
        foreach (d_Polygon P in ListChoosenPolygons)
        { 
          int ind = listParentsOfNewComponents.IndexOf(P.ParentComponent);
          d_Component DC1 = (d_Component)listNewComponentsCopiedFromParentComponents[ind];
          DC1.AddPolygon(P);
        }
      }

      //for main component
      tmpC = new d_Component(Building.pVar);
      tmpC.AddPolygon(ListChoosenPolygons);

      foreach (d_Polygon P in ListChoosenPolygons)
      {
        P.Checked = true;
        P.BreakIntoTriangles_();
        P.drawKind = 5;
      }

      tmpC.Art.Val = 2;
      tmpC.color_i = Color.Silver;
      tmpC.color_e_ = Color.Silver;
      AddTmpObject(tmpC);
      Invalidate();
      string sE;
      // The count shown is the number of new polygons; error text from the creation calls is
      // appended after it.
      if (ListChoosenPolygons.Count > 0)
        sE = SC_D.tr("A set of") + " " + ListChoosenPolygons.Count.ToString() + " " + 
          SC_D.tr("polygons have been created") + ".\n"; else
        sE = SC_D.tr("No component could be created") + ".\n";
      if (coErr)
      {
        ErrMsg = SC_D.tr ("Not all elements could be created because") + ":\n" + ErrMsg;
      }
      sE = sE + ErrMsg + "\n\n" + SC_D.tr("Continue ?");
      // Yes: copy modes register the copied components, and the other modes go through the
      // component-kind dialog. No: every polygon at or after countPolygonsOld is nulled and
      // removed, which undoes this call.
      if (MessageBox.Show(sE, SC_D.tr("Info"), MessageBoxButtons.YesNo) == DialogResult.Yes)
      {
        Invalidate();
        if (coComeliCopyMove)
        {
          setDataToNewComponentsCopiedFromParentComponents(listNewComponentsCopiedFromParentComponents);
          DeleteTmpObjects_();
        }
        else InsertComponentFromChoosenPolygonsEditKind();
        Building.doDefault(BranoRia.Num_doDefault.UserChange);
      }
      else
      {
        for (int i = countPolygonsOld; i < Building.openGL.ListPolygon.Count; i++)
          Building.openGL.ListPolygon[i] = null;
        Building.openGL.ListPolygon.RemoveNullObjects();

        ListChoosenPolygons.Clear();
        Building.openGL.ListPolygon.setAllUnChecked();
        DeleteTmpObjects_();
        foreach (d_Polygon P in Building.openGL.ListPolygon)
        {
          P.removePolygonNrInside_IfNotReferenced_(Building.openGL.ListPolygon);
        }
        Invalidate();
      }
    }
    //*******************************************************
    public void Expand_Shrink_Comp(double d)
    {
      // Scales the chosen vertices if there are any, otherwise the main polygon's outline. The new
      // points are added and become the only selection, and the originals stay; with neither
      // source, nothing changes.
      List_Point newListPoint = null;
      if (ListChoosenPoints.Count > 0) d_Point.EnlargeShrinkPoints(ListChoosenPoints, d, ref newListPoint);
      else
      {
        newListPoint = new List_Point();
        List_Point pl = null;
        d_Polygon p = getMainPolygon();
        if (p != null)
        {

          d_Point.EnlargeShrinkPoints(p.getListPoint(), d, ref pl);

          foreach (d_Point p1 in pl) newListPoint.Add(p1);
        }
      }
      if (newListPoint.Count > 0)
      {
        Building.openGL.ListPolygon.setAllUnChecked();
        ListChoosenPolygons.Clear();
        Building.openGL.ListPoint.setAllUnChecked();
        ListChoosenPoints.Clear();
        foreach (d_Point p in newListPoint)
        {
          d_Point newP = Building.openGL.ListPoint.AddPoint(p);
          newP.Checked = true;
          ListChoosenPoints.Add(newP);
        }
      }
    }
    //*******************************************************
    public void setPointsVisible(bool visible_)
    {
        // When shown, every point is drawable; when hidden, only points that some polygon uses
        // are, after the usage counts are refreshed.
        PointsVisible = visible_;
        setPointsUsed();
        foreach (d_Point P in Building.openGL.ListPoint)
        {
          if (PointsVisible) P.CanDraw = true;
          else P.CanDraw = P.CountUsed > 0;
        }
      Invalidate();
    }
    //*******************************************************
    public void setPointsUsed()
    {
        // Rebuilds usage from scratch, first resetting and then counting from the polygons; call
        // it before relying on CountUsed.
        Building.openGL.ListPoint.setAllPointsUnUsed();
        Building.openGL.ListPolygon.setPointsUsed();
    }
    //*******************************************************
    public void setTransparency(bool Val)
    {
      // Each view setter stores the option and repaints; drawScene reads the stored value on the
      // next frame.
      Transparency = Val;
      Invalidate();
    }

    //***************************************************************************
    public void setOrientation(bool Val)
    {
      DrawOrientations = Val;
      Invalidate();
    }
    //***************************************************************************
    public void setNormalVector(bool Val)
    {
      ShowNormalVector = Val;
      Invalidate();
    }

    //*******************************************************
    public void setConditionalNotVisible(bool Val)
    {
      ConditionalNotVisible = Val;
      Invalidate();
    }
    //*******************************************************
    public void CanEdit(out bool CanEditOpenings, out bool CanEditProperties)
    { 
      // Openings are editable when a drawKind 5 polygon is selected. Properties also need every
      // selected component to equal that polygon's component (IdenticalAs with ForCopy), with an
      // inclination within 1 of it.
      CanEditOpenings = false ;
      CanEditProperties = false;
      d_Component DC = null;
      foreach (d_Polygon P in ListChoosenPolygons)
      {
        if (P.drawKind == 5)
        {
          CanEditOpenings = true;
          DC = P.ParentComponent;
        }
      }
      if (CanEditOpenings)
      {
        CanEditProperties = true;
        foreach (d_Polygon P in ListChoosenPolygons)
        {
          if (P.ParentComponent != null)
          {
            if (!P.ParentComponent.IdenticalAs (DC, Num_GetObjects.ForCopy) ||
              Math.Abs(P.ParentComponent.Inclination() - DC.Inclination()) > 1) CanEditProperties = false;
          }
        }
      }

    }
    //*******************************************************
    private void Group(bool coAskIfPossible, out bool CanBeGrouped)
    {

      // Grouping needs two or more selected polygons including a drawKind 5 one, at least one
      // polygon from another component, and every component equal to the main one with an
      // inclination difference below 1. With coAskIfPossible only CanBeGrouped is set.
      ListChoosenPolygons.removeOrphantPolygons();
      d_Component mainComponent = null;
      CanBeGrouped = ListChoosenPolygons.Count > 1;
      if (CanBeGrouped)
      {
        foreach (d_Polygon P in ListChoosenPolygons)
        {
          if (P.drawKind == 5) mainComponent = P.ParentComponent;
        }
        CanBeGrouped = mainComponent != null;
      }
      if (CanBeGrouped)
      {
        bool coDifferent = false;
        bool coEqual = true;
        foreach (d_Polygon P in ListChoosenPolygons)
        {
          if (P.ParentComponent != null)
          {
            if (P.ParentComponent != mainComponent) coDifferent = true;
            if (!P.ParentComponent.IdenticalAs(mainComponent, Num_GetObjects.ForCopy) ||
              Math.Abs(P.ParentComponent.Inclination() - mainComponent.Inclination()) >= 1) coEqual = false;
          }
        }
        CanBeGrouped = coDifferent && coEqual;
      }
      if (CanBeGrouped && !coAskIfPossible)
      {
        foreach (d_Polygon P in ListChoosenPolygons)
        {
          // All selected polygons move into the main component. Components left empty are removed
          // by deleteUnusedComponents, then the main component's area and part orientations are
          // recomputed.
          mainComponent.ListPolygonNr.AddPolygon(P);
          P.ParentComponent = mainComponent;
        }
        Building.deleteUnusedComponents();
        mainComponent.CalcArea();
        mainComponent.coCreateNewListPartOrientation = true;
        mainComponent.doDefault(Num_doDefault.New);
        SC_ProgData.GeometryChanged ();
        Building.doDefault(BranoRia.Num_doDefault.UserChange);
        Invalidate();
      }
    }
    //*******************************************************
    private void makeComponentFromPolygon(d_Polygon pol, out d_Component dc)
    {
      // Copies the parent's settings with AcceptAll, clears its polygon list, and adds the new
      // one-polygon component to the building.
      dc = new d_Component(Building.pVar);
      dc.Assign(pol.ParentComponent, Num_GetObjects.AcceptAll);
      dc.ListPolygonNr.Clear();
      dc.setColors_();
      dc.AddPolygon(pol);
      Building.ListComponent.Add(dc);
    }
    //*******************************************************
    private void UnGroup(bool coAll, bool coAskIfPossible, out bool CanBeUnGrouped)
    {
      // Ungrouping is possible when two or more polygons are selected and a component among them
      // has more than one polygon. coAll gives every selected polygon its own component; otherwise
      // only the drawKind 5 polygon leaves its component.
      ListChoosenPolygons.removeOrphantPolygons();
      AcceptObjectSelectedExtern = false;
      ArrayList singleComponents = new ArrayList();
      ArrayList tnComponentsToSurround = new ArrayList();
      d_Component newComponent = null;
      d_Component ToSurroundC;
      d_Polygon PolygonWithMouseSelection = null;
      CanBeUnGrouped = ListChoosenPolygons.Count > 1;
      TreeNode selectedTN = null;  //all polygons in this component
      TreeNode parentTN = null;
      if (CanBeUnGrouped)
      {
        bool coMulti = false;
        foreach (d_Polygon P in ListChoosenPolygons)
        {
          if (P.ParentComponent != null) 
          { 
            // parentTN ends as the tree node of the last selected polygon with a component; new
            // nodes are inserted under its parent.
            parentTN = P.ParentComponent.TN; //redundancy
            if (P.ParentComponent.ListPolygonNr.Count > 1) coMulti = true;
          }
        }

        CanBeUnGrouped = coMulti;
        selectedTN = parentTN.Parent;

      }
      if (CanBeUnGrouped && !coAskIfPossible)
      {
        d_Component dc = null;
        if (coAll)
        {
          //cut selectedpolygons out of entire component
          foreach (d_Polygon P in ListChoosenPolygons)
          {
            if (P.ParentComponent != null) //redundancy
            {
              // The selected components are emptied here; deleteUnusedComponents later removes any
              // that stay empty.
              P.ParentComponent.ListPolygonNr.Clear();
            }
          }


          //create new components of all selected polygons
          foreach (d_Polygon P in ListChoosenPolygons)
          {
            tnComponentsToSurround.Add(P.ParentComponent);
            makeComponentFromPolygon(P, out dc);
            // The drawKind 5 polygon's component becomes newComponent and the other polygons are
            // reset to 3; without one, the last component created is used.
            if (P.drawKind == 5) newComponent = dc; else P.drawKind = 3;
            singleComponents.Add(dc);
          }
          if (newComponent == null) newComponent = dc;
        }
        else
        {
          //The mouse selected polygon
          foreach (d_Polygon P in ListChoosenPolygons)
          {
            if (P.drawKind == 5)
            {
              PolygonWithMouseSelection = P;
            }
            else P.drawKind = 3;
          }
          if (PolygonWithMouseSelection != null)
          {
            tnComponentsToSurround.Add(PolygonWithMouseSelection.ParentComponent);
            foreach (d_Polygon P in ListChoosenPolygons) 
              P.ParentComponent.ListPolygonNr.Remove_ObjectNr(PolygonWithMouseSelection.IdentNr.Val);
            makeComponentFromPolygon(PolygonWithMouseSelection, out dc);
            newComponent = dc;
            singleComponents.Add(dc);
          }
        }
        Building.deleteUnusedComponents();

        // New tree nodes go at the old node's index in selection order, each taking its source
        // component's icons; with coAll the old node is removed first, so the new nodes fill its
        // slot.
        int i = 0;
        int ind = parentTN.Index;
        if (coAll) selectedTN.Nodes.Remove(parentTN);
        foreach (d_Component C in singleComponents)
        {
          ToSurroundC = (d_Component)tnComponentsToSurround[i];
          C.TN.ImageIndex = ToSurroundC.TN.ImageIndex;
          C.TN.SelectedImageIndex = ToSurroundC.TN.SelectedImageIndex;
          C.CalcArea();
          C.coCreateNewListPartOrientation = true;
          ToSurroundC.coCreateNewListPartOrientation = true;
          selectedTN.Nodes.Insert(ind + i, C.TN);
          i++;
        }
        Building.openGL.ListPolygon.setAllUnChecked();
        ListChoosenPolygons.Clear();
        AcceptObjectSelectedExtern = true;
        newComponent.CalcArea();
        // The result is selected by its first polygon, and outside selections are accepted again
        // before the notifications run.
        newComponent.ListPolygonNr.Polygon(0).Checked = true;
        ListChoosenPolygons.Add(newComponent.ListPolygonNr.Polygon(0));
        SC_ProgData.coNotForceNewForm = false;
        SC_ProgData.GeometryChanged();
        Building.doDefault(BranoRia.Num_doDefault.UserChange);
        newComponent.doDefault(BranoRia.Num_doDefault.New);
      }
    }
    //*******************************************************
    public void PolygonsSelectedInFilm(C_SimpleArrayList IDPolygons)
    {
      // Keeps the match for the last ID in IDPolygons that exists; its component records that
      // polygon as last selected and resets its drawKinds.
      d_Polygon poly = null;
      for( int i = 0; i < IDPolygons.CountVal(); i++ )
      {
        foreach (d_Polygon p in Building.openGL.ListPolygon)
        {
          if (p.IdentNr.Val == IDPolygons.iVal(i))
          {
            poly = p;
          }
        }
      }
      if (poly != null)
      {
        poly.ParentComponent.nrPolygonLastSelected = poly.IdentNr.Val;
        poly.ParentComponent.SetDrawKindOfPolygons(Building);
        Invalidate();
      }
    }
    //*******************************************************
    public void OptionDrawAdjustedComponentsChanged()
    { 
      // Re-applies zone, component or colour-master selections so that drawKinds follow a changed
      // option; a building selection is not replayed.
      if (LastChoosenObject != null)
      {
        if ( LastChoosenObject is d_Zone || LastChoosenObject is d_Component ||
              LastChoosenObject is int  /* int: only for needs of colormasters*/)
        {
          ObjectSelectedExtern(Building, LastChoosenObject);
        }
      }
    }
    //*******************************************************
    public unsafe void afterTimeStepCalculated()
    { 
      // For each visible, relevant component drawn above drawKind 2, the triangles of every part
      // orientation that has a normal are read from native memory. retC counts vertices and is
      // tripled to give the number of doubles; for example, 6 gives 18 doubles, 6 vertices and 2
      // triangles. Each vertex is moved 0.01 along the normal so the shadow sits just off the
      // face.
      if (Building != null)
      {
        TrianglesShadow.Clear ();
        TrianglesShadowLines.Clear();
        OGL_Vector ogl_v;
        foreach (d_Component C in Building.ListComponent)
        {
          if (C.isRelevantCalcWUFIplus() && C.Visual.Val && C.ListPolygonNr.Count > 0)
          {
            if (C.ListPolygonNr.Polygon(0).drawKind > 2)
            { 
              int retC = 0;
              foreach (d_PartOrientationAct DPOA in C.Results.ListPartOrientationAct)
              {
                ogl_v = DPOA.getNormalVector(C.ListPolygonNr);
                if (ogl_v != null)
                {
                  IntPtr i = (IntPtr)SC_WUFIplus.getTrianglesComponent_dll(SC_WUFIplus.idVar, 1, DPOA.index_dll.Val, out retC);
                  if (retC > 0)
                  {
                    retC *= 3;
                    Double[] pRes = new Double[retC];
                    Marshal.Copy(i, pRes, 0, retC);
                    for (int j = 0; j < retC; j += 3)
                    {
                      TrianglesShadow.Add( new OGL_Vector(pRes[j] + ogl_v.x * 0.01, pRes[j + 1] + ogl_v.y*0.01 ,
                       pRes[j + 2] + ogl_v.z * 0.01));

                    }
                  }
                }
              }

            }
          }
        }
        Invalidate();
      }
    }
    //*******************************************************
    public void endWUFIplusCalc()
    {
      // Removes the shadow triangles and repaints.
      TrianglesShadow.Clear();
      Invalidate();
    }
    //*******************************************************
    public void set_toolStripButton_WindowsOpenings()
    {
      // The toolbar button exists only on FormInt_OGL. It is enabled when polygons but no vertices
      // are selected and CanEdit allows editing openings.
      if (OGLControl.Parent is FormInt_OGL)
      {
        bool coEdit;
        bool coProperties;
        coEdit = ListChoosenPoints.Count == 0 && ListChoosenPolygons.Count > 0;
        if (coEdit) CanEdit(out coEdit, out coProperties);
        (OGLControl.Parent as FormInt_OGL).set_toolStripButton_WindowsOpenings(coEdit);
      }
    }
    //*******************************************************
    public void EditWindowsOpenings()
    {
      // Opens the flat-edit dialog for the main polygon; does nothing when there is none.
      d_Polygon poly = getMainPolygon();
      if (poly != null)
      {
        Form_Polygon_EditFlat f_Poly = new Form_Polygon_EditFlat();
        f_Poly.setData(poly, Building);
        f_Poly.ShowDialog();
      }
      
    }
   

//*************************************************************************************
    public void DrawPolygonContour_(d_Polygon poly, bool coFrameDrawKind , bool coIsShifted , double dx, double dy, double dz)
    {
      // Nothing is drawn during pick passes, and culling is off for the contour. drawKind 4 uses
      // the selected width and colour, drawKind 5 and above the special ones, and both draw vertex
      // spheres; drawKind 3 uses normal width with spheres; lower values use one-pixel lines in
      // ColorLines. Shifted contours skip the spheres.
      if (NotPicking)
      {
        GL.Disable(EnableCap.CullFace);

        double widthVal = polyContourWidth;  //default
        bool coSpecial = false;
        Color colBorder = ColorPolygonBorder;
        if (poly.drawKind > 3)
        {
          // DrawPoints uses the given colour only when PointsVisible is true, so the flag is
          // forced on for these spheres and then restored.
          bool COBuffer = PointsVisible;
          PointsVisible = true;
          if (poly.drawKind == 4)
          {
            if (coFrameDrawKind)
            { 
              widthVal = polyContourSelectedWidth;
              colBorder = ColorSelectedPolygonBorder;
              if (!coIsShifted ) DrawPoints(poly.getListPoint(), colBorder, widthVal, false);
            }
          }
          else
          {

            if (coFrameDrawKind)
            {
              widthVal = polyContourSpecialSelectedWidth;
              colBorder = ColorSpecialSelectedPolygonBorder;
              if (!coIsShifted) DrawPoints(poly.getListPoint(), colBorder, widthVal, false);
            }
          }
          PointsVisible = COBuffer;
        }
        else if (poly.drawKind > 2)
        {
          if (coFrameDrawKind && !coIsShifted) 
          {
            widthVal = polyContourWidth;
            DrawPoints(poly.getListPoint(), colBorder, widthVal, false);
          }
        }
        else
        {
          colBorder = ColorLines;
        }

        GL.Color3(colBorder);
        d_Point p1 = new d_Point();   //point of contour 
        d_Point p2 = new d_Point();
        int n = poly.ListPointNr.Count;
        // The second, shifted pass for windows (frame false) draws edges at 75 percent width, plus
        // a cylinder from each original vertex to its shifted copy and a light gray quad filling
        // the reveal between the two edges.
        coSpecial = coIsShifted && !coFrameDrawKind;
        if (coSpecial) widthVal = polyContourWidth * 0.75; //norm
        // Edge i runs from vertex i-1 to vertex i, and the last edge wraps back to vertex 0; four
        // vertices give edges 0-1, 1-2, 2-3 and 3-0.
        for (int i = 1; i <= n; i++)
        { 
          // point i-1 and i
          d_Point p1_ = poly.ListPointNr.Point(i-1);
          d_Point p2_;
          if (i == n) p2_ = poly.ListPointNr.Point(0); else p2_ = poly.ListPointNr.Point(i);
          // if coIsShifted 
          if (coIsShifted)
          { 
            //localImplementation of shifted
            p1.X.Val = p1_.X.Val + dx;
            p1.Y.Val = p1_.Y.Val + dy;
            p1.Z.Val = p1_.Z.Val + dz;
            p2.X.Val = p2_.X.Val + dx;
            p2.Y.Val = p2_.Y.Val + dy;
            p2.Z.Val = p2_.Z.Val + dz;
          }
          else
          {
            // Without a shift, p1 and p2 refer directly to the polygon's own points.
            p1 = p1_;
            p2 = p2_;
          }
          
          if (poly.drawKind > 2)
          { 
            if( coSpecial)
            {
              GLUdll.RenderCylinderCone(p1_, p2_, widthVal, widthVal);
              GLUdll.RenderCylinderCone(p1_, p1, widthVal, widthVal);

              //reveal face
              GL.Color3(Color.LightGray);
              GL.Begin(BeginMode.Quads);
              GL.Vertex3(p1_.X.Val, p1_.Y.Val, p1_.Z.Val);
              GL.Vertex3(p1.X.Val, p1.Y.Val, p1.Z.Val);
              GL.Vertex3(p2.X.Val, p2.Y.Val, p2.Z.Val);
              GL.Vertex3(p2_.X.Val, p2_.Y.Val, p2_.Z.Val);
              GL.End();


            }
            else GLUdll.RenderCylinderCone(p1, p2, widthVal, widthVal);
          }
          else 
          { 
            // On this plain-line path, dx, dy and dz are overwritten with the normal scaled by
            // 0.02, so the shift passed in does not affect it.
            double f = 0.02;
            dx = poly.VectorNormal.x * f;
            dy = poly.VectorNormal.y * f;
            dz = poly.VectorNormal.z * f;
            GL.LineWidth(1f);
            GL.Begin(BeginMode.Lines);
            GL.Vertex3(p1.X.Val, p1.Y.Val, p1.Z.Val);
            GL.Vertex3(p2.X.Val, p2.Y.Val, p2.Z.Val);
            //orientation direct vector
            if (poly.drawKind == 4)
            {
              GL.Vertex3(p1.X.Val + dx, p1.Y.Val + dy, p1.Z.Val + dz);
              GL.Vertex3(p2.X.Val + dx, p2.Y.Val + dy, p2.Z.Val + dz);
            }
            GL.End();
            GL.LineWidth(1f);
          }
        }
        // Checked polygons drawn with a frame also get their orientation drawn.
        if (poly.Checked && poly.drawKind > 2 && coFrameDrawKind) drawOrientation(poly);
      }
    }
    //*******************************************************
    public void DrawPolygon(d_Polygon poly, bool OnlyOpaque)
    {
      // Polygons without a component, or with drawKind 0, are skipped. DrawPolygons calls this
      // twice per frame: OnlyOpaque true draws contours and non-transparent fills, and false draws
      // transparent fills, so blended faces come after the opaque ones.
      if (poly.ParentComponent == null || poly.drawKind == 0) return;
      double dx, dy, dz;
      bool ok = true;
      //transparency 
      bool Transparent = poly.ParentComponent.is_Transparent () || poly.ParentComponent.is_Opening () || (Transparency && poly.drawKind < 4 ) ;
      //transparency filter
      bool DrawTransparency = !(Transparent == OnlyOpaque);
      //check if part is window or balcony and correction of shift value
      bool corrShift = poly.getShiftRevealDepthWindows( out dx, out dy, out dz );
      // getShiftRevealDepthWindows supplies the offset for the fill and says whether a second,
      // shifted contour is drawn.
      if (OnlyOpaque)
      { 
        if (NotPicking)
        {
          DrawPolygonContour_(poly, true, corrShift, dx, dy, dz);
          if (corrShift) DrawPolygonContour_(poly, false, corrShift, dx, dy, dz);
        }
      }
      if (DrawTransparency && poly.drawKind > 2 )
      {
        if (ConditionalNotVisible)
        {
          ok = !poly.ParentComponent.ConditionalNotVisible.Val;
        }
        if (ok)
        {
          if (NotPicking) GL.BlendFunc(BlendingFactorSrc.SrcAlpha, BlendingFactorDest.OneMinusSrcAlpha);
          // Alpha is 255 normally and 0 for openings; otherwise it is 255 times (1 -
          // Tranparency_Percent/100), so 40 percent gives 153.
          byte b = 255;
          GL.FrontFace(FrontFaceDirection.Cw);
          GL.Enable(EnableCap.CullFace);
          
          //new picking
          if (Picking_)
          {
            // Colour picking draws in the next unique pick colour, stored in colorPick; name
            // picking pushes IdentNr so that a hit returns the polygon number.
            if (coPickingByColor)
            {
              poly.colorPick = GetNextPickingColor();
              GL.Color4(ColorPicking.R, ColorPicking.G, ColorPicking.B, ColorPicking.A);
            }
            else
            { 
              GL.Color4(poly.ParentComponent.color_i.R, poly.ParentComponent.color_i.G, poly.ParentComponent.color_i.B, b);
              GL.PushName((uint)poly.IdentNr.Val);
            }
          }
          else
          {
            if (poly.ParentComponent.is_Opening ()) b = 0;
            else if (Transparent ) b = (byte)(255.0 * (1-SC_ProgData.Options.OptionsView.Tranparency_Percent.Val/100.0));
            GL.Color4(poly.ParentComponent.color_i.R, poly.ParentComponent.color_i.G, poly.ParentComponent.color_i.B, b);

          }
          // Two passes with culling on: the first uses the inner colour with clockwise front
          // faces, the second the outer colour with counter-clockwise, so each side of the surface
          // shows its own colour.
          for (int j = 1; j < 3; j++)
          {
            GL.Begin(BeginMode.Triangles);
            OGL_Vector vn = poly.VectorNormal;
            for (int i = 0; i < poly.Triangles.Count; i += 3)
            {
              OGL_Vector p1 = (OGL_Vector)poly.Triangles[i];
              OGL_Vector p2 = (OGL_Vector)poly.Triangles[i + 1];
              OGL_Vector p3 = (OGL_Vector)poly.Triangles[i + 2];
              OGL_Vector d1 = new OGL_Vector(p1, p2);
              OGL_Vector d2 = new OGL_Vector(p1, p3);
              OGL_Vector d = OGL_Vector.CrossProduct(d1, d2);
              // If the cross product of a triangle's edges points against the polygon normal, the
              // vertex order is reversed, so every triangle has the same winding and the two
              // culling passes stay consistent.
              if (d.x * vn.x + d.y * vn.y + d.z * vn.z > 0 )
              {
                GL.Vertex3(p1.x + dx, p1.y + dy, p1.z + dz);
                GL.Vertex3(p2.x + dx, p2.y + dy, p2.z + dz);
                GL.Vertex3(p3.x + dx, p3.y + dy, p3.z + dz);
              }
              else
              {
                GL.Vertex3(p3.x + dx, p3.y + dy, p3.z + dz);
                GL.Vertex3(p2.x + dx, p2.y + dy, p2.z + dz);
                GL.Vertex3(p1.x + dx, p1.y + dy, p1.z + dz);
              }
            }

            GL.End();
            if (j == 1)
            {
              if (Picking_)
              {
                if (coNotPickingByColor) GL.Color4(poly.ParentComponent.color_e_.R, poly.ParentComponent.color_e_.G, poly.ParentComponent.color_e_.B, b);
              }
              else GL.Color4(poly.ParentComponent.color_e_.R, poly.ParentComponent.color_e_.G, poly.ParentComponent.color_e_.B, b); //shadow

              GL.FrontFace(FrontFaceDirection.Ccw);
            }
          }
        if (Picking_) GL.PopName();
          GL.Disable(EnableCap.CullFace);
        }
      }
    }
    //*******************************************************
    public void drawTrianglesShadow()
    {
      // Shadows are skipped during picking. They are drawn in groups of three vertices, gray at
      // alpha 160, with culling off so both sides show, and culling is switched back on
      // afterwards.
      if (!Picking_)
      {
        if (TrianglesShadow.Count > 0)
        {
          GL.Disable(EnableCap.CullFace);
          GL.Color4(Color.Gray.R, Color.Gray.G, Color.Gray.B, (byte)(160));
          OGL_Vector p1, p2, p3;
          for (int i = 0; i < TrianglesShadow.Count; i += 3)
          {
            p1 = (OGL_Vector)TrianglesShadow[i];
            p2 = (OGL_Vector)TrianglesShadow[i + 1];
            p3 = (OGL_Vector)TrianglesShadow[i + 2];
            GL.Begin(BeginMode.Triangles);
            GL.Vertex3(p1.x, p1.y, p1.z);
            GL.Vertex3(p2.x, p2.y, p2.z);
            GL.Vertex3(p3.x, p3.y, p3.z);
            GL.End();
          }
          //for checking
          bool coDraw = false;
          if (coDraw)
          {
            GL.Color4(Color.DarkGray.R, Color.DarkGray.G, Color.DarkGray.B, (byte)(255));
            for (int i = 0; i < TrianglesShadowLines.Count; i += 3)
            {
              p1 = (OGL_Vector)TrianglesShadowLines[i];
              p2 = (OGL_Vector)TrianglesShadowLines[i + 1];
              p3 = (OGL_Vector)TrianglesShadowLines[i + 2];
              GL.Begin(BeginMode.Lines);
              GL.Vertex3(p1.x, p1.y, p1.z);
              GL.Vertex3(p2.x, p2.y, p2.z);
              GL.Vertex3(p2.x, p2.y, p2.z);
              GL.Vertex3(p3.x, p3.y, p3.z);
              GL.Vertex3(p1.x, p1.y, p1.z);
              GL.Vertex3(p3.x, p3.y, p3.z);
              GL.End();
            }
          }
          GL.Enable(EnableCap.CullFace);
        }
      }
    }
    //*******************************************************
    private void DrawPointMarker(d_Point pt)
    {
      // Draws a wire cube of half-size pointSize_ around the point: the loop draws squares at y-f
      // and y+f, then four vertical edges join them.
      GL.LineWidth(1f);
      GL.Color3(ColorPointMarker);
      GL.Begin(BeginMode.Lines);
      double f = pointSize_;
      double y = pt.Y.Val - f;
      double yBottom = y;
      for (int i = 1; i < 3; i++)
      {
        GL.Vertex3(pt.X.Val - f, y, pt.Z.Val - f);
        GL.Vertex3(pt.X.Val - f, y, pt.Z.Val + f);
        GL.Vertex3(pt.X.Val + f, y, pt.Z.Val - f);
        GL.Vertex3(pt.X.Val + f, y, pt.Z.Val + f);
        GL.Vertex3(pt.X.Val - f, y, pt.Z.Val - f);
        GL.Vertex3(pt.X.Val + f, y, pt.Z.Val - f);
        GL.Vertex3(pt.X.Val - f, y, pt.Z.Val + f);
        GL.Vertex3(pt.X.Val + f, y, pt.Z.Val + f);
        y = pt.Y.Val + f;
      }
      GL.Vertex3(pt.X.Val - f, y, pt.Z.Val - f);
      GL.Vertex3(pt.X.Val - f, yBottom, pt.Z.Val - f);
      GL.Vertex3(pt.X.Val + f, y, pt.Z.Val - f);
      GL.Vertex3(pt.X.Val + f, yBottom, pt.Z.Val - f);
      GL.Vertex3(pt.X.Val - f, y, pt.Z.Val + f);
      GL.Vertex3(pt.X.Val - f, yBottom, pt.Z.Val + f);
      GL.Vertex3(pt.X.Val + f, y, pt.Z.Val + f);
      GL.Vertex3(pt.X.Val + f, yBottom, pt.Z.Val + f);
      GL.End();
    }
    //*******************************************************
    private void DrawPoints (List_Point lp, Color colPoints, double rr, bool AllowPickPoints)
    {
      // Colour picking applies only when AllowPickPoints is set, and each drawable point then gets
      // its own pick colour with lighting off. Under name picking with AllowPickPoints, each
      // point's IdentNr is pushed around its sphere.
      bool coPicking = Picking_ && coPickingByColor && AllowPickPoints;
      if (coPicking)
      {
        GL.Disable(EnableCap.Lighting);
        GL.Disable(EnableCap.Lighting);
      }
      else
      {
        if (PointsVisible)
        {
          GL.Color3(colPoints);
        }
        else
        {
          GL.Color3(ColorPolygonBorder);
        }
        GL.Enable(EnableCap.Lighting);
      }

      foreach (d_Point P in lp)
      {
        if (P.CanDraw)
        {
          if (coPicking)
          {

            P.colorPick = GetNextPickingColor();
            GL.Color4(ColorPicking.R, ColorPicking.G, ColorPicking.B, ColorPicking.A);
            GLUdll.RenderSphere(P.X.Val, P.Y.Val, P.Z.Val, rr, NotPicking);
          }
          else
          {
            if (Picking_ && AllowPickPoints) GL.PushName((uint)P.IdentNr.Val); 
            GLUdll.RenderSphere(P.X.Val, P.Y.Val, P.Z.Val, rr, NotPicking);
            if (Picking_ && AllowPickPoints) GL.PopName();
          }
        }
      }
      // Every checked point in the building gets a marker cube, not only the points in lp.
      if (NotPicking && PointsVisible)
      {
        foreach (d_Point P in Building.openGL.ListPoint)
        {
          if (P.Checked)
          {
            DrawPointMarker(P);
          }
        }
      }
    }
    //*******************************************************
    private  void DrawPolygons()  
    {
      // Draws the opaque pass, then the optional outline of the chosen points, then the
      // transparent pass; orientations are added for the zone in LastChoosenObject while its tree
      // node is selected.
      foreach (d_Polygon P in Building.openGL.ListPolygon) DrawPolygon(P, true);
      if (DrawContourOfSelectedPoints)
      {
        // A throwaway polygon that exists only to draw the outline; it is never added to the
        // building.
        d_Polygon poly = new d_Polygon();
        foreach (d_Point P in ListChoosenPoints) poly.AddPoint(P);
        poly.Checked = true;
        DrawPolygonContour_(poly, true, false, 0, 0, 0);
      }

      foreach (d_Polygon P in Building.openGL.ListPolygon) DrawPolygon(P, false);
      if (LastChoosenObject is d_Zone)
      {
        d_Zone Zone = (d_Zone)LastChoosenObject;
        if (Zone.TN.IsSelected)
        {
          foreach (d_Polygon P in Building.openGL.ListPolygon)
          {
            if (P.ParentComponent != null)
            {
              if (P.ParentComponent.IdentNrZone.Val == Zone.IdentNr.Val) drawOrientation(P);
            }
          }
        }
      }
    }
    //*******************************************************
    private void drawTmpObjects()
    {
      // Temporary points are drawn at twice the point size, components' polygons through the
      // opaque pass only, and polygons as contours.
      foreach(object o in ListTmpObjects)
      {
        if( o is d_Point)
        {
          d_Point p = (d_Point)o;
          GL.Color3(ColorPoints);
          GLUdll.RenderSphere(p.X.Val, p.Y.Val, p.Z.Val, pointSize_ * 2, NotPicking);
        }
        else if (o is d_Component)
        {
          d_Component C= (d_Component)o;
          foreach (d_ObjectNr PolO in C.ListPolygonNr) DrawPolygon(PolO.Polygon, true);
        }
        else if( o is d_Polygon)
        {
          DrawPolygonContour_( (d_Polygon)o, true, false,0, 0, 0);
        }
      }
    }
    //*******************************************************
    public override void drawScene()
    {
      // Draw order is axes and grid, points (pickable only while shown), polygons, the building's
      // own extras, temporary objects, then shadows, which come last so the translucent gray
      // blends over everything else.
      if (CoCandraw)
      {
        DrawAxisAndGrid();
        if (PointsVisible) DrawPoints(Building.openGL.ListPoint, ColorPoints, pointSize_, PointsVisible);
        DrawPolygons();
        Building.DrawOGL();
        drawTmpObjects();

        drawTrianglesShadow();
      }
    }
  }
}

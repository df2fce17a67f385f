/*
 * A tree view whose nodes carry data objects. Selecting a node calls doDefault on that node's
 * data, unless the static doDefaultSelection flag is off. Owner-drawn text keeps the selected node
 * highlighted while the tree has no focus. Nodes with a bold font are painted by hand, with a
 * width measured in that font. Helpers search the tree by reference, clear it recursively and
 * number each node by its position among its siblings.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using System.ComponentModel;
using BranoRia;

namespace TallaNia
{
	public class LinkedTreeView : System.Windows.Forms.TreeView  
	{
		#region private data
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Static, so switching it off suppresses the default action in every LinkedTreeView
		/// instance.
		/// </summary>
		public static bool doDefaultSelection = true;
		public Font fontActVariant;
		#endregion
		public LinkedTreeView() 
		{
			InitializeComponent();
			// Only the parameterless constructor turns off the cross-thread check.
			CheckForIllegalCrossThreadCalls = false;
			fontActVariant = new Font(this.Font, FontStyle.Bold|FontStyle.Underline);
		}
		public LinkedTreeView(IContainer container)
		{
			container.Add(this);
			InitializeComponent();
			fontActVariant = new Font(this.Font, FontStyle.Bold | FontStyle.Underline);
		}
		private void LinkedTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Every node is cast to LinkedTreeNode, and non-null data to C_Basic, so other node or
			// data types throw here.
			LinkedTreeNode n = (LinkedTreeNode)e.Node;
			if (n.pData != null)
			{
				if (doDefaultSelection)
					((C_Basic)n.pData).doDefault(Num_doDefault.none);
			}
		}
		/// <summary>
		/// A depth-first search that compares by reference. The loop keeps running after a match,
		/// but once found is true no further subtrees are searched.
		/// </summary>
		public bool  ContainsLinkedTreeNode(TreeNodeCollection nodes, LinkedTreeNode TN) 
		{
			bool found = false;
			foreach (TreeNode tn in nodes) 
			{
				if (tn == TN) found = true;
				if (!found) found = ContainsLinkedTreeNode(tn.Nodes, TN);
			}
			return found;
		}
		public void ClearAllNodes() 
		{			
			foreach (LinkedTreeNode n in Nodes)
				ClearAllNodes(n);
			Nodes.Clear(); 			
		}
		public void ClearAllNodes(LinkedTreeNode tn) 
		{
			foreach (LinkedTreeNode n in tn.Nodes)
				ClearAllNodes(n);
			tn.Nodes.Clear(); 			
		}
		private void LinkedTreeView_MouseEnter(object sender, EventArgs e)
		{
			SC_ToolTip.hideTip();
		}

		private void LinkedTreeView_DrawNode(object sender, DrawTreeNodeEventArgs e)
		{

			// When the tree has lost focus, the selected node is still filled with the highlight
			// colour. The highlighted area is only the text width plus 2 px, measured in the
			// node's own font if it has one.
			if (!e.Node.TreeView.Focused 
				&& e.Node.TreeView.SelectedNode != null 
				&& e.Node != null 
                && e.Node.Equals(e.Node.TreeView.SelectedNode))
			{
				Font font = e.Node.TreeView.Font;
				if (e.Node.NodeFont != null) font = e.Node.NodeFont;
				SizeF dim = e.Graphics.MeasureString(e.Node.Text, font);
				Rectangle rec = new Rectangle(e.Bounds.X, e.Bounds.Y, (int)(dim.Width + 2), e.Bounds.Height);
				e.Graphics.FillRectangle(SystemBrushes.Highlight, rec);
				e.Graphics.DrawString(e.Node.Text, font, SystemBrushes.HighlightText, rec);
			}
			else
			{
				// Only nodes whose own font is bold are drawn by hand. All others fall back to
				// default drawing through DrawDefault.
				bool n_rzw = true;
				if (e.Node.NodeFont != null)
				{
					if (e.Node.NodeFont.Bold)
					{
						n_rzw = false;
						SizeF d = e.Graphics.MeasureString(e.Node.Text, e.Node.NodeFont);
						Rectangle rec = new Rectangle(e.Bounds.X, e.Bounds.Y, (int)(d.Width + 2), e.Bounds.Height);
						if (e.Node.Equals(e.Node.TreeView.SelectedNode))
							e.Graphics.FillRectangle(SystemBrushes.Highlight, rec);
						else e.Graphics.FillRectangle(SystemBrushes.Window, rec);
						e.Graphics.DrawString(e.Node.Text, e.Node.NodeFont, SystemBrushes.WindowText, rec);
						if ((e.Node.TreeView.Focused && e.Node.Equals(e.Node.TreeView.SelectedNode)))
							ControlPaint.DrawFocusRectangle(e.Graphics, rec);
					}
				}
				e.DrawDefault = n_rzw;
			}
		}
		public void set_NrConsecutive(LinkedTreeNode ltn)
		{
			TreeNodeCollection TNC;
			if (ltn == null) TNC = Nodes;
			else TNC = ltn.Nodes;
			foreach (LinkedTreeNode ltn2 in TNC)
			{
				// Numbers are 1-based positions among siblings, so a node's third child gets 3.
				// The numbering recurses through every level.
				ltn2.NrConsecutive = ltn2.Index + 1;
				if (ltn2.Nodes!= null)
				    set_NrConsecutive(ltn2);
			}
		}
		#region Component Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// LinkedTreeView
			// 
			this.DrawMode = TreeViewDrawMode.OwnerDrawText;
			this.LineColor = Color.Black;
			this.DrawNode += new DrawTreeNodeEventHandler(LinkedTreeView_DrawNode);
			this.AfterSelect += new TreeViewEventHandler(LinkedTreeView_AfterSelect);
			this.MouseEnter += new EventHandler(LinkedTreeView_MouseEnter);

			this.ResumeLayout(false);

		}
		#endregion
		
	}

// ==========================================================================================
    public class LinkedTreeNode : TreeNode
	{
		public object pData;
		/// <summary>
		/// Stays -1 until set_NrConsecutive numbers the node.
		/// </summary>
		public int NrConsecutive = -1;
		public LinkedTreeNode()
		{
			pData = null;
		}
		public LinkedTreeNode(string text, object o)
		{
			Text = text;
			pData = o;
		}
		public LinkedTreeNode(string text, object o, int ImageIndex, int selectedIndex)
		{
			Text = text;
			pData = o;
			this.ImageIndex = ImageIndex;
			this.SelectedImageIndex = selectedIndex;
		}
		/// <summary>
		/// Updates the text and the images but leaves pData unchanged.
		/// </summary>
		public void SetData(string text, int ImageIndex, int selectedIndex)
		{
			Text = text;
			this.ImageIndex = ImageIndex;
			this.SelectedImageIndex = selectedIndex;
		}
	}
}

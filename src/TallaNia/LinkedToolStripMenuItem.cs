/*
 * A menu item that carries a data object. On mouse up it selects the item's tree node when pData
 * is a LinkedTreeNode, or raises AfterMenuClicked_ with the button as sender when pData is a
 * ToolStripButton. After either case it closes the drop-down of the root item given at
 * construction.
 */
using System;
using System.Windows.Forms;

using System.Drawing;

namespace TallaNia
{
	public class LinkedToolStripMenuItem : System.Windows.Forms.ToolStripMenuItem 
	{
		public delegate void AfterMenuItemClicked(object sender, EventArgs e);
		private ToolStripMenuItem RootMenuItem = null;
		public object pData;
		public event AfterMenuItemClicked AfterMenuClicked_; 

		public LinkedToolStripMenuItem()
		{
			pData = null;
		}
		public LinkedToolStripMenuItem(string text, object o)
		{
			this.Text = text;
			pData = o;
		}
		public LinkedToolStripMenuItem(string text, object o, Image image)
		{
			this.Text = text;
			pData = o;
			this.Image = image;
		}
		public LinkedToolStripMenuItem(string text, object o, ToolStripMenuItem RootMenuItem)
		{
			this.Text = text;
			pData = o;
			this.RootMenuItem = RootMenuItem;
		}

		public LinkedToolStripMenuItem(string text, object o, Image image, ToolStripMenuItem RootMenuItem)
		{
			this.Text = text;
			pData = o;
			this.Image = image;
			this.RootMenuItem = RootMenuItem;
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (pData != null)
			{
				// Setting SelectedNode raises the tree's AfterSelect, so the node's default action
				// runs as if the user had clicked it.
				if (pData is LinkedTreeNode) ((LinkedTreeNode)pData).TreeView.SelectedNode = (LinkedTreeNode)pData;
				else if (pData is ToolStripButton)
				{
					if (AfterMenuClicked_ != null) AfterMenuClicked_(pData, null);
				}
			}
			// The root drop-down is hidden even when pData is null or of another type.
			if (RootMenuItem != null) RootMenuItem.HideDropDown();
		}

	}
}

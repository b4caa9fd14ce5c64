// Stand-in for CommonUtils.CheckTreeView: a tree with check boxes where checking a node checks
// its children, and a parent is checked when all its children are.
using System.Windows.Forms;

namespace CommonUtils
{
	public class CheckTreeView : TreeView
	{
		bool updating;

		public CheckTreeView()
		{
			CheckBoxes = true;
		}

		protected override void OnAfterCheck(TreeViewEventArgs e)
		{
			base.OnAfterCheck(e);
			if (updating) return;
			updating = true;
			CheckChildren(e.Node);
			for (TreeNode parent = e.Node.Parent; parent != null; parent = parent.Parent)
			{
				bool all = true;
				foreach (TreeNode child in parent.Nodes) all &= child.Checked;
				parent.Checked = all;
			}
			updating = false;
		}

		static void CheckChildren(TreeNode node)
		{
			foreach (TreeNode child in node.Nodes)
			{
				child.Checked = node.Checked;
				CheckChildren(child);
			}
		}
	}
}

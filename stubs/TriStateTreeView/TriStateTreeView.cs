// Stand-in for the outside RikTheVeggie.TriStateTreeView control, which no package registry serves:
// a TreeView with check boxes whose checks cascade to the children and whose parents follow their
// children. Only the members the viewer calls are here.
using System.Drawing;
using System.Windows.Forms;

namespace RikTheVeggie
{
    public class TriStateTreeView : TreeView
    {
        /// <summary>
        /// Standard: a parent is checked when all its children are. Installer: a parent is checked
        /// when any child is, as an installer keeps a feature whose parts are partly chosen.
        /// </summary>
        public enum TriStateStyles
        {
            Standard,
            Installer
        }

        private bool _updating;

        public TriStateTreeView()
        {
            CheckBoxes = true;
        }

        public TriStateStyles TriStateStyleProperty { get; set; } = TriStateStyles.Standard;

        /// <summary>True when some but not all of the node's children are checked.</summary>
        public static bool IsMixed(TreeNode node)
        {
            var any = false;
            var all = node.Nodes.Count > 0;
            foreach (TreeNode child in node.Nodes)
            {
                var mixed = IsMixed(child);
                any |= child.Checked || mixed;
                all &= child.Checked && !mixed;
            }
            return any && !all;
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (_updating || e.Node == null)
                return;

            _updating = true;
            try
            {
                CheckChildren(e.Node, e.Node.Checked);
                for (var parent = e.Node.Parent; parent != null; parent = parent.Parent)
                {
                    var value = FollowChildren(parent);
                    if (parent.Checked != value)
                        parent.Checked = value;
                    parent.ForeColor = IsMixed(parent) ? Color.Gray : Color.Empty;
                }
            }
            finally
            {
                _updating = false;
            }
        }

        private bool FollowChildren(TreeNode parent)
        {
            var any = false;
            var all = true;
            foreach (TreeNode child in parent.Nodes)
            {
                any |= child.Checked;
                all &= child.Checked;
            }
            return TriStateStyleProperty == TriStateStyles.Installer ? any : all;
        }

        private static void CheckChildren(TreeNode node, bool value)
        {
            foreach (TreeNode child in node.Nodes)
            {
                if (child.Checked != value)
                    child.Checked = value;
                child.ForeColor = Color.Empty;
                CheckChildren(child, value);
            }
        }
    }
}

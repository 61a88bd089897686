using System.Linq;
using System.Windows.Forms;

namespace IxdaTor.WinForms
{
    /// <summary>
    /// Sets the TabIndex of the children of a container, and of theirs, by their position:
    /// AcrossFirst goes row by row (top, then left), DownFirst column by column (left, then top).
    /// </summary>
    public class TabOrderManager
    {
        private readonly Control Container;

        public TabOrderManager(Control container)
        {
            Container = container;
        }

        public void SetTabOrder(TabScheme scheme)
        {
            if (scheme == TabScheme.None) return;
            var children = Container.Controls.Cast<Control>();
            var ordered = scheme == TabScheme.AcrossFirst
                ? children.OrderBy(o => o.Top).ThenBy(o => o.Left)
                : children.OrderBy(o => o.Left).ThenBy(o => o.Top);
            int tabIndex = 0;
            foreach (var child in ordered.ToList())
            {
                child.TabIndex = tabIndex++;
                new TabOrderManager(child).SetTabOrder(scheme);
            }
        }
    }
}

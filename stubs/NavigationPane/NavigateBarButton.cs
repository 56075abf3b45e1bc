// Stand-in for MT.WindowsUI.NavigationPane.NavigateBarButton, the outside navigation-pane button:
// a control with the Caption that Multiidioma translates.
using System.Windows.Forms;

namespace MT.WindowsUI.NavigationPane
{
    public class NavigateBarButton : Control
    {
        public string Caption { get; set; }
    }
}

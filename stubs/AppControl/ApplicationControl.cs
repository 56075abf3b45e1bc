// Stand-in for AppControl.ApplicationControl, the outside control that hosts a launched program's
// window inside a child form. Here it only keeps the handle of the hosted window (appWin).
using System;
using System.Windows.Forms;

namespace AppControl
{
    public class ApplicationControl : Panel
    {
        public IntPtr appWin;
    }
}

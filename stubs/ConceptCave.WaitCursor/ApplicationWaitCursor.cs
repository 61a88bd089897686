// Stand-in for ConceptCave.WaitCursor (not served by any registry): holds the cursor shown while the application is
// busy and the delay before it shows. This stand-in shows no cursor by itself.
using System;
using System.Windows.Forms;

namespace ConceptCave.WaitCursor
{
    public static class ApplicationWaitCursor
    {
        public static Cursor Cursor { get; set; }

        public static TimeSpan Delay { get; set; } = TimeSpan.FromMilliseconds(100);
    }
}

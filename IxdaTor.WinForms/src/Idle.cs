using System;
using System.Windows.Forms;

namespace IxdaTor.WinForms
{
    /// <summary>
    /// Runs actions on the UI thread the next time the application goes idle.
    /// </summary>
    public static class Idle
    {
        public static void ExecuteOnNextIdle(Action action)
        {
            EventHandler handler = null;
            handler = (sender, e) =>
            {
                Application.Idle -= handler;
                action();
            };
            Application.Idle += handler;
        }
    }
}

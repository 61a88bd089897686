using System.Windows.Forms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public static class FormHelper
    {
        /// <summary>
        /// Shows a new form of the given type as a dialog of owner and disposes it when it closes.
        /// </summary>
        public static void ShowModal<TForm>(IWin32Window owner) where TForm : Form, new()
        {
            using (var form = new TForm())
            {
                form.ShowDialog(owner);
            }
        }
    }
}

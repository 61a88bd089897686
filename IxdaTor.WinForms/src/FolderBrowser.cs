using System.IO;
using System.Windows.Forms;

namespace IxdaTor.WinForms
{
    /// <summary>
    /// Folder picker in the look of the file dialogs: the user opens the folder and accepts the
    /// placeholder file name, and DirectoryPath is the folder it was in.
    /// </summary>
    public class FolderBrowser
    {
        private const string Placeholder = "-";

        public string DirectoryPath { get; set; }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (var dialog = new OpenFileDialog { CheckFileExists = false, CheckPathExists = true, ValidateNames = false, FileName = Placeholder })
            {
                if (!string.IsNullOrEmpty(DirectoryPath) && Directory.Exists(DirectoryPath)) dialog.InitialDirectory = DirectoryPath;
                var result = dialog.ShowDialog(owner);
                if (result == DialogResult.OK) DirectoryPath = Path.GetDirectoryName(dialog.FileName);
                return result;
            }
        }
    }
}

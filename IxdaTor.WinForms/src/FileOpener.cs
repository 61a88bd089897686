/*
 * Lets the user pick an existing file through one reused OpenFileDialog and returns its path, or
 * null on cancel. It also remembers the chosen file's folder as the next starting directory. Every
 * OpenFile overload funnels into the three-argument one. OpenBitmap builds on it to load an image,
 * starting in the Pictures folder until a directory is remembered.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.Util;

namespace IxdaTor.WinForms
{
    public class FileOpener : IDisposable
    {
        private readonly OpenFileDialog Opener;
        public FileOpener()
        {
            Opener = new OpenFileDialog();
        }

        /// <summary>
        /// Static hook shared by all instances, run after each dialog closes.
        /// </summary>
        public static Action PostShownAction { get; set; }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        public Bitmap OpenBitmap(Form owner)
        {
            var fileName = OpenFile(owner, 
                new[] {CommonFileFilter.Images, CommonFileFilter.PNG, CommonFileFilter.JPG, CommonFileFilter.GIF, CommonFileFilter.BMP},
                Opener.InitialDirectory.IsEmptyOrNull() ? Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) : Opener.InitialDirectory
                );
            // A cancelled dialog yields null, the same result as a failed load.
            if (fileName.IsEmptyOrNull()) return null;
            try
            {
                return new Bitmap(fileName);
            }
            catch (Exception e)
            {
                // Unreadable or non-image files are reported to the user rather than thrown.
                MsgBox.Alert(owner, e);
                return null;
            }
        }

        public string OpenFile(IWin32Window owner, IEnumerable<FileFilter> fileFilters)
        {
            return OpenFile(owner, fileFilters, null);
        }
        public string OpenFile(IWin32Window owner, IEnumerable<FileFilter> fileFilters, string initialDirectory)
        {
            Opener.FileName = String.Empty;

            // With no filters given, the filter from the previous call stays in effect.
            if (fileFilters != null && fileFilters.Any()) 
                Opener.Filter = String.Join("|", fileFilters);

            // Falls back to Documents only when both the argument and the remembered directory are
            // empty.
            Opener.InitialDirectory = initialDirectory.IsEmptyOrNull() && Opener.InitialDirectory.IsEmptyOrNull() 
                ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) : initialDirectory;

            Opener.CheckFileExists = true;
            
            DialogResult result = Opener.ShowDialog(owner);
            // Runs before the result is checked, so it fires on cancel too.
            PostShownAction?.Invoke();
            
            if (result != DialogResult.OK) return null;
            Opener.InitialDirectory = System.IO.Path.GetDirectoryName(Opener.FileName);
            return Opener.FileName;
        }
        public string OpenFile(IWin32Window owner, FileFilter fileFilter, string initialDirectory)
        {
            return OpenFile(owner, new []{fileFilter}, initialDirectory);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                Opener?.Dispose();
            }
        }
    }
}

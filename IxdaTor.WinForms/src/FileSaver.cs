using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;

namespace IxdaTor.WinForms
{
    /// <summary>
    /// Se encarga de obtener una ruta de guardado apropiada.
    /// </summary>
    public class FileSaver : IDisposable
    {
        /// <summary>
        /// Post Shown Action.
        /// </summary>
        public static Action PostShownAction { get; set; }

        /// <summary>
        /// Controlador del guardador de archivos.
        /// </summary>
        private SaveFileDialog Saver;

        /// <summary>
        /// Inicializa una nueva instancia de la clase FileSaver
        /// </summary>
        public FileSaver() : this(true)
        {
        }

        /// <summary>
        /// Inicializa una nueva instancia de la clase FileSaver
        /// </summary>
        /// <param name="allowOverwrite">Especifica si se permite sobreescribir archivos.</param>
        public FileSaver(bool allowOverwrite)
        {
            this.AllowOverwrite = allowOverwrite;

            this.Saver = new SaveFileDialog();
            this.Saver.FileOk += this.Saver_FileOk;
        }

        /// <summary>
        /// Obtiene o establece un valor que especifica si se permite sobreescribir 
        /// un archivo existente.
        /// </summary>
        public bool AllowOverwrite { get; set; }

        /// <summary>
        /// Destruye el objeto.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Guarda una imagen en la ruta seleccionada por el usuario.
        /// </summary>
        /// <param name="owner">Formulario de referencia.</param>
        /// <param name="bitmap">Imagen a guardar.</param>
        /// <returns>Verdadero si la imagen se guardó correctamente.</returns>
        public bool SaveBitmap(Form owner, Bitmap bitmap)
        {
            if (bitmap == null)
            {
                throw new ArgumentNullException("bitmap");
            }

            System.Drawing.Imaging.ImageFormat fileFormat;
            // Falls back to My Pictures only while no folder has been remembered yet.
            string path = this.SaveFile(
                owner,
                new[]
                {
                    CommonFileFilter.PNG,
                    CommonFileFilter.JPG,
                    CommonFileFilter.GIF,
                    CommonFileFilter.BMP                    
                },
                Saver.InitialDirectory.ToDefaultIfEmptyOrNull(System.Environment.GetFolderPath(Environment.SpecialFolder.MyPictures)));

            if (path != null)
            {
                // The comparison ignores case, so ".Jpg" and ".JPEG" both select JPEG.
                switch (System.IO.Path.GetExtension(path).ToUpperInvariant())
                {
                    case ".BMP":
                        fileFormat = System.Drawing.Imaging.ImageFormat.Bmp;
                        break;
                    case ".JPG":
                    case ".JPEG":
                        fileFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
                        break;
                    case ".GIF":
                        fileFormat = System.Drawing.Imaging.ImageFormat.Gif;
                        break;
                    // Any other extension, or none at all, is written as PNG data.
                    default:
                        fileFormat = System.Drawing.Imaging.ImageFormat.Png;
                        break;
                }

                try
                {
                    bitmap.Save(path, fileFormat);
                    return true;
                }
                catch (Exception ex)
                {
                    // Save failures are shown to the user and the method returns false instead of
                    // throwing.
                    MsgBox.Alert(owner, ex);
                }
            }

            return false;
        }

        /// <summary>
        /// Retorna la ruta del archivo seleccionado.
        /// </summary>
        /// <param name="owner">Formulario de referencia.</param>
        /// <param name="fileFilters">Filtros de archivos.</param>
        public FilePath SaveFile(IWin32Window owner, IEnumerable<FileFilter> fileFilters)
        {
            return this.SaveFile(owner, String.Empty, fileFilters);
        }

        /// <summary>
        /// Retorna la ruta del archivo seleccionado.
        /// </summary>
        /// <param name="owner">Formulario de referencia.</param>
        /// <param name="fileName">Especifica el nombre inicial.</param>
        /// <param name="fileFilters">Filtros de archivos.</param>
        public FilePath SaveFile(IWin32Window owner, string fileName, IEnumerable<FileFilter> fileFilters)
        {
            // Falls back to the Documents folder only while no folder has been remembered yet.
            return this.SaveFile(owner, fileName, fileFilters, Saver.InitialDirectory.ToDefaultIfEmptyOrNull(
                                    System.Environment.GetFolderPath(Environment.SpecialFolder.Personal)));
        }

        /// <summary>
        /// Retorna la ruta del archivo seleccionado.
        /// </summary>
        /// <param name="owner">Formulario de referencia.</param>
        /// <param name="fileFilter">Filtro de archivos.</param>
        /// <param name="initialDirectory">Dirección inicial del cuadro de diálogo.</param>
        public FilePath SaveFile(IWin32Window owner, FileFilter fileFilter, string initialDirectory)
        {
            return this.SaveFile(owner, String.Empty, new[] { fileFilter }, initialDirectory);
        }

        /// <summary>
        /// Retorna la ruta del archivo seleccionado.
        /// </summary>
        /// <param name="owner">Formulario de referencia.</param>
        /// <param name="fileFilters">Filtros de archivos.</param>
        /// <param name="initialDirectory">Dirección inicial del cuadro de diálogo.</param>
        public FilePath SaveFile(IWin32Window owner, IEnumerable<FileFilter> fileFilters, string initialDirectory)
        {
            return this.SaveFile(owner, String.Empty, fileFilters, initialDirectory);
        }

        /// <summary>
        /// Retorna la ruta del archivo seleccionado.
        /// </summary>
        /// <param name="owner">Formulario de referencia.</param>
        /// <param name="fileName">Especifica el nombre inicial.</param>
        /// <param name="fileFilters">Filtros de archivos.</param>
        /// <param name="initialDirectory">Dirección inicial del cuadro de diálogo.</param>
        public FilePath SaveFile(IWin32Window owner, string fileName, IEnumerable<FileFilter> fileFilters, string initialDirectory)
        {
            this.Saver.FileName = fileName;
            this.Saver.FilterIndex = 0;

            // With null or empty filters the Filter string from the previous call stays in effect.
            if (fileFilters != null && fileFilters.Any())
            {
                // Each filter's text is joined with '|', the separator the dialog's Filter
                // property uses between entries.
                this.Saver.Filter = string.Join("|", fileFilters);
            }

            // When overwriting is allowed, the dialog asks for confirmation. When it is not, no
            // prompt is shown and Saver_FileOk rejects existing files instead.
            this.Saver.OverwritePrompt = this.AllowOverwrite;
            this.Saver.InitialDirectory = initialDirectory;
            this.Saver.AddExtension = true;

            DialogResult result = this.Saver.ShowDialog(owner);
            // Runs after every dialog, whether it was accepted or cancelled. It is static, so it
            // is shared by all instances.
            PostShownAction?.Invoke();

            if (result == DialogResult.OK)
            {
                // Remember the chosen folder. Later overloads that fall back to
                // Saver.InitialDirectory will open here instead of the default folder.
                Saver.InitialDirectory = Path.GetDirectoryName(Saver.FileName);
                return (FilePath)this.Saver.FileName;
            }

            // Null means the user cancelled. Callers must check for it.
            return null;
        }

        /// <summary>
        /// Destruye el objeto.
        /// </summary>
        /// <param name="disposing">Especifica si se debe limpiar los recursos administrados.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The null check makes a second Dispose call do nothing.
            if (disposing && this.Saver != null)
            {
                // Unsubscribe before disposing so the dialog holds no reference back to this
                // instance.
                this.Saver.FileOk -= Saver_FileOk;

                this.Saver.Dispose();
                this.Saver = null;
            }
        }

        #region Events

        /// <summary>
        /// Manejador del archivo seleccionado.
        /// </summary>
        /// <param name="sender">Control que envía.</param>
        /// <param name="e">Parámetros de eventos.</param>
        private void Saver_FileOk(object sender, CancelEventArgs e)
        {
            if (!this.AllowOverwrite)
            {
                bool exists;
                try
                {
                    exists = File.Exists(Saver.FileName);
                }
                catch
                {
                    // If the existence check throws, the file is treated as absent and the dialog
                    // closes normally.
                    exists = false;
                }

                if (exists)
                {
                    // The template is looked up before formatting, so any translation must keep
                    // the {0} placeholder for the file name.
                    var str = Local.GetString("El archivo \"{0}\" ya existe.");
                    str = string.Format(CultureInfo.CurrentCulture, str, Saver.FileName);

                    MsgBox.Alert(null, str);
                    // Cancelling FileOk keeps the dialog open so the user can pick another name.
                    e.Cancel = true;
                }
            }
        }

        #endregion
    }
}

/*
 * Path picker with a hidden-until-set caption, a path text box and a browse button. Mode chooses
 * which dialog Browse opens. Folder modes write their result straight into the text box, while
 * file modes go through selPath. The text box is the only store of the value: Value reads and
 * writes its trimmed text, and every text change raises ValueChanged, whether typed, set in code
 * or picked in a dialog. The four dialog helpers are created once in the constructor and reused by
 * every Browse call.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using IxdaTor.Util;
using IxdaTor.TimeAndAttendance.Core;

namespace IxdaTor.WinForms
{
    public partial class PathSelector : UserControl, IValuable<FilePath>
    {
        private readonly FolderBrowser NewFolderDialog;
        private readonly FolderBrowserDialog OldFolderDialog;
        private readonly FileOpener Opener;
        private readonly FileSaver Saver;

        public PathSelector()
        {
            InitializeComponent();

            NewFolderDialog = new FolderBrowser();
            OldFolderDialog = new FolderBrowserDialog();
            Opener = new FileOpener();
            Saver = new FileSaver();

            this.SetDefaultValueToProperties(System.Reflection.MethodBase.GetCurrentMethod());
        }

        public event EventHandler ValueChanged;

        public string Description { get; set; }

        /// <summary>
        /// Read-only still lets the user pick a path with Browse. RefreshColor picks the back color
        /// from Enabled, not from this flag.
        /// </summary>
        public bool DisableManualEditing { get => textEditPath.ReadOnly; set { textEditPath.ReadOnly = value; RefreshColor(); } }

        [Browsable(false)]
        public IEnumerable<FileFilter> Filters { get; set; }

        /// <summary>
        /// True when the trimmed path text is neither empty nor null according to IsEmptyOrNull.
        /// </summary>
        public bool HasValue => Value.ToString().IsEmptyOrNull() == false;

        public FilePath InitialDirectory { get; set; }

        public bool IsPathRooted => Tryer.Try(() => Path.IsPathRooted(textEditPath.Text), false);

        public bool IsPathValid => textEditPath.Text.Length > 0 && Tryer.Try(() => Path.IsPathRooted(textEditPath.Text) || true, false);

        /// <summary>
        /// The label counts only while visible. For example, label 13, text box 20, button 22 and a
        /// number width of 7 give 13 + 22 + 7 = 42.
        /// </summary>
        public int MinimalHeight => (labelControlText.Visible ? labelControlText.Height : 0) + Math.Max(textEditPath.Height, buttonExBrowse.Height) + SkinHelper.LargestNumberWidth;

        [DefaultValue(PathSelectorMode.BrowseForFolderVista)]
        public PathSelectorMode Mode { get; set; }

        public bool PathExists
        {
            get
            {
                try
                {
                    // Both folder modes test for a directory and the file modes test for a file.
                    // Any exception from the conversion or the lookup yields false.
                    if (Mode == PathSelectorMode.BrowseForFolder || Mode == PathSelectorMode.BrowseForFolderVista)
                        return Directory.Exists((string)Value);
                    else
                        return File.Exists((string)Value);
                }
                catch
                {
                    return false;
                }
            }
        }

        public bool ShowNewFolderButton { get; set; }

        /// <summary>
        /// lciText starts with Visibility Never, so the caption row appears only once a non-empty
        /// Text is set and hides again when Text is cleared.
        /// </summary>
        public override string Text { get => labelControlText.Text; set { labelControlText.Text = value; lciText.Visibility = (value.IsEmptyOrNull() == false).ToLayoutVisibility(); } }

        /// <summary>
        /// Null is stored as an empty string, and both directions trim surrounding whitespace.
        /// </summary>
        public FilePath Value { get => (FilePath)textEditPath.Text.Trim(); set => textEditPath.Text = value == null ? string.Empty : value.ToString().Trim(); }

        /// <summary>
        /// Forwarded to the save helper, so it matters only in SaveFile mode.
        /// </summary>
        public bool AllowOverwrite { get => Saver.AllowOverwrite; set => Saver.AllowOverwrite = value; }

        public void Browse()
        {
            string selPath = null;

            if (Mode == PathSelectorMode.BrowseForFolderVista)
            {
                try
                {
                    // The Vista-style folder dialog writes to the text box directly and never sets
                    // selPath.
                    if (NewFolderDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        textEditPath.Text = NewFolderDialog.DirectoryPath;
                        textEditPath.SelectionStart = textEditPath.Text.Length;
                    }
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    // On a COM failure, Mode is switched for good. Because the BrowseForFolder
                    // check follows, the classic dialog opens in this same call, and later calls
                    // skip the Vista dialog.
                    Mode = PathSelectorMode.BrowseForFolder;
                }
            }

            if (Mode == PathSelectorMode.BrowseForFolder)
            {
                OldFolderDialog.Description = Description;
                OldFolderDialog.ShowNewFolderButton = ShowNewFolderButton;
                if (OldFolderDialog.ShowDialog(this) == DialogResult.OK)
                {
                    textEditPath.Text = OldFolderDialog.SelectedPath;
                    textEditPath.SelectionStart = textEditPath.Text.Length;
                }
            }
            if (Mode == PathSelectorMode.OpenFile)
            {
                selPath = Opener.OpenFile(this, Filters, InitialDirectory);
            }
            if (Mode == PathSelectorMode.SaveFile)
            {
                selPath = Saver.SaveFile(this, Filters, InitialDirectory);
            }

            // A null result, as on a cancel, leaves the current text and ValueChanged untouched.
            // The caret moves to the end so the tail of a long path stays visible.
            if (selPath != null)
            {
                textEditPath.Text = selPath;
                textEditPath.SelectionStart = textEditPath.Text.Length;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The classic folder dialog is released together with the designer components, only
            // when disposing is true.
            if (disposing && OldFolderDialog != null)
                OldFolderDialog.Dispose();

            base.Dispose(disposing);
        }

        private void ButtonExBrowse_Click(object sender, EventArgs e) => Browse();
        private void Me_EnabledChanged(object sender, EventArgs e) => RefreshColor();
        private void Me_Load(object sender, EventArgs e)
        {
            // Replaces the designer placeholder caption "#Browse" with the localized string at
            // load time.
            SetStrings();
            this.SetDefaultTabOrder();
        }

        /// <summary>
        /// Called on EnabledChanged and whenever DisableManualEditing is set, so the back color
        /// follows Enabled.
        /// </summary>
        private void RefreshColor() => textEditPath.BackColor = Enabled ? SkinHelper.WindowColor : SkinHelper.ControlColor;

        private void SetStrings()
        {
            buttonExBrowse.Text = Local.GetString("Examinar...");
        }

        /// <summary>
        /// Raised with EventArgs.Empty for every text change, including each keystroke.
        /// </summary>
        private void TextEditPath_TextChanged(object sender, EventArgs e) => ValueChanged?.Invoke(this, EventArgs.Empty);
    }
}

/*
 * A modal dialog for entering an activation code as six upper-case boxes joined by hyphens,
 * registering it through ProductKey.SaveProductKeyInRegistry, and listing the valid codes found in
 * the registry in a grid with the total of allowed employees below it. Every box's TextChanged
 * rebuilds the joined text through PlainText and checks it with IsPlainTextFormatCorrect to enable
 * the Add button. Ctrl+V can paste a whole hyphenated code across the boxes, and typing into a
 * full box moves focus to the next one. While no employees are allowed, closing asks for
 * confirmation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ConceptCave.WaitCursor;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout.Utils;
using DevExpress.Xpo;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public partial class ProductKeys:ModalFormWithLayoutControl
    {
        #region Construction
        public ProductKeys()
        {
            InitializeComponent();
        }
        #endregion
        #region Private Properties
        /// <summary>
        /// The getter joins the trimmed text of the boxes in name order with '-'. Empty boxes give
        /// "-----", which fails validation. The setter ignores any value that fails
        /// IsPlainTextFormatCorrect, so it never has to deal with fewer than six parts.
        /// </summary>
        string PlainText
        {
            get
            {
                return String.Join('-'.ToString(CultureInfo.InvariantCulture), TextEditParts.Select(o => o.Text.Trim()));
            }
            set
            {
                if (IsPlainTextFormatCorrect(value))
                {
                    var splitted = value.Split('-');

                    for (var i = 0; i < 6; i++)
                        TextEditParts.ElementAt(i).Text = splitted[i];

                    // The caret is left at the end of the last box, so further typing appends
                    // there.
                    TextEditParts.Last().Focus();
                    TextEditParts.Last().SelectionStart = TextEditParts.Last().Text.Length;
                }
            }
        }
        /// <summary>
        /// Collects every TextEdit whose name starts with the prefix that TrimEndDigits leaves from
        /// textEditPart0's name, ordered by name. The order follows the single-digit suffixes 0 to
        /// 5. A name ending in 10 would sort before one ending in 2.
        /// </summary>
        IEnumerable<TextEdit> TextEditParts
        {
            get
            {
                return this.GetAllControls<TextEdit>().Where(o => o.Name.StartsWith(textEditPart0.Name.TrimEndDigits(), StringComparison.OrdinalIgnoreCase)).OrderBy(o => o.Name);
            }
        }
        #endregion
        #region Public Static Methods
        public static void ShowModal(IWin32Window owner)
        {
            FormHelper.ShowModal<ProductKeys>(owner);
        }
        #endregion
        #region Protected Methods
        protected override void LoadImages()
        {
            base.LoadImages();

            SetIcon(Bitmap16x16.LicenseKey);
            labelControlInstructions.Appearance.Image = Bitmap32x32.LicenseKey;
            labelControlWarning.Appearance.Image = Bitmap32x32.Error;
            buttonExAdd.Image = Bitmap16x16.AddGreen;
        }
        protected override void Localize()
        {
            base.Localize();

            Text = Local.GetString("Licenciamiento");
            labelControlInstructions.Text = Local.GetString("Ingrese a continuación el <b>código de activación</b> que se encuentra en el <b>Certificado de autenticidad</b> que recibió al adquirir este producto:");
            buttonExAdd.Text = Local.GetString("Activar");
            labelControlWarning.Text = Local.GetString("<color=red><b>IMPORTANTE:</b></color> El <b>Certificado de autenticidad</b> contiene información para activar este software y acreditar su uso legal, y <b>no será repuesto en caso de robo, extravío, o daño</b>. Por favor consérvelo en un lugar seguro y bien identificado.");
        }
        /// <summary>
        /// The check runs after base.OnFormClosing. When ProductKey.AllowedEmployees is 0, e.Cancel
        /// is set to the negation of the answer, so a negative answer keeps the dialog open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            
            if (e == null) throw new ArgumentNullException(nameof(e));

            if (ProductKey.AllowedEmployees == 0)
            {
                var s = Local.GetString("Aún no ha ingresado un código de activación válido. ¿Desea cerrar esta ventana de todas formas?");

                e.Cancel = !MsgBox.AskNoOrYes(this, s);
            }
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (e == null) throw new ArgumentNullException(nameof(e));

            if (e.Control)
            {
                // The clipboard is read for every Control-modified key. Trimming line breaks lets
                // a code copied together with its trailing newline still validate.
                var s = SafeClipboard.GetText(String.Empty).TrimIncludingLineBreaks();

                if (e.KeyCode == Keys.V && IsPlainTextFormatCorrect(s))
                {
                    PlainText = s;
                    e.Handled = true;
                }
            }
            else if (e.KeyCode == Keys.Return)
                buttonExAdd.PerformClick();
        }
        /// <summary>
        /// Centres the row of boxes by giving the first item a left spacing equal to half the
        /// leftover width. For example, a width of 406, six 60-pixel boxes and paddings totalling
        /// 24 give (406 - 360 - 24) / 2 = 11, with integer division rounding down. Nothing is done
        /// until the form has been created.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);

            if (!Created) return;

            layoutControlItemPart0.Spacing = layoutControlItemPart0.Spacing.SetLeft((layoutControlItemInstructions.Width - TextEditParts.Sum(o => o.Width) - TextEditParts.Sum(o => layoutControlMain.GetItemByControl(o).Padding.Width)) / 2);
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            gridExProductKeys.ForceInitialize();
            ProductKey.DeleteUnallowedProductKeysInRegistry();
        }
        #endregion
        #region Private Methods
        void ButtonExAdd_Click(object sender, EventArgs e)
        {
            string message = null;
            // The second argument is a callback that hands each value to
            // ProductKeyRegistration.Register with this form as owner.
            var result = ProductKey.SaveProductKeyInRegistry(PlainText, o => ProductKeyRegistration.Register(this, o));
            
            // The grid is refreshed whatever the result.
            gridExProductKeys.AcquireContents();
            gridExProductKeys.Focus();

            // On success the boxes are cleared. Each change raises TextChanged, which disables Add
            // again.
            if (result == SaveProductKeyInRegistryResult.Success)
                foreach (var o in TextEditParts)
                    o.Text = String.Empty;

            switch (result)
            {
                case SaveProductKeyInRegistryResult.Success:
                    message = Local.GetString("El código de activación se ingresó con éxito.");
                    break;
                case SaveProductKeyInRegistryResult.InvalidProductKey:
                    message = Local.GetString("El código de activación no es válido.");
                    break;
                case SaveProductKeyInRegistryResult.AlreadyExists:
                    message = Local.GetString("El código de activación ya existe.");
                    break;
                case SaveProductKeyInRegistryResult.NotRegistered:
                    message = Local.GetString("El código de activación no puede ser ingresado.");
                    break;
            }
            
            if (result  == SaveProductKeyInRegistryResult.Success)
                MsgBox.Inform(this, message);
            else if (!message.IsEmptyOrNull())
                MsgBox.Alert(this, message);

            if (result == SaveProductKeyInRegistryResult.Success)
            {
                // With fewer than 500 allowed employees the user may enter another code, and a
                // negative answer closes the dialog. With 500 or more it closes at once.
                if (ProductKey.AllowedEmployees < 500)
                {
                    message = Local.GetString("¿Desea ingresar otro código de activación en este momento?");
                    if (!MsgBox.AskNoOrYes(this, message)) Close();
                }
                else
                    Close();
            }
        }
        void GridExProductKeys_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            switch (e.Column.FieldName)
            {
                case "Identifier":
                    // A zero Identifier shows blank. Otherwise the value is added to 1000000000,
                    // bitwise complemented and written in upper-case hex. For example, 1 gives
                    // 1000000001 (0x3B9ACA01), which complements to "C46535FE".
                    e.DisplayText = (int)e.Value == 0 ? String.Empty : Convert.ToString(~(1000000000 + (int)e.Value), 16).ToUpper(CultureInfo.InvariantCulture);
                    return;
                case "ExpirationDate":
                    // A DateTime.MaxValue expiration shows blank. Other dates keep the column's
                    // "D" format.
                    if ((DateTime)e.Value == DateTime.MaxValue) e.DisplayText = String.Empty;
                    return;
            }
        }
        void GridExProductKeys_DataSourceSet(object sender, EventArgs e)
        {
            // Runs whenever the grid's data source is set, so the count follows each reload.
            labelControlEmployees.Text = Local.GetString("Empleados permitidos:\t{0:N0}", ProductKey.AllowedEmployees);
        }
        void GridExProductKeys_Localize(object sender, EventArgs e)
        {
            gridExProductKeys.Columns["Identifier"].Caption = Local.GetString("Referencia");
            gridExProductKeys.Columns["Employees"].Caption = Local.GetString("Empleados");
            gridExProductKeys.Columns["ExpirationDate"].Caption = Local.GetString("Expiración");
        }
        void GridExProductKeys_SetDataSource(object sender, DataSourceEventArgs e)
        {
            // Columns are added only on the first call, so later reloads do not duplicate them.
            if (gridExProductKeys.Columns.Count == 0)
            {
                gridExProductKeys.AddColumn("Identifier");
                gridExProductKeys.AddColumn("Employees", FormatType.Numeric, "N0");
                gridExProductKeys.AddColumn("ExpirationDate", FormatType.DateTime, "D");
            }

            e.DataSource = ProductKey.ValidProductKeysInRegistry.ToArray();
        }
        /// <summary>
        /// Accepts a code only if it is non-null, splits on '-' into exactly six parts, each part
        /// length satisfies IsBetween(2, 4), and each part satisfies Regex.IsMatch against the
        /// first box's mask pattern.
        /// </summary>
        bool IsPlainTextFormatCorrect(string plainText)
        {
            if (plainText == null) return false;

            var parts = plainText.Split('-');

            if (parts.Length == 6)
                if (parts.All(o => o.Length.IsBetween(2, 4)))
                    return parts.All(o => Regex.IsMatch(o, textEditPart0.Properties.Mask.EditMask));
            
            return false;
        }
        void TextEditPart_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Deferred to the next idle so that the typed character is already in Text and
            // SelectionStart. The IsDisposed check covers a form closed in the meantime.
            Idle.ExecuteOnNextIdle(() =>
            {
                if (IsDisposed) return;

                var current = (TextEdit)sender;
                // The neighbour is the TextEdit with the next higher TabIndex.
                var neighbor = this.GetAllControls<TextEdit>().OrderBy(o => o.TabIndex).First(o => o.TabIndex > current.TabIndex);

                // Focus moves only when the box holds MaxLength characters with the caret at its
                // end, the neighbour is empty, and the typed key is a word character. Editing
                // inside a full box therefore does not jump.
                if (current.Text.Length == current.Properties.MaxLength && current.SelectionStart == current.Properties.MaxLength && neighbor.Text.IsEmptyOrNull())
                    if (e.KeyChar.ToString(CultureInfo.CurrentCulture).IsMatch(@"\w"))
                    {
                        // Drawing of the current box is suspended around the focus change.
                        current.SuspendDrawing();
                        neighbor.FocusEx();
                        current.ResumeDrawing();
                    }
            });
        }
        void TextEditParts_TextChanged(object sender, EventArgs e)
        {
            buttonExAdd.Enabled = IsPlainTextFormatCorrect(PlainText);
        }
        #endregion
    }
}

/*
 * Edits a DbDocument record: a name plus a hidden text field holding layout XML, which the
 * designer button replaces and, when the XML changes, reveals a reminder to confirm with OK.
 */
using System;

using IxdaTor.Util;
using IxdaTor.WinForms;
using IxdaTor.TimeAndAttendance.Core;

namespace IxdaTor.TimeAndAttendance.WinForms {
  public partial class DocumentEditor : DataForm {
    public DocumentEditor() {
      InitializeComponent();

      this.SetIcon(Bitmap16x16.Contact);
    }

    /// <summary>
    /// Tells the DataForm base which record type this form edits.
    /// </summary>
    protected override Type GetEditObjectType() {
      return typeof(DbDocument);
    }

    protected override void Localize() {
      base.Localize();

      this.Text = Local.GetString("Documento");

      this.layoutControlItemName.Text = Local.GetString("Nombre");
      this.buttonExDesigner.Text = Local.GetString("Diseñar documento...");
      this.layoutControlItemXMLLayout.Text = Local.GetString("Diseño de documento");
      // Not passed through Local.GetString; the bold tag renders because the label allows HTML
      // strings.
      this.labelControlSaveWarning.Text = "No olvide hacer clic en <b>Aceptar</b> si desea conservar los cambios hechos en el diseño del documento.";
    }

    private void ButtonExDesigner_Click(object sender, EventArgs e) {
      string LayoutXML = this.textEditXMLLayout.Text;

      this.textEditXMLLayout.Text = DocumentDesigner.GetXMLLayout(this, LayoutXML);

      // The warning appears only when the layout text changed, and nothing here hides it again.
      if (this.textEditXMLLayout.Text != LayoutXML) {
        this.layoutControlItemSaveWarning.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
      }
    }
  }
}

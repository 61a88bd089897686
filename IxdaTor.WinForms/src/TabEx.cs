/*
 * Tab control that freezes drawing of the whole form while the selected page changes, then moves
 * focus to the newly selected page.
 */
using DevExpress.XtraTab;
using System;
using System.Windows.Forms;

namespace IxdaTor.WinForms {
public class TabEx: XtraTabControl {
    public TabEx() {
        SelectedPageChanging += Me_SelectedPageChanging;
        SelectedPageChanged += Me_SelectedPageChanged;
        ResizeRedraw = true;
    }

    protected override void Dispose(Boolean disposing) {
        if (disposing) {
            SelectedPageChanging -= Me_SelectedPageChanging;
            SelectedPageChanged -= Me_SelectedPageChanged;
        }

        base.Dispose(disposing);
    }

    private void Me_SelectedPageChanged(Object sender, TabPageChangedEventArgs e) {
        var form = FindForm();
        if (form != null)
            form.ActiveControl = e.Page;
    }

    private void Me_SelectedPageChanging(Object sender, TabPageChangingEventArgs e) {
        var form = FindForm();

        if (form != null) {
            form.SuspendDrawing();
            // BeginInvoke queues ResumeDrawing to run after the current message is handled, so
            // drawing resumes only once the page change has finished.
            BeginInvoke(new Action(() => {
                form.ResumeDrawing();
            }));
        }
    }
}
}

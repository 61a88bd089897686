/*
 * Keeps an embedded help viewer in step with focus: each time the active control changes, the form
 * asks its help viewer to show help for that control, but only while the viewer is visible. The
 * viewer is searched for among the form's controls on every access, and only while the program
 * runs, so in the designer no viewer is found. Localization also retitles the dock panel that
 * hosts the viewer.
 */
using System;
using System.Linq;
using DevExpress.XtraBars.Docking;
using IxdaTor.TimeAndAttendance.Core;
using System.ComponentModel;
using System.Windows.Forms;
using IxdaTor.Util;

namespace IxdaTor.WinForms
{
    public class HelpableForm : FormBase, IHelpableForm
    {
        public HelpableForm()
        {
            ActiveControlChanged += Me_ActiveControlChanged;
        }

        //--------------------------------------------------------------------------------

        protected override void Localize()
        {
            base.Localize();

            // The title is set only when the viewer sits two levels below a DockPanel; any other
            // hosting leaves titles unchanged.
            if (HelpViewer?.Parent.Parent != null && HelpViewer.Parent.Parent is DockPanel)
                ((DockPanel)HelpViewer.Parent.Parent).Text = Local.GetString("Ayuda");
        }

        //--------------------------------------------------------------------------------

        [Browsable(false)]
        public HelpViewer HelpViewer
        {
            get
            {
                if (Runtime.IsRunning())                
                {
                    var controls = this.GetAllControls<HelpViewer>();

                    // Zero viewers or more than one both give null, which turns help off.
                    if (controls.Count() == 1)
                        return controls.Single();                    
                }

                return null;
            }
        }
        
        //--------------------------------------------------------------------------------

        private void Me_ActiveControlChanged(Object sender, EventArgs e)
        {
            ReloadHelp();
        }

        //--------------------------------------------------------------------------------

        protected virtual void ShowHelp(Control control)
        {
            if (this.HelpViewer != null && HelpViewer.Visible)
            {
                HelpViewer.ShowHelp(control);
            }
        }

        //--------------------------------------------------------------------------------

        public virtual String GetHelpIdentifier()
        {
            return this.Name;
        }

        //--------------------------------------------------------------------------------

        public virtual String GetHelpIdentifier(Control control)
        {
            // Controls that do not implement IHelpableControl yield a null identifier.
            return (control as IHelpableControl)?.GetHelpId();
        }

        //--------------------------------------------------------------------------------

        public void ReloadHelp()
        {
            // ActiveControl can be null when nothing has focus, and that null is passed on to
            // ShowHelp unchanged.
            ShowHelp(this.ActiveControl);
        }

        //--------------------------------------------------------------------------------
    }
}

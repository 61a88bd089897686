/*
 * Shows every policy set in one grid with the base class's edit, delete and clone commands. OnLoad
 * makes that grid the main grid, persisted objects are DbPolicy, and editing opens a Policy form.
 * Deleting asks for confirmation using the policy set's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    ///     Represents an user interface for editing <see cref="Policy" />s.
    /// </summary>
    public class Policies : MDIChildGridEdit
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Filled in by the designer and made the main grid in OnLoad; no filter grid is set.
        /// </summary>
        internal GridPolicies gridPoliciesPolicies;
        internal GridViewEx GridViewEx1;

        /// <summary>
        ///     Initializes a new instance of the <see cref="Policies" /> class.
        /// </summary>
        public Policies()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Objects created or deleted here are DbPolicy, while the editing form is Policy.
        /// </summary>
        protected override Type GetEditObjectType()
        {
            return typeof(DbPolicy);
        }

        protected override void Localize()
        {
            base.Localize();

            // The same localized title also names the ribbon edit group.
            this.Text = Local.GetString("Políticas");
            this.ribbonPageGroupEdit.Text = this.Text;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // configure grids
            MainGrid = gridPoliciesPolicies;
        }

        protected override void OnObjectAboutToBeDeleted(CancelDataItemEventArgs e)
        {
            base.OnObjectAboutToBeDeleted(e);

            // The base runs before the null check, so a null argument reaches the base first.
            if (e == null) throw new ArgumentNullException(nameof(e));

            // confirm deletion
            string text = Local.GetString("¿Confirma que desea borrar el conjunto de políticas \"{0}\"?");
            // The policy set's Name is passed as the format argument for {0}; deletion proceeds
            // only when AskNoOrYes returns true.
            e.Cancel = !MsgBox.AskNoOrYes(this, text, ((DbPolicy) e.DataItem).Name);
        }

        /// <summary>
        /// Overrides the base hook directly, where the permissions form handles the grid's event
        /// instead.
        /// </summary>
        protected override void OnTypeOfFormUsedForEditingRequired(TypeEventArgs e)
        {
            base.OnTypeOfFormUsedForEditingRequired(e);

            if (e == null) throw new ArgumentNullException(nameof(e));

            // Set after the base call, so it replaces any type the base chose.
            e.Type = typeof(Policy);
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes only what the designer placed in components, then lets the base dispose the
            // rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridPoliciesPolicies = new IxdaTor.TimeAndAttendance.WinForms.GridPolicies();
            this.GridViewEx1 = new IxdaTor.WinForms.GridViewEx();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPoliciesPolicies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonPageGroupAutomation
            // 
            this.ribbonPageGroupAutomation.Visible = true;
            // 
            // ribbonControlMenu
            // 
            // 
            // 
            // 
            this.ribbonControlMenu.ExpandCollapseItem.Id = 0;
            this.ribbonControlMenu.Size = new System.Drawing.Size(664, 117);
            // 
            // gridPoliciesPolicies
            // 
            this.gridPoliciesPolicies.AllowReview = false;
            this.gridPoliciesPolicies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPoliciesPolicies.Location = new System.Drawing.Point(0, 117);
            this.gridPoliciesPolicies.MainView = this.GridViewEx1;
            this.gridPoliciesPolicies.MenuManager = this.ribbonControlMenu;
            this.gridPoliciesPolicies.Name = "gridPoliciesPolicies";
            this.gridPoliciesPolicies.Size = new System.Drawing.Size(664, 444);
            this.gridPoliciesPolicies.TabIndex = 3;
            this.gridPoliciesPolicies.UseDefaultCalcColumnBestWidth = false;
            this.gridPoliciesPolicies.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GridViewEx1});
            // 
            // GridViewEx1
            // 
            this.GridViewEx1.GridControl = this.gridPoliciesPolicies;
            this.GridViewEx1.Name = "GridViewEx1";
            // 
            // Policies
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.CloneButtonVisible = true;
            this.Controls.Add(this.gridPoliciesPolicies);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "Policies";
            this.Controls.SetChildIndex(this.ribbonControlMenu, 0);
            this.Controls.SetChildIndex(this.gridPoliciesPolicies, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControlMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPoliciesPolicies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridViewEx1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

namespace IxdaTor.TimeAndAttendance.WinForms {
	partial class ModalRichViewer {

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing ) {
			if ( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private IxdaTor.WinForms.RichEditEx richEditExHTML;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.richEditExHTML = new IxdaTor.WinForms.RichEditEx();
            this.SuspendLayout();
            // 
            // richEditExHTML
            // 
            this.richEditExHTML.ActiveViewPadding = new System.Windows.Forms.Padding(15, 4, 4, 0);
            this.richEditExHTML.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            this.richEditExHTML.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.richEditExHTML.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richEditExHTML.EnableToolTips = true;
            this.richEditExHTML.Location = new System.Drawing.Point(0, 0);
            this.richEditExHTML.Name = "richEditExHTML";
            this.richEditExHTML.Options.VerticalScrollbar.Visibility = DevExpress.XtraRichEdit.RichEditScrollbarVisibility.Hidden;
            this.richEditExHTML.ReadOnly = true;
            this.richEditExHTML.ShowCaretInReadOnly = false;
            this.richEditExHTML.Size = new System.Drawing.Size(784, 561);
            this.richEditExHTML.TabIndex = 10;
            this.richEditExHTML.TabStop = false;
            // 
            // ModalRichViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.Buttons = IxdaTor.WinForms.FormButtons.None;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.richEditExHTML);
            this.HelpViewerVisible = false;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "SimpleHTMLViewer";
            this.Controls.SetChildIndex(this.richEditExHTML, 0);
            this.ResumeLayout(false);

		}

		#endregion
	}
}

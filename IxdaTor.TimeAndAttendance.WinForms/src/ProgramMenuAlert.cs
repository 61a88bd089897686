/*
 * Shows a title label above a body label whose text may contain HTML-style markup and hyperlinks,
 * and re-raises body hyperlink clicks as its own HyperlinkClick event. With AutoSize on, the width
 * is kept and the height becomes the two labels' combined height, capped at a third of the
 * parent's height. Setting Text or Title, a visibility change and the first idle after load each
 * call ResizeForAutoSize. That method goes through SetBoundsCore, so the computed size replaces
 * any requested size.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    public class ProgramMenuAlert : UserControlEx
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControlTitle;
        protected DevExpress.XtraEditors.LabelControl labelControlBody;

        public Image Icon
        {
            // The icon is the title label's appearance image, placed left of the title text as set
            // in InitializeComponent.
            get { return labelControlTitle.Appearance.Image; }
            set { labelControlTitle.Appearance.Image = value; }
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue("￼")]
        public override string Text
        {
            get { return labelControlBody.Text; }
            set
            {
                labelControlBody.Text = value;
                // The body label sizes itself vertically, so new text can change its height and
                // therefore this control's auto size.
                ResizeForAutoSize();
            }
        }

        [DefaultValue("￼")]
        public string Title
        {
            get { return labelControlTitle.Text; }
            set
            {
                labelControlTitle.Text = value;
                ResizeForAutoSize();
            }
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Color TitleBackColor
        {
            get { return labelControlTitle.BackColor; }
            set { labelControlTitle.BackColor = value; }
        }

        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Color TitleForeColor
        {
            get { return labelControlTitle.ForeColor; }
            set { labelControlTitle.ForeColor = value; }
        }

        public ProgramMenuAlert()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because these setters write to the labels it
            // creates.
            TitleBackColor = IxdaTor.WinForms.SkinHelper.CurrentSkin.TranslateColor(System.Drawing.SystemColors.GradientActiveCaption);
            TitleForeColor = SkinHelper.ControlTextColor;
        }

        public event EventHandler<HyperlinkClickEventArgs> HyperlinkClick;

        public override Size GetPreferredSize(Size proposedSize)
        {
            // proposedSize is ignored, so layout engines always get the current width and the
            // capped content height.
            return GetAutoSize();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            ResizeForAutoSize();
            base.OnVisibleChanged(e);
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // Only size requests are replaced. A call that just moves the control keeps its width
            // and height arguments unchanged.
            if (AutoSize && specified.HasFlag(BoundsSpecified.Size))
            {
                var size = GetAutoSize();
                width = size.Width;
                height = size.Height;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        /// <summary>
        /// Example: with a parent 300 high and labels of 17 and 33, the height is min(100, 50) =
        /// 50. With a 150-high body it is min(100, 167) = 100. With no parent the cap is
        /// int.MaxValue / 3, so the content height wins.
        /// </summary>
        private Size GetAutoSize()
        {
            // Size based on a maximum hight of 1/3 of the parent container and the minimum height of the content
            var height = Math.Min((Parent?.Height ?? int.MaxValue) / 3, labelControlBody.Height + labelControlTitle.Height);
            return new Size(Width, height);
        }

        private void LabelControlBody_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            // The body label is passed on as sender, not this control.
            HyperlinkClick?.Invoke(sender, e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The resize runs on the next idle instead of directly in OnLoad. Layout is suspended
            // around it so it produces a single layout pass.
            Idle.ExecuteOnNextIdle(() =>
            {
                SuspendLayout();
                ResizeForAutoSize();
                ResumeLayout();
            });
        }

        private void ResizeForAutoSize()
        {
            // When AutoSize is off, nothing happens. Otherwise the current bounds are passed on,
            // and SetBoundsCore swaps in the auto size.
            if (AutoSize)
                SetBoundsCore(Left, Top, Width, Height, BoundsSpecified.Size);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlBody = new DevExpress.XtraEditors.LabelControl();
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // labelControlBody
            // 
            this.labelControlBody.AllowHtmlString = true;
            this.labelControlBody.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlBody.Cursor = System.Windows.Forms.Cursors.Default;
            this.labelControlBody.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlBody.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelControlBody.Location = new System.Drawing.Point(0, 17);
            this.labelControlBody.Name = "labelControlBody";
            this.labelControlBody.Padding = new System.Windows.Forms.Padding(10);
            this.labelControlBody.Size = new System.Drawing.Size(150, 33);
            this.labelControlBody.TabIndex = 3;
            this.labelControlBody.Text = "￼";
            this.labelControlBody.HyperlinkClick += new HyperlinkClickEventHandler(this.LabelControlBody_HyperlinkClick);
            // 
            // labelControlTitle
            // 
            this.labelControlTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlTitle.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.labelControlTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControlTitle.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControlTitle.IndentBetweenImageAndText = 5;
            this.labelControlTitle.Location = new System.Drawing.Point(0, 0);
            this.labelControlTitle.Name = "labelControlTitle";
            this.labelControlTitle.Padding = new System.Windows.Forms.Padding(2);
            this.labelControlTitle.Size = new System.Drawing.Size(150, 17);
            this.labelControlTitle.TabIndex = 2;
            this.labelControlTitle.Text = "￼";
            // 
            // ProgramMenuAlert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.labelControlBody);
            this.Controls.Add(this.labelControlTitle);
            this.Name = "ProgramMenuAlert";
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * Shows a borderless modal dialog with a caption, a marquee or percent progress bar and an
 * optional cancel button while a delegate runs on a BackgroundWorker, then returns the delegate's
 * result or rethrows its failure to the caller. Every public Start overload casts its typed
 * delegate to Delegate and passes it to the private Start, which configures a new form and blocks
 * in ShowDialog. Showing the form starts the worker, which invokes the delegate with the form
 * itself as first argument, so the delegate can set Caption or Percent and read CancelRequested.
 * Those setters go through ReportProgress so the controls change in ProgressChanged. On completion
 * the worker records any error and force-closes the dialog, letting Start resume.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;

namespace IxdaTor.WinForms
{
    /// <summary>
    /// One instance serves one run: the private Start creates it, shows it once and disposes it.
    /// </summary>
    public class BackgroundProcessor : FormBase, IProcessor
    {
        /// <summary>
        /// Last fraction passed to Percent, where 1 is a full bar; the getter returns it as set,
        /// not the rounded bar position.
        /// </summary>
        private double _Percent;
        /// <summary>
        /// Arguments that follow the processor itself, in the delegate's parameter order; only as
        /// many are read as the delegate has parameters minus one.
        /// </summary>
        private object[] Arguments;
        /// <summary>
        /// Gate checked in FormClosing; false from Shown until ForceClose, so the dialog cannot be
        /// closed while the worker runs.
        /// </summary>
        private bool CloseAllowed;
        /// <summary>
        /// Its parameter count picks the DynamicInvoke call in DoWork, and its return type decides
        /// whether Result is stored and returned.
        /// </summary>
        private Delegate DelegateMethod;
        private object Result;
        /// <summary>
        /// Set in RunWorkerCompleted and rethrown by Start after ShowDialog returns; it may still
        /// be wrapped in TargetInvocationException from DynamicInvoke.
        /// </summary>
        private Exception UnhandledException;
        private readonly System.ComponentModel.BackgroundWorker Worker;

        public BackgroundProcessor()
        {
            InitializeComponent();
            // Progress reporting must be on, because Caption and Percent reach the controls
            // through ReportProgress rather than from the worker thread.
            Worker = new System.ComponentModel.BackgroundWorker {WorkerReportsProgress = true};
            Worker.DoWork += Worker_DoWork;
            Worker.ProgressChanged += Worker_ProgressChanged;
            Worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            // Captures the context of the constructing thread, which for Start is the thread that
            // then calls ShowDialog.
            SynchronizationContext = SynchronizationContext.Current;
        }

        public bool AllowCancel
        {
            get { return layoutControlItemCancel.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always; }
            set
            {
                // Bottom padding becomes the top padding times 1 with the button shown or times 3
                // without it; with the designer's 15 that is 15 or 45.
                this.InvokeEx(() =>
                         {
                             layoutControlItemCancel.Visibility = value.ToLayoutVisibility();
                             layoutControlGroupMain.Padding = layoutControlGroupMain.Padding.SetBottom(
                                 layoutControlGroupMain.Padding.Top*(value ? 1 : 3));
                         });
            }
        }

        public bool CancelRequested { get; private set; }

        public string Caption
        {
            get { return labelControlCaption.Text; }
            // Delivered through ReportProgress, so the getter reads the label and sees a new
            // caption only after ProgressChanged has run.
            set { Worker.ReportProgress((int) ReportProgressId.UpdateStatus, value); }
        }

        public bool Marquee
        {
            get { return layoutControlItemMarquee.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always; }
            set
            {
                // Exactly one of the marquee bar and the percent bar is visible after each
                // assignment.
                this.InvokeEx(() =>
                         {
                             layoutControlItemMarquee.Visibility = value.ToLayoutVisibility();
                             layoutControlItemPercent.Visibility = (!value).ToLayoutVisibility();
                         });
            }
        }

        public double Percent
        {
            get { return _Percent; }
            set
            {
                _Percent = value;
                // Sent as a boxed double, which ProgressChanged tells apart from a caption string;
                // 0.25 becomes bar position 250 of 1000.
                Worker.ReportProgress((int) ReportProgressId.UpdateStatus, _Percent);
            }
        }

        public SynchronizationContext SynchronizationContext { get; }

        public override string Text
        {
            get { return base.Text; }
            // Assignments are ignored, so the dialog's text cannot be changed from outside.
            set { }
        }

        public IWin32Window Window
        {
            get { return this; }
        }

        /// <summary>
        /// Overloads without marquee and allowCancel use the marquee bar and no cancel button.
        /// </summary>
        public static void Start(
            IWin32Window owner,
            BackgroundProcessorAction delegateMethod)
        {
            Start(owner, true, false, delegateMethod);
        }

        public static void Start(
            IWin32Window owner,
            bool marquee,
            bool allowCancel,
            BackgroundProcessorAction delegateMethod)
        {
            Start(owner, marquee, allowCancel, (Delegate) delegateMethod);
        }

        public static void Start<T1>(
            IWin32Window owner,
            BackgroundProcessorAction<T1> delegateMethod,
            T1 argument1)
        {
            Start(owner, true, false, delegateMethod, argument1);
        }

        public static void Start<T1>(
            IWin32Window owner,
            bool marquee,
            bool allowCancel,
            BackgroundProcessorAction<T1> delegateMethod,
            T1 argument1)
        {
            Start(owner, marquee, allowCancel, (Delegate) delegateMethod, argument1);
        }

        public static void Start<T1, T2>(
            IWin32Window owner,
            BackgroundProcessorAction<T1, T2> delegateMethod,
            T1 argument1,
            T2 argument2)
        {
            Start(owner, true, false, delegateMethod, argument1, argument2);
        }

        public static void Start<T1, T2>(
            IWin32Window owner,
            bool marquee,
            bool allowCancel,
            BackgroundProcessorAction<T1, T2> delegateMethod,
            T1 argument1,
            T2 argument2)
        {
            Start(owner, marquee, allowCancel, (Delegate) delegateMethod, argument1, argument2);
        }

        public static void Start<T1, T2, T3>(
            IWin32Window owner,
            BackgroundProcessorAction<T1, T2, T3> delegateMethod,
            T1 argument1,
            T2 argument2,
            T3 argument3)
        {
            Start(owner, true, false, delegateMethod, argument1, argument2, argument3);
        }

        public static void Start<T1, T2, T3>(
            IWin32Window owner,
            bool marquee,
            bool allowCancel,
            BackgroundProcessorAction<T1, T2, T3> delegateMethod,
            T1 argument1,
            T2 argument2,
            T3 argument3)
        {
            Start(owner, marquee, allowCancel, (Delegate) delegateMethod, argument1, argument2, argument3);
        }

        /// <summary>
        /// Func overloads cast the object from the private Start back to TResult; a failed run
        /// never reaches the cast because Start rethrows first.
        /// </summary>
        public static TResult Start<TResult>(
            IWin32Window owner,
            BackgroundProcessorFunc<TResult> delegateMethod)
        {
            return (TResult) Start(owner, true, false, (Delegate) delegateMethod);
        }

        public static TResult Start<TResult>(
            IWin32Window owner,
            bool marquee,
            bool allowCancel,
            BackgroundProcessorFunc<TResult> delegateMethod)
        {
            return (TResult) Start(owner, marquee, allowCancel, (Delegate) delegateMethod);
        }

        public static TResult Start<T1, TResult>(
            IWin32Window owner,
            BackgroundProcessorFunc<T1, TResult> delegateMethod,
            T1 argument1)
        {
            return (TResult) Start(owner, true, false, (Delegate) delegateMethod, argument1);
        }

        public static TResult Start<T1, TResult>(
            IWin32Window owner,
            bool marquee,
            bool allowCancel,
            BackgroundProcessorFunc<T1, TResult> delegateMethod,
            T1 argument1)
        {
            return (TResult) Start(owner, marquee, allowCancel, (Delegate) delegateMethod, argument1);
        }

        public static TResult Start<T1, T2, TResult>(
            IWin32Window owner,
            BackgroundProcessorFunc<T1, T2, TResult> delegateMethod,
            T1 argument1,
            T2 argument2)
        {
            return (TResult) Start(owner, true, false, (Delegate) delegateMethod, argument1, argument2);
        }

        public static TResult Start<T1, T2, TResult>(
            IWin32Window owner,
            bool marquee,
            bool allowCancel,
            BackgroundProcessorFunc<T1, T2, TResult> delegateMethod,
            T1 argument1,
            T2 argument2)
        {
            return (TResult) Start(owner, marquee, allowCancel, (Delegate) delegateMethod, argument1, argument2);
        }

        public static TResult Start<T1, T2, T3, TResult>(
            IWin32Window owner,
            BackgroundProcessorFunc<T1, T2, T3, TResult> delegateMethod,
            T1 argument1,
            T2 argument2,
            T3 argument3)
        {
            return (TResult) Start(owner, true, false, (Delegate) delegateMethod, argument1, argument2, argument3);
        }

        public static TResult Start<T1, T2, T3, TResult>(
            IWin32Window owner,
            bool marquee,
            bool allowCancel,
            BackgroundProcessorFunc<T1, T2, T3, TResult> delegateMethod,
            T1 argument1,
            T2 argument2,
            T3 argument3)
        {
            return (TResult) Start(owner, marquee, allowCancel, (Delegate) delegateMethod, argument1, argument2, argument3);
        }

        /// <summary>
        /// Goes through InvokeEx like the layout setters, since the caller can be the delegate
        /// running on the worker thread.
        /// </summary>
        public void MessageBoxAlert(string message)
        {
            this.InvokeEx(() => MsgBox.Alert(this, message));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            if (disposing && Worker != null)
            {
                Worker.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void Localize()
        {
            buttonExCancel.Text = Local.GetString("&Cancelar");
        }

        /// <summary>
        /// Blocks in ShowDialog until ForceClose ends the modal loop; the using block disposes the
        /// form after the result or exception is taken from it.
        /// </summary>
        private static object Start(
            IWin32Window owner,
            bool marquee,
            bool allowCancel,
            Delegate delegateMethod,
            params object[] arguments)
        {
            using (var processor = new BackgroundProcessor())
            {
                processor.AllowCancel = allowCancel;
                processor.Arguments = arguments;
                processor.DelegateMethod = delegateMethod;
                processor.Marquee = marquee;
                processor.StartPosition = FormStartPosition.CenterParent;
                processor.ShowDialog(owner);
                if (processor.UnhandledException != null)
                {
                    // DynamicInvoke wraps the delegate's exception in TargetInvocationException,
                    // so the inner one is rethrown; ExceptionDispatchInfo keeps its original stack
                    // trace.
                    var invocation = processor.UnhandledException as TargetInvocationException;
                    ExceptionDispatchInfo.Capture(invocation?.InnerException ?? processor.UnhandledException).Throw();
                }

                // Action delegates yield null; Func delegates yield what DoWork stored.
                if (processor.DelegateMethod.Method.ReturnType == typeof (void))
                {
                    return null;
                }

                return processor.Result;
            }
        }

        /// <summary>
        /// Nothing here stops the worker: CancelRequested is only a flag the running delegate can
        /// read through the processor it receives, and disabling the button keeps it from being
        /// pressed twice.
        /// </summary>
        private void ButtonExCancel_Click(object sender, EventArgs e)
        {
            CancelRequested = true;
            buttonExCancel.Enabled = false;
        }

        /// <summary>
        /// Setting CloseAllowed first lets Me_FormClosing accept this close.
        /// </summary>
        private void ForceClose()
        {
            CloseAllowed = true;
            Close();
            // Under Mono, Close() is ignored once a file dialog has been shown over the owner; the
            // dialog result still ends the modal loop.
            DialogResult = DialogResult.OK;
        }

        private void LayoutControlMain_Paint(object sender, PaintEventArgs e)
        {
            layoutControlMain.DrawFlatInnerBorder(e.Graphics, SkinHelper.ControlDarkerColor);
        }

        /// <summary>
        /// Disposes the worker once the dialog has closed; Dispose also disposes it.
        /// </summary>
        private void Me_FormClosed(object sender, FormClosedEventArgs e)
        {
            Worker.Dispose();
        }

        /// <summary>
        /// Rejects every close, including the user's, until CloseAllowed is set.
        /// </summary>
        private void Me_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !CloseAllowed;
        }

        private void Me_Load(object sender, EventArgs e)
        {
            pictureEditIcon.BackColor = SkinHelper.ControlColor;
        }

        /// <summary>
        /// Starting in Shown puts the dialog on screen before the work begins; RunWorkerAsync
        /// returns at once, so the modal loop keeps handling progress messages.
        /// </summary>
        private void Me_Shown(object sender, EventArgs e)
        {
            CloseAllowed = false;
            Worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a worker thread at lowered priority; an exception thrown here is caught by
        /// BackgroundWorker and handed to RunWorkerCompleted as e.Error.
        /// </summary>
        private void Worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            object result = null;
            Thread.CurrentThread.Priority = ThreadPriority.BelowNormal;
            LocalBase.InitializeCulture(Thread.CurrentThread);
            // Every case passes this processor first, so the parameter count minus one is how many
            // stored arguments follow. Example: a BackgroundProcessorFunc<T1, T2, TResult> has
            // three parameters, giving case 2 with Arguments[0] and Arguments[1]; a count outside
            // 0 to 3 matches no case and leaves result null.
            switch (DelegateMethod.Method.GetParameters().Length - 1)
            {
                case 0:
                    result = DelegateMethod.DynamicInvoke(this);
                    break;
                case 1:
                    result = DelegateMethod.DynamicInvoke(this, Arguments[0]);
                    break;
                case 2:
                    result = DelegateMethod.DynamicInvoke(this, Arguments[0], Arguments[1]);
                    break;
                case 3:
                    result = DelegateMethod.DynamicInvoke(this, Arguments[0], Arguments[1], Arguments[2]);
                    break;
            }

            if (DelegateMethod.Method.ReturnType != typeof (void))
            {
                Result = result;
            }
        }

        /// <summary>
        /// Runs on the form's thread. ProgressPercentage carries a ReportProgressId rather than a
        /// percentage, and UserState carries either a caption string or a percent double.
        /// </summary>
        private void Worker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            switch ((ReportProgressId) e.ProgressPercentage)
            {
                case ReportProgressId.UpdateStatus:
                    var caption = e.UserState as string;
                    if (caption != null)
                    {
                        // Repaints only when the caption actually changes; Refresh paints at once
                        // instead of waiting for idle.
                        if (labelControlCaption.Text != caption)
                        {
                            labelControlCaption.Text = caption;
                            Refresh();
                        }
                    }
                    else
                    {
                        var percent = e.UserState as double?;
                        if (percent != null)
                        {
                            // Scales the fraction to the bar's range and clamps it: with Maximum
                            // 1000, 0.4567 gives 456, 1.2 gives 1200 clamped to 1000, and -0.1
                            // gives -100 clamped to Minimum.
                            var position = (int) (percent*progressBarControlPercent.Properties.Maximum);
                            if (position < progressBarControlPercent.Properties.Minimum)
                            {
                                position = progressBarControlPercent.Properties.Minimum;
                            }
                            else if (position > progressBarControlPercent.Properties.Maximum)
                            {
                                position = progressBarControlPercent.Properties.Maximum;
                            }

                            // Skipping equal positions avoids a repaint for reports too small to
                            // move the bar by one of its 1000 steps.
                            if (progressBarControlPercent.Position != position)
                            {
                                progressBarControlPercent.Position = position;
                                progressBarControlPercent.Refresh();
                                // At exactly 1 the UI thread pauses 100 ms, holding the full bar
                                // on screen; any other value only yields with Sleep(0).
                                Thread.Sleep(percent == 1 ? 100 : 0);
                            }
                        }
                    }
                    break;
                case ReportProgressId.Close:
                    ForceClose();
                    break;
            }
        }

        /// <summary>
        /// Refresh paints pending changes first; any error is stored for Start to rethrow, and
        /// ForceClose ends ShowDialog whether or not the work failed.
        /// </summary>
        private void Worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            Refresh();
            if (e.Error != null)
            {
                UnhandledException = e.Error;
            }

            ForceClose();
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        internal LayoutControl layoutControlMain;

        internal ButtonEx buttonExCancel;
        internal ProgressBarControl progressBarControlPercent;
        internal LabelControl labelControlCaption;
        internal MarqueeProgressBarControl marqueeProgressBarControlMarquee;
        internal LayoutControlGroup layoutControlGroupMain;
        internal LayoutControlItem layoutControlItemMessage;
        internal LayoutControlItem layoutControlItemMarquee;
        internal LayoutControlItem layoutControlItemPercent;
        internal LayoutControlItem layoutControlItemCancel;
        internal DevExpress.XtraEditors.PictureEdit pictureEditIcon;
        internal LayoutControlItem layoutControlItemIcon;

        /// <summary>
        /// Codes sent in the percentage slot of ReportProgress, telling ProgressChanged what the
        /// report means.
        /// </summary>
        private enum ReportProgressId
        {
            UpdateStatus,
            Close
        }

        /// <summary>
        /// The percent bar's Maximum of 1000 gives a resolution of 0.1 percent; the marquee item
        /// starts hidden until Marquee is set, and the form has no border, no control box and no
        /// taskbar entry.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof (BackgroundProcessor));
            layoutControlMain = new LayoutControl();
            buttonExCancel = new ButtonEx();
            progressBarControlPercent = new ProgressBarControl();
            labelControlCaption = new LabelControl();
            pictureEditIcon = new DevExpress.XtraEditors.PictureEdit();
            marqueeProgressBarControlMarquee = new MarqueeProgressBarControl();
            layoutControlGroupMain = new LayoutControlGroup();
            layoutControlItemIcon = new LayoutControlItem();
            layoutControlItemMessage = new LayoutControlItem();
            layoutControlItemMarquee = new LayoutControlItem();
            layoutControlItemPercent = new LayoutControlItem();
            layoutControlItemCancel = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize) (layoutControlMain)).BeginInit();
            layoutControlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (progressBarControlPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (pictureEditIcon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (marqueeProgressBarControlMarquee.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItemIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItemMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItemMarquee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItemPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItemCancel)).BeginInit();
            SuspendLayout();
            //
            // layoutControlMain
            //
            layoutControlMain.Controls.Add(buttonExCancel);
            layoutControlMain.Controls.Add(progressBarControlPercent);
            layoutControlMain.Controls.Add(labelControlCaption);
            layoutControlMain.Controls.Add(pictureEditIcon);
            layoutControlMain.Controls.Add(marqueeProgressBarControlMarquee);
            layoutControlMain.Dock = DockStyle.Fill;
            layoutControlMain.Location = new Point(0, 0);
            layoutControlMain.Name = "layoutControlMain";
            layoutControlMain.Root = layoutControlGroupMain;
            layoutControlMain.Size = new Size(460, 130);
            layoutControlMain.TabIndex = 11;
            layoutControlMain.Paint += LayoutControlMain_Paint;
            //
            // buttonExCancel
            //
            buttonExCancel.AllowFocus = false;
            buttonExCancel.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            buttonExCancel.ImageToTextIndent = 10;
            buttonExCancel.Location = new Point(353, 88);
            buttonExCancel.MaximumSize = new Size(90, 25);
            buttonExCancel.MinimumSize = new Size(90, 25);
            buttonExCancel.Name = "buttonExCancel";
            buttonExCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            buttonExCancel.Size = new Size(90, 25);
            buttonExCancel.StyleController = layoutControlMain;
            buttonExCancel.TabIndex = 5;
            buttonExCancel.Text = "#Cancel";
            buttonExCancel.Click += ButtonExCancel_Click;
            //
            // progressBarControlPercent
            //
            progressBarControlPercent.Location = new Point(255, 56);
            progressBarControlPercent.MaximumSize = new Size(0, 20);
            progressBarControlPercent.MinimumSize = new Size(0, 20);
            progressBarControlPercent.Name = "progressBarControlPercent";
            progressBarControlPercent.Properties.Maximum = 1000;
            progressBarControlPercent.Size = new Size(190, 20);
            progressBarControlPercent.StyleController = layoutControlMain;
            progressBarControlPercent.TabIndex = 6;
            //
            // labelControlCaption
            //
            labelControlCaption.Appearance.TextOptions.VAlignment =
                DevExpress.Utils.VertAlignment.Top;
            labelControlCaption.AutoSizeMode =
                DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControlCaption.Location = new Point(65, 17);
            labelControlCaption.Name = "labelControlCaption";
            labelControlCaption.Size = new Size(378, 37);
            labelControlCaption.StyleController = layoutControlMain;
            labelControlCaption.TabIndex = 5;
            //
            // pictureEditIcon
            //
            pictureEditIcon.EditValue = resources.GetObject("pictureEditIcon.EditValue");
            pictureEditIcon.Location = new Point(17, 17);
            pictureEditIcon.Name = "pictureEditIcon";
            pictureEditIcon.Properties.AllowFocused = false;
            pictureEditIcon.Properties.Appearance.BackColor = Color.White;
            pictureEditIcon.Properties.Appearance.Options.UseBackColor = true;
            pictureEditIcon.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            pictureEditIcon.Properties.PictureAlignment = ContentAlignment.TopLeft;
            pictureEditIcon.Size = new Size(44, 57);
            pictureEditIcon.StyleController = layoutControlMain;
            pictureEditIcon.TabIndex = 4;
            //
            // marqueeProgressBarControlMarquee
            //
            marqueeProgressBarControlMarquee.EditValue = 0;
            marqueeProgressBarControlMarquee.Location = new Point(63, 56);
            marqueeProgressBarControlMarquee.MaximumSize = new Size(0, 20);
            marqueeProgressBarControlMarquee.MinimumSize = new Size(0, 20);
            marqueeProgressBarControlMarquee.Name = "marqueeProgressBarControlMarquee";
            marqueeProgressBarControlMarquee.Size = new Size(192, 20);
            marqueeProgressBarControlMarquee.StyleController = layoutControlMain;
            marqueeProgressBarControlMarquee.TabIndex = 7;
            //
            // layoutControlGroupMain
            //
            layoutControlGroupMain.CustomizationFormText = "lcgMain";
            layoutControlGroupMain.EnableIndentsWithoutBorders =
                DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroupMain.GroupBordersVisible = false;
            layoutControlGroupMain.Items.AddRange(new BaseLayoutItem[]
            {
                layoutControlItemIcon, layoutControlItemMessage, layoutControlItemMarquee, layoutControlItemPercent,
                layoutControlItemCancel
            });
            layoutControlGroupMain.Location = new Point(0, 0);
            layoutControlGroupMain.Name = "layoutControlGroupMain";
            layoutControlGroupMain.Padding = new DevExpress.XtraLayout.Utils.Padding(15, 15, 15, 15);
            layoutControlGroupMain.Size = new Size(460, 130);
            layoutControlGroupMain.TextVisible = false;
            //
            // layoutControlItemIcon
            //
            layoutControlItemIcon.Control = pictureEditIcon;
            layoutControlItemIcon.CustomizationFormText = "#Icon";
            layoutControlItemIcon.Location = new Point(0, 0);
            layoutControlItemIcon.Name = "layoutControlItemIcon";
            layoutControlItemIcon.Size = new Size(48, 61);
            layoutControlItemIcon.Text = "#Icon";
            layoutControlItemIcon.TextSize = new Size(0, 0);
            layoutControlItemIcon.TextVisible = false;
            //
            // layoutControlItemMessage
            //
            layoutControlItemMessage.Control = labelControlCaption;
            layoutControlItemMessage.CustomizationFormText = "lciMessage";
            layoutControlItemMessage.Location = new Point(48, 0);
            layoutControlItemMessage.MinSize = new Size(32, 17);
            layoutControlItemMessage.Name = "layoutControlItemMessage";
            layoutControlItemMessage.Size = new Size(382, 41);
            layoutControlItemMessage.SizeConstraintsType =
                DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemMessage.TextSize = new Size(0, 0);
            layoutControlItemMessage.TextVisible = false;
            //
            // layoutControlItemMarquee
            //
            layoutControlItemMarquee.Control = marqueeProgressBarControlMarquee;
            layoutControlItemMarquee.CustomizationFormText = "lciMarquee";
            layoutControlItemMarquee.Location = new Point(48, 41);
            layoutControlItemMarquee.Name = "layoutControlItemMarquee";
            layoutControlItemMarquee.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItemMarquee.Size = new Size(192, 20);
            layoutControlItemMarquee.TextSize = new Size(0, 0);
            layoutControlItemMarquee.TextVisible = false;
            layoutControlItemMarquee.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            //
            // layoutControlItemPercent
            //
            layoutControlItemPercent.Control = progressBarControlPercent;
            layoutControlItemPercent.Location = new Point(240, 41);
            layoutControlItemPercent.MinSize = new Size(54, 16);
            layoutControlItemPercent.Name = "layoutControlItemPercent";
            layoutControlItemPercent.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItemPercent.Size = new Size(190, 20);
            layoutControlItemPercent.SizeConstraintsType =
                DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItemPercent.TextSize = new Size(0, 0);
            layoutControlItemPercent.TextVisible = false;
            //
            // layoutControlItemCancel
            //
            layoutControlItemCancel.Control = buttonExCancel;
            layoutControlItemCancel.ControlAlignment = ContentAlignment.TopRight;
            layoutControlItemCancel.CustomizationFormText = "lciCancel";
            layoutControlItemCancel.Location = new Point(0, 61);
            layoutControlItemCancel.Name = "layoutControlItemCancel";
            layoutControlItemCancel.Size = new Size(430, 39);
            layoutControlItemCancel.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
            layoutControlItemCancel.TextSize = new Size(0, 0);
            layoutControlItemCancel.TextVisible = false;
            //
            // BackgroundProcessor
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            ClientSize = new Size(460, 130);
            ControlBox = false;
            Controls.Add(layoutControlMain);
            FormBorderStyle = FormBorderStyle.None;
            Location = new Point(0, 0);
            Name = "BackgroundProcessor";
            ShowInTaskbar = false;
            FormClosing += Me_FormClosing;
            FormClosed += Me_FormClosed;
            Load += Me_Load;
            Shown += Me_Shown;
            ((System.ComponentModel.ISupportInitialize) (layoutControlMain)).EndInit();
            layoutControlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize) (progressBarControlPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (pictureEditIcon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (marqueeProgressBarControlMarquee.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItemIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItemMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItemMarquee)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItemPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (layoutControlItemCancel)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}

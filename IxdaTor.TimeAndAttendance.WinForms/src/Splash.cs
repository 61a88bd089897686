/*
 * Shows a borderless splash form modally while startup work runs. ShowModal stores the new form in
 * the static Instance and the caller's action before calling ShowDialog, and OnShown relies on
 * both. After a fade-in, the action runs on the UI thread, and then a BackgroundWorker tries to
 * install DevExpress assemblies into the GAC and precompile assemblies. When that worker
 * completes, the form closes and the modal call returns.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
	public class Splash : FormBase
	{
		/// <summary>
		/// Assigned only by ShowModal; showing a Splash any other way leaves OnShown reading null
		/// or an earlier form.
		/// </summary>
		private static Splash Instance;

		private Action InitializeAction;

		private IContainer components = null;

		internal Label labelLoading;

		internal Label labelCopyright;

		internal PictureBox pictureBoxBackground;

		internal System.ComponentModel.BackgroundWorker backgroundWorkerLoader;

		public Splash()
		{
			this.InitializeComponent();
			this.pictureBoxBackground.Image = BitmapMisc.Splash;
		}

		/// <summary>
		/// Each call replaces Instance with a fresh form.
		/// </summary>
		public static void ShowModal(Action initializeAction)
		{
			Splash.Instance = new Splash();
			Splash.Instance.InitializeAction = initializeAction;
			Splash.Instance.ShowDialog();
		}

		protected override void Localize()
		{
			// Clicking this label hands the same text to Process.Start.
			this.labelLoading.Text = Product.WebsiteHost;
			if (LocalBase.Country == Country.Mexico)
			{
				this.labelCopyright.Text = Local.GetString("Derechos reservados 2020-2025 ZalleRex América S.A. de C.V.");
				return;
			}
			this.labelCopyright.Hide();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			base.SuspendLayout();
			// The picture box auto-sizes to the splash image, so the form takes the image's size.
			base.Size = this.pictureBoxBackground.Size;
			// Both offsets are 5% of the height: with a 320-pixel image and a 13-pixel label, Top
			// is 320 - 13 - 16 = 291 and Left is 16.
			this.labelCopyright.Top = (int)((base.Height - this.labelCopyright.Height) - base.Height * 0.05);
			this.labelCopyright.Left = (int)(base.Height * 0.05);
			this.labelLoading.Left = 8;
			// With a 450-pixel width, the label is 434 pixels wide with 8-pixel margins, and its
			// Top is 73% of the height (233 for 320).
			this.labelLoading.Width = base.Width - this.labelLoading.Left * 2;
			this.labelLoading.Top = (int)(base.Height * 0.73);
			base.ResumeLayout();
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			for (int opacity = 0; opacity < 15; opacity++)
			{
				 // Fifteen steps of 1/15 take opacity from 0 (set in the designer) to fully
				 // opaque.
				 Splash.Instance.Opacity += 0.06666666666666667;
				 Splash.Instance.Refresh();
				Thread.Sleep(1);
			}
			// Runs on the UI thread after the fade-in, so the splash is visible while it works;
			// the background loader starts only afterwards.
			this.InitializeAction();
			 Splash.Instance.backgroundWorkerLoader.RunWorkerAsync();
		}

		/// <summary>
		/// Exceptions are swallowed, so RunWorkerCompleted still closes the splash, but the
		/// two-second minimum is then skipped.
		/// </summary>
		private void BackgroundWorkerLoader_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			Stopwatch stopwatch = new Stopwatch();
			try
			{
				stopwatch.Start();
				this.TryInstallDevExpress();
				this.Precompile();
				stopwatch.Stop();
				// Keeps the splash up at least two seconds in total; if installing and
				// precompiling took 500 ms, the worker sleeps the remaining 1500 ms.
				if (stopwatch.ElapsedMilliseconds < 2000)
				{
					Thread.Sleep((int)(2000 - stopwatch.ElapsedMilliseconds));
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Acts only for Windows administrators, skips folders that are missing or that IsLocalPath
		/// flags, and returns false on any exception; DoWork ignores the result.
		/// </summary>
		private bool TryInstallDevExpress()
		{
			bool result = false;
			try
			{
				if (Windows.IsCurrentUserWindowsAdministrator())
				{
					string[] array = new string[2]
					{
						Path.Combine(Dir.GetAppDir(), "Include"),
						Path.Combine(Dir.GetAppDir(), "Include", "es")
					};
					foreach (string string2 in array)
					{
						if (Directory.Exists(string2) && GACUtil.IsLocalPath(string2) == false)
						{
							// True if installation from either folder succeeded.
							result |= GACUtil.TryInstall(string2, "DevExpress.*.dll", false);
						}
					}
				}
			}
			catch
			{
			}
			return result;
		}

		private void BackgroundWorkerLoader_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Closing ends ShowDialog, so ShowModal returns only after the background work
			// finishes.
			base.Close();
		}

		private void LabelLoading_Click(object sender, EventArgs e)
		{
			Tryer.Try(delegate
			{
				Process.Start(this.labelLoading.Text);
			});
		}

		/// <summary>
		/// DevExpress is precompiled first, then the two assemblies named below.
		/// </summary>
		private void Precompile()
		{
			Precompiler.PrecompileDevExpress();
			Precompiler.Precompile(new string[2]
			{
				"IxdaTor.Util",
				"IxdaTor.WinForms"
			});
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelLoading = new System.Windows.Forms.Label();
			this.labelCopyright = new System.Windows.Forms.Label();
			this.pictureBoxBackground = new System.Windows.Forms.PictureBox();
			this.backgroundWorkerLoader = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackground)).BeginInit();
			this.SuspendLayout();
			// 
			// labelLoading
			// 
			this.labelLoading.BackColor = System.Drawing.Color.White;
			this.labelLoading.Cursor = System.Windows.Forms.Cursors.Hand;
			this.labelLoading.ForeColor = System.Drawing.Color.Blue;
			this.labelLoading.Location = new System.Drawing.Point(15, 241);
			this.labelLoading.Name = "labelLoading";
			this.labelLoading.Size = new System.Drawing.Size(423, 20);
			this.labelLoading.TabIndex = 5;
			this.labelLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelLoading.Click += new System.EventHandler(this.LabelLoading_Click);
			// 
			// labelCopyright
			// 
			this.labelCopyright.AutoSize = true;
			this.labelCopyright.BackColor = System.Drawing.Color.White;
			this.labelCopyright.ForeColor = System.Drawing.Color.Black;
			this.labelCopyright.Location = new System.Drawing.Point(12, 298);
			this.labelCopyright.Name = "labelCopyright";
			this.labelCopyright.Size = new System.Drawing.Size(58, 13);
			this.labelCopyright.TabIndex = 4;
			this.labelCopyright.Text = "#Copyright";
			// 
			// pictureBoxBackground
			// 
			this.pictureBoxBackground.Location = new System.Drawing.Point(0, 0);
			this.pictureBoxBackground.Name = "pictureBoxBackground";
			this.pictureBoxBackground.Size = new System.Drawing.Size(450, 320);
			this.pictureBoxBackground.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxBackground.TabIndex = 3;
			this.pictureBoxBackground.TabStop = false;
			// 
			// backgroundWorkerLoader
			// 
			this.backgroundWorkerLoader.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorkerLoader_DoWork);
			this.backgroundWorkerLoader.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BackgroundWorkerLoader_RunWorkerCompleted);
			// 
			// Splash
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(450, 320);
			this.Controls.Add(this.labelLoading);
			this.Controls.Add(this.labelCopyright);
			this.Controls.Add(this.pictureBoxBackground);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "Splash";
			this.Opacity = 0D;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBackground)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}

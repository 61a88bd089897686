/*
 * Welcome page for an MDI main window: a header with the product title and subtitle, and below it
 * a centred menu of getting-started steps. The set of steps depends on the product's country.
 * Clicking a step either triggers the matching entry of the window's single ProgramMenu or opens a
 * popup or the time clock. When the form is first shown, it starts a background pass, run by
 * ComponentInstaller, that installs the components of every concrete device class. If any of those
 * installs fail and the owner window is still open, the user gets an alert listing the failed
 * classes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.WinForms;
using tc = IxdaTor.TimeAndAttendance.Core;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Both panelTop and welcomeViewerMenu start hidden. OnShown reveals them together, after the
    /// fonts have been fitted to the window width.
    /// </summary>
    public class Welcome : FormBase
    {
        /// <summary>
        /// These items stay null until WelcomeViewerMenu_Load builds them, which is why Dispose
        /// uses null-conditional calls. The items not picked for the current country are still
        /// created and disposed.
        /// </summary>
        WelcomeItem WelcomeItemEmployees;
        WelcomeItem WelcomeItemPolicies;
        WelcomeItem WelcomeItemSchedules;
        WelcomeItem WelcomeItemStandaloneTimeClockManuals;
        WelcomeItem WelcomeItemStandaloneTimeClocks;
        WelcomeItem WelcomeItemTimeCards;
        WelcomeItem WelcomeItemTimeClock;

        System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Panel panelTop;
        internal System.Windows.Forms.Label labelTitle;
        internal System.Windows.Forms.Label labelSubtitle;
        internal System.Windows.Forms.PictureBox pictureBoxIcon;
        internal IxdaTor.WinForms.WelcomeViewer welcomeViewerMenu;
        internal System.Windows.Forms.Panel panelMarginLeft;
        internal System.Windows.Forms.Panel panelMarginRight;
        internal System.Windows.Forms.Panel panelMarginTop;
        internal System.Windows.Forms.Panel panelMarginBottom;
        internal DevExpress.XtraBars.BarManager barManagerPopup;
        internal DevExpress.XtraBars.BarDockControl barDockControlTop;
        internal DevExpress.XtraBars.BarDockControl barDockControlBottom;
        internal DevExpress.XtraBars.BarDockControl barDockControlLeft;
        internal DevExpress.XtraBars.BarDockControl barDockControlRight;
        internal DevExpress.XtraBars.PopupMenu popupMenuTimeClockManuals;
        internal DevExpress.Utils.ImageCollection imageCollectionPoupu;

        public Welcome()
        {
            InitializeComponent();

            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            pictureBoxIcon.Image = BitmapMisc.AdministratorIcon;
        }

        /// <summary>
        /// True only for Mexico. It selects the five-item set that includes fingerprint capture and
        /// USB import instead of policies and the PC time clock.
        /// </summary>
        static bool StandaloneTimeClock
        {
            get { return Product.Country == Util.Country.Mexico; }
        }

        /// <summary>
        /// Static, so a single value is shared by every Welcome instance. OnLoad copies these onto
        /// the subtitle and the header panel, so they must be set before the form loads.
        /// </summary>
        public static Color SubtitleForeColor { get; set; }
        public static Color TopBackgroundColor { get; set; }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();

                WelcomeItemEmployees?.Dispose();
                WelcomeItemPolicies?.Dispose();
                WelcomeItemSchedules?.Dispose();
                WelcomeItemStandaloneTimeClockManuals?.Dispose();
                WelcomeItemStandaloneTimeClocks?.Dispose();
                WelcomeItemTimeCards?.Dispose();
                WelcomeItemTimeClock?.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void Localize()
        {
            base.Localize();

            // The caption is cleared because the form has no border and fills its MDI parent, and
            // the title is shown in labelTitle instead.
            Text = String.Empty;

            // Product.Name is passed as the argument for the {0} placeholder of the localized
            // title.
            labelTitle.Text = Local.GetString("Bienvenido a {0}", Product.Name);
            labelSubtitle.Text = Local.GetString("Controle la asistencia y puntualidad de sus empleados fácilmente");
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            labelSubtitle.ForeColor = SubtitleForeColor;
            panelTop.BackColor = TopBackgroundColor;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // ClientSize is set inside InitializeComponent, which can raise OnResize before the
            // handle and child layout exist. Until then, no resizing is done.
            if (!Created)
            {
                return;
            }

            SuspendLayout();

            SetFontSizes();

            // Worked example: a 1920x1080 client with the 186-high header leaves 1920x894. Against
            // the menu's 1200x400 maximum, the top and bottom margins become (894-400)/2 = 247 and
            // the left and right margins (1920-1200)/2 = 360. At the designer size of 850x450,
            // both are clamped to 0. Integer division drops any odd pixel.
            var rectangle = new Size(ClientSize.Width, ClientSize.Height - panelTop.Height);

            panelMarginTop.Height = Math.Max((rectangle.Height - welcomeViewerMenu.MaximumSize.Height) / 2, 0);
            panelMarginBottom.Height = panelMarginTop.Height;

            panelMarginLeft.Width = Math.Max((rectangle.Width - welcomeViewerMenu.MaximumSize.Width) / 2, 0);
            panelMarginRight.Width = panelMarginLeft.Width;

            ResumeLayout();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Not awaited. The install runs on the thread pool while the page is revealed, and any
            // failure alert appears later on the UI thread.
            ComponentInstaller.InstallComponentsAsync(MdiParent);

            // The delegate runs synchronously through Invoke. Drawing is suspended so the header
            // and menu appear in one repaint with their final font sizes, and the finally block
            // resumes drawing even if showing them throws.
            Invoke(new Action(() =>
            {
                this.SuspendDrawing();

                SetFontSizes();

                try
                {
                    panelTop.Visible = true;
                    welcomeViewerMenu.Visible = true;
                }
                finally
                {
                    this.ResumeDrawing();
                }
            }));
        }

        void PanelTop_Paint(Object sender, PaintEventArgs e)
        {
            // Draws a one-pixel light grey line on the last row of the header. The panel's bottom
            // padding of 1 keeps docked children off that row.
            e.Graphics.DrawLine(DrawingCache.GetPen(Color.FromArgb(222, 222, 222)), 0, panelTop.Height - 1, panelTop.Width, panelTop.Height - 1);
        }

        /// <summary>
        /// Tries title sizes from 30 down to 15 and keeps the first whose measured text width is at
        /// most 60% of the width to the right of labelTitle. The chosen size i becomes the ratio
        /// i/28, so the title gets i points and the subtitle 20*i/28. For example, i = 21 gives a
        /// ratio of 0.75, a 21 pt title and a 15 pt subtitle. If nothing fits, the loop ends at 15,
        /// giving about 10.7 pt for the subtitle. Without a handle, the fonts are left unchanged.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.String.Format(System.String,System.Object)")]
        void SetFontSizes()
        {
            var titleWidth = 0f;
            var relationWithMax = 0f;

            if (IsHandleCreated)
            {
                var graphics = CreateGraphics();

                for (var i = 30; i >= 15; i--)
                {
                    using (var font = new Font(labelTitle.Font.FontFamily, i, Font.Style))
                    {
                        titleWidth = graphics.MeasureString(labelTitle.Text, font).Width;
                    }

                    relationWithMax = (float)i / 28;

                    if (titleWidth <= (Width - labelTitle.Left) * 0.6)
                    {
                        break;
                    }
                }

                graphics.Dispose();

                labelTitle.Font = new Font(labelTitle.Font.FontFamily, 28 * relationWithMax, labelTitle.Font.Style);
                labelSubtitle.Font = new Font(labelTitle.Font.FontFamily, 20 * relationWithMax, labelSubtitle.Font.Style);
            }
        }

        void ShowStandaloneTimeClockManualsPopupMenu()
        {
            // The popup is filled on every show, using the first image of imageCollectionPoupu,
            // which the designer loads at index 0. It opens at the current mouse position.
            Help.InitializeStandaloneTimeClocksHelp(popupMenuTimeClockManuals, imageCollectionPoupu.Images[0]);
            popupMenuTimeClockManuals.ShowPopup(Cursor.Position);
        }

        void WelcomeViewerMenu_ItemClicked(Object sender, Util.IndexEventArgs e)
        {
            // Single requires exactly one ProgramMenu among the MDI parent's controls and throws
            // on zero or several.
            var f = MdiParent.GetAllControls<ProgramMenu>().Single();
            // The index refers to welcomeViewerMenu.Items, whose order is the order the items were
            // added in WelcomeViewerMenu_Load for the current country.
            var item = welcomeViewerMenu.Items.ElementAt(e.Index);

            // Items are matched by reference against the fields, so the index-to-action mapping
            // does not depend on country-specific ordering.
            if (item == WelcomeItemSchedules)
            {
                f.PerformItemClick(ProgramMenuItem.Schedules);

                return;
            }

            if (item == WelcomeItemEmployees)
            {
                f.PerformItemClick(ProgramMenuItem.Employees);

                return;
            }

            if (item == WelcomeItemStandaloneTimeClockManuals)
            {
                ShowStandaloneTimeClockManualsPopupMenu();

                return;
            }

            if (item == WelcomeItemStandaloneTimeClocks)
            {
                f.PerformItemClick(ProgramMenuItem.StandaloneTimeClocks);

                return;
            }

            if (item == WelcomeItemTimeCards)
            {
                f.PerformItemClick(ProgramMenuItem.TimeCards);

                return;
            }

            if (item == WelcomeItemPolicies)
            {
                f.PerformItemClick(ProgramMenuItem.Policies);

                return;
            }

            if (item == WelcomeItemTimeClock)
            {
                TimeClock.Open(this);
            }
        }

        /// <summary>
        /// Runs when the viewer loads, before OnShown makes it visible. It builds every item,
        /// attaches only one country's set, and disables steps whose prerequisites are missing.
        /// </summary>
        void WelcomeViewerMenu_Load(Object sender, EventArgs e)
        {
            WelcomeItemSchedules = new WelcomeItem(Bitmap32x32.SwitchTimeScalesTo, Local.GetString("Configure los horarios de trabajo"), Local.GetString("Use la ventana <b>Horarios</b> para definir los días y las horas en que los empleados deben entrar y salir.\n\nEsta información servirá para determinar si los empleados faltan, llegan tarde, tienen tiempo extra, etc."));
            WelcomeItemEmployees = new WelcomeItem(Bitmap32x32.Customer, Local.GetString("Registre los datos del personal"), Local.GetString("Ingrese a la ventana <b>Empleados</b> para dar de alta los datos de los trabajadores.\n\nDeberá asignar a cada empleado un número único junto con uno de los horarios previamente configurados."));
            WelcomeItemStandaloneTimeClockManuals = new WelcomeItem(Bitmap32x32.Fingerprint, Local.GetString("Capture la huella digital de los empleados"), Local.GetString("Registre la huella digital de cada trabajador en el reloj checador.\n\nAsigne en el equipo el mismo número que asignó a cada trabajador en este programa."));
            WelcomeItemStandaloneTimeClocks = new WelcomeItem(Bitmap32x32.FlashdiskLogo, Local.GetString("Descarge los registros de entrada y salida"), Local.GetString("Una vez que los empleados hayan marcado asistencias en el reloj checador, extraiga los datos a una memoria USB.\n\nLuego, inserte la memoria en la PC para importar los registros usando la ventana <b>Relojes checadores</b>."));
            WelcomeItemTimeCards = new WelcomeItem(Bitmap32x32.PageOrientationPortrait, Local.GetString("Consulte los reportes de asistencia"), Local.GetString("Solicite informes de asistencia y puntualidad de los empleados en las ventanas <b>Hoja de asistencia</b> y <b>Tarjeta de asistencia</b>, o consulte las horas de entrada y salida por día en la ventana <b>Entradas y salidas</b>."));
            WelcomeItemPolicies = new WelcomeItem(Bitmap32x32.ShowWorkTimeOnly, Local.GetString("Establezca políticas de tiempo y asistencia"), Local.GetString("Gestione los criterios usados para generar reportes de asistencia a través de la ventana <b>Políticas</b>.\n\nPor ejemplo, puede autorizar tiempo extra o conceder tolerancias de retardo."));

            // The policies subtitle is used as a format string with Product.ShortName as {0}. Its
            // localized text therefore must keep its braces format-valid, or Format throws.
            WelcomeItemPolicies.Subtitle = String.Format(System.Globalization.CultureInfo.CurrentCulture, WelcomeItemPolicies.Subtitle, Product.ShortName);

            WelcomeItemTimeClock = new WelcomeItem(Bitmap32x32.TimeClockIcon, Local.GetString("Registre entradas y salidas"), Local.GetString("Abra el software <b>Reloj checador</b> para que los empleados marquen asistencia.\n\nLos empleados podrán regristrase a través del teclado de la computadora, o usando un lector de huella digital compatible."));

            welcomeViewerMenu.BottomLabelIcon = Bitmap16x16.Lightbulb;
            welcomeViewerMenu.BottomLabelHTML = Local.GetString("Presione <b>F1</b> para consultar la <i>Guía de inicio rápido</i>, o haga clic en el botón en la esquina superior izquierda de la ventana y luego en la opción <b>Ayuda</b> para consultar los manuales disponibles.");

            // Five items in either case; the array order is the on-screen order.
            var newWelcomeItems = StandaloneTimeClock ?
                new[] {
                    WelcomeItemSchedules,
                    WelcomeItemEmployees,
                    WelcomeItemStandaloneTimeClockManuals,
                    WelcomeItemStandaloneTimeClocks,
                    WelcomeItemTimeCards,
                }
                : new[] {
                    WelcomeItemSchedules,
                    WelcomeItemPolicies,
                    WelcomeItemEmployees,
                    WelcomeItemTimeClock,
                    WelcomeItemTimeCards,
                };

            foreach (var newWelcomeItem in newWelcomeItems)
            {
                welcomeViewerMenu.AddItem(newWelcomeItem);
            }

            // The data queries are made only when Util.Runtime.IsRunning() is true. Employees need
            // at least one schedule, clock import needs at least one employee enabled for the time
            // clock, and time cards need at least one event.
            if (Util.Runtime.IsRunning())
            {
                WelcomeItemEmployees.Enabled = Ws.Session.Any<DbSchedule>();
                WelcomeItemStandaloneTimeClocks.Enabled = Ws.GetTimeClockEnabledEmployees().Any();
                WelcomeItemTimeCards.Enabled = Ws.Session.Any<DbEvent>();
            }
        }

        /// <summary>
        /// The menu is added first and the header last. Later-added controls dock first, so the
        /// header takes the top, the four margin panels surround the centre, and the Fill-docked
        /// menu gets whatever space remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Welcome));
            this.panelTop = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelSubtitle = new System.Windows.Forms.Label();
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.welcomeViewerMenu = new IxdaTor.WinForms.WelcomeViewer();
            this.panelMarginLeft = new System.Windows.Forms.Panel();
            this.panelMarginRight = new System.Windows.Forms.Panel();
            this.panelMarginTop = new System.Windows.Forms.Panel();
            this.panelMarginBottom = new System.Windows.Forms.Panel();
            this.barManagerPopup = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popupMenuTimeClockManuals = new DevExpress.XtraBars.PopupMenu(this.components);
            this.imageCollectionPoupu = new DevExpress.Utils.ImageCollection(this.components);
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTimeClockManuals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionPoupu)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(241)))), ((int)(((byte)(241)))));
            this.panelTop.Controls.Add(this.labelTitle);
            this.panelTop.Controls.Add(this.labelSubtitle);
            this.panelTop.Controls.Add(this.pictureBoxIcon);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Padding = new System.Windows.Forms.Padding(30, 20, 0, 1);
            this.panelTop.Size = new System.Drawing.Size(850, 186);
            this.panelTop.TabIndex = 7;
            this.panelTop.Visible = false;
            this.panelTop.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelTop_Paint);
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelTitle.Font = new System.Drawing.Font("Arial", 27.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.labelTitle.Location = new System.Drawing.Point(286, 20);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.labelTitle.Size = new System.Drawing.Size(564, 105);
            this.labelTitle.TabIndex = 2;
            this.labelTitle.Text = "#Title";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelSubtitle
            // 
            this.labelSubtitle.BackColor = System.Drawing.Color.Transparent;
            this.labelSubtitle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelSubtitle.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSubtitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(135)))), ((int)(((byte)(194)))));
            this.labelSubtitle.Location = new System.Drawing.Point(286, 125);
            this.labelSubtitle.Name = "labelSubtitle";
            this.labelSubtitle.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.labelSubtitle.Size = new System.Drawing.Size(564, 60);
            this.labelSubtitle.TabIndex = 1;
            this.labelSubtitle.Text = "#Subtitle";
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxIcon.Location = new System.Drawing.Point(30, 20);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new System.Drawing.Size(256, 165);
            this.pictureBoxIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxIcon.TabIndex = 0;
            this.pictureBoxIcon.TabStop = false;
            // 
            // welcomeViewerMenu
            // 
            this.welcomeViewerMenu.BottomLabelHTML = "";
            this.welcomeViewerMenu.BottomLabelIcon = null;
            this.welcomeViewerMenu.BottomLabelVisible = true;
            this.welcomeViewerMenu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.welcomeViewerMenu.Location = new System.Drawing.Point(132, 234);
            this.welcomeViewerMenu.MaximumSize = new System.Drawing.Size(1200, 400);
            this.welcomeViewerMenu.Name = "welcomeViewerMenu";
            this.welcomeViewerMenu.Size = new System.Drawing.Size(586, 168);
            this.welcomeViewerMenu.TabIndex = 12;
            this.welcomeViewerMenu.Visible = false;
            this.welcomeViewerMenu.ItemClicked += new System.EventHandler<IxdaTor.Util.IndexEventArgs>(this.WelcomeViewerMenu_ItemClicked);
            this.welcomeViewerMenu.Load += new System.EventHandler(this.WelcomeViewerMenu_Load);
            // 
            // panelMarginLeft
            // 
            this.panelMarginLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelMarginLeft.Location = new System.Drawing.Point(0, 234);
            this.panelMarginLeft.Name = "panelMarginLeft";
            this.panelMarginLeft.Size = new System.Drawing.Size(132, 168);
            this.panelMarginLeft.TabIndex = 10;
            // 
            // panelMarginRight
            // 
            this.panelMarginRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelMarginRight.Location = new System.Drawing.Point(718, 234);
            this.panelMarginRight.Name = "panelMarginRight";
            this.panelMarginRight.Size = new System.Drawing.Size(132, 168);
            this.panelMarginRight.TabIndex = 11;
            // 
            // panelMarginTop
            // 
            this.panelMarginTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMarginTop.Location = new System.Drawing.Point(0, 186);
            this.panelMarginTop.Name = "panelMarginTop";
            this.panelMarginTop.Size = new System.Drawing.Size(850, 48);
            this.panelMarginTop.TabIndex = 8;
            // 
            // panelMarginBottom
            // 
            this.panelMarginBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelMarginBottom.Location = new System.Drawing.Point(0, 402);
            this.panelMarginBottom.Name = "panelMarginBottom";
            this.panelMarginBottom.Size = new System.Drawing.Size(850, 48);
            this.panelMarginBottom.TabIndex = 9;
            // 
            // barManagerPopup
            // 
            this.barManagerPopup.DockControls.Add(this.barDockControlTop);
            this.barManagerPopup.DockControls.Add(this.barDockControlBottom);
            this.barManagerPopup.DockControls.Add(this.barDockControlLeft);
            this.barManagerPopup.DockControls.Add(this.barDockControlRight);
            this.barManagerPopup.Form = this;
            this.barManagerPopup.MaxItemId = 1;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(850, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 450);
            this.barDockControlBottom.Size = new System.Drawing.Size(850, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 450);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(850, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 450);
            // 
            // popupMenuTimeClockManuals
            // 
            this.popupMenuTimeClockManuals.Manager = this.barManagerPopup;
            this.popupMenuTimeClockManuals.Name = "popupMenuTimeClockManuals";
            // 
            // imageCollectionPoupu
            // 
            this.imageCollectionPoupu.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollectionPoupu.ImageStream")));
            this.imageCollectionPoupu.InsertImage(global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources.Bitmap16x16_Reading, "Bitmap16x16_Reading", typeof(global::IxdaTor.TimeAndAttendance.WinForms.Properties.Resources), 0);
            this.imageCollectionPoupu.Images.SetKeyName(0, "Bitmap16x16_Reading");
            // 
            // Welcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(850, 450);
            this.Controls.Add(this.welcomeViewerMenu);
            this.Controls.Add(this.panelMarginLeft);
            this.Controls.Add(this.panelMarginRight);
            this.Controls.Add(this.panelMarginTop);
            this.Controls.Add(this.panelMarginBottom);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "Welcome";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerPopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuTimeClockManuals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollectionPoupu)).EndInit();
            this.ResumeLayout(false);

        }
    }

    /// <summary>
    /// Discovers device classes by reflection and asks each one to install its components.
    /// </summary>
    public static class ComponentInstaller
    {
        /// <summary>
        /// Being async void, nobody can await it, and exceptions from the task surface on the
        /// captured context. ConfigureAwait(true) resumes on the UI thread so the alert can use the
        /// owner. The owner is checked both before and after the install because the window may
        /// close while the work runs.
        /// </summary>
        public static async void InstallComponentsAsync(Form owner)
        {
            if (!IsOwnerAlive())
            {
                return;
            }

            var failedComponents = await Task.Run(() => InstallComponents()).ConfigureAwait(true);

            if (failedComponents.Any() && IsOwnerAlive())
            {
                var message = Util.LocalBase.GetString("Algunos componentes no pudieron instalarse correctamente.");

                // Administrators are told to rerun the installer; other users are told to relaunch
                // the program as an administrator.
                if (NativeMethods.IsUserAnAdmin())
                {
                    message += Util.LocalBase.GetString("\n\nPor favor cierre esta aplicación ahora y ejecute nuevamente el programa de instalación");
                }
                else
                {
                    message += Util.LocalBase.GetString("\n\nPor favor cierre esta aplicación ahora y ejecútela nuevamente como usuario Administrador.");
                }

                message += Util.LocalBase.GetString("\n\nComponentes no instalados:");
                // Each failed class name goes on its own tab-indented line, in the order
                // InstallComponents sorted them.
                message += string.Join(string.Empty, failedComponents.Select(o => "\n\t" + o.Name));

                Util.Tryer.Try(() => MsgBox.Alert(owner, message));
            }

            bool IsOwnerAlive()
            {
                return owner != null && !owner.IsDisposed && !owner.Disposing;
            }
        }

        /// <summary>
        /// Runs on a thread pool thread. Each feature flag enables one device family, and every
        /// concrete subclass of that family is instantiated, asked to install, and added to the
        /// result if it reports failure. Exceptions from construction or installation are not
        /// caught here and reach the awaiting caller.
        /// </summary>
        static IEnumerable<Type> InstallComponents()
        {
            var failedComponents = new List<Type>();

            if (ProductFeature.PCInterfaceableStandaloneTimeClocks)
            {
                foreach (var type in GetComponents(typeof(tc.SATC.Device)))
                {
                    // CreateInstance needs a public parameterless constructor on each Device
                    // subclass.
                    var device = (tc.SATC.Device)Activator.CreateInstance(type);

                    if (!device.InstallComponents())
                    {
                        failedComponents.Add(type);
                    }

                    (device as IDisposable)?.Dispose();
                }
            }

            if (ProductFeature.TimeClock)
            {
                foreach (var type in GetComponents(typeof(FingerprintReader)))
                {
                    // Passes one null argument, so each reader subclass needs a constructor that
                    // takes a single reference-type parameter.
                    var device = (FingerprintReader)Activator.CreateInstance(type, new object[] { null });

                    if (!device.InstallComponents())
                    {
                        failedComponents.Add(type);
                    }

                    device?.Dispose();
                }
            }

            // Sorted by upper-cased invariant name, so the listing ignores letter case.
            return failedComponents.OrderBy(o => o.Name.ToUpperInvariant());
        }

        internal static IEnumerable<Type> GetComponents(Type parent)
        {
            // Only searches the assembly that declares the parent type. IsSubclassOf excludes the
            // parent itself, and abstract classes are skipped because they cannot be instantiated.
            // GetTypes throws ReflectionTypeLoadException if any type in that assembly fails to
            // load.
            return System.Reflection.Assembly.GetAssembly(parent).GetTypes().Where(o => o.IsSubclassOf(parent) && !o.IsAbstract);
        }
    }
}

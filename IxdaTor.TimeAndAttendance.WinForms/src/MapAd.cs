/*
 * Shows an advertisement for the mobile attendance service: a map background with four pin images
 * and a white info panel holding a title and HTML bullets. The constructor reparents the pins onto
 * the background, so their locations are relative to it. Localize fills the panel's text. On load,
 * and whenever the background resizes, PlaceControls sizes the panel to its content, centers it,
 * and spreads the pins above and below it. Bullet links either raise MobileMangerRequested or open
 * the product website.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.TimeAndAttendance.WinForms.Properties;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms {
    /// <summary>
    /// Muestra la publicidad de Mapas de asistencias.
    /// </summary>
    public partial class MapAd : UserControlEx {
        public MapAd() {
            InitializeComponent();

            // Without this reparenting, the pins' transparent backgrounds would not show the map
            // behind them.
            foreach (var pictureEdit in new[] { pictureEditMapPin0, pictureEditMapPin1, pictureEditMapPin2, pictureEditMapPin3 }) {
                pictureEdit.Parent = pictureEditBackground;
            }
        }

        // Interface

        /// <summary>
        /// Ocurre cuando se quiere proceder a probar el servicio móvil.
        /// </summary>
        public event EventHandler MobileMangerRequested;

        // Protected

        protected override void Localize() {
            base.Localize();

            labelControlTitle.Text = Local.GetString("¡Controle las entradas y salidas de los empleados\nque laboran fuera de la empresa!");
            AppendBullet(Bitmap16x16.PhoneAndroid, Local.GetString("Permita que los empleados registren asistencias en cualquier lugar a través de un dispositivo móvil Android o iOS con el servicio <b>{0}</b>.", Local.MobileServiceName));
            AppendBullet(Bitmap16x16.Map, Local.GetString("Conozca la hora y ubicación geográfica desde la que se realizó cada registro."));
            AppendBullet(Bitmap16x16.ControlPowerBlue, Local.GetString("Completamente <b>opcional</b>. Contrate solo para los empleados que lo requieran durante el tiempo que desee."));

            // The fourth bullet is added only while Runtime.IsRunning() is true. If the mobile
            // demo has expired or the user lacks the Handheld flag, it links to the website;
            // otherwise it links to "Test", which Bullet_HyperlinkClick matches.
            if (Runtime.IsRunning()) {
                if (Licensing.MobileDemoExpired || !Ws.CurrentUser.MobilePermissions.HasFlag(UserPermissions.Handheld)) {
                    AppendBullet(Bitmap16x16.World, Local.GetString("Conozca más en <href={0}><b>{1}</b></href>.", Product.WebsiteURL, Product.WebsiteHost));
                } else {
                    AppendBullet(Bitmap16x16.Gift, Local.GetString("¡Comience una <href={0}><b>prueba gratuita</b></href> ahora!", "Test"));
                }
            }
        }

        void AppendBullet(Bitmap icon, string html) {
            // The padding is twice the title's top padding, so 16 with the designer's Padding(8).
            // Only the first bullet keeps a top gap; later bullets get zero top so the gaps
            // between bullets are not doubled.
            var isFirst = panelControlInfo.Controls.Count == 1; // 1 is for labelControlTitle
            var padding = new Padding(labelControlTitle.Padding.Top * 2);
            var bullet = new LabelControl {
                AllowHtmlString = true,
                AutoSizeMode = LabelAutoSizeMode.Vertical,
                Dock = DockStyle.Top,
                ImageAlignToText = ImageAlignToText.LeftTop,
                Padding = padding.SetTop(isFirst ? padding.Top : 0),
                Text = html,
            };
            bullet.Appearance.Image = icon;
            bullet.HyperlinkClick += Bullet_HyperlinkClick;
            panelControlInfo.Controls.Add(bullet);
            // Controls docked to Top are laid out from the back of the z-order to the front, so
            // bringing each new bullet to the front stacks it below the earlier ones.
            bullet.BringToFront();
        }

        // Event Handlers

        void Bullet_HyperlinkClick(object sender, HyperlinkClickEventArgs e) {
            // The "Test" link string must match the one passed in Localize.
            if (e.Link == "Test") {
                MobileMangerRequested?.Invoke(this, EventArgs.Empty);
            } else if (e.Link == Product.WebsiteURL.ToString()) {
                Process.Start(e.Link);
            }
        }

        void Me_Load(object sender, EventArgs e) {
            // The image is zoomed to 200% when the screen's working area is wider or taller than
            // the image.
            if (Screen.FromControl(this).WorkingArea.Width > pictureEditBackground.Image.Width || Screen.FromControl(this).WorkingArea.Height > pictureEditBackground.Image.Height) {
                pictureEditBackground.Properties.ZoomPercent = 200;
            }

            PlaceControls();
        }

        void PanelControlInfo_Paint(object sender, PaintEventArgs e) {
            panelControlInfo.DrawFlatInnerBorder(e.Graphics, SkinHelper.ControlDarkerColor);
        }

        void PictureEditBackground_SizeChanged(object sender, EventArgs e) {
            PlaceControls();
        }

        void PlaceControls() {
            for (var i = 0; i < 2; i++) { // Bug fix: Consistently obtains height accounting for wrapped text.
                // The panel's height is the sum of its children's heights, capped by the control's
                // height, and its width is capped at 350.
                panelControlInfo.Size = new Size(Math.Min(Width, 350), Math.Min(Height, panelControlInfo.Controls.Cast<Control>().Sum(o => o.Height)));
            }

            // Worked example: a 410×480 background and a 350×200 panel give the location (30,
            // 140).
            panelControlInfo.Location = new Point((pictureEditBackground.Width - panelControlInfo.Width) / 2, (pictureEditBackground.Height - panelControlInfo.Height) / 2);

            pictureEditBackground.SuspendLayout();
            var fullWidth  = pictureEditBackground.Width;
            // The band above the panel is as tall as panel.Top. Because the panel is centered, the
            // band below is about the same height.
            var fullHeight = panelControlInfo.Top;
            var offset     = pictureEditMapPin0.Width / 2;
            var y          = 0;

            // Worked example with a width of 410, a panel top of 140 and an offset of 18: pin 0
            // gets x = 82 − 18 = 64 and y = 140/6·2 − 18 = 28, and pin 1 gets (228, 74). The
            // offset centers each 36-pixel pin on its point.
            pictureEditMapPin0.Location = new Point(fullWidth / 5 - offset, y + fullHeight / 6 * 2 - offset);
            pictureEditMapPin1.Location = new Point(fullWidth / 5 * 3 - offset, y + fullHeight / 6 * 4 - offset);

            // Pins 2 and 3 use the same fractions, measured from the bottom of the panel.
            y = panelControlInfo.Top + panelControlInfo.Height;
            pictureEditMapPin2.Location = new Point(fullWidth / 5 * 4 - offset, y + fullHeight / 6 * 2 - offset);
            pictureEditMapPin3.Location = new Point(fullWidth / 5 * 2 - offset, y + fullHeight / 6 * 4 - offset);
            pictureEditBackground.ResumeLayout();
        }
    }
}

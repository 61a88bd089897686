/*
 * Shows a modal welcome dialog for the demo database. ShowModal creates the form, stores the app
 * type, shows it over the owner and disposes it when it closes. Localize builds the body from up
 * to four paragraphs: a fixed introduction, a paragraph chosen by app type (the employee limit, or
 * a login for a randomly picked active demo employee), a website link and an optional phone line
 * for Mexico. Clicking the link opens it, and pressing Enter closes the dialog.
 */
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;
using Dice = IxdaTor.Util.Dice;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Welcome dialog for the demo database. Its text depends on the application type.
    /// </summary>
    public class DemoInfo : ModalForm
    {
        #region Fields

        internal DevExpress.XtraEditors.LabelControl labelControlTitle;
        LabelControl labelControlContents;
        /// <summary>
        /// Set by ShowModal. Localize reads it to choose between the employee-limit paragraph and
        /// the demo-login paragraph.
        /// </summary>
        private AppType AppType;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Constructors

        public DemoInfo()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// The using block disposes the dialog as soon as ShowDialog returns, so nothing is read
        /// from it afterwards and no result is returned.
        /// </summary>
        public static void ShowModal(Form owner, AppType appType)
        {
            using (var me = new DemoInfo())
            {
                // AppType is assigned before ShowDialog so Localize can read it when the dialog is
                // shown.
                me.AppType = appType;
                me.ShowDialog(owner);
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Each paragraph is appended with a "\n\n" prefix only when text already exists, so there
        /// is never a leading blank line. For example, an Administrator dialog gets intro, blank
        /// line, limit paragraph, blank line, link sentence, then the closing period.
        /// </summary>
        protected override void Localize()
        {
            base.Localize();
            this.Text = Local.GetString("Información");
            this.labelControlTitle.Text = Local.GetString("¡Bienvenido al programa de demostración de {0}!", Product.Name);
            var contents = string.Empty;
            // Paragraphs are joined with blank lines. The text uses DevExpress HTML tags, so the
            // label must keep AllowHtmlString enabled.
            contents += Local.GetString("La base de datos que está abriendo tiene algunos <color=#D04D09><b>empleados y registros precargados</b></color>. A través de ellos le será más fácil explorar las funciones y características de este sistema.");
            if (this.AppType == AppType.Administrator)
            {
                // The desktop app states the 5-employee limit. Other app types instead show the
                // login of one demo employee.
                contents += (contents.Length > 0 ? "\n\n" : string.Empty) + Local.GetString("Puede ver y editar los datos que desee para conocer la forma en que <b>{0}</b> le ayuda a administrar la asistencia y puntualidad en su empresa. La única limitante es que solo se permite crear un máximo de {1} empleados.", Product.Name, 5);
            }
            else
            {
                // Only active demo employees qualify. If there are none, the login paragraph is
                // left out.
                var rows = Ws.Session.Where<DbEmployee>(o => o.TimeClockStatus == EmployeeTimeClockStatuses.Active && o.Demo).Select(o => new 
                {
                    o.Number,
                    o.Password
                });
                // Any is checked first because First throws on an empty sequence.
                if (rows.Any())
                {
                    // Rows are loaded into memory, ordered by a random key and the first is taken,
                    // so one employee is picked at random.
                    var randomRow = rows.ToArray().OrderBy(o => Dice.NextDouble()).First();
                    contents += (contents.Length > 0 ? "\n\n" : string.Empty) + Local.GetString("Puede registrar entradas y salidas como uno de los empleados precargados, ingresando el número <b>{0}</b> y la contraseña <b>{1}</b>.", randomRow.Number, randomRow.Password);
                }
            }
            // The link is an HTML href, so clicking it raises HyperlinkClick.
            contents += (contents.Length > 0 ? "\n\n" : string.Empty) + Local.GetString("Visítenos en {0} para obtener más información de este producto", string.Format("<href=\"{0}\">{1}</href>", Product.WebsiteURL, Product.WebsiteHost));
            // The phone clause has no separator, so it joins the link sentence. It comes from
            // LocalBase.GetString rather than Local.GetString.
            if (LocalBase.Country == Country.Mexico)
            {
                // Added only for Mexico, before the closing period.
                contents += LocalBase.GetString(", o llámenos al teléfono 55 5010 0000 en México para contactar con nosotros");
            }
            // The period closes the last sentence, whether or not the Mexico clause was added.
            contents += ".";
            this.labelControlContents.Text = contents;
        }

        /// <summary>
        /// Components are released only on an explicit dispose. The base class is disposed in both
        /// cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// e.Link carries the href target written in Localize, which is Product.WebsiteURL. Any
        /// failure to start the process goes to Tryer.Try rather than escaping the event handler.
        /// </summary>
        private void LabelControlContents_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            Tryer.Try(delegate
            {
                // Opens the clicked link through the shell, wrapped in Tryer.Try.
                Process.Start(e.Link);
            });
        }

        private void Me_KeyDown(object sender, KeyEventArgs e)
        {
            // The dialog has no buttons, so Enter is the keyboard way to close it.
            if (e.KeyCode == Keys.Enter)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Buttons is set to None, so the inherited button strip shows nothing. The final
        /// SetChildIndex calls put the contents label at the front of the z-order, so it docks last
        /// and Fill takes only the space left below the top-docked title.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlContents = new LabelControl();
            ((ISupportInitialize)this.layoutControlButtons).BeginInit();
            this.layoutControlButtons.SuspendLayout();
            this.SuspendLayout();
            this.layoutControlButtons.AllowCustomization = false;
            this.layoutControlButtons.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(480, 338, 250, 350);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExCancel, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.panelExtra, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExOK, 0);
            this.layoutControlButtons.Controls.SetChildIndex(this.buttonExClose, 0);
            this.panelExtra.Size = new Size(110, 25);
            this.labelControlTitle.AllowHtmlString = true;
            this.labelControlTitle.Appearance.BackColor = Color.FromArgb(254, 189, 62);
            this.labelControlTitle.Appearance.Font = new Font("Arial", 19F, FontStyle.Bold);
            this.labelControlTitle.Appearance.ForeColor = Color.FromArgb(32, 32, 32);
            this.labelControlTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlTitle.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControlTitle.Dock = DockStyle.Top;
            this.labelControlTitle.Location = new Point(0, 0);
            this.labelControlTitle.Name = "labelControlTitle";
            this.labelControlTitle.Padding = new Padding(30);
            this.labelControlTitle.Size = new Size(584, 60);
            this.labelControlTitle.TabIndex = 10;
            this.labelControlContents.AllowHtmlString = true;
            this.labelControlContents.Appearance.Font = new Font("Tahoma", 11F);
            this.labelControlContents.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlContents.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControlContents.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControlContents.Dock = DockStyle.Fill;
            this.labelControlContents.Location = new Point(0, 60);
            this.labelControlContents.Name = "labelControlContents";
            this.labelControlContents.Padding = new Padding(35);
            this.labelControlContents.Size = new Size(584, 341);
            this.labelControlContents.TabIndex = 11;
            this.labelControlContents.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.LabelControlContents_HyperlinkClick);
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.BackColor = Color.White;
            this.Buttons = FormButtons.None;
            this.ClientSize = new Size(584, 401);
            this.Controls.Add(this.labelControlContents);
            this.Controls.Add(this.labelControlTitle);
            this.HelpViewerVisible = false;
            this.Location = new Point(0, 0);
            this.Margin = new Padding(48, 22, 48, 22);
            this.Name = "DemoInfo";
            this.ShowIcon = false;
            this.KeyDown += new KeyEventHandler(this.Me_KeyDown);
            this.Controls.SetChildIndex(this.layoutControlButtons, 0);
            this.Controls.SetChildIndex(this.labelControlTitle, 0);
            this.Controls.SetChildIndex(this.labelControlContents, 0);
            ((ISupportInitialize)this.layoutControlButtons).EndInit();
            this.layoutControlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

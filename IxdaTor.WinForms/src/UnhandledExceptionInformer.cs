/*
 * Reports an unhandled exception to the user. ShowModal first appends the exception to a file log
 * and ignores any failure there. It then copies the product name, website, support e-mail and
 * exception into the form and shows it modally, trying each open form as owner. Me_Load turns
 * those fields into the caption, the localized explanation, the link labels and a details block.
 * The bottom labels copy the details, start a mailto message or open the website, and PrintError
 * shows any error these raise. Me_Paint draws separator lines above and below the details box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Linq;
using IxdaTor.Util;
using IxdaTor.TimeAndAttendance.Core;
using System.Globalization;

namespace IxdaTor.WinForms
{
    public class UnhandledExceptionInformer : FormBase
    {
        /// <summary>
        /// Those will be initialized before form gets shown
        /// (see ShowModal method)
        /// </summary>
        private string NameOfProduct;
        /// <summary>
        /// Held as a string, or null when no Uri was passed; Me_Load checks for null before
        /// trimming it.
        /// </summary>
        private string WebsiteURL;
        private string SupportEMail;
        /// <summary>
        /// Me_Load calls GetType on this outside its try block, so ShowModal must receive a
        /// non-null exception.
        /// </summary>
        private Exception UnhandledException;

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanelBottom;
        internal System.Windows.Forms.Label labelCopy;
        internal System.Windows.Forms.Label labelWebsite;
        internal System.Windows.Forms.Label labelEMail;
        internal TextBoxEx textBoxExDetails;
        internal System.Windows.Forms.Label labelTitle;

        public static void ShowModal(Exception unhandledException, string productName, Uri websiteURL, string supportEMail)
        {
            // Make sure to log the exception is a file before starting the UI process
            try
            {
                // Logging runs before any UI work, so a record exists even if the dialog cannot be
                // shown.
                FileLogger.Append(unhandledException);
            }
            catch (Exception)
            {
                // If this attempt fails, we don't have any other good options.
            }

            using (UnhandledExceptionInformer unhandledExceptionInformer = new UnhandledExceptionInformer())
            {
                unhandledExceptionInformer.NameOfProduct = productName;
                unhandledExceptionInformer.SupportEMail = supportEMail;
                unhandledExceptionInformer.UnhandledException = unhandledException;
                unhandledExceptionInformer.WebsiteURL =(websiteURL == null) ? null : websiteURL.ToString();

                // Loop through the list of opened forms and try to use each one as the owner of this dialog
                // Use the first form that works
                if (Application.OpenForms.Count > 0)
                {
                    // The first owner whose ShowDialog does not throw ends the method. A form that
                    // throws is skipped; if every form throws, the dialog is never shown.
                    foreach (Form formBase in Application.OpenForms.Cast<Form>())
                    {
                        try
                        {
                            unhandledExceptionInformer.ShowDialog(formBase);
                            return;
                        }
                        catch { }
                    }
                }
                else
                    unhandledExceptionInformer.ShowDialog();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public UnhandledExceptionInformer()
            : base()
        {
            this.InitializeComponent();

            // Set after InitializeComponent, so it replaces any icon the base form or the layout
            // code assigned.
            this.Icon = SystemIcons.Error;
        }

        private void LabelCopy_Click(object sender, EventArgs e)
        {
            try
            {
                Clipboard.SetText(this.textBoxExDetails.Text);
            }
            catch (Exception ex)
            {
                this.PrintError(ex);
            }
        }

        private void LabelEMail_Click(object sender, EventArgs e)
        {
            try
            {
                // The subject is the window caption built in Me_Load, in the form "product -
                // exception type name".
                Process.Start("mailto:" + this.SupportEMail + "?subject=" + this.Text);
            }
            catch (Exception ex)
            {
                this.PrintError(ex);
            }
        }

        private void LabelWebsite_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start(this.WebsiteURL);
            }
            catch (Exception ex)
            {
                this.PrintError(ex);
            }
        }

        private void Me_Load(object sender, EventArgs e)
        {
            // Caption: Product Name - Exception Type
            this.Text = string.Format("{0} - {1}", this.NameOfProduct, this.UnhandledException.GetType().Name);

            // Title
            string[] mensajes = new string[]
            {
                Local.GetString("Ocurrió un error inesperado y esta aplicación debe cerrarse. Lamentamos las molestias ocasionadas."),
                Local.GetString("De ser necesario, descargue e instale la última actualización de este programa disponible en nuestro sitio web."),
                Local.GetString("Si el problema, persiste por favor envíenos una descripción de lo ocurrido junto con la siguiente información:"),
            };

            // Any placeholder in the second and third localized texts receives the website and the
            // support e-mail respectively.
            this.labelTitle.Text =
                mensajes[0] + "\n" +
                string.Format(CultureInfo.CurrentCulture, mensajes[1], this.WebsiteURL) + "\n" +
                string.Format(CultureInfo.CurrentCulture, mensajes[2], this.SupportEMail);

            this.labelCopy.Text = Local.GetString("Copiar al portapapeles");
            // WebSite
            this.labelEMail.Text = this.SupportEMail;
            // Leading characters equal in length to what Path.GetPathRoot returns for the URL
            // string are removed before display.
            this.labelWebsite.Text = (this.WebsiteURL == null) ? null : this.WebsiteURL.Remove(0, Path.GetPathRoot(this.WebsiteURL).Length);

            // Data
            try
            {
                Exception exceptionToDisplay = this.UnhandledException;
                // Type names are compared as strings, so no reference to that type is needed.
                // Example: when an outer exception wraps one that wraps an FbException, the second
                // inner exception is the one displayed.
                if (this.UnhandledException.InnerException?.GetType().Name == "FbException")
                    exceptionToDisplay = this.UnhandledException.InnerException;
                else if (this.UnhandledException.InnerException?.InnerException?.GetType().Name == "FbException")
                    exceptionToDisplay = this.UnhandledException.InnerException.InnerException;
                // Lines are joined with CRLF because the multiline TextBox needs them to break
                // lines; the exception's ToString follows after a blank line.
                string strDates = string.Format(
                    "Product: {0}\r\nVersion: {1}\r\nOSVersion: {2}\r\n\r\n{3}",
                    this.NameOfProduct, Application.ProductVersion, Environment.OSVersion, exceptionToDisplay);

                this.textBoxExDetails.Text = strDates;

                // The caret is placed at the start with nothing selected, so the box opens
                // scrolled to the top.
                this.textBoxExDetails.SelectionStart = 0;
                this.textBoxExDetails.SelectionLength = 0;
            }
            catch (Exception ex)
            {
                this.PrintError(ex);
            }
        }

        private void Me_Paint(object sender, PaintEventArgs e)
        {
            Pen blackPen = Pens.Silver;

            // Draw horizontal lines (to separate the controls)
            e.Graphics.DrawLine(blackPen, 0, this.textBoxExDetails.Top - 1, this.textBoxExDetails.Width, this.textBoxExDetails.Top - 1);
            // The lines lie one pixel above the box and on its bottom edge, spanning its width.
            e.Graphics.DrawLine(blackPen, 0, this.textBoxExDetails.Top + this.textBoxExDetails.Height, this.textBoxExDetails.Width, this.textBoxExDetails.Top + this.textBoxExDetails.Height);
        }

        private void PrintError(Exception ex)
        {
            MessageBox.Show(ex.ToString(), ex.GetType().Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added as details, bottom panel, then title. Docking handles the later-added
        /// ones first, so the Fill details box takes only the space left between the Top title and
        /// the Bottom panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanelBottom = new System.Windows.Forms.TableLayoutPanel();
            this.labelCopy = new System.Windows.Forms.Label();
            this.labelWebsite = new System.Windows.Forms.Label();
            this.labelEMail = new System.Windows.Forms.Label();
            this.textBoxExDetails = new TextBoxEx();
            this.labelTitle = new System.Windows.Forms.Label();
            this.tableLayoutPanelBottom.SuspendLayout();
            this.SuspendLayout();
            //
            // tableLayoutPanelBottom
            //
            this.tableLayoutPanelBottom.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanelBottom.ColumnCount = 3;
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanelBottom.Controls.Add(this.labelCopy, 2, 0);
            this.tableLayoutPanelBottom.Controls.Add(this.labelWebsite, 0, 0);
            this.tableLayoutPanelBottom.Controls.Add(this.labelEMail, 1, 0);
            this.tableLayoutPanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanelBottom.Location = new System.Drawing.Point(0, 511);
            this.tableLayoutPanelBottom.MaximumSize = new System.Drawing.Size(0, 50);
            this.tableLayoutPanelBottom.Name = "tableLayoutPanelBottom";
            this.tableLayoutPanelBottom.RowCount = 1;
            this.tableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelBottom.Size = new System.Drawing.Size(784, 50);
            this.tableLayoutPanelBottom.TabIndex = 5;
            //
            // labelCopy
            //
            this.labelCopy.AutoSize = true;
            this.labelCopy.BackColor = System.Drawing.Color.Transparent;
            this.labelCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelCopy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCopy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCopy.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelCopy.Location = new System.Drawing.Point(527, 0);
            this.labelCopy.Name = "labelCopy";
            this.labelCopy.Size = new System.Drawing.Size(254, 50);
            this.labelCopy.TabIndex = 2;
            this.labelCopy.Text = "#Copy";
            this.labelCopy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelCopy.Click += new System.EventHandler(this.LabelCopy_Click);
            //
            // labelWebsite
            //
            this.labelWebsite.AutoSize = true;
            this.labelWebsite.BackColor = System.Drawing.Color.Transparent;
            this.labelWebsite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelWebsite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelWebsite.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWebsite.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelWebsite.Location = new System.Drawing.Point(3, 0);
            this.labelWebsite.Name = "labelWebsite";
            this.labelWebsite.Size = new System.Drawing.Size(252, 50);
            this.labelWebsite.TabIndex = 1;
            this.labelWebsite.Text = "#Web";
            this.labelWebsite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelWebsite.Click += new System.EventHandler(this.LabelWebsite_Click);
            //
            // labelEMail
            //
            this.labelEMail.AutoSize = true;
            this.labelEMail.BackColor = System.Drawing.Color.Transparent;
            this.labelEMail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelEMail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelEMail.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelEMail.ForeColor = System.Drawing.Color.DarkBlue;
            this.labelEMail.Location = new System.Drawing.Point(261, 0);
            this.labelEMail.Name = "labelEMail";
            this.labelEMail.Size = new System.Drawing.Size(260, 50);
            this.labelEMail.TabIndex = 0;
            this.labelEMail.Text = "#email";
            this.labelEMail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEMail.Click += new System.EventHandler(this.LabelEMail_Click);
            //
            // textBoxExDetails
            //
            this.textBoxExDetails.BackColor = System.Drawing.Color.White;
            this.textBoxExDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxExDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxExDetails.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.textBoxExDetails.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            this.textBoxExDetails.Location = new System.Drawing.Point(0, 70);
            this.textBoxExDetails.Multiline = true;
            this.textBoxExDetails.Name = "textBoxExDetails";
            this.textBoxExDetails.ReadOnly = true;
            this.textBoxExDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxExDetails.Size = new System.Drawing.Size(784, 441);
            this.textBoxExDetails.TabIndex = 4;
            this.textBoxExDetails.WordWrap = false;
            //
            // labelTitle
            //
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(784, 70);
            this.labelTitle.TabIndex = 3;
            this.labelTitle.Text = "#Title";
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // UnhandledExceptionInformer
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.textBoxExDetails);
            this.Controls.Add(this.tableLayoutPanelBottom);
            this.Controls.Add(this.labelTitle);
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "UnhandledExceptionInformer";
            this.Load += new System.EventHandler(this.Me_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Me_Paint);
            this.tableLayoutPanelBottom.ResumeLayout(false);
            this.tableLayoutPanelBottom.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

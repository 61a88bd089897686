using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using DevExpress.XtraEditors;
using IxdaTor.Util;

namespace IxdaTor.WinForms
{
    /// <summary>
    /// Displays Information in a standardized format, so multiple areas of the program can easily display information.
    /// </summary>
    public partial class InfoViewer : UserControl
    {
        protected string _HTMLBody = null;

        /// <summary>
        /// Constructor
        /// </summary> 
        public InfoViewer()
        {
            InitializeComponent();
			
			// Sizes in pt, built from the standard label font, so text matches labels on any DPI.
			this.CSS = "body {font-family:" + SkinHelper.StandardLabelControl.Font.FontFamily.Name+";font-size:" + SkinHelper.StandardLabelControl.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture) + "pt;margin-size:" + SkinHelper.StandardLabelControl.Font.Size.ToString(System.Globalization.CultureInfo.InvariantCulture) + "pt;}";
			// Inset derived from the icon item's top padding: 20 * 0.8 = 16 on left, top and
			// right, 0 at the bottom. This replaces the designer's 15, 4, 4, 0.
			this.richEditControlText.ActiveViewPadding = new Padding((int)(this.layoutControlItemIcon.Padding.Top*0.8f), (int)(this.layoutControlItemIcon.Padding.Top * 0.8f), (int)(this.layoutControlItemIcon.Padding.Top * 0.8f), 0);
			this.SetDefaultValueToProperties(MethodBase.GetCurrentMethod());
		}

        /// <summary>
        /// CSS to use with HTML  content.
        /// </summary>
		/// help ::: Make sure to enter all font settings in your css within ""{}"", also remember that the DPI of you organisation might be different to that of this DPI so use "pt".example below.
		/// example ::: @"body 
        ///{ 
        ///	  background:#ffffff; 
        ///	  color:#000000;
        ///
        ///	  font-family:BOD_R;
        ///  	font-size:7pt;  
        ///  	font-style:normal; 
        ///  	font-weight:normal; 
        ///}
		///"
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CSS
        {
            get;
            set;
        }

        /// <summary>
        /// Icon of InfoViewer
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Drawing.Image Icon
        {
            get { return pictureBoxIcon.Image; }
            set { pictureBoxIcon.Image = value; }
        }        

        /// <summary>
        /// Html text to display. (Font and foreground colors of css will be overriden)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string HtmlBody
        {
            get { return _HTMLBody;}
            set 
            {
                if (value != null)
                {
                    // CSS is copied into the document only here, so a later change to CSS shows
                    // only after HtmlBody is assigned again.
                    richEditControlText.HtmlText = String.Format("<html><head><style type=\"text/css\">{0}</style></head><body>{1}</body></html>", this.CSS, value);
                }
                else
                {
                    richEditControlText.HtmlText = null;
                }

                 // Keeps the caller's fragment, not the wrapped document, so the getter returns
                 // exactly what was assigned.
                 _HTMLBody = value;
            }
        }

        /// <summary>
        /// Reset the InfoViewer..
        /// </summary>
        public void Reset()
        {
            this.Icon = null;
            this.HtmlBody = null;
        }

		/// <summary>
		/// Sets the content in the InfoViewer in a standardized format. (Header will automatically get bold font style.)
		/// </summary>
		/// <param name="icon"></param>
		/// <param name="header"></param>
		/// <param name="body"></param>
		public void SetStandardContents(Bitmap icon, string header, string body)
		{
			this.SetStandardContents(icon, SkinHelper.ControlTextColor, header, body);
		}


		/// <summary>
		/// Sets the content in the InfoViewer in a standardized format. 
		/// </summary>
		/// <param name="icon"></param>
		/// <param name="headerColor"></param>
		/// <param name="header"></param>
		/// <param name="body"></param>
		public void SetStandardContents(Bitmap icon, Color headerColor, string header, string body)
		{		
			this.Icon = icon;

            // With neither header nor body, HtmlBody becomes an empty string, not null, so the
            // CSS-only document is still loaded.
            string htmlProcessedUserMessage = String.Empty;

			if (!header.IsEmptyOrNull())
			{
                // Truncated to int, e.g. an 8.25pt font gives a 12pt header.
                int headerFontSize = (int)(this.Font.Size * 1.5);
                htmlProcessedUserMessage = string.Format(@"<div style=""font-size:{0}pt;color:{1};""><b>{2}</b></div>", headerFontSize, ColorTranslator.ToHtml(headerColor), header);
			}

			if (!body.IsEmptyOrNull())
			{
				// Appended after any header; the leading br starts the body on a new line, even
				// when there is no header.
				htmlProcessedUserMessage += string.Format(@"<div><br>{0}</div>", body);
			}

			this.HtmlBody = htmlProcessedUserMessage;
        }    

        /// <summary>
        /// Message to show. See <see cref="Text"/>
        /// </summary>
        public override string Text
        {
            get
            {
                return this.richEditControlText.Text;
            }
            set
            {
                // Writes the editor directly and leaves _HTMLBody unchanged, so HtmlBody can then
                // return stale content.
                this.richEditControlText.Text = value;
            }
        }
    }
}

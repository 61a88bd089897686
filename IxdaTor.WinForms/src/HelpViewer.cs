/*
 * Shows context help in a rich edit control. HTML help files are unpacked once from a gzip XML
 * archive into a shared name-to-text map. Each file is split into div fragments keyed by id,
 * filtered by product, expanded with shared snippets and icon images, and wrapped into standalone
 * HTML documents, one per topic. The file map, icons, cached snippets, stylesheet and product
 * identifier are static and shared by every viewer, so LoadGZipXML, the ProductIdentifier setter
 * and LoadGlobalIcon must run before any viewer's handle is created. ShowHelp then picks a topic
 * by identifier, or by walking from a control up through its parents.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Export.Html;
using HtmlAgilityPack;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using Runtime = IxdaTor.Util.Runtime;
using System.Drawing;
using System.Windows.Forms;
namespace IxdaTor.WinForms
{
    public class HelpViewer : RichEditEx
    {
        /// <summary>
        /// Key of the whole-form topic. LoadHelpTopics always adds it, so the parent walk in
        /// GetFirstHelpTopicIdentifier always ends on a key that exists.
        /// </summary>
        public const string FormIdentifier = "Form";

        // Fields ============================================================

        private static IDictionary<string, string> _CommonContents;
        private static string _CSS;
        private static string _ProductIdentifier;

        /// <summary>
        /// File name to file text, compared case-insensitively. It is filled by LoadGZipXML and
        /// read by GetContent, which needs it to be loaded already.
        /// </summary>
        private static IDictionary<string, string> Files;
        private static Dictionary<string, string> GlobalIcons;

        private string CurrentIdentifier;

        /// <summary>
        /// One HTML stream per topic identifier. It stays null until LoadHelpTopics runs, and while
        /// it is null both ShowHelp overloads do nothing.
        /// </summary>
        private IDictionary<string, MemoryStream> HelpTopics;

        // Constructor =======================================================

        public HelpViewer()
        {
            // Building topics needs FindForm, so it waits until the control has a handle rather
            // than running here.
            HandleCreated += Me_HandleCreated;

            // Set the same appearance of a label.
            BorderStyle = BorderStyles.NoBorder;
            Views.SimpleView.Padding = new Padding(10, 0, 8, 4);
        }

        // Properties ========================================================

        public static string ProductIdentifier
        {
            get { return _ProductIdentifier; }
            set
            {
                // Only a null value counts as unset. A second assignment throws even when it
                // repeats the same value, but a first assignment of null leaves it open to be set
                // again.
                if (_ProductIdentifier == null)
                {
                    _ProductIdentifier = value;
                }
                else
                {
                    throw new Exception("Product identifier can only be specified once");
                }
            }
        }

        private IDictionary<string, string> CommonContents
        {
            get
            {
                if (_CommonContents == null)
                {
                    // Built once and shared. Each div of Common.html maps its id to its inner
                    // HTML, and the loop below inlines any fragment's key that appears inside
                    // another fragment.
                    _CommonContents = GetDivs(GetContent(HelpContentType.Common));

                    while (true)
                    {
                        bool isModified = false;
                        // Each pass finds the first fragment whose text contains some key,
                        // replaces that key and starts the scan again. Breaking out right after
                        // the write keeps both enumerations from resuming on a modified
                        // dictionary. For example, A = "x B y" and B = "z" become A = "x z y", and
                        // the next pass finds nothing and stops.
                        foreach (string key in _CommonContents.Keys)
                        {
                            foreach (string identifier in _CommonContents.Keys)
                            {
                                if (_CommonContents[identifier].Contains(key))
                                {
                                    isModified = true;
                                    _CommonContents[identifier] = _CommonContents[identifier].Replace(key, _CommonContents[key]);
                                    break;
                                }
                            }

                            if (isModified)
                            {
                                break;
                            }
                        }

                        if (isModified == false)
                        {
                            break;
                        }
                    }
                }

                return _CommonContents;
            }
        }

        private string CSS
        {
            get
            {
                // The file lookup returns an empty string when Default.css is missing. That empty
                // string is cached too, because ?? only refetches on null.
                var result = _CSS ?? GetContent(HelpContentType.StyleSheet);

                _CSS = result;

                return result;
            }
        }

        // Methods ===========================================================

        public static void LoadGlobalIcon(string name, Bitmap image)
        {
            // Dictionary.Add throws if an icon name is loaded twice. The cropped bitmap is
            // disposed once its HTML tag string has been produced.
            GlobalIcons = GlobalIcons ?? new Dictionary<string, string>();

            using (var croppedImage = image.CropTransparentBorder())
            {
                GlobalIcons.Add(name, croppedImage.GetHTMLImageTag());
            }
        }

        public static void LoadGZipXML(byte[] gZipXML)
        {
            // With a null resolver, the parser resolves no external resources.
            var document = new XmlDocument { XmlResolver = null };

            using (var stream = XmlReader.Create(new TextMemoryStream(System.Text.Encoding.UTF8.GetString(GZip.Extract(gZipXML)))))
            {
                document.Load(stream);
            }

            // Each call replaces the whole map. Single() and the casts require the document to
            // have exactly one top-level node, an element whose children are all elements; each
            // child gives a name attribute and its text, and a repeated name throws.
            Files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            foreach (XmlElement item in document.ChildNodes.Cast<XmlElement>().Single().Cast<XmlElement>())
            {
                Files.Add(item.GetAttribute("name"), item.InnerText);
            }
        }

        public void ShowHelp(string identifier)
        {
            // Reloading is skipped when the topic is already shown. An unknown identifier throws
            // KeyNotFoundException.
            if (HelpTopics != null && CurrentIdentifier != identifier)
            {
                // The stream was read to its end the last time it was shown, so it is rewound
                // first.
                HelpTopics[identifier].Position = 0L;
                LoadDocument(HelpTopics[identifier], DevExpress.XtraRichEdit.DocumentFormat.Html);
                CurrentIdentifier = identifier;
            }
        }

        public void ShowHelp(Control control)
        {
            if (control == null || control.Equals(this) || HelpTopics == null)
            {
                return;
            }

            string controlName = null;

            // If the control is not an IHelpableForm, ask the IHelpableForm that contains it
            if (!(control is IHelpableForm))
            {
                // Controls that are not themselves helpable forms ask their form for an
                // identifier. A helpable form keeps null here and falls through to the parent
                // walk.
                controlName = (control.FindForm() as IHelpableForm)?.GetHelpIdentifier(control);
            }

            if (controlName == null || !HelpTopics.ContainsKey(controlName))
            {
                controlName = GetFirstHelpTopicIdentifier(control);
            }

            ShowHelp(controlName);
        }

        private string GetContent(HelpContentType contentType)
        {
            string contentName = null;

            switch (contentType)
            {
                case HelpContentType.StyleSheet:
                    contentName = "Default.css";
                    break;
                case HelpContentType.HelpTopic:
                    var helpableForm = FindForm() as IHelpableForm;

                    if (helpableForm == null)
                    {
                        throw new InvalidOperationException("Form " + FindForm().GetType().Name + " is not IHelpableForm");
                    }

                    // Each form's topics come from a file named after its help identifier, for
                    // example "Orders" gives "Orders.html".
                    contentName = helpableForm.GetHelpIdentifier() + ".html";
                    break;
                case HelpContentType.Common:
                    contentName = "Common.html";
                    break;
                default:
                    break;
            }

            // A missing file yields an empty string, which produces no divs and therefore no
            // topics.
            if (!Files.ContainsKey(contentName))
            {
                return string.Empty;
            }

            var documentHTML = Files[contentName];

            return documentHTML;
        }

        private IDictionary<string, string> GetDivs(string documentHTML)
        {
            var divs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var document = new HtmlAgilityPack.HtmlDocument();

            // Removes Environment.NewLine sequences before parsing, so the stored fragments hold
            // no line breaks.
            documentHTML = documentHTML.Replace(Environment.NewLine, string.Empty);

            using (var stream = new TextMemoryStream(documentHTML))
            {
                document.Load(stream, System.Text.Encoding.UTF8);
            }

            RemoveIncompatibleElements(document.DocumentNode);

            // Uses every div with a non-empty id, nested ones included, so an outer div's inner
            // HTML also contains its inner divs.
            foreach (var div in document.DocumentNode.Descendants().
                Where(e => e.Name.EqualsIgnoreCase("div") && e.Attributes.Contains("id") && !string.IsNullOrEmpty(e.Attributes["id"].Value)).
                Select(e => new { Title = e.GetAttributeValue("title", string.Empty), Identifier = e.GetAttributeValue("id", string.Empty), InnerHTML = e.InnerHtml }))
            {
                // A div with id="Save Open" is stored under both "Save" and "Open". A token that
                // repeats across divs makes Add throw.
                foreach (var identifier in div.Identifier.Split(' '))
                {
                    divs.Add(identifier, div.InnerHTML);
                }
            }

            return divs;
        }

        private string GetFirstHelpTopicIdentifier(Control control)
        {
            // Checks the control's Name, then each parent's Name, and finally falls back to the
            // whole-form topic.
            if (HelpTopics.ContainsKey(control.Name))
            {
                return control.Name;
            }
            else if (control.Parent != null)
            {
                return GetFirstHelpTopicIdentifier(control.Parent);
            }
            else
            {
                return FormIdentifier;
            }
        }

        private static IEnumerable<string> GetPlaceholders(string @string)
        {
            // Matches words in braces, such as "{Save}". Matching is deferred until the result is
            // enumerated.
            var regex = new Regex(@"{\w+}");
            var result = regex.Matches(@string).Cast<Match>().Select(o => o.Value);

            return result;
        }

        private void LoadHelpTopics()
        {
            HelpTopics = new Dictionary<string, MemoryStream>(StringComparer.OrdinalIgnoreCase);

            foreach (var helpTopic in GetDivs(GetContent(HelpContentType.HelpTopic)))
            {
                var divInnerHTML = helpTopic.Value;

                // Fragments go through Local.GetString, then shared snippets, then icon
                // placeholders, in that order.
                divInnerHTML = Local.GetString(divInnerHTML);
                divInnerHTML = this.ReplaceCommons(divInnerHTML);
                divInnerHTML = ReplaceIcons(divInnerHTML);

                var font = SkinHelper.StandardLabelControl.Font;
                // The invariant culture keeps the decimal point in the font size, for example
                // 8.25pt, whatever the user's locale.
                var documentHTML = "<html><head><style type=\"text/css\">" + CSS + "</style></head>" + string.Format(CultureInfo.InvariantCulture, "<body style=\"font-family:{0};font-size:{1}pt;\">", font.FontFamily.Name, font.Size) + divInnerHTML + "</html>";

                HelpTopics.Add(helpTopic.Key, new TextMemoryStream(documentHTML));
            }

            if (!HelpTopics.ContainsKey(FormIdentifier))
            {
                // An empty document ensures ShowHelp(Control) always resolves to an existing key.
                HelpTopics.Add(FormIdentifier, new TextMemoryStream());
            }
        }

        private void Me_HandleCreated(object sender, EventArgs e)
        {
            // Topics are built only when Runtime.IsRunning() returns true. Otherwise HelpTopics
            // stays null and the viewer shows nothing.
            if (Runtime.IsRunning())
            {
                LoadHelpTopics();
            }
        }

        private void RemoveIncompatibleElements(HtmlNode node)
        {
            // The title holds product tokens. "!X" excludes product X and a plain token includes
            // it. For example, title="A !B" removes the node for product B, and also for product C
            // because the include list names only A.
            var dataTypes = node.GetAttributeValue("title", string.Empty).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var dataTypesExcluded = dataTypes.Where(o => o.StartsWith('!')).Select(o => o.Substring(1));
            var dataTypesIncluded = dataTypes.Where(o => !o.StartsWith('!'));
            if (dataTypesExcluded.Any(o => o.EqualsIgnoreCase(ProductIdentifier)) ||
                (dataTypesIncluded.Any() && !dataTypesIncluded.Any(o => o.EqualsIgnoreCase(ProductIdentifier))))
            {
                node.Remove();
            }
            else
            {
                // Takes a snapshot of the descendants first, because removing nodes changes the
                // tree while it is being walked.
                foreach (var childNode in node.Descendants().ToArray())
                {
                    RemoveIncompatibleElements(childNode);
                }
            }
        }

        private string ReplaceCommons(string source)
        {
            var result = source;

            // A single pass is enough because CommonContents already has nested keys inlined. This
            // is a plain, case-sensitive substring replacement.
            foreach (var identifier in this.CommonContents.Keys)
            {
                result = result.Replace(identifier, this.CommonContents[identifier]);
            }

            return result;
        }

        private static string ReplaceIcons(string source)
        {
            var result = source;

            foreach (var icon in GetPlaceholders(source))
            {
                string iconImageTag;

                // A placeholder with no loaded icon is removed entirely. GlobalIcons is created by
                // LoadGlobalIcon, so an icon must be loaded before any topic with a placeholder is
                // built.
                if (!GlobalIcons.TryGetValue(icon.Trim('{', '}'), out iconImageTag))
                {
                    iconImageTag = string.Empty;
                }

                result = result.Replace(icon, iconImageTag);
                // Every image tag is followed by exactly one non-breaking space, so an icon never
                // sits flush against the next word. The space is dropped again when a period
                // follows, for example "<img ...>&nbsp;." becomes "<img ...>.".
                result = result.ReplaceEx("(.*)?(<img.*?>)(&nbsp;| |\\n|\\t)*(.*)", "$1$2&nbsp;$4").ReplaceEx("(<img.*?>)&nbsp;\\.", "$1.");
            }

            return result;
        }

        // Classes ===========================================================

        private enum HelpContentType
        {
            /// <summary>
            /// Each value selects one file in GetContent: Default.css, Common.html, or the form's
            /// own topic file.
            /// </summary>
            StyleSheet,
            Common,
            HelpTopic
        }
    }
}

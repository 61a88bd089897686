/*
 * A query window in which the user types an SQL statement, runs it against the current session and
 * sees the rows in a grid. The editor gets two services: one colours strings and keywords on each
 * highlight pass, and one turns every paste into plain clipboard text. Running a query accepts
 * only text that starts with SELECT and names none of the SQLite schema tables. It runs inside an
 * explicit transaction that is then rolled back, and each successful run is recorded in a
 * back/forward history. A single form is kept in a static field, built by ShowModal on first use
 * and thrown away by Kill.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.Versioning;
using System.Windows.Forms;
using IxdaTor.Util;
using DevExpress.Xpo.DB;
using IxdaTor.WinForms;
using IxdaTor.TimeAndAttendance.Core;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.Export;

namespace IxdaTor.TimeAndAttendance.WinForms
{
    /// <summary>
    /// Wraps the editor's existing command factory: only the paste-selection command is swapped for
    /// a plain-text version, and every other command id goes to the wrapped factory.
    /// </summary>
    class CustomRichEditCommandFactoryService : DevExpress.XtraRichEdit.Services.IRichEditCommandFactoryService
    {
        /// <summary>
        /// Editor handed to each custom paste command; Service is the factory that was installed
        /// before this wrapper and answers all other ids.
        /// </summary>
        DevExpress.XtraRichEdit.RichEditControl Control;
        DevExpress.XtraRichEdit.Services.IRichEditCommandFactoryService Service;

        /// <summary>
        /// Guard throws on a null argument, so the DirectQuery constructor must fetch the old
        /// factory before removing it from the editor.
        /// </summary>
        public CustomRichEditCommandFactoryService(DevExpress.XtraRichEdit.RichEditControl control, DevExpress.XtraRichEdit.Services.IRichEditCommandFactoryService service)
        {
            DevExpress.Utils.Guard.ArgumentNotNull(control, "control");
            DevExpress.Utils.Guard.ArgumentNotNull(service, "service");
            Control = control;
            Service = service;
        }

        #region IRichEditCommandFactoryService Members
        public DevExpress.XtraRichEdit.Commands.RichEditCommand CreateCommand(DevExpress.XtraRichEdit.Commands.RichEditCommandId id)
        {
            if (id == DevExpress.XtraRichEdit.Commands.RichEditCommandId.PasteSelection)
                return new CustomPasteSelectionCommand(Control);
            return Service.CreateCommand(id);
        }
        #endregion
    }

    /// <summary>
    /// Paste command whose insertion step is replaced by CustomPasteSelectionCoreCommand, built
    /// with a clipboard paste source.
    /// </summary>
    class CustomPasteSelectionCommand : DevExpress.XtraRichEdit.Commands.PasteSelectionCommand
    {
        public CustomPasteSelectionCommand(DevExpress.XtraRichEdit.IRichEditControl control) : base(control)
        {
        }
        protected override DevExpress.XtraRichEdit.Commands.RichEditCommand CreateInsertObjectCommand()
        {
            return new CustomPasteSelectionCoreCommand(Control, new DevExpress.XtraRichEdit.Commands.Internal.ClipboardPasteSource());
        }
    }

    class CustomPasteSelectionCoreCommand : DevExpress.XtraRichEdit.Commands.Internal.PasteSelectionCoreCommand
    {
        public CustomPasteSelectionCoreCommand(DevExpress.XtraRichEdit.IRichEditControl control, DevExpress.XtraRichEdit.Commands.Internal.PasteSource pasteSource) : base(control, pasteSource)
        {
        }
        /// <summary>
        /// Replaces the current selection with the clipboard's text only, so formatting and objects
        /// on the clipboard are never inserted. When the clipboard holds no text, GetText returns
        /// an empty string and the selection is simply deleted.
        /// </summary>
        public override void ForceExecute(DevExpress.Utils.Commands.ICommandUIState state)
        {
            Control.Document.Replace(Control.Document.Selection, Clipboard.GetText());
        }
    }

    /// <summary>
    /// Orders tokens by ascending start position, which AddPlainTextTokens needs to fill the gaps
    /// correctly.
    /// </summary>
    class SyntaxHighlightTokenComparer : IComparer<SyntaxHighlightToken>
    {
        public int Compare(SyntaxHighlightToken x, SyntaxHighlightToken y)
        {
            return x.Start - y.Start;
        }
    }

    /// <summary>
    /// Colours the query text: double-quoted spans green, SQL keywords blue and everything else
    /// black, rebuilding the whole token list on each call.
    /// </summary>
    class CustomSyntaxHighlightService : DevExpress.XtraRichEdit.Services.ISyntaxHighlightService
    {
        readonly Document Document;
        readonly DevExpress.XtraRichEdit.API.Native.SyntaxHighlightProperties DefaultSettings = new DevExpress.XtraRichEdit.API.Native.SyntaxHighlightProperties();
        readonly DevExpress.XtraRichEdit.API.Native.SyntaxHighlightProperties KeywordSettings = new DevExpress.XtraRichEdit.API.Native.SyntaxHighlightProperties();
        readonly DevExpress.XtraRichEdit.API.Native.SyntaxHighlightProperties StringSettings = new DevExpress.XtraRichEdit.API.Native.SyntaxHighlightProperties();
        #region #CustomSyntaxHighlightService
        public CustomSyntaxHighlightService(Document document)
        {
            Document = document;
            DefaultSettings.ForeColor = Color.Black;
            KeywordSettings.ForeColor = Color.Blue;
            StringSettings.ForeColor = Color.Green;
        }
        #endregion
        #region #Execute
        /// <summary>
        /// Builds a token list covering the whole document and hands it to the editor to apply.
        /// </summary>
        public void Execute()
        {
            Document.ApplySyntaxHighlight(ParseTokens());
        }
        public void ForceExecute()
        {
            Execute();
        }
        #endregion
        /// <summary>
        /// Expects tokens sorted by start and not overlapping, and inserts black tokens in every
        /// gap so the list covers the document from 0 to its end. Example: document length 20,
        /// tokens (start 2, length 4) and (10, 3): insert (0, 2) at front, then (6, 4) at index 2,
        /// then append (13, 7). A token that starts at 0, or two that touch, yields a zero-length
        /// gap token.
        /// </summary>
        void AddPlainTextTokens(List<DevExpress.XtraRichEdit.API.Native.SyntaxHighlightToken> tokens)
        {
            int k = tokens.Count;
            if (k == 0)
            {
                tokens.Add(new DevExpress.XtraRichEdit.API.Native.SyntaxHighlightToken(0, Document.Range.End.ToInt(), DefaultSettings));
                return;
            }
            // After the front insert, the i-th original token sits at index 2i and its predecessor
            // at 2i-1, which is what the loop and the final append index into.
            tokens.Insert(0, new DevExpress.XtraRichEdit.API.Native.SyntaxHighlightToken(0, tokens[0].Start, DefaultSettings));
            for (int i = 1; i < k; i++)
            {
                tokens.Insert(i * 2, new DevExpress.XtraRichEdit.API.Native.SyntaxHighlightToken(tokens[i * 2 - 1].End, tokens[i * 2].Start - tokens[i * 2 - 1].End, DefaultSettings));
            }
            tokens.Add(new DevExpress.XtraRichEdit.API.Native.SyntaxHighlightToken(tokens[k * 2 - 1].End, Document.Range.End.ToInt() - tokens[k * 2 - 1].End, DefaultSettings));
        }
        /// <summary>
        /// True when the range overlaps any token, treating both as half-open intervals; the scan
        /// is linear, so each keyword hit costs one pass over the tokens found so far.
        /// </summary>
        bool IsRangeInTokens(DocumentRange range, List<SyntaxHighlightToken> tokens)
        {
            for (int i = 0; i < tokens.Count; i++)
                if (range.Start.ToInt() < tokens[i].End && range.End.ToInt() > tokens[i].Start)
                    return true;
            return false;
        }
        #region #ParseTokens
        List<DevExpress.XtraRichEdit.API.Native.SyntaxHighlightToken> ParseTokens()
        {
            List<DevExpress.XtraRichEdit.API.Native.SyntaxHighlightToken> tokens = new List<DevExpress.XtraRichEdit.API.Native.SyntaxHighlightToken>();
            List<string> keywords = new List<string>();
            // Two-word phrases come before their single words, so for example a matched "IS NULL"
            // hides the later "IS" hit inside it. With SearchOptions.None or WholeWord, matching
            // ignores case.
            keywords.AddRange(new string[] { "GROUP BY", "ORDER BY", "NOT IN", "IS NULL", "IS NOT", "UNION ALL", "SELECT", "DISTINCT", "ALL", "FROM", "WHERE", "HAVING", "VALUES", "LIMIT", "OFFSET", "AS", "AND", "BETWEEN", "EXISTS", "IN", "LIKE", "GLOB", "NOT", "OR", "IS", "||", "UNIQUE", "UNION", "INTERSECT", "EXCEPT", "COLLATE", "ASC", "DESC" });
            // Quote marks are paired in document order, first with second, third with fourth, and
            // so on; each token runs from the opening quote through the closing one. Example:
            // quotes at 7 and 12 give a token of start 7 and length 6.
            DocumentRange[] drs = Document.FindAll("\"", DevExpress.XtraRichEdit.API.Native.SearchOptions.None);
            // An odd trailing quote is dropped: 5 quotes give (int)2.5 = 2 pairs.
            for (int j = 0; j < (int)(drs.Length / 2.0); j++)
            {
                // If building a token throws, that pair is skipped and parsing goes on.
                try { tokens.Add(new DevExpress.XtraRichEdit.API.Native.SyntaxHighlightToken(drs[j * 2].Start.ToInt(), drs[j * 2 + 1].Start.ToInt() - drs[j * 2].Start.ToInt() + 1, StringSettings)); }
                catch { }
            }
            for (int i = 0; i <= keywords.Count - 1; i++)
            {
                // A hit overlapping an earlier token is skipped. This keeps words in strings
                // green and stops words inside a phrase matched earlier from being added again, so
                // the order of the keyword list matters.
                drs = Document.FindAll(keywords[i], DevExpress.XtraRichEdit.API.Native.SearchOptions.WholeWord);
                for (int j = 0; j <= drs.Length - 1; j++)
                    if (!IsRangeInTokens(drs[j], tokens))
                        tokens.Add(new DevExpress.XtraRichEdit.API.Native.SyntaxHighlightToken(drs[j].Start.ToInt(), drs[j].Length, KeywordSettings));
            }
            // Strings were added before keywords and keywords in list order, so sorting is
            // required before the gaps are filled.
            tokens.Sort(new SyntaxHighlightTokenComparer());
            AddPlainTextTokens(tokens);
            return tokens;
        }
        #endregion
    }

    public partial class DirectQuery : HelpableForm, IDigitalRightsAware
    {
        #region #Instance
        /// <summary>
        /// The one reused form; ShowDialog leaves it undisposed when it closes, so the query text
        /// and history persist between openings until Kill.
        /// </summary>
        static DirectQuery Instance;
        #endregion
        #region #History
        /// <summary>
        /// Query texts that ran without error. _HistoryIndex points at the entry now shown and
        /// stays a valid index once the list is non-empty.
        /// </summary>
        readonly IList<string> History;
        int _HistoryIndex;
        public int HistoryIndex
        {
            get
            {
                return _HistoryIndex;
            }
            // The value must be a valid index into History. The entry's text is put in the editor
            // and run again, and AddToHistory then finds the same text at the current index, so it
            // adds nothing and only refreshes the Back/Forward buttons.
            set
            {
                _HistoryIndex = value;
                richEditExQuery.Text = History[value];
                barButtonItemExecute.PerformClick();
            }
        }
        #endregion

        /// <summary>
        /// InitializeComponent must run first because every later step touches its controls; the
        /// final call sets the status text and button states before any query has run.
        /// </summary>
        public DirectQuery()
        {
            InitializeComponent();
            Ws.ConnectionStatusChanged += Ws_ConnectionStatusChanged;
            SetIcon(Bitmap16x16.Scripts);
            History = new List<string>();
            #region #SyntaxHighlightService
            // Configura el reconocimiento de sintaxis.
            richEditExQuery.ReplaceService<DevExpress.XtraRichEdit.Services.ISyntaxHighlightService>(new CustomSyntaxHighlightService(richEditExQuery.Document));
            #endregion
            #region #CustomRichEditCommandFactoryService
            // The current factory is fetched before it is removed, so the wrapper delegates to it
            // and the new service does not wrap itself.
            CustomRichEditCommandFactoryService svc = new CustomRichEditCommandFactoryService(richEditExQuery, richEditExQuery.GetService<DevExpress.XtraRichEdit.Services.IRichEditCommandFactoryService>());
            richEditExQuery.RemoveService(typeof(DevExpress.XtraRichEdit.Services.IRichEditCommandFactoryService));
            richEditExQuery.AddService(typeof(DevExpress.XtraRichEdit.Services.IRichEditCommandFactoryService), svc);
            #endregion
            UpdateControlsAccordingToResult();
        }

        protected override Control FirstFocusableControl
        {
            get
            {
                return richEditExQuery;
            }
        }

        #region .Kill()
        /// <summary>
        /// Disposes the cached form and clears the field, so the next ShowModal builds a fresh one
        /// with empty history.
        /// </summary>
        public static void Kill()
        {
            if (Instance != null)
            {
                Instance.Dispose();
                Instance = null;
            }
        }
        #endregion
        #region .ShowModal()
        /// <summary>
        /// Creates the form on first use and shows it modally over the owner.
        /// </summary>
        public static void ShowModal(Form owner)
        {
            if (Instance == null)
                Instance = new DirectQuery();
            Instance.ShowDialog(owner);
        }
        #endregion

        public void EnforceDigitalRights()
        {
            // Shows or hides the table-structure button according to whether the product feature
            // is licensed.
            barButtonItemDatabaseStructure.Visibility = ProductFeature.DatabaseStructure.ToBarItemVisibility();
        }

        protected override void Localize()
        {
            base.Localize();
            Text = Local.GetString("Consulta directa");
            barButtonItemExecute.Caption = Local.GetString("&Ejecutar");
            barButtonItemBack.Caption = Local.GetString("Atrás");
            barButtonItemForward.Caption = Local.GetString("Adelante");
            barButtonItemDatabaseStructure.Caption = Local.GetString("Estructura de tablas");
            barButtonItemCopy.Caption = Local.GetString("Copiar");
            barButtonItemPrint.Caption = barButtonItemInnerPrint.Caption = Local.GetString("Imprimir");
            barButtonItemPreview.Caption = Local.GetString("Vista previa");
            barButtonItemSave.Caption = Local.GetString("Guardar como");
        }

        #region #AddToHistory
        /// <summary>
        /// Works like browser history: a new query goes right after the current entry and every
        /// later entry is dropped. Example: [A, B, C] at index 1, run D: index 2, insert gives [A,
        /// B, D, C], trimming leaves [A, B, D]. Only the current entry is compared, trimmed and
        /// ignoring case, so re-running it adds nothing, but text equal to an older entry is still
        /// added.
        /// </summary>
        void AddToHistory(string query)
        {
            if (!History.Any() || !query.TrimIncludingLineBreaks().EqualsIgnoreCase(History[HistoryIndex].TrimIncludingLineBreaks())) //No se añadirá si buscan dos veces la misma consulta
            {
                if (!History.Any())
                {
                    History.Add(query);
                    _HistoryIndex = 0;
                }
                else
                {
                    _HistoryIndex++;
                    History.Insert(HistoryIndex, query);
                    while (History.Count - 1 > HistoryIndex)
                        History.RemoveAt(History.Count - 1);
                }
            }
            RefreshHistoryButtonsEnableds();
        }
        #endregion
        #region #RefreshHistoryButtonsEnableds
        /// <summary>
        /// Back needs an earlier entry and Forward a later one.
        /// </summary>
        void RefreshHistoryButtonsEnableds()
        {
            barButtonItemBack.Enabled = History.Any() && HistoryIndex > 0;
            barButtonItemForward.Enabled = History.Any() && HistoryIndex < History.Count - 1;
        }
        #endregion
        #region #UpdateControlsAccordingToResult
        void UpdateControlsAccordingToResult()
        {
            // Picks the singular template only for exactly one row, then formats the count with N0
            // in the current culture; for example 1234 rows under en-US gives "1,234".
            barStaticItemCount.Caption = directQueryGridResult.RowCount == 1 ? Local.GetString("{0:N0} registro seleccionado") : Local.GetString("{0:N0} registros seleccionados");
            barStaticItemCount.Caption = string.Format(CultureInfo.CurrentCulture, barStaticItemCount.Caption, directQueryGridResult.RowCount);
            barButtonItemCopy.Enabled = directQueryGridResult.HasRows;
            barButtonItemPrint.Enabled = directQueryGridResult.HasRows;
            barButtonItemSave.Enabled = directQueryGridResult.HasRows;
        }
        #endregion

        #region barButtonItemCopy
        void BarButtonItemCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            directQueryGridResult.CopyContentsToClipboard();
        }
        #endregion
        #region barButtonItemDatabaseStructure
        void BarButtonItemDatabaseStructure_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection(directQueryGridResult.DataSource))
                return;
            DatabaseStructure.Instance.Show(this);
        }
        #endregion
        #region barButtonItemExecute
        void BarButtonItemExecute_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // If the connection check fails, nothing runs and the grid keeps its old result.
            if (!Ws.EnsureValidConnection(directQueryGridResult.DataSource))
                return;
            bool ExplicitTransaction = false;
            string ErrorMessage = Local.GetString("Error en la ejecución de la sentencia de consulta.");
            // Empty or whitespace-only text does nothing and shows no message.
            if (richEditExQuery.Text.TrimIncludingLineBreaks().Length > 0)
            {
                try
                {
                    // The checks below throw InvalidOperationException with no inner exception, so
                    // the user sees the generic error message.
                    if (!richEditExQuery.Text.TrimIncludingLineBreaks().StartsWithIgnoreCase("SELECT"))
                        throw new InvalidOperationException();
                    // Matching is a substring search over the whole text, so these names are also
                    // refused inside string literals.
                    if (new[] { "sqlite_schema", "sqlite_master", "sqlite_temp_schema", "sqlite_temp_master" }.Any(o => richEditExQuery.Text.ContainsIgnoreCase(o)))
                        throw new InvalidOperationException();
                    // The transaction is opened and rolled back around the query, and the flag
                    // marks when it is open, so the catch block rolls back only a transaction that
                    // is still open.
                    Ws.Session.ExplicitBeginTransaction();
                    ExplicitTransaction = true;
                    SelectedData result = Ws.Session.ExecuteQueryWithMetadata(richEditExQuery.Text);
                    Ws.Session.ExplicitRollbackTransaction();  //No se debe cambiar ninguna fila, por eso se revierten los cambios
                    ExplicitTransaction = false;
                    directQueryGridResult.Data = result;
                    // Only queries that ran without error reach the history.
                    AddToHistory(richEditExQuery.Text);
                }
                catch (Exception ex)
                {
                    if (ExplicitTransaction)
                        Ws.Session.ExplicitRollbackTransaction();
                    string AlertMessage;
                    // Errors with no inner exception, or with an inner index or null-reference
                    // error, show the generic text; otherwise the inner message is shown.
                    if (ex.InnerException == null || ex.InnerException is IndexOutOfRangeException || ex.InnerException is NullReferenceException)
                        AlertMessage = ErrorMessage;
                    else
                    {
                        AlertMessage = (ex.InnerException ?? ex).Message;
                        // Example: "SQL logic error or missing database" followed by a line break
                        // and "no such table: x" becomes "No such table: x".
                        if (AlertMessage.StartsWith("SQL logic error or missing database", StringComparison.OrdinalIgnoreCase))
                            AlertMessage = AlertMessage.Remove(0, "SQL logic error or missing database".Length).TrimIncludingLineBreaks();
                        if (AlertMessage.Length > 1)
                            AlertMessage = AlertMessage.FirstLetterToUpper();
                    }
                    MsgBox.Alert(this, AlertMessage);
                }
            }
        }
        #endregion
        #region barButtonItemHistory
        void BarButtonItemHistory_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection(directQueryGridResult.DataSource))
                return;
            // Forward steps +1 and Back steps -1; the buttons are enabled only when that step
            // stays in range, and the HistoryIndex setter reloads and re-runs the entry.
            HistoryIndex += e.Item.Equals(barButtonItemForward) ? 1 : -1;
        }
        #endregion
        #region barButtonItemPreview
        void BarButtonItemPreview_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!Ws.EnsureValidConnection(directQueryGridResult.DataSource))
                return;
            directQueryGridResult.ShowPrintPreview();
        }
        #endregion
        #region barButtonItemPrint
        void BarButtonItemPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            directQueryGridResult.PrintDialog();
        }
        #endregion
        #region barButtonItemSave
        void BarButtonItemSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            directQueryGridResult.SaveDialog();
        }
        #endregion
        #region DirectQueryGridResult
        void DirectQueryGridResult_DataSourceSet(object sender, EventArgs e)
        {
            // Runs after the grid's data source is set, so the row count and the Copy, Print and
            // Save buttons follow each new result.
            UpdateControlsAccordingToResult();
        }
        #endregion
        #region richEditExQuery
        void RichEditExQuery_TextChanged(object sender, EventArgs e)
        {
            // Execute is enabled only when the editor holds more than whitespace.
            barButtonItemExecute.Enabled = richEditExQuery.Text.TrimIncludingLineBreaks().Length > 0;
        }
        #endregion
        #region Ws
        void Ws_ConnectionStatusChanged(object sender, ConnectionStatusEventArgs e)
        {
            // The form closes as soon as the connection is lost or closed.
            if (e.ConnectionStatus.HasFlag(ConnectionStatuses.Disconnected))
                Close();
        }
        #endregion
    }
}

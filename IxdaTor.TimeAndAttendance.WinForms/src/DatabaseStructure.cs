/*
 * Shows a read-only listing of the persistent database layout. On load it builds one HTML table
 * covering each mapped type and its columns, with icons and shown types, and hands it to the rich
 * edit control. One shared window is reached through Instance, and a user close only hides it, so
 * the same window is reused. The rich edit control's context menu is emptied.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using IxdaTor.WinForms;
using IxdaTor.TimeAndAttendance.Core;
using HtmlInfo = System.Tuple<string, DevExpress.XtraRichEdit.API.Native.Position>;
using IxdaTor.Util;

namespace IxdaTor.TimeAndAttendance.WinForms
{
 [SuppressMessage("Microsoft.Security", "CA2106:SecureAsserts", Justification = "It is known and was analyzed.")]
 [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance", Justification = "It is not in my hands.")]
 public partial class DatabaseStructure : ModalForm
 {
  #region --- Declarations ---

  /// <summary>
  /// Backing field for Instance; null until the first access.
  /// </summary>
  private static DatabaseStructure _Instance;

  #endregion // Declarations

  #region --- Constructors and destructor ---

  public DatabaseStructure()
  {
   InitializeComponent();
   SetIcon(Bitmap16x16.TableMultiple);
  }

  #endregion // Constructors and destructor

  #region --- Properties ---

  public static DatabaseStructure Instance
  {
   get 
   {
    // Creates the form on first access and returns the same object afterwards.
    DatabaseStructure result = _Instance ?? new DatabaseStructure();
    _Instance = result;
    return result;
   }
  }

  #endregion // Properties

  #region --- Public and internal methods ---
  #endregion // Public and internal methods

  #region --- Protected and private methods ---

  [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "It is not in my hands.")]
  protected override void Localize()
  {
   base.Localize();

   Text = Local.GetString("Estructura de tablas");
  }

  protected override void OnFormClosing(FormClosingEventArgs e)
  {
   // A user close is cancelled and the form hidden, which keeps the shared instance alive; any
   // other close reason proceeds normally.
   if (e.CloseReason == CloseReason.UserClosing)
   {
    Hide();
    e.Cancel = true;
   }

   base.OnFormClosing(e);
  }

  [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "It is known. Needed for dynamic linked lambda expressions.")]
  protected override void OnLoad(EventArgs e)
  {
   base.OnLoad(e);

   string tableTag     = Bitmap16x16.Table.GetHTMLImageTag();
   string keyTag       = Bitmap16x16.TableKey.GetHTMLImageTag();
   string relationTag  = Bitmap16x16.TableRelationship.GetHTMLImageTag();
   string pColumnTag   = Bitmap16x16.TableSelectColumn.GetHTMLImageTag();

   var html = new StringBuilder();
   html.Append(@"<html><head><style type=""text/css"">body {font-family:Arial, Helvetica, sans-serif; font-size:9pt;}</style></head>");
   html.Append(@"<body><table width=""100%"">");

   // Types sorted by name; this sequence is enumerated again by Last inside the loop.
   var tableTypes = DatabaseDescription.GetTableTypes().OrderBy(o => o.Name);
   
   foreach (Type tableType in tableTypes)
   {
    var tableAttribute = tableType.GetAttribute<PersistentAttribute>();
    
    if (tableType == typeof(DbSystem)) continue;

    // A header row is written only when the type has a PersistentAttribute; its columns are still
    // listed, with a null name attribute.
    if (tableAttribute != null) html.Append(@"<tr name=""" + tableAttribute.MapTo + @"""><td colspan=""2"">" + tableTag + "&nbsp;<b>" + tableAttribute.MapTo + "</b></td></tr>");

    foreach (XPMemberInfo persistentProperty in DatabaseDescription.GetPersistentProperties(Ws.Session, tableType).OrderBy(m => m.MappingField))
    {
     string iconTag;
     // The reference check comes first, so a column that is both a reference and a key gets the
     // relationship icon.
     if (persistentProperty.ReferenceType != null) iconTag = relationTag;
     else if (persistentProperty.IsKey) iconTag            = keyTag;
     else                               iconTag            = pColumnTag;

     string columnType;
     // Keys, associations and references are shown as Int32, the Name of int; other columns show
     // their storage type name, for example String.
     if (persistentProperty.IsKey || 
         persistentProperty.IsAssociation || 
         persistentProperty.ReferenceType != null) columnType = typeof(int).Name;
     else                                                       columnType = persistentProperty.StorageType.Name;
     
     // Every row carries the table's mapped name, if any, in its name attribute.
     html.Append(string.Format(@"<tr name=""{0}""><td style=""padding-left:20px;"">{1}&nbsp;{2}</td><td>{3}</td></tr>", tableAttribute != null ? tableAttribute.MapTo : null, iconTag, persistentProperty.MappingField, columnType));
    }

    // Adds a blank spacer row between tables, skipped after the last sorted type; if DbSystem
    // sorts last, the table before it still gets a trailing spacer.
    if (tableType != tableTypes.Last()) html.Append(string.Format(@"<tr name=""{0}""><td colspan=""2"">&nbsp;</td></tr>", tableAttribute != null ? tableAttribute.MapTo : null));
   }

   html.Append("</table></body></html>");
   
   richEditExDatabaseStructure.HtmlText = html.ToString();
  }

  private void RichEditExDatabaseStructure_PopupMenuShowing(object sender, DevExpress.XtraRichEdit.PopupMenuShowingEventArgs e)
  {
   // Removing every item leaves the view with no context menu entries.
   e.Menu.Items.Clear();
  }

  #endregion // Protected and private methods
 }
}

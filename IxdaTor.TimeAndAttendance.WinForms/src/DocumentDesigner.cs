/*
 * Hosts a DevExpress report designer in a modal dialog and returns the edited report layout as
 * XML. GetXMLLayout creates the form with a new XtraReport bound to DocumentDesignerData, loads
 * any given layout, opens the report in the design panel and shows the dialog. OnFormClosing
 * serializes the layout into XMLLayout before the report is closed, and GetXMLLayout returns that
 * string. When the designer loads, Report_DesignerLoaded hides file, data-source and help commands
 * and removes several control types from the toolbox. A handler on the static
 * FilterComponentProperties event takes the data object out of the property grid's component list;
 * it is subscribed in GetXMLLayout and removed in OnClosed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using IxdaTor.TimeAndAttendance.Core;
using IxdaTor.Util;
using IxdaTor.WinForms;

namespace IxdaTor.TimeAndAttendance.WinForms
{
  public class DocumentDesigner : FormBase
  {
    /// <summary>
    /// Created and installed in OnLoad and uninstalled in OnClosed, so it only exists while the
    /// form is loaded.
    /// </summary>
    MouseHook Hook;
    /// <summary>
    /// Set by GetXMLLayout's object initializer before any event handler is attached. OnFormClosing
    /// and Report_DesignerLoaded use it without a null check.
    /// </summary>
    XtraReport Report;
    /// <summary>
    /// Stays null until OnFormClosing writes the serialized layout. GetXMLLayout reads it after
    /// ShowDialog returns.
    /// </summary>
    string XMLLayout;

    /// <summary>
    /// Owns the ribbon controller, application menu, dock manager and MDI controller created with
    /// it in InitializeComponent, and Dispose releases them all.
    /// </summary>
    private System.ComponentModel.Container components;
    internal DevExpress.XtraReports.UserDesigner.XRDesignMdiController ReportDesigner1;
    internal DevExpress.XtraReports.UserDesigner.XRDesignRibbonController XrDesignRibbonController1;
    internal DevExpress.XtraBars.Ribbon.RibbonControl RibbonControl1;
    internal DevExpress.XtraBars.Ribbon.ApplicationMenu ApplicationMenu1;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem1;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem2;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem3;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem4;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem5;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem6;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem7;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem8;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem9;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem10;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem11;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem12;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem13;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem14;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem15;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem16;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem17;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem18;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem19;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem20;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem21;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem22;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem23;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem24;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem25;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem26;
    internal DevExpress.XtraReports.UserDesigner.CommandColorBarItem CommandColorBarItem1;
    internal DevExpress.XtraReports.UserDesigner.CommandColorBarItem CommandColorBarItem2;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem27;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem28;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem29;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem30;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem39;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem40;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem41;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem42;
    internal DevExpress.XtraReports.UserDesigner.CommandBarItem CommandBarItem43;
    internal DevExpress.XtraBars.BarEditItem BarEditItem1;
    internal DevExpress.XtraReports.UserDesigner.RecentlyUsedItemsComboBox RecentlyUsedItemsComboBox1;
    internal DevExpress.XtraBars.BarEditItem BarEditItem2;
    internal DevExpress.XtraReports.UserDesigner.DesignRepositoryItemComboBox DesignRepositoryItemComboBox1;
    internal DevExpress.XtraReports.UserDesigner.ScriptsCommandBarItem ScriptsCommandBarItem1;
    internal DevExpress.XtraReports.UserDesigner.XRDesignBarButtonGroup XrDesignBarButtonGroup1;
    internal DevExpress.XtraReports.UserDesigner.XRDesignBarButtonGroup XrDesignBarButtonGroup2;
    internal DevExpress.XtraReports.UserDesigner.XRDesignBarButtonGroup XrDesignBarButtonGroup3;
    internal DevExpress.XtraReports.UserDesigner.XRDesignBarButtonGroup XrDesignBarButtonGroup4;
    internal DevExpress.XtraReports.UserDesigner.XRDesignBarButtonGroup XrDesignBarButtonGroup5;
    internal DevExpress.XtraReports.UserDesigner.XRDesignBarButtonGroup XrDesignBarButtonGroup6;
    internal DevExpress.XtraReports.UserDesigner.XRDesignBarButtonGroup XrDesignBarButtonGroup7;
    internal DevExpress.XtraReports.UserDesigner.XRDesignBarButtonGroup XrDesignBarButtonGroup8;
    internal DevExpress.XtraReports.UserDesigner.XRDesignBarButtonGroup XrDesignBarButtonGroup9;
    internal DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem PrintPreviewStaticItem1;
    internal DevExpress.XtraBars.BarStaticItem BarStaticItem1;
    internal DevExpress.XtraPrinting.Preview.ProgressBarEditItem ProgressBarEditItem1;
    internal DevExpress.XtraEditors.Repository.RepositoryItemProgressBar RepositoryItemProgressBar1;
    internal DevExpress.XtraPrinting.Preview.PrintPreviewBarItem PrintPreviewBarItem48;
    internal DevExpress.XtraBars.BarButtonItem BarButtonItem1;
    internal DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem PrintPreviewStaticItem2;
    internal DevExpress.XtraPrinting.Preview.ZoomTrackBarEditItem ZoomTrackBarEditItem1;
    internal DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar RepositoryItemZoomTrackBar1;
    internal DevExpress.XtraReports.UserDesigner.XRDesignRibbonPage RibbonPage1;
    internal DevExpress.XtraReports.UserDesigner.XRDesignRibbonPageGroup XrDesignRibbonPageGroup2;
    internal DevExpress.XtraReports.UserDesigner.XRDesignRibbonPageGroup XrDesignRibbonPageGroup3;
    internal DevExpress.XtraReports.UserDesigner.XRDesignRibbonPageGroup XrDesignRibbonPageGroup4;
    internal DevExpress.XtraReports.UserDesigner.XRDesignRibbonPageGroup XrDesignRibbonPageGroup5;
    internal DevExpress.XtraReports.UserDesigner.XRDesignRibbonPageGroup XrDesignRibbonPageGroup8;
    internal DevExpress.XtraBars.Ribbon.RibbonStatusBar RibbonStatusBar1;
    internal DevExpress.XtraReports.UserDesigner.XRDesignDockManager XrDesignDockManager1;
    internal DevExpress.XtraReports.UserDesigner.ToolBoxDockPanel ToolBoxDockPanel1;
    internal DevExpress.XtraReports.UserDesigner.DesignControlContainer ToolBoxDockPanel1_Container;
    internal DevExpress.XtraBars.Docking.DockPanel panelContainer1;
    internal DevExpress.XtraReports.UserDesigner.FieldListDockPanel FieldListDockPanel1;
    internal DevExpress.XtraReports.UserDesigner.DesignControlContainer FieldListDockPanel1_Container;
    internal DevExpress.XtraReports.UserDesigner.PropertyGridDockPanel PropertyGridDockPanel1;
    internal DevExpress.XtraReports.UserDesigner.DesignControlContainer PropertyGridDockPanel1_Container;
    internal DevExpress.XtraReports.UserDesigner.XRDesignPanel XRDesignPanel1;

    /// <summary>
    /// InitializeComponent has to run first, because every glyph assignment below dereferences a
    /// field that it creates.
    /// </summary>
    public DocumentDesigner()
    {
      InitializeComponent();

      this.SetIcon(Bitmap16x16.Design);

      CommandBarItem1.Glyph = Bitmap16x16.AlignToGrid;
      CommandBarItem2.Glyph = Bitmap16x16.AlignLeft;
      CommandBarItem3.Glyph = Bitmap16x16.AlignVerticalCenters;
      CommandBarItem4.Glyph = Bitmap16x16.AlignRight;
      CommandBarItem5.Glyph = Bitmap16x16.AlignTop;
      CommandBarItem6.Glyph = Bitmap16x16.AlignHorizontalCenters;
      CommandBarItem7.Glyph = Bitmap16x16.AlignBottom;
      CommandBarItem8.Glyph = Bitmap16x16.SizeToControlWidth;
      CommandBarItem9.Glyph = Bitmap16x16.SizeToGrid;
      CommandBarItem10.Glyph = Bitmap16x16.SizeToControlHeight;
      CommandBarItem11.Glyph = Bitmap16x16.SizeToControl;
      CommandBarItem12.Glyph = Bitmap16x16.HorizSpaceMakeEqual;
      CommandBarItem13.Glyph = Bitmap16x16.HorizSpaceIncrease;
      CommandBarItem14.Glyph = Bitmap16x16.HorizSpaceDecrease;
      CommandBarItem15.Glyph = Bitmap16x16.HorizSpaceConcatenate;
      CommandBarItem16.Glyph = Bitmap16x16.VertSpaceMakeEqual;
      CommandBarItem17.Glyph = Bitmap16x16.VertSpaceIncrease;
      CommandBarItem18.Glyph = Bitmap16x16.VertSpaceDecrease;
      CommandBarItem19.Glyph = Bitmap16x16.VertSpaceConcatenate;
      CommandBarItem20.Glyph = Bitmap16x16.CenterHorizontally;
      CommandBarItem21.Glyph = Bitmap16x16.CenterVertically;
      CommandBarItem22.Glyph = Bitmap16x16.BringToFront;
      CommandBarItem23.Glyph = Bitmap16x16.SendToBack;
      CommandBarItem24.Glyph = Bitmap16x16.FontBold;
      CommandBarItem25.Glyph = Bitmap16x16.FontItalic;
      CommandBarItem26.Glyph = Bitmap16x16.FontUnderline;
      CommandBarItem27.Glyph = Bitmap16x16.JustifyLeft;
      CommandBarItem28.Glyph = Bitmap16x16.JustifyCenter;
      CommandBarItem29.Glyph = Bitmap16x16.JustifyRight;
      CommandBarItem30.Glyph = Bitmap16x16.JustifyJustify;
      
      // Only the Edit group items (cut, copy, paste, undo, redo) and the Scripts button also get
      // 32x32 large glyphs. The other command items keep small images only.
      CommandBarItem39.Glyph = Bitmap16x16.Cut;
      CommandBarItem40.Glyph = Bitmap16x16.Copy;
      CommandBarItem41.Glyph = Bitmap16x16.Paste;
      CommandBarItem42.Glyph = Bitmap16x16.Undo;
      CommandBarItem43.Glyph = Bitmap16x16.Redo;
      
      CommandBarItem39.LargeGlyph = Bitmap32x32.Cut;
      CommandBarItem40.LargeGlyph = Bitmap32x32.Copy;
      CommandBarItem41.LargeGlyph = Bitmap32x32.Paste;
      CommandBarItem42.LargeGlyph = Bitmap32x32.Undo;
      CommandBarItem43.LargeGlyph = Bitmap32x32.Redo;
      
      CommandColorBarItem1.Glyph = Bitmap16x16.BackColor;
      CommandColorBarItem2.Glyph = Bitmap16x16.ForeColor;
      ScriptsCommandBarItem1.Glyph = Bitmap16x16.Scripts;
      ScriptsCommandBarItem1.LargeGlyph = Bitmap32x32.Scripts;

      // These glyphs belong to the ribbon page groups themselves, not to their items.
      XrDesignRibbonPageGroup2.Glyph = Bitmap16x16.Edit;
      XrDesignRibbonPageGroup3.Glyph = Bitmap16x16.Font;
      XrDesignRibbonPageGroup4.Glyph = Bitmap16x16.AlignVerticalCenters;
      XrDesignRibbonPageGroup5.Glyph = Bitmap16x16.SizeToControl;
      XrDesignRibbonPageGroup8.Glyph = Bitmap16x16.Scripts;
    }

    /// <summary>
    /// Short alias for the single design panel that the ribbon, dock panels and listeners are all
    /// bound to.
    /// </summary>
    XRDesignPanel DesignPanel { get { return XRDesignPanel1; } }

    /// <summary>
    /// Returns the layout as it stands when the dialog closes. OnFormClosing serializes it without
    /// looking at DialogResult. Any exception is reported to the user, and the method then returns
    /// an empty string.
    /// </summary>
    public static string GetXMLLayout(Form owner, string xmlLayout)
    {
      try
      {
        // The DocumentDesignerData instance gives the designer a data source for its field list.
        // This class later hides that data object from the property grid's component list.
        using (var form = new DocumentDesigner { Report = new XtraReport { DataSource = new DocumentDesignerData() } })
        {
          // This must be attached before OpenReport, because opening the report in the panel is
          // what raises DesignerLoaded.
          form.Report.DesignerLoaded += form.Report_DesignerLoaded;
          // FilterComponentProperties is static, so this subscription outlives the form unless
          // OnClosed removes it.
          XtraReport.FilterComponentProperties += form.XtraReport_FilterComponentProperties;

          // A null or empty string skips loading, and the user starts from a blank report.
          if (!xmlLayout.IsEmptyOrNull())
          {
            using (var inputStream = new TextMemoryStream(xmlLayout))
              form.Report.LoadLayoutFromXml(inputStream);
          } // if

          // This runs after the layout is loaded, so Report_DesignerLoaded sees the loaded
          // controls and its settings override the loaded ones.
          form.DesignPanel.OpenReport(form.Report);
          form.ShowDialog(owner);

          // ShowDialog only returns after FormClosing has run, so the layout is already stored
          // here.
          return form.XMLLayout;
        } // form
      }
      catch (Exception e)
      {
        // This catches failures from every step above, including a malformed layout string that
        // LoadLayoutFromXml cannot parse.
        MsgBox.Alert(owner, e);
        return string.Empty;
      }
    }

    /// <summary>
    /// If the name maps to a PropertyDescriptor, it is replaced by a copy marked Browsable(false),
    /// which stays in the collection but is hidden from the grid. Any other entry under that name
    /// is removed. A null event argument throws.
    /// </summary>
    protected static void HideProperty(string propertyName, FilterComponentPropertiesEventArgs filterComponentProperties)
    {
      if (filterComponentProperties == null)
        throw new ArgumentNullException(nameof(filterComponentProperties));

      if (filterComponentProperties.Properties[propertyName] is PropertyDescriptor propertyDescriptor)
        filterComponentProperties.Properties[propertyName] = TypeDescriptor.CreateProperty(propertyDescriptor.ComponentType, propertyDescriptor, new Attribute[] { new BrowsableAttribute(false) });
      else
        filterComponentProperties.Properties.Remove(propertyName);
    }

    /// <summary>
    /// These captions replace the "Field List" and "Property Grid" texts set in
    /// InitializeComponent.
    /// </summary>
    protected override void Localize()
    {
      base.Localize();

      FieldListDockPanel1.Text = Local.GetString("Campos");
      PropertyGridDockPanel1.Text = Local.GetString("Propiedades");
    }

    /// <summary>
    /// OnLoad must have run, since Hook is dereferenced here without a check. Removing the static
    /// handler stops later designer sessions from calling into this closed form.
    /// </summary>
    protected override void OnClosed(EventArgs e)
    {
      base.OnClosed(e);

      Hook.UninstallMouseHook();
      XtraReport.FilterComponentProperties -= XtraReport_FilterComponentProperties;
    }

    /// <summary>
    /// The layout is saved before DesignPanel.CloseReport, while the report is still open in the
    /// designer. Base handling runs last.
    /// </summary>
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      using (var outputStream = new TextMemoryStream())
      {
        Report.SaveLayoutToXml(outputStream);
        XMLLayout = outputStream.ToString();
      }

      DesignPanel.CloseReport();
      base.OnFormClosing(e);
    }

    /// <summary>
    /// The window title comes from the ribbon page text, which InitializeComponent sets to "Report
    /// Designer".
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      Text = RibbonPage1.Text;

      Hook = new MouseHook();
      Hook.MouseRightButtonDown += Hook_MouseRightButtonDown;
      Hook.InstallMouseHook(this);
    }

    private void Hook_MouseRightButtonDown(object sender, System.ComponentModel.CancelEventArgs e)
    {
    }

    /// <summary>
    /// Runs when the designer host for Report is ready. It hides commands for creating, opening and
    /// saving files, binding data sources, viewing source and the help links. The report keeps only
    /// the layout editing shown on the ribbon.
    /// </summary>
    private void Report_DesignerLoaded(object sender, DesignerLoadedEventArgs e)
    {
      foreach (var command in new[]
      {
        DevExpress.XtraReports.UserDesigner.ReportCommand.AddDataSource,
        DevExpress.XtraReports.UserDesigner.ReportCommand.BindField,
        DevExpress.XtraReports.UserDesigner.ReportCommand.UnBindField,
        DevExpress.XtraReports.UserDesigner.ReportCommand.NewReport,
        DevExpress.XtraReports.UserDesigner.ReportCommand.NewBlankReport,
        DevExpress.XtraReports.UserDesigner.ReportCommand.OpenFile,
        DevExpress.XtraReports.UserDesigner.ReportCommand.OpenMenu,
        DevExpress.XtraReports.UserDesigner.ReportCommand.SaveFile,
        DevExpress.XtraReports.UserDesigner.ReportCommand.SaveFileAs,
        DevExpress.XtraReports.UserDesigner.ReportCommand.ViewSource,
        DevExpress.XtraReports.UserDesigner.ReportCommand.OpenFromSourceCode,
        DevExpress.XtraReports.UserDesigner.ReportCommand.TutorialVideos,
        DevExpress.XtraReports.UserDesigner.ReportCommand.QuickStartGuide,
        DevExpress.XtraReports.UserDesigner.ReportCommand.OpenFromSourceCode
      })
        DesignPanel.SetCommandVisibility(command, DevExpress.XtraReports.UserDesigner.CommandVisibility.None);

      // This replaces any unit stored in a layout loaded earlier, so each editing session works in
      // tenths of a millimetre.
      Report.ReportUnit = ReportUnit.TenthsOfAMillimeter;

      // The toolbox removal below uses Single. It throws if the toolbox holds no item, or more
      // than one item, for any listed type name. That exception propagates out of the designer
      // load.
      var toolboxService = (System.Drawing.Design.IToolboxService)e.DesignerHost.GetService(typeof(System.Drawing.Design.IToolboxService));
      foreach (var typeName in new[]
      {
        typeof(XRChart).FullName,
        typeof(XRCrossBandBox).FullName,
        typeof(XRCrossBandLine).FullName,
        typeof(XRGauge).FullName,
        typeof(XRPivotGrid).FullName,
        typeof(XRSparkline).FullName,
        typeof(XRSubreport).FullName,
        typeof(XRTable).FullName,
        typeof(XRTableOfContents).FullName,
        typeof(XRZipCode).FullName
      })
        toolboxService.RemoveToolboxItem(toolboxService.GetToolboxItems().Cast<System.Drawing.Design.ToolboxItem>().Single(o => o.TypeName == typeName));

    }

    /// <summary>
    /// Ignores the event arguments and acts only on the property grid's component combo box. It
    /// removes the first entry whose text contains the DocumentDesignerData type name, so the data
    /// object cannot be picked for editing. SingleOrDefault returns null when the panel holds no
    /// such combo box, and the handler then does nothing. It throws if the panel holds more than
    /// one.
    /// </summary>
    private void XtraReport_FilterComponentProperties(object sender, FilterComponentPropertiesEventArgs e)
    {
      var comboBox = PropertyGridDockPanel1.GetAllControls<ComponentsComboBoxControler>().SingleOrDefault();

      if (comboBox != null)
        foreach (var item in comboBox.Items)
          if (item.ToString().Contains(typeof(DocumentDesignerData).Name))
          {
            // Breaking out right after Remove avoids continuing a foreach over a collection that
            // has just been modified.
            comboBox.Items.Remove(item);
            break;
          }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
      try
      {
        // Only managed disposal releases the components container. The base class handles the rest
        // either way.
        if (disposing && components != null)
          components.Dispose();
      }
      finally
      {
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Builds a tooltip with a bold title and an indented body, with the width fixed at 210 pixels.
    /// </summary>
    static DevExpress.Utils.SuperToolTip CreateSuperTip(string title, string text)
    {
      var superToolTip = new DevExpress.Utils.SuperToolTip { FixedTooltipWidth = true };
      superToolTip.Items.Add(new DevExpress.Utils.ToolTipTitleItem { Text = title });
      superToolTip.Items.Add(new DevExpress.Utils.ToolTipItem { LeftIndent = 6, Text = text });
      superToolTip.MaxWidth = 210;
      return superToolTip;
    }

    /// <summary>
    /// When tipTitle is null, the caption doubles as the tooltip title. The shortcut items pass an
    /// explicit title that shows the key combination. Items start disabled, and this class never
    /// enables them itself. Each id must be unique among the ribbon items and stay below MaxItemId,
    /// which is 132.
    /// </summary>
    static void InitCommandItem(DevExpress.XtraReports.UserDesigner.CommandBarItem item, string name, int id, DevExpress.XtraReports.UserDesigner.ReportCommand command, string caption, string tipText, string tipTitle = null)
    {
      item.Caption = caption;
      item.Command = command;
      item.Enabled = false;
      item.Id = id;
      item.Name = name;
      item.SuperTip = CreateSuperTip(tipTitle ?? caption, tipText);
    }

    /// <summary>
    /// Every BeginInit and SuspendLayout at the top is matched by an EndInit or ResumeLayout at the
    /// end. Five panel listeners link the ribbon controller, the dock manager and the three dock
    /// panels to the MDI controller. The form opens maximized, with a minimum size of 640 by 480.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      var listener1 = new DevExpress.XtraReports.UserDesigner.XRDesignPanelListener();
      var listener2 = new DevExpress.XtraReports.UserDesigner.XRDesignPanelListener();
      var listener3 = new DevExpress.XtraReports.UserDesigner.XRDesignPanelListener();
      var listener4 = new DevExpress.XtraReports.UserDesigner.XRDesignPanelListener();
      var listener5 = new DevExpress.XtraReports.UserDesigner.XRDesignPanelListener();
      XrDesignRibbonController1 = new DevExpress.XtraReports.UserDesigner.XRDesignRibbonController(components);
      RibbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
      ApplicationMenu1 = new DevExpress.XtraBars.Ribbon.ApplicationMenu(components);
      CommandBarItem1 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem2 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem3 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem4 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem5 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem6 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem7 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem8 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem9 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem10 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem11 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem12 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem13 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem14 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem15 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem16 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem17 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem18 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem19 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem20 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem21 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem22 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem23 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem24 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem25 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem26 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandColorBarItem1 = new DevExpress.XtraReports.UserDesigner.CommandColorBarItem();
      CommandColorBarItem2 = new DevExpress.XtraReports.UserDesigner.CommandColorBarItem();
      CommandBarItem27 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem28 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem29 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem30 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem39 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem40 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem41 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem42 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      CommandBarItem43 = new DevExpress.XtraReports.UserDesigner.CommandBarItem();
      BarEditItem1 = new DevExpress.XtraBars.BarEditItem();
      RecentlyUsedItemsComboBox1 = new DevExpress.XtraReports.UserDesigner.RecentlyUsedItemsComboBox();
      BarEditItem2 = new DevExpress.XtraBars.BarEditItem();
      DesignRepositoryItemComboBox1 = new DevExpress.XtraReports.UserDesigner.DesignRepositoryItemComboBox();
      ScriptsCommandBarItem1 = new DevExpress.XtraReports.UserDesigner.ScriptsCommandBarItem();
      XrDesignBarButtonGroup1 = new DevExpress.XtraReports.UserDesigner.XRDesignBarButtonGroup();
      XrDesignBarButtonGroup2 = new DevExpress.XtraReports.UserDesigner.XRDesignBarButtonGroup();
      XrDesignBarButtonGroup3 = new DevExpress.XtraReports.UserDesigner.XRDesignBarButtonGroup();
      XrDesignBarButtonGroup4 = new DevExpress.XtraReports.UserDesigner.XRDesignBarButtonGroup();
      XrDesignBarButtonGroup5 = new DevExpress.XtraReports.UserDesigner.XRDesignBarButtonGroup();
      XrDesignBarButtonGroup6 = new DevExpress.XtraReports.UserDesigner.XRDesignBarButtonGroup();
      XrDesignBarButtonGroup7 = new DevExpress.XtraReports.UserDesigner.XRDesignBarButtonGroup();
      XrDesignBarButtonGroup8 = new DevExpress.XtraReports.UserDesigner.XRDesignBarButtonGroup();
      XrDesignBarButtonGroup9 = new DevExpress.XtraReports.UserDesigner.XRDesignBarButtonGroup();
      PrintPreviewStaticItem1 = new DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem();
      BarStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
      ProgressBarEditItem1 = new DevExpress.XtraPrinting.Preview.ProgressBarEditItem();
      RepositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
      PrintPreviewBarItem48 = new DevExpress.XtraPrinting.Preview.PrintPreviewBarItem();
      BarButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
      PrintPreviewStaticItem2 = new DevExpress.XtraPrinting.Preview.PrintPreviewStaticItem();
      ZoomTrackBarEditItem1 = new DevExpress.XtraPrinting.Preview.ZoomTrackBarEditItem();
      RepositoryItemZoomTrackBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
      RibbonPage1 = new DevExpress.XtraReports.UserDesigner.XRDesignRibbonPage();
      XrDesignRibbonPageGroup2 = new DevExpress.XtraReports.UserDesigner.XRDesignRibbonPageGroup();
      XrDesignRibbonPageGroup3 = new DevExpress.XtraReports.UserDesigner.XRDesignRibbonPageGroup();
      XrDesignRibbonPageGroup4 = new DevExpress.XtraReports.UserDesigner.XRDesignRibbonPageGroup();
      XrDesignRibbonPageGroup5 = new DevExpress.XtraReports.UserDesigner.XRDesignRibbonPageGroup();
      XrDesignRibbonPageGroup8 = new DevExpress.XtraReports.UserDesigner.XRDesignRibbonPageGroup();
      RibbonStatusBar1 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
      XrDesignDockManager1 = new DevExpress.XtraReports.UserDesigner.XRDesignDockManager(components);
      panelContainer1 = new DevExpress.XtraBars.Docking.DockPanel();
      FieldListDockPanel1 = new DevExpress.XtraReports.UserDesigner.FieldListDockPanel();
      FieldListDockPanel1_Container = new DevExpress.XtraReports.UserDesigner.DesignControlContainer();
      XRDesignPanel1 = new DevExpress.XtraReports.UserDesigner.XRDesignPanel();
      PropertyGridDockPanel1 = new DevExpress.XtraReports.UserDesigner.PropertyGridDockPanel();
      PropertyGridDockPanel1_Container = new DevExpress.XtraReports.UserDesigner.DesignControlContainer();
      ToolBoxDockPanel1 = new DevExpress.XtraReports.UserDesigner.ToolBoxDockPanel();
      ToolBoxDockPanel1_Container = new DevExpress.XtraReports.UserDesigner.DesignControlContainer();
      ReportDesigner1 = new DevExpress.XtraReports.UserDesigner.XRDesignMdiController(components);
      ((System.ComponentModel.ISupportInitialize)XrDesignRibbonController1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)RibbonControl1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)ApplicationMenu1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)RecentlyUsedItemsComboBox1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)DesignRepositoryItemComboBox1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)RepositoryItemProgressBar1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)RepositoryItemZoomTrackBar1).BeginInit();
      ((System.ComponentModel.ISupportInitialize)XrDesignDockManager1).BeginInit();
      panelContainer1.SuspendLayout();
      FieldListDockPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)XRDesignPanel1).BeginInit();
      PropertyGridDockPanel1.SuspendLayout();
      ToolBoxDockPanel1.SuspendLayout();
      SuspendLayout();

      // XrDesignRibbonController1
      XrDesignRibbonController1.RibbonControl = RibbonControl1;
      XrDesignRibbonController1.RibbonStatusBar = RibbonStatusBar1;
      XrDesignRibbonController1.XRDesignDockManager = XrDesignDockManager1;
      XrDesignRibbonController1.XRDesignPanel = XRDesignPanel1;

      // RibbonControl1
      RibbonControl1.AllowMinimizeRibbon = false;
      RibbonControl1.ApplicationButtonDropDownControl = ApplicationMenu1;
      RibbonControl1.AutoHideEmptyItems = true;
      RibbonControl1.ExpandCollapseItem.Id = 0;
      RibbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[]
      {
        RibbonControl1.ExpandCollapseItem, CommandBarItem1, CommandBarItem2, CommandBarItem3, CommandBarItem4, CommandBarItem5,
        CommandBarItem6, CommandBarItem7, CommandBarItem8, CommandBarItem9, CommandBarItem10, CommandBarItem11, CommandBarItem12,
        CommandBarItem13, CommandBarItem14, CommandBarItem15, CommandBarItem16, CommandBarItem17, CommandBarItem18, CommandBarItem19,
        CommandBarItem20, CommandBarItem21, CommandBarItem22, CommandBarItem23, CommandBarItem24, CommandBarItem25, CommandBarItem26,
        CommandColorBarItem1, CommandColorBarItem2, CommandBarItem27, CommandBarItem28, CommandBarItem29, CommandBarItem30,
        CommandBarItem39, CommandBarItem40, CommandBarItem41, CommandBarItem42, CommandBarItem43, BarEditItem1, BarEditItem2,
        ScriptsCommandBarItem1, XrDesignBarButtonGroup1, XrDesignBarButtonGroup2, XrDesignBarButtonGroup3, XrDesignBarButtonGroup4,
        XrDesignBarButtonGroup5, XrDesignBarButtonGroup6, XrDesignBarButtonGroup7, XrDesignBarButtonGroup8, XrDesignBarButtonGroup9,
        PrintPreviewStaticItem1, BarStaticItem1, ProgressBarEditItem1, PrintPreviewBarItem48, BarButtonItem1, PrintPreviewStaticItem2,
        ZoomTrackBarEditItem1
      });
      RibbonControl1.Location = new System.Drawing.Point(0, 0);
      RibbonControl1.MaxItemId = 132;
      RibbonControl1.Name = "RibbonControl1";
      RibbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { RibbonPage1 });
      RibbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { RecentlyUsedItemsComboBox1, DesignRepositoryItemComboBox1, RepositoryItemProgressBar1, RepositoryItemZoomTrackBar1 });
      RibbonControl1.Size = new System.Drawing.Size(792, 117);
      RibbonControl1.StatusBar = RibbonStatusBar1;
      RibbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
      RibbonControl1.TransparentEditors = true;

      // ApplicationMenu1
      ApplicationMenu1.Name = "ApplicationMenu1";
      ApplicationMenu1.Ribbon = RibbonControl1;

      // Command items
      InitCommandItem(CommandBarItem1, "CommandBarItem1", 1, DevExpress.XtraReports.UserDesigner.ReportCommand.AlignToGrid, "Align to Grid", "Align the positions of the selected controls to the grid.");
      InitCommandItem(CommandBarItem2, "CommandBarItem2", 2, DevExpress.XtraReports.UserDesigner.ReportCommand.AlignLeft, "Align Lefts", "Left align the selected controls.");
      InitCommandItem(CommandBarItem3, "CommandBarItem3", 3, DevExpress.XtraReports.UserDesigner.ReportCommand.AlignVerticalCenters, "Align Centers", "Align the centers of the selected controls vertically.");
      InitCommandItem(CommandBarItem4, "CommandBarItem4", 4, DevExpress.XtraReports.UserDesigner.ReportCommand.AlignRight, "Align Rights", "Right align the selected controls.");
      InitCommandItem(CommandBarItem5, "CommandBarItem5", 5, DevExpress.XtraReports.UserDesigner.ReportCommand.AlignTop, "Align Tops", "Align the tops of the selected controls.");
      InitCommandItem(CommandBarItem6, "CommandBarItem6", 6, DevExpress.XtraReports.UserDesigner.ReportCommand.AlignHorizontalCenters, "Align Middles", "Align the centers of the selected controls horizontally.");
      InitCommandItem(CommandBarItem7, "CommandBarItem7", 7, DevExpress.XtraReports.UserDesigner.ReportCommand.AlignBottom, "Align Bottoms", "Align the bottoms of the selected controls.");
      InitCommandItem(CommandBarItem8, "CommandBarItem8", 8, DevExpress.XtraReports.UserDesigner.ReportCommand.SizeToControlWidth, "Make Same Width", "Make the selected controls have the same width.");
      InitCommandItem(CommandBarItem9, "CommandBarItem9", 9, DevExpress.XtraReports.UserDesigner.ReportCommand.SizeToGrid, "Size to Grid", "Size the selected controls to the grid.");
      InitCommandItem(CommandBarItem10, "CommandBarItem10", 10, DevExpress.XtraReports.UserDesigner.ReportCommand.SizeToControlHeight, "Make Same Height", "Make the selected controls have the same height.");
      InitCommandItem(CommandBarItem11, "CommandBarItem11", 11, DevExpress.XtraReports.UserDesigner.ReportCommand.SizeToControl, "Make Same Size", "Make the selected controls have the same size.");
      InitCommandItem(CommandBarItem12, "CommandBarItem12", 12, DevExpress.XtraReports.UserDesigner.ReportCommand.HorizSpaceMakeEqual, "Make Horizontal Spacing Equal", "Make the horizontal spacing between the selected controls equal.");
      InitCommandItem(CommandBarItem13, "CommandBarItem13", 13, DevExpress.XtraReports.UserDesigner.ReportCommand.HorizSpaceIncrease, "Increase Horizontal Spacing", "Increase the horizontal spacing between the selected controls.");
      InitCommandItem(CommandBarItem14, "CommandBarItem14", 14, DevExpress.XtraReports.UserDesigner.ReportCommand.HorizSpaceDecrease, "Decrease Horizontal Spacing", "Decrease the horizontal spacing between the selected controls.");
      InitCommandItem(CommandBarItem15, "CommandBarItem15", 15, DevExpress.XtraReports.UserDesigner.ReportCommand.HorizSpaceConcatenate, "Remove Horizontal Spacing", "Remove the horizontal spacing between the selected controls.");
      InitCommandItem(CommandBarItem16, "CommandBarItem16", 16, DevExpress.XtraReports.UserDesigner.ReportCommand.VertSpaceMakeEqual, "Make Vertical Spacing Equal", "Make the vertical spacing between the selected controls equal.");
      InitCommandItem(CommandBarItem17, "CommandBarItem17", 17, DevExpress.XtraReports.UserDesigner.ReportCommand.VertSpaceIncrease, "Increase Vertical Spacing", "Increase the vertical spacing between the selected controls.");
      InitCommandItem(CommandBarItem18, "CommandBarItem18", 18, DevExpress.XtraReports.UserDesigner.ReportCommand.VertSpaceDecrease, "Decrease Vertical Spacing", "Decrease the vertical spacing between the selected controls.");
      InitCommandItem(CommandBarItem19, "CommandBarItem19", 19, DevExpress.XtraReports.UserDesigner.ReportCommand.VertSpaceConcatenate, "Remove Vertical Spacing", "Remove the vertical spacing between the selected controls.");
      InitCommandItem(CommandBarItem20, "CommandBarItem20", 20, DevExpress.XtraReports.UserDesigner.ReportCommand.CenterHorizontally, "Center Horizontally", "Horizontally center the selected controls within a band.");
      InitCommandItem(CommandBarItem21, "CommandBarItem21", 21, DevExpress.XtraReports.UserDesigner.ReportCommand.CenterVertically, "Center Vertically", "Vertically center the selected controls within a band.");
      InitCommandItem(CommandBarItem22, "CommandBarItem22", 22, DevExpress.XtraReports.UserDesigner.ReportCommand.BringToFront, "Bring to Front", "Bring the selected controls to the front.");
      InitCommandItem(CommandBarItem23, "CommandBarItem23", 23, DevExpress.XtraReports.UserDesigner.ReportCommand.SendToBack, "Send to Back", "Move the selected controls to the back.");
      InitCommandItem(CommandBarItem24, "CommandBarItem24", 24, DevExpress.XtraReports.UserDesigner.ReportCommand.FontBold, "Bold", "Make the selected text bold.", "Bold (Ctrl+b) (Ctrl+B)");
      CommandBarItem24.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.B);
      InitCommandItem(CommandBarItem25, "CommandBarItem25", 25, DevExpress.XtraReports.UserDesigner.ReportCommand.FontItalic, "Italic", "Italicize the text.", "Italic (Ctrl+i) (Ctrl+I)");
      CommandBarItem25.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.I);
      InitCommandItem(CommandBarItem26, "CommandBarItem26", 26, DevExpress.XtraReports.UserDesigner.ReportCommand.FontUnderline, "Underline", "Underline the selected text.", "Underline (Ctrl+u) (Ctrl+U)");
      CommandBarItem26.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.U);

      CommandColorBarItem1.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
      CommandColorBarItem1.CloseSubMenuOnClick = false;
      InitCommandItem(CommandColorBarItem1, "CommandColorBarItem1", 27, DevExpress.XtraReports.UserDesigner.ReportCommand.ForeColor, "Foreground Color", "Change the text foreground color.");
      CommandColorBarItem2.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
      CommandColorBarItem2.CloseSubMenuOnClick = false;
      InitCommandItem(CommandColorBarItem2, "CommandColorBarItem2", 28, DevExpress.XtraReports.UserDesigner.ReportCommand.BackColor, "Background Color", "Change the text background color.");

      InitCommandItem(CommandBarItem27, "CommandBarItem27", 29, DevExpress.XtraReports.UserDesigner.ReportCommand.JustifyLeft, "Align Text Left", "Align text to the left.");
      InitCommandItem(CommandBarItem28, "CommandBarItem28", 30, DevExpress.XtraReports.UserDesigner.ReportCommand.JustifyCenter, "Center Text", "Center text.");
      InitCommandItem(CommandBarItem29, "CommandBarItem29", 31, DevExpress.XtraReports.UserDesigner.ReportCommand.JustifyRight, "Align Text Right", "Align text to the right.");
      InitCommandItem(CommandBarItem30, "CommandBarItem30", 32, DevExpress.XtraReports.UserDesigner.ReportCommand.JustifyJustify, "Justify", "Align text to both the left and right sides, adding extra space between words as necessary.");

      InitCommandItem(CommandBarItem39, "CommandBarItem39", 41, DevExpress.XtraReports.UserDesigner.ReportCommand.Cut, "Cut", "Cut the selected controls from the report and put them on the Clipboard.", "Cut (Ctrl+x) (Ctrl+X)");
      CommandBarItem39.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.X);
      InitCommandItem(CommandBarItem40, "CommandBarItem40", 42, DevExpress.XtraReports.UserDesigner.ReportCommand.Copy, "Copy", "Copy the selected controls and put them on the Clipboard.", "Copy (Ctrl+c) (Ctrl+C)");
      CommandBarItem40.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.C);
      InitCommandItem(CommandBarItem41, "CommandBarItem41", 43, DevExpress.XtraReports.UserDesigner.ReportCommand.Paste, "Paste", "Paste the contents of the Clipboard.", "Paste (Ctrl+v) (Ctrl+V)");
      CommandBarItem41.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.V);
      InitCommandItem(CommandBarItem42, "CommandBarItem42", 44, DevExpress.XtraReports.UserDesigner.ReportCommand.Undo, "Undo", "Undo the last operation.", "Undo (Ctrl+z) (Ctrl+Z)");
      CommandBarItem42.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.Z);
      InitCommandItem(CommandBarItem43, "CommandBarItem43", 45, DevExpress.XtraReports.UserDesigner.ReportCommand.Redo, "Redo", "Redo the last operation.", "Redo (Ctrl+y) (Ctrl+Y)");
      CommandBarItem43.ItemShortcut = new DevExpress.XtraBars.BarShortcut(Keys.Control | Keys.Y);

      // BarEditItem1
      BarEditItem1.Edit = RecentlyUsedItemsComboBox1;
      BarEditItem1.Id = 49;
      BarEditItem1.Name = "BarEditItem1";
      BarEditItem1.SuperTip = CreateSuperTip("Font", "Change the font face.");
      BarEditItem1.Width = 140;

      // RecentlyUsedItemsComboBox1
      RecentlyUsedItemsComboBox1.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 11.25F);
      RecentlyUsedItemsComboBox1.AppearanceDropDown.Options.UseFont = true;
      RecentlyUsedItemsComboBox1.AutoHeight = false;
      RecentlyUsedItemsComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      RecentlyUsedItemsComboBox1.Name = "RecentlyUsedItemsComboBox1";

      // BarEditItem2
      BarEditItem2.Edit = DesignRepositoryItemComboBox1;
      BarEditItem2.Id = 50;
      BarEditItem2.Name = "BarEditItem2";
      BarEditItem2.SuperTip = CreateSuperTip("Font Size", "Change the font size.");

      // DesignRepositoryItemComboBox1
      DesignRepositoryItemComboBox1.AutoHeight = false;
      DesignRepositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
      DesignRepositoryItemComboBox1.Name = "DesignRepositoryItemComboBox1";

      // ScriptsCommandBarItem1
      ScriptsCommandBarItem1.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
      InitCommandItem(ScriptsCommandBarItem1, "ScriptsCommandBarItem1", 52, DevExpress.XtraReports.UserDesigner.ReportCommand.ShowScriptsTab, "Scripts", "Show or hide the Scripts Editor.", "Show/Hide Scripts");

      // Button groups
      XrDesignBarButtonGroup1.Id = 60;
      XrDesignBarButtonGroup1.ItemLinks.Add(CommandColorBarItem2);
      XrDesignBarButtonGroup1.ItemLinks.Add(CommandColorBarItem1);
      XrDesignBarButtonGroup1.Name = "XrDesignBarButtonGroup1";
      XrDesignBarButtonGroup2.Id = 61;
      XrDesignBarButtonGroup2.ItemLinks.Add(CommandBarItem24);
      XrDesignBarButtonGroup2.ItemLinks.Add(CommandBarItem25);
      XrDesignBarButtonGroup2.ItemLinks.Add(CommandBarItem26);
      XrDesignBarButtonGroup2.Name = "XrDesignBarButtonGroup2";
      XrDesignBarButtonGroup3.Id = 62;
      XrDesignBarButtonGroup3.ItemLinks.Add(CommandBarItem27);
      XrDesignBarButtonGroup3.ItemLinks.Add(CommandBarItem28);
      XrDesignBarButtonGroup3.ItemLinks.Add(CommandBarItem29);
      XrDesignBarButtonGroup3.ItemLinks.Add(CommandBarItem30);
      XrDesignBarButtonGroup3.Name = "XrDesignBarButtonGroup3";
      XrDesignBarButtonGroup4.Id = 63;
      XrDesignBarButtonGroup4.ItemLinks.Add(CommandBarItem1);
      XrDesignBarButtonGroup4.ItemLinks.Add(CommandBarItem2);
      XrDesignBarButtonGroup4.ItemLinks.Add(CommandBarItem3);
      XrDesignBarButtonGroup4.ItemLinks.Add(CommandBarItem4);
      XrDesignBarButtonGroup4.Name = "XrDesignBarButtonGroup4";
      XrDesignBarButtonGroup5.Id = 64;
      XrDesignBarButtonGroup5.ItemLinks.Add(CommandBarItem5);
      XrDesignBarButtonGroup5.ItemLinks.Add(CommandBarItem6);
      XrDesignBarButtonGroup5.ItemLinks.Add(CommandBarItem7);
      XrDesignBarButtonGroup5.Name = "XrDesignBarButtonGroup5";
      XrDesignBarButtonGroup6.Id = 65;
      XrDesignBarButtonGroup6.ItemLinks.Add(CommandBarItem9);
      XrDesignBarButtonGroup6.ItemLinks.Add(CommandBarItem8);
      XrDesignBarButtonGroup6.ItemLinks.Add(CommandBarItem10);
      XrDesignBarButtonGroup6.ItemLinks.Add(CommandBarItem11);
      XrDesignBarButtonGroup6.Name = "XrDesignBarButtonGroup6";
      XrDesignBarButtonGroup7.Id = 66;
      XrDesignBarButtonGroup7.ItemLinks.Add(CommandBarItem12);
      XrDesignBarButtonGroup7.ItemLinks.Add(CommandBarItem13);
      XrDesignBarButtonGroup7.ItemLinks.Add(CommandBarItem14);
      XrDesignBarButtonGroup7.ItemLinks.Add(CommandBarItem15);
      XrDesignBarButtonGroup7.Name = "XrDesignBarButtonGroup7";
      XrDesignBarButtonGroup8.Id = 67;
      XrDesignBarButtonGroup8.ItemLinks.Add(CommandBarItem16);
      XrDesignBarButtonGroup8.ItemLinks.Add(CommandBarItem17);
      XrDesignBarButtonGroup8.ItemLinks.Add(CommandBarItem18);
      XrDesignBarButtonGroup8.ItemLinks.Add(CommandBarItem19);
      XrDesignBarButtonGroup8.Name = "XrDesignBarButtonGroup8";
      XrDesignBarButtonGroup9.Id = 68;
      XrDesignBarButtonGroup9.ItemLinks.Add(CommandBarItem20);
      XrDesignBarButtonGroup9.ItemLinks.Add(CommandBarItem21);
      XrDesignBarButtonGroup9.ItemLinks.Add(CommandBarItem22);
      XrDesignBarButtonGroup9.ItemLinks.Add(CommandBarItem23);
      XrDesignBarButtonGroup9.Name = "XrDesignBarButtonGroup9";

      // PrintPreviewStaticItem1
      PrintPreviewStaticItem1.Caption = "Nothing";
      PrintPreviewStaticItem1.Id = 116;
      PrintPreviewStaticItem1.LeftIndent = 1;
      PrintPreviewStaticItem1.Name = "PrintPreviewStaticItem1";
      PrintPreviewStaticItem1.RightIndent = 1;
      PrintPreviewStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
      PrintPreviewStaticItem1.Type = "PageOfPages";

      // BarStaticItem1
      BarStaticItem1.Id = 117;
      BarStaticItem1.Name = "BarStaticItem1";
      BarStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
      BarStaticItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;

      // ProgressBarEditItem1
      ProgressBarEditItem1.ContextSpecifier = XrDesignRibbonController1;
      ProgressBarEditItem1.Edit = RepositoryItemProgressBar1;
      ProgressBarEditItem1.EditHeight = 12;
      ProgressBarEditItem1.Id = 118;
      ProgressBarEditItem1.Name = "ProgressBarEditItem1";
      ProgressBarEditItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      ProgressBarEditItem1.Width = 150;

      // RepositoryItemProgressBar1
      RepositoryItemProgressBar1.Name = "RepositoryItemProgressBar1";

      // PrintPreviewBarItem48
      PrintPreviewBarItem48.Caption = "Stop";
      PrintPreviewBarItem48.Command = DevExpress.XtraPrinting.PrintingSystemCommand.StopPageBuilding;
      PrintPreviewBarItem48.ContextSpecifier = XrDesignRibbonController1;
      PrintPreviewBarItem48.Enabled = false;
      PrintPreviewBarItem48.Hint = "Stop";
      PrintPreviewBarItem48.Id = 119;
      PrintPreviewBarItem48.Name = "PrintPreviewBarItem48";
      PrintPreviewBarItem48.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;

      // BarButtonItem1
      BarButtonItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
      BarButtonItem1.Enabled = false;
      BarButtonItem1.Id = 120;
      BarButtonItem1.Name = "BarButtonItem1";
      BarButtonItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.OnlyInRuntime;

      // PrintPreviewStaticItem2
      PrintPreviewStaticItem2.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      PrintPreviewStaticItem2.AutoSize = DevExpress.XtraBars.BarStaticItemSize.None;
      PrintPreviewStaticItem2.Caption = "100%";
      PrintPreviewStaticItem2.Id = 121;
      PrintPreviewStaticItem2.Name = "PrintPreviewStaticItem2";
      PrintPreviewStaticItem2.TextAlignment = System.Drawing.StringAlignment.Near;
      PrintPreviewStaticItem2.Type = "ZoomFactorText";
      PrintPreviewStaticItem2.Width = 42;

      // ZoomTrackBarEditItem1
      ZoomTrackBarEditItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
      ZoomTrackBarEditItem1.ContextSpecifier = XrDesignRibbonController1;
      ZoomTrackBarEditItem1.Edit = RepositoryItemZoomTrackBar1;
      ZoomTrackBarEditItem1.Enabled = false;
      ZoomTrackBarEditItem1.Id = 122;
      ZoomTrackBarEditItem1.Name = "ZoomTrackBarEditItem1";
      ZoomTrackBarEditItem1.Range = new int[] { 10, 500 };
      ZoomTrackBarEditItem1.Width = 140;

      // RepositoryItemZoomTrackBar1
      RepositoryItemZoomTrackBar1.Alignment = DevExpress.Utils.VertAlignment.Center;
      RepositoryItemZoomTrackBar1.AllowFocused = false;
      RepositoryItemZoomTrackBar1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      RepositoryItemZoomTrackBar1.Maximum = 180;
      RepositoryItemZoomTrackBar1.Middle = 5;
      RepositoryItemZoomTrackBar1.Name = "RepositoryItemZoomTrackBar1";
      RepositoryItemZoomTrackBar1.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;

      // RibbonPage1
      RibbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] { XrDesignRibbonPageGroup2, XrDesignRibbonPageGroup3, XrDesignRibbonPageGroup4, XrDesignRibbonPageGroup5, XrDesignRibbonPageGroup8 });
      RibbonPage1.Name = "RibbonPage1";
      RibbonPage1.Text = "Report Designer";

      // XrDesignRibbonPageGroup2
      XrDesignRibbonPageGroup2.ItemLinks.Add(CommandBarItem39);
      XrDesignRibbonPageGroup2.ItemLinks.Add(CommandBarItem40);
      XrDesignRibbonPageGroup2.ItemLinks.Add(CommandBarItem41);
      XrDesignRibbonPageGroup2.ItemLinks.Add(CommandBarItem42, true);
      XrDesignRibbonPageGroup2.ItemLinks.Add(CommandBarItem43);
      XrDesignRibbonPageGroup2.Kind = DevExpress.XtraReports.UserDesigner.XRDesignRibbonPageGroupKind.Edit;
      XrDesignRibbonPageGroup2.Name = "XrDesignRibbonPageGroup2";
      XrDesignRibbonPageGroup2.ShowCaptionButton = false;
      XrDesignRibbonPageGroup2.Text = "Edit";

      // XrDesignRibbonPageGroup3
      XrDesignRibbonPageGroup3.ItemLinks.Add(BarEditItem1, false, "", "", true);
      XrDesignRibbonPageGroup3.ItemLinks.Add(XrDesignBarButtonGroup1);
      XrDesignRibbonPageGroup3.ItemLinks.Add(BarEditItem2, false, "", "", true);
      XrDesignRibbonPageGroup3.ItemLinks.Add(XrDesignBarButtonGroup2);
      XrDesignRibbonPageGroup3.ItemLinks.Add(XrDesignBarButtonGroup3);
      XrDesignRibbonPageGroup3.Kind = DevExpress.XtraReports.UserDesigner.XRDesignRibbonPageGroupKind.Font;
      XrDesignRibbonPageGroup3.Name = "XrDesignRibbonPageGroup3";
      XrDesignRibbonPageGroup3.ShowCaptionButton = false;
      XrDesignRibbonPageGroup3.Text = "Font";

      // XrDesignRibbonPageGroup4
      XrDesignRibbonPageGroup4.ItemLinks.Add(XrDesignBarButtonGroup4);
      XrDesignRibbonPageGroup4.ItemLinks.Add(XrDesignBarButtonGroup5);
      XrDesignRibbonPageGroup4.Kind = DevExpress.XtraReports.UserDesigner.XRDesignRibbonPageGroupKind.Alignment;
      XrDesignRibbonPageGroup4.Name = "XrDesignRibbonPageGroup4";
      XrDesignRibbonPageGroup4.ShowCaptionButton = false;
      XrDesignRibbonPageGroup4.Text = "Alignment";

      // XrDesignRibbonPageGroup5
      XrDesignRibbonPageGroup5.ItemLinks.Add(XrDesignBarButtonGroup6);
      XrDesignRibbonPageGroup5.ItemLinks.Add(XrDesignBarButtonGroup7);
      XrDesignRibbonPageGroup5.ItemLinks.Add(XrDesignBarButtonGroup8);
      XrDesignRibbonPageGroup5.ItemLinks.Add(XrDesignBarButtonGroup9);
      XrDesignRibbonPageGroup5.Kind = DevExpress.XtraReports.UserDesigner.XRDesignRibbonPageGroupKind.SizeAndLayout;
      XrDesignRibbonPageGroup5.Name = "XrDesignRibbonPageGroup5";
      XrDesignRibbonPageGroup5.ShowCaptionButton = false;
      XrDesignRibbonPageGroup5.Text = "Layout";

      // XrDesignRibbonPageGroup8
      XrDesignRibbonPageGroup8.ItemLinks.Add(ScriptsCommandBarItem1);
      XrDesignRibbonPageGroup8.Kind = DevExpress.XtraReports.UserDesigner.XRDesignRibbonPageGroupKind.Scripts;
      XrDesignRibbonPageGroup8.Name = "XrDesignRibbonPageGroup8";
      XrDesignRibbonPageGroup8.ShowCaptionButton = false;
      XrDesignRibbonPageGroup8.Text = "Scripts";

      // RibbonStatusBar1
      RibbonStatusBar1.ItemLinks.Add(PrintPreviewStaticItem1);
      RibbonStatusBar1.ItemLinks.Add(BarStaticItem1, true);
      RibbonStatusBar1.ItemLinks.Add(ProgressBarEditItem1);
      RibbonStatusBar1.ItemLinks.Add(PrintPreviewBarItem48);
      RibbonStatusBar1.ItemLinks.Add(BarButtonItem1);
      RibbonStatusBar1.ItemLinks.Add(PrintPreviewStaticItem2);
      RibbonStatusBar1.ItemLinks.Add(ZoomTrackBarEditItem1);
      RibbonStatusBar1.Location = new System.Drawing.Point(0, 441);
      RibbonStatusBar1.Name = "RibbonStatusBar1";
      RibbonStatusBar1.Ribbon = RibbonControl1;
      RibbonStatusBar1.Size = new System.Drawing.Size(792, 27);

      // XrDesignDockManager1
      XrDesignDockManager1.DockingOptions.FloatOnDblClick = false;
      XrDesignDockManager1.DockingOptions.ShowCloseButton = false;
      XrDesignDockManager1.DockingOptions.ShowMaximizeButton = false;
      XrDesignDockManager1.DockMode = DevExpress.XtraBars.Docking.Helpers.DockMode.Standard;
      XrDesignDockManager1.Form = this;
      XrDesignDockManager1.RootPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] { panelContainer1, ToolBoxDockPanel1 });
      XrDesignDockManager1.TopZIndexControls.AddRange(new string[]
      {
        "DevExpress.XtraBars.BarDockControl",
        "DevExpress.XtraBars.StandaloneBarDockControl",
        "System.Windows.Forms.StatusBar",
        "System.Windows.Forms.MenuStrip",
        "System.Windows.Forms.StatusStrip",
        "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
        "DevExpress.XtraBars.Ribbon.RibbonControl"
      });
      XrDesignDockManager1.XRDesignPanel = XRDesignPanel1;

      // panelContainer1
      panelContainer1.Controls.Add(FieldListDockPanel1);
      panelContainer1.Controls.Add(PropertyGridDockPanel1);
      panelContainer1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
      panelContainer1.ID = new Guid("0d7a5686-22fe-4408-b0be-c0db5af32c09");
      panelContainer1.Location = new System.Drawing.Point(542, 117);
      panelContainer1.Name = "panelContainer1";
      panelContainer1.OriginalSize = new System.Drawing.Size(250, 200);
      panelContainer1.Size = new System.Drawing.Size(250, 324);
      panelContainer1.Text = "panelContainer1";

      // FieldListDockPanel1
      FieldListDockPanel1.Controls.Add(FieldListDockPanel1_Container);
      FieldListDockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
      FieldListDockPanel1.ID = new Guid("faf69838-a93f-4114-83e8-d0d09cc5ce95");
      FieldListDockPanel1.ImageIndex = 0;
      FieldListDockPanel1.Location = new System.Drawing.Point(0, 0);
      FieldListDockPanel1.Name = "FieldListDockPanel1";
      FieldListDockPanel1.Options.ShowAutoHideButton = false;
      FieldListDockPanel1.OriginalSize = new System.Drawing.Size(250, 215);
      FieldListDockPanel1.Size = new System.Drawing.Size(250, 162);
      FieldListDockPanel1.Text = "Field List";
      FieldListDockPanel1.XRDesignPanel = XRDesignPanel1;

      // FieldListDockPanel1_Container
      FieldListDockPanel1_Container.Location = new System.Drawing.Point(4, 23);
      FieldListDockPanel1_Container.Name = "FieldListDockPanel1_Container";
      FieldListDockPanel1_Container.Size = new System.Drawing.Size(242, 135);
      FieldListDockPanel1_Container.TabIndex = 0;

      // XRDesignPanel1
      XRDesignPanel1.Dock = DockStyle.Fill;
      XRDesignPanel1.Location = new System.Drawing.Point(170, 117);
      XRDesignPanel1.Name = "XRDesignPanel1";
      XRDesignPanel1.Size = new System.Drawing.Size(372, 324);
      XRDesignPanel1.TabIndex = 5;

      // PropertyGridDockPanel1
      PropertyGridDockPanel1.Controls.Add(PropertyGridDockPanel1_Container);
      PropertyGridDockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Fill;
      PropertyGridDockPanel1.ID = new Guid("b38d12c3-cd06-4dec-b93d-63a0088e495a");
      PropertyGridDockPanel1.ImageIndex = 2;
      PropertyGridDockPanel1.Location = new System.Drawing.Point(0, 162);
      PropertyGridDockPanel1.Name = "PropertyGridDockPanel1";
      PropertyGridDockPanel1.Options.ShowAutoHideButton = false;
      PropertyGridDockPanel1.OriginalSize = new System.Drawing.Size(250, 214);
      PropertyGridDockPanel1.ShowDescription = false;
      PropertyGridDockPanel1.Size = new System.Drawing.Size(250, 162);
      PropertyGridDockPanel1.Text = "Property Grid";
      PropertyGridDockPanel1.XRDesignPanel = XRDesignPanel1;

      // PropertyGridDockPanel1_Container
      PropertyGridDockPanel1_Container.Location = new System.Drawing.Point(4, 23);
      PropertyGridDockPanel1_Container.Name = "PropertyGridDockPanel1_Container";
      PropertyGridDockPanel1_Container.Size = new System.Drawing.Size(242, 135);
      PropertyGridDockPanel1_Container.TabIndex = 0;

      // ToolBoxDockPanel1
      ToolBoxDockPanel1.Controls.Add(ToolBoxDockPanel1_Container);
      ToolBoxDockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
      ToolBoxDockPanel1.ID = new Guid("161a5a1a-d9b9-4f06-9ac4-d0c3e507c54f");
      ToolBoxDockPanel1.ImageIndex = 4;
      ToolBoxDockPanel1.Location = new System.Drawing.Point(0, 117);
      ToolBoxDockPanel1.Name = "ToolBoxDockPanel1";
      ToolBoxDockPanel1.OriginalSize = new System.Drawing.Size(170, 200);
      ToolBoxDockPanel1.Size = new System.Drawing.Size(170, 324);
      ToolBoxDockPanel1.Text = "Tool Box";
      ToolBoxDockPanel1.XRDesignPanel = XRDesignPanel1;

      // ToolBoxDockPanel1_Container
      ToolBoxDockPanel1_Container.Location = new System.Drawing.Point(4, 23);
      ToolBoxDockPanel1_Container.Name = "ToolBoxDockPanel1_Container";
      ToolBoxDockPanel1_Container.Size = new System.Drawing.Size(162, 297);
      ToolBoxDockPanel1_Container.TabIndex = 0;

      // ReportDesigner1
      ReportDesigner1.ContainerControl = null;
      listener1.DesignControl = XrDesignRibbonController1;
      listener2.DesignControl = XrDesignDockManager1;
      listener3.DesignControl = FieldListDockPanel1;
      listener4.DesignControl = PropertyGridDockPanel1;
      listener5.DesignControl = ToolBoxDockPanel1;
      ReportDesigner1.DesignPanelListeners.AddRange(new DevExpress.XtraReports.UserDesigner.XRDesignPanelListener[] { listener1, listener2, listener3, listener4, listener5 });
      ReportDesigner1.Form = this;

      // DocumentDesigner
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new System.Drawing.Size(792, 468);
      Controls.Add(XRDesignPanel1);
      Controls.Add(ToolBoxDockPanel1);
      Controls.Add(panelContainer1);
      Controls.Add(RibbonStatusBar1);
      Controls.Add(RibbonControl1);
      Location = new System.Drawing.Point(0, 0);
      MinimumSize = new System.Drawing.Size(640, 480);
      Name = "DocumentDesigner";
      ScaleRelativeToScreen = new System.Drawing.SizeF(0.85F, 0.85F);
      ShowInTaskbar = false;
      WindowState = FormWindowState.Maximized;
      ((System.ComponentModel.ISupportInitialize)XrDesignRibbonController1).EndInit();
      ((System.ComponentModel.ISupportInitialize)RibbonControl1).EndInit();
      ((System.ComponentModel.ISupportInitialize)ApplicationMenu1).EndInit();
      ((System.ComponentModel.ISupportInitialize)RecentlyUsedItemsComboBox1).EndInit();
      ((System.ComponentModel.ISupportInitialize)DesignRepositoryItemComboBox1).EndInit();
      ((System.ComponentModel.ISupportInitialize)RepositoryItemProgressBar1).EndInit();
      ((System.ComponentModel.ISupportInitialize)RepositoryItemZoomTrackBar1).EndInit();
      ((System.ComponentModel.ISupportInitialize)XrDesignDockManager1).EndInit();
      panelContainer1.ResumeLayout(false);
      FieldListDockPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)XRDesignPanel1).EndInit();
      PropertyGridDockPanel1.ResumeLayout(false);
      ToolBoxDockPanel1.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }
  }
}

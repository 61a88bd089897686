// Stand-in for the DevExpress end-user report designer written for this project: a plain designer. XRDesignPanel
// shows the report's bands and controls, selects, moves (drag) and resizes (drag the lower right corner) them,
// deletes them (Del) and runs the ribbon's command items (enabled once a report is open); the tool box adds controls,
// the field list adds labels bound to fields of the report's data (double-click or Enter on an entry), and the
// property grid edits the selected component. The dock manager, ribbon controller and MDI controller only connect
// these parts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.Data
{
    /// <summary>Gives the captions a report designer shows for a data source and its fields.</summary>
    public interface IDisplayNameProvider
    {
        string GetDataSourceDisplayName();
        string GetFieldDisplayName(string[] fieldAccessors);
    }
}

namespace DevExpress.XtraReports.UserDesigner
{
    public enum ReportCommand
    {
        /// <summary>
        /// Holds only part of the commands in the library's ReportCommand, which also has others,
        /// such as ZoomIn and ZoomOut.
        /// </summary>
        None, AddDataSource, AlignBottom, AlignHorizontalCenters, AlignLeft, AlignRight, AlignToGrid, AlignTop, AlignVerticalCenters, BackColor,
        BindField, BringToFront, CenterHorizontally, CenterVertically, Copy, Cut, Delete, FontBold, FontItalic, FontUnderline, ForeColor,
        HorizSpaceConcatenate, HorizSpaceDecrease, HorizSpaceIncrease, HorizSpaceMakeEqual, JustifyCenter, JustifyJustify, JustifyLeft, JustifyRight,
        NewBlankReport, NewReport, OpenFile, OpenFromSourceCode, OpenMenu, Paste, QuickStartGuide, Redo, SaveFile, SaveFileAs, SendToBack,
        ShowScriptsTab, SizeToControl, SizeToControlHeight, SizeToControlWidth, SizeToGrid, TutorialVideos, UnBindField, Undo,
        VertSpaceConcatenate, VertSpaceDecrease, VertSpaceIncrease, VertSpaceMakeEqual, ViewSource
    }

    public enum CommandVisibility { None = 0, Verb = 1, ContextMenu = 2, All = 3 }
    public enum XRDesignRibbonPageGroupKind { Report, Edit, Font, Alignment, SizeAndLayout, Scripts, View, Zoom, HtmlNavigation }

    public class DesignerLoadedEventArgs : EventArgs
    {
        public DesignerLoadedEventArgs(IServiceProvider designerHost) => DesignerHost = designerHost;
        /// <summary>Offers the designer's services; IToolboxService among them.</summary>
        public IServiceProvider DesignerHost { get; }
    }

    public class FilterComponentPropertiesEventArgs : EventArgs
    {
        public FilterComponentPropertiesEventArgs(object component, IDictionary properties)
        {
            Component = component;
            Properties = properties;
        }

        public object Component { get; }
        /// <summary>The property descriptors shown, by name; handlers may replace or remove them.</summary>
        public IDictionary Properties { get; }
    }

    public class CommandBarItem : BarButtonItem
    {
        public ReportCommand Command { get; set; }
    }

    public class CommandColorBarItem : CommandBarItem { }
    public class ScriptsCommandBarItem : CommandBarItem { }
    public class XRDesignBarButtonGroup : BarButtonGroup { }
    public class XRDesignRibbonPage : RibbonPage { }

    public class XRDesignRibbonPageGroup : RibbonPageGroup
    {
        public XRDesignRibbonPageGroupKind Kind { get; set; }
    }

    public class RecentlyUsedItemsComboBox : RepositoryItemComboBox { }
    public class DesignRepositoryItemComboBox : RepositoryItemComboBox { }
    public class DesignControlContainer : ControlContainer { }

    public class XRDesignPanelListener
    {
        public object DesignControl { get; set; }
    }

    /// <summary>
    /// This stub only keeps the properties that are set on it; the library's MDI controller also
    /// opens reports in design panels and manages them.
    /// </summary>
    public class XRDesignMdiController : Component
    {
        public XRDesignMdiController() { }
        public XRDesignMdiController(IContainer container) => container?.Add(this);
        public ContainerControl ContainerControl { get; set; }
        public Form Form { get; set; }
        public List<XRDesignPanelListener> DesignPanelListeners { get; } = new List<XRDesignPanelListener>();
    }

    /// <summary>Runs the command items found in the ribbon on the design panel and hides those whose command the
    /// panel hides.</summary>
    public class XRDesignRibbonController : Component, ISupportInitialize
    {
        readonly HashSet<CommandBarItem> connected = new HashSet<CommandBarItem>();
        XRDesignPanel panel;

        public XRDesignRibbonController() { }
        public XRDesignRibbonController(IContainer container) => container?.Add(this);

        public RibbonControl RibbonControl { get; set; }
        public RibbonStatusBar RibbonStatusBar { get; set; }
        public XRDesignDockManager XRDesignDockManager { get; set; }

        public XRDesignPanel XRDesignPanel
        {
            get => panel;
            set
            {
                panel = value;
                if (panel != null)
                    panel.ReportOpened += (s, e) => Connect();
            }
        }

        IEnumerable<BarItem> Items(IEnumerable<BarItemLink> links) =>
            links.Where(o => o.Item != null).SelectMany(o => new[] { o.Item }.Concat(o.Item is BarButtonGroup g ? Items(g.ItemLinks) : Enumerable.Empty<BarItem>()));

        void Connect()
        {
            if (RibbonControl == null || panel == null)
                return;
            var items = RibbonControl.Pages.SelectMany(p => p.Groups).SelectMany(g => Items(g.ItemLinks)).Concat(RibbonControl.Items);
            foreach (var item in items.OfType<CommandBarItem>().Distinct())
            {
                if (connected.Add(item))
                    item.ItemClick += (s, e) => panel.ExecCommand(item.Command);
                if (panel.GetCommandVisibility(item.Command) == CommandVisibility.None)
                    item.Visibility = BarItemVisibility.Never;
                else
                    item.Enabled = true;
            }
        }

        public void BeginInit() { }
        public void EndInit() => Connect();
    }

    public class XRDesignDockManager : DockManager
    {
        public XRDesignDockManager() { }
        public XRDesignDockManager(IContainer container) : base(container) { }
        public XRDesignPanel XRDesignPanel { get; set; }
    }

    /// <summary>A dock panel showing a view of the design panel's report.</summary>
    public abstract class DesignDockPanel : DockPanel
    {
        XRDesignPanel panel;

        public XRDesignPanel XRDesignPanel
        {
            get => panel;
            set
            {
                panel = value;
                var content = CreateContent();
                content.Dock = DockStyle.Fill;
                ((Control)ControlContainer ?? this).Controls.Add(content);
                panel.ReportOpened += (s, e) => Refresh(panel);
                panel.SelectionChanged += (s, e) => OnSelectionChanged(panel);
            }
        }

        public int ImageIndex { get; set; }
        protected abstract Control CreateContent();
        protected abstract void Refresh(XRDesignPanel panel);
        protected virtual void OnSelectionChanged(XRDesignPanel panel) { }
    }

    public class ToolBoxDockPanel : DesignDockPanel
    {
        /// <summary>
        /// Items show as one flat list of names that can't be dragged onto the report; a
        /// double-click or Enter adds the control. The library's tool box groups its items and
        /// supports dragging them.
        /// </summary>
        readonly ListBox list = new ListBox { IntegralHeight = false };

        protected override Control CreateContent()
        {
            list.DoubleClick += (s, e) => { if (list.SelectedItem is ToolboxEntry entry) XRDesignPanel.AddControl(entry.Item); };
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && list.SelectedItem is ToolboxEntry entry) XRDesignPanel.AddControl(entry.Item); };
            return list;
        }

        protected override void Refresh(XRDesignPanel panel)
        {
            list.Items.Clear();
            foreach (ToolboxItem item in panel.Toolbox.GetToolboxItems())
                list.Items.Add(new ToolboxEntry(item));
        }

        class ToolboxEntry
        {
            public ToolboxEntry(ToolboxItem item) => Item = item;
            public ToolboxItem Item { get; }
            public override string ToString() => Item.DisplayName;
        }
    }

    public class FieldListDockPanel : DesignDockPanel
    {
        readonly ListBox list = new ListBox { IntegralHeight = false };

        protected override Control CreateContent()
        {
            list.DoubleClick += (s, e) => { if (list.SelectedItem is Field field) XRDesignPanel.AddField(field.Name, field.Caption); };
            list.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && list.SelectedItem is Field field) XRDesignPanel.AddField(field.Name, field.Caption); };
            return list;
        }

        /// <summary>
        /// Shows only the top-level fields, in a flat list sorted by name. The library's field list
        /// is a tree that also shows nested members.
        /// </summary>
        protected override void Refresh(XRDesignPanel panel)
        {
            list.Items.Clear();
            var source = panel.Report?.DataSource;
            var names = source as IDisplayNameProvider;
            PropertyDescriptorCollection properties = null;
            if (source is ITypedList typed)
                properties = typed.GetItemProperties(null);
            else if (source is IEnumerable e)
                properties = e.Cast<object>().FirstOrDefault() is object first ? TypeDescriptor.GetProperties(first) : null;
            else if (source != null)
                properties = TypeDescriptor.GetProperties(source);
            // All the properties of the rows' type, also those a typed list leaves out.
            if (properties?.Cast<PropertyDescriptor>().FirstOrDefault()?.ComponentType is Type rowType)
                properties = TypeDescriptor.GetProperties(rowType);
            foreach (var p in properties?.Cast<PropertyDescriptor>().Where(o => o.IsBrowsable).OrderBy(o => o.Name) ?? Enumerable.Empty<PropertyDescriptor>())
                list.Items.Add(new Field(p.Name, names?.GetFieldDisplayName(new[] { p.Name }) ?? p.DisplayName));
        }

        class Field
        {
            public Field(string name, string caption) { Name = name; Caption = caption; }
            public string Name { get; }
            public string Caption { get; }
            public override string ToString() => Caption;
        }
    }

    /// <summary>Lists the report's components; the program removes entries from it.</summary>
    public class ComponentsComboBoxControler : ComboBox
    {
        public ComponentsComboBoxControler() => DropDownStyle = ComboBoxStyle.DropDownList;
    }

    public class PropertyGridDockPanel : DesignDockPanel
    {
        readonly PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, ToolbarVisible = false };
        readonly ComponentsComboBoxControler combo = new ComponentsComboBoxControler { Dock = DockStyle.Top };
        bool updating;

        public bool ShowDescription { get => grid.HelpVisible; set => grid.HelpVisible = value; }

        protected override Control CreateContent()
        {
            var content = new Panel();
            content.Controls.Add(grid);
            content.Controls.Add(combo);
            combo.SelectedIndexChanged += (s, e) => { if (!updating && combo.SelectedItem is ComponentEntry entry) XRDesignPanel.SelectedComponent = entry.Component; };
            grid.PropertyValueChanged += (s, e) => XRDesignPanel.OnComponentChanged();
            return content;
        }

        protected override void Refresh(XRDesignPanel panel) => OnSelectionChanged(panel);

        protected override void OnSelectionChanged(XRDesignPanel panel)
        {
            updating = true;
            combo.Items.Clear();
            var report = panel.Report;
            if (report != null)
            {
                foreach (var c in new XRControl[] { report }.Concat(report.AllControls<XRControl>()))
                    combo.Items.Add(new ComponentEntry(c, string.IsNullOrEmpty(c.Name) ? c.GetType().Name : c.Name));
                if (report.DataSource != null)
                    combo.Items.Add(new ComponentEntry(report.DataSource, (report.DataSource as IComponent)?.Site?.Name ?? report.DataSource.GetType().Name));
            }
            var selected = panel.SelectedComponent;
            grid.SelectedObject = selected == null ? null : new FilteredComponent(selected);
            combo.SelectedItem = combo.Items.Cast<object>().OfType<ComponentEntry>().FirstOrDefault(o => o.Component == selected);
            updating = false;
        }

        class ComponentEntry
        {
            readonly string name;
            public ComponentEntry(object component, string name) { Component = component; this.name = name; }
            public object Component { get; }
            public override string ToString() => name + " (" + Component.GetType().Name + ")";
        }

        /// <summary>Shows a component's properties as filtered by XtraReport.FilterComponentProperties.</summary>
        class FilteredComponent : CustomTypeDescriptor
        {
            readonly object component;
            public FilteredComponent(object component) : base(TypeDescriptor.GetProvider(component).GetTypeDescriptor(component)) => this.component = component;

            public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
            {
                var properties = new Hashtable();
                foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(component, attributes))
                    properties[p.Name] = p;
                XtraReport.RaiseFilterComponentProperties(component, new FilterComponentPropertiesEventArgs(component, properties));
                return new PropertyDescriptorCollection(properties.Values.OfType<PropertyDescriptor>().Where(o => o.IsBrowsable).ToArray());
            }

            public override PropertyDescriptorCollection GetProperties() => GetProperties(null);
            public override object GetPropertyOwner(PropertyDescriptor pd) => component;
        }
    }

    /// <summary>The tool box of the designer: the report controls, one item each.</summary>
    internal class DesignToolbox : IToolboxService
    {
        readonly List<ToolboxItem> items;
        ToolboxItem selected;

        internal DesignToolbox() => items = new[]
        {
            typeof(XRLabel), typeof(XRLine), typeof(XRPictureBox), typeof(XRPageInfo), typeof(XRBarCode), typeof(XRTable), typeof(XRChart),
            typeof(XRCrossBandBox), typeof(XRCrossBandLine), typeof(XRGauge), typeof(XRPivotGrid), typeof(XRSparkline), typeof(XRSubreport),
            typeof(XRTableOfContents), typeof(XRZipCode)
        }.Select(o => new ToolboxItem(o)).ToList();

        public ToolboxItemCollection GetToolboxItems() => new ToolboxItemCollection(items.ToArray());
        public ToolboxItemCollection GetToolboxItems(string category) => GetToolboxItems();
        public ToolboxItemCollection GetToolboxItems(IDesignerHost host) => GetToolboxItems();
        public ToolboxItemCollection GetToolboxItems(string category, IDesignerHost host) => GetToolboxItems();
        public void AddToolboxItem(ToolboxItem toolboxItem) => items.Add(toolboxItem);
        public void AddToolboxItem(ToolboxItem toolboxItem, string category) => items.Add(toolboxItem);
        public void AddLinkedToolboxItem(ToolboxItem toolboxItem, IDesignerHost host) => items.Add(toolboxItem);
        public void AddLinkedToolboxItem(ToolboxItem toolboxItem, string category, IDesignerHost host) => items.Add(toolboxItem);
        public void RemoveToolboxItem(ToolboxItem toolboxItem) => items.Remove(toolboxItem);
        public void RemoveToolboxItem(ToolboxItem toolboxItem, string category) => items.Remove(toolboxItem);
        public CategoryNameCollection CategoryNames => new CategoryNameCollection(new[] { "Standard Controls" });
        public string SelectedCategory { get; set; } = "Standard Controls";
        public ToolboxItem GetSelectedToolboxItem() => selected;
        public ToolboxItem GetSelectedToolboxItem(IDesignerHost host) => selected;
        public void SetSelectedToolboxItem(ToolboxItem toolboxItem) => selected = toolboxItem;
        public void SelectedToolboxItemUsed() => selected = null;
        public void AddCreator(ToolboxItemCreatorCallback creator, string format) { }
        public void AddCreator(ToolboxItemCreatorCallback creator, string format, IDesignerHost host) { }
        public void RemoveCreator(string format) { }
        public void RemoveCreator(string format, IDesignerHost host) { }
        public ToolboxItem DeserializeToolboxItem(object serializedObject) => serializedObject as ToolboxItem;
        public ToolboxItem DeserializeToolboxItem(object serializedObject, IDesignerHost host) => serializedObject as ToolboxItem;
        public object SerializeToolboxItem(ToolboxItem toolboxItem) => toolboxItem;
        public bool IsSupported(object serializedObject, IDesignerHost host) => serializedObject is ToolboxItem;
        public bool IsSupported(object serializedObject, ICollection filterAttributes) => serializedObject is ToolboxItem;
        public bool IsToolboxItem(object serializedObject) => serializedObject is ToolboxItem;
        public bool IsToolboxItem(object serializedObject, IDesignerHost host) => serializedObject is ToolboxItem;
        public void Refresh() { }
        public bool SetCursor() => false;
    }
}

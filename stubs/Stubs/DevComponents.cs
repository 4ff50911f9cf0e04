// Stand-in for DevComponents.DotNetBar, a commercial WinForms control suite: plain WinForms
// controls with the members this program calls. Style properties only hold their values.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { Office2003, Office2007, VS2005 }
    public enum eColorSchemePart { BarBackground, BarBackground2, BarDockedBorder, ItemBackground, ItemPressedBackground, ItemPressedBorder, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText }
    public enum eStyleBorderType { Solid }
    public enum eBorderType { SingleLine, RaisedInner }
    [Flags] public enum eBorderSide { Left = 1, Right = 2, Bottom = 4 }
    public enum eStyleTextAlignment { Near, Center }
    public enum eSplitterStyle { Office2007 }
    public enum eCornerType { Rounded }
    public enum eCollapseDirection { TopToBottom }
    public enum eTabLayoutType { FixedWithNavigationBox }

    /// <summary>Element style (GroupPanel.Style, TextBoxX.Border, DateTimeInput background styles).</summary>
    public class ElementStyle
    {
        public string Class { get; set; } = "";
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
    }

    /// <summary>A colour of an item style.</summary>
    public class ItemStyleColor
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Item style (ExpandablePanel.Style/TitleStyle, TabControlPanel.Style).</summary>
    public class ItemStyle
    {
        public StringAlignment Alignment { get; set; }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int GradientAngle { get; set; }
        public ItemStyleColor BackColor1 { get; } = new ItemStyleColor();
        public ItemStyleColor BackColor2 { get; } = new ItemStyleColor();
        public ItemStyleColor BorderColor { get; } = new ItemStyleColor();
        public ItemStyleColor ForeColor { get; } = new ItemStyleColor();
    }

    public class Office2007Form : Form { }

    public class ButtonX : Button
    {
        public eDotNetBarStyle Style { get; set; }
    }

    public class LabelX : Label { }

    /// <summary>Splitter between two docked panels; the user drags it to resize them.</summary>
    public class ExpandableSplitter : Splitter
    {
        /// <summary>
        /// This stub only moves like a plain WinForms Splitter, so dragging it resizes the docked
        /// neighbours and nothing more. DotNetBar's ExpandableSplitter can also collapse and
        /// re-expand the control it is attached to when clicked, and this stub has no such
        /// behaviour. None of the colour or scheme members below change how it is drawn.
        /// </summary>
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }
        public eSplitterStyle Style { get; set; }
    }

    /// <summary>Panel with a title bar; clicking the title expands it to ExpandedBounds' height or
    /// collapses it to the title, keeping its bottom edge.</summary>
    public class ExpandablePanel : Panel
    {
        readonly Label title = new Label { Dock = DockStyle.Top, Height = 26, TextAlign = ContentAlignment.MiddleCenter };
        bool expanded = true;

        public ExpandablePanel()
        {
            title.Click += (s, e) => Expanded = !Expanded;
            Controls.Add(title);
        }
        public Color CanvasColor { get; set; }
        /// <summary>
        /// This value is only stored. Expanded always collapses the panel by keeping its bottom
        /// edge, whatever CollapseDirection holds. DotNetBar collapses the panel in the direction
        /// this property names.
        /// </summary>
        public eCollapseDirection CollapseDirection { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Rectangle ExpandedBounds { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();
        public ItemStyle TitleStyle { get; } = new ItemStyle();
        public string TitleText { get => title.Text; set => title.Text = value; }
        public bool Expanded
        {
            get => expanded;
            set
            {
                if (expanded == value) return;
                expanded = value;
                int h = value ? (ExpandedBounds.Height > 0 ? ExpandedBounds.Height : Height) : title.Height;
                SetBounds(Left, Bottom - h, Width, h);
            }
        }
    }

    /// <summary>Panel shown while its tab is selected.</summary>
    public class TabControlPanel : Panel
    {
        public TabItem TabItem { get; set; }
        public ItemStyle Style { get; } = new ItemStyle();
    }

    /// <summary>A tab of a TabControl; its header is a button in the control's header strip.</summary>
    public class TabItem : Component
    {
        internal readonly Button Header = new Button { AutoSize = true, Height = 24 };
        internal TabControl Owner;
        Control attached;
        string text = "", tooltip = "";

        public TabItem(IContainer container)
        {
            container?.Add(this);
            Header.Click += (s, e) =>
            {
                if (Owner != null) Owner.SelectedTabIndex = Owner.Tabs.IndexOf(this);
                Click?.Invoke(this, e);
            };
        }
        public event EventHandler Click;
        public string Name { get; set; }
        public Control AttachedControl { get => attached; set { attached = value; Owner?.UpdateTabs(); } }
        public string Text { get => text; set { text = value; Owner?.UpdateTabs(); } }
        public string Tooltip { get => tooltip; set { tooltip = value; Owner?.UpdateTabs(); } }
        public bool IsSelected => Owner != null && Owner.SelectedTab == this;
    }

    public class TabsCollection : System.Collections.ObjectModel.Collection<TabItem>
    {
        readonly TabControl owner;
        internal TabsCollection(TabControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, TabItem item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.Strip.Controls.Add(item.Header);
            owner.Strip.Controls.SetChildIndex(item.Header, index);
            owner.UpdateTabs();
        }
    }

    /// <summary>Tabs with a header strip of buttons; the selected tab's AttachedControl is shown,
    /// the others hidden.</summary>
    public class TabControl : Control, ISupportInitialize
    {
        internal readonly FlowLayoutPanel Strip = new FlowLayoutPanel { Dock = DockStyle.Top, WrapContents = false, Height = 30 };
        readonly ToolTip tips = new ToolTip();
        int selected = -1;

        public TabControl()
        {
            Tabs = new TabsCollection(this);
            Controls.Add(Strip);
        }
        public TabsCollection Tabs { get; }
        /// <summary>
        /// This value is only stored, so the header buttons can never be dragged into a new order.
        /// In DotNetBar, setting this to true lets the user drag tabs to reorder them.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public Font SelectedTabFont { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public int SelectedTabIndex { get => selected; set { selected = value; UpdateTabs(); } }
        internal TabItem SelectedTab => selected >= 0 && selected < Tabs.Count ? Tabs[selected] : null;

        internal void UpdateTabs()
        {
            foreach (TabItem t in Tabs)
            {
                bool on = t == SelectedTab;
                t.Header.Text = t.Text;
                t.Header.Font = on && SelectedTabFont != null ? SelectedTabFont : Font;
                tips.SetToolTip(t.Header, t.Tooltip);
                if (t.AttachedControl != null)
                {
                    t.AttachedControl.Visible = on;
                    if (on) t.AttachedControl.BringToFront();
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            Strip.SendToBack(); // docked first, so the Fill panels take the area below it
        }

        public void BeginInit() { }
        public void EndInit() { UpdateTabs(); }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
        public Color WatermarkColor { get; set; }
    }

    public class GroupPanel : Panel
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
    }

    /// <summary>Combo box that draws its own items when owner-drawn (as ComboBoxEx does).</summary>
    public class ComboBoxEx : ComboBox
    {
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    // Imported by the program, nothing in it is used; a type makes the namespace exist.
    internal static class Placeholder { }
}

namespace DevComponents.Editors
{
    public enum eDateTimePickerFormat { Custom }
}

namespace DevComponents.Editors.DateTimeAdv
{
    using DevComponents.DotNetBar;

    public class InputButtonSettings
    {
        public bool Visible { get; set; }
    }

    public class MonthCalendarItem
    {
        /// <summary>
        /// These three date arrays are only stored, and the DateTimePicker never marks or bolds
        /// them. DotNetBar's month calendar shows the marked dates it is given.
        /// </summary>
        public DateTime[] AnnuallyMarkedDates { get; set; } = new DateTime[0];
        public DateTime[] MarkedDates { get; set; } = new DateTime[0];
        public DateTime[] MonthlyMarkedDates { get; set; } = new DateTime[0];
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
        public DateTime DisplayMonth { get; set; }
        public ElementStyle CommandsBackgroundStyle { get; } = new ElementStyle();
        public ElementStyle NavigationBackgroundStyle { get; } = new ElementStyle();
    }

    /// <summary>Date input: a DateTimePicker in Custom format. Text is the value in CustomFormat;
    /// setting Text parses it (current culture).</summary>
    public class DateTimeInput : Control, ISupportInitialize
    {
        readonly DateTimePicker picker = new DateTimePicker { Dock = DockStyle.Fill, Format = DateTimePickerFormat.Custom };

        public DateTimeInput() { Controls.Add(picker); }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        /// <summary>
        /// Visible is only stored. The inner DateTimePicker keeps its own drop-down button, even
        /// when Visible is set to false. DotNetBar's DateTimeInput shows or hides its drop-down
        /// button by this setting.
        /// </summary>
        public InputButtonSettings ButtonDropDown { get; } = new InputButtonSettings();
        public MonthCalendarItem MonthCalendar { get; } = new MonthCalendarItem();
        public eDateTimePickerFormat Format { get; set; }
        public string CustomFormat { get => picker.CustomFormat; set => picker.CustomFormat = value; }
        public DateTime Value { get => picker.Value; set => picker.Value = value; }
        public override string Text
        {
            get => string.IsNullOrEmpty(CustomFormat) ? Value.ToShortDateString() : Value.ToString(CustomFormat);
            set { if (DateTime.TryParse(value, out DateTime d)) Value = d; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

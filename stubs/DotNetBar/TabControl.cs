// Stand-in for DevComponents.DotNetBar (commercial UI library): TabControl, TabItem, TabControlPanel, TabStrip (the
// clickable strip of tab headers, also home of the SelectedTabChangedEventHandler delegate) and
// TabStripTabChangedEventArgs. The panel attached to the selected tab (TabItem.AttachedControl) is shown, the others
// hidden. Written from the callers only.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TabStripTabChangedEventArgs : EventArgs
    {
        public TabStripTabChangedEventArgs(TabItem oldTab, TabItem newTab) { OldTab = oldTab; NewTab = newTab; }
        public TabItem OldTab { get; }
        public TabItem NewTab { get; }
    }

    public class TabItem
    {
        private string _text = "";
        private TabControlPanel _panel;
        internal TabControl Owner;

        public TabItem() { }
        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public string Text { get => _text; set { _text = value ?? ""; Owner?.Strip.Invalidate(); } }

        /// <summary>The panel shown while this tab is selected.</summary>
        public TabControlPanel AttachedControl
        {
            get => _panel;
            set { _panel = value; if (value != null && value.TabItem == null) value.TabItem = this; Owner?.UpdatePanels(); }
        }
        public override string ToString() => Text;
    }

    /// <summary>The content panel of one tab (a PanelEx).</summary>
    public class TabControlPanel : PanelEx
    {
        private TabItem _tab;
        public TabControlPanel() { Dock = DockStyle.Fill; Padding = new Padding(1); }
        public TabItem TabItem
        {
            get => _tab;
            set { _tab = value; if (value != null && value.AttachedControl == null) value.AttachedControl = this; }
        }
    }

    /// <summary>The tabs of a TabControl; adding or removing updates the control and its selection.</summary>
    public class TabsCollection : Collection<TabItem>
    {
        private readonly TabControl _owner;
        internal TabsCollection(TabControl owner) { _owner = owner; }
        protected override void InsertItem(int index, TabItem item) { base.InsertItem(index, item); _owner.OnTabAdded(item); }
        protected override void RemoveItem(int index) { var t = this[index]; base.RemoveItem(index); _owner.OnTabsRemoved(new[] { t }); }
        protected override void SetItem(int index, TabItem item)
        {
            var t = this[index]; base.SetItem(index, item); _owner.OnTabsRemoved(new[] { t }); _owner.OnTabAdded(item);
        }
        protected override void ClearItems() { var all = new TabItem[Count]; CopyTo(all, 0); base.ClearItems(); _owner.OnTabsRemoved(all); }
    }

    /// <summary>The strip of tab headers; a click on a header selects that tab. Arrows scroll when the tabs overflow.</summary>
    public class TabStrip : System.Windows.Forms.Control
    {
        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);

        internal TabControl Owner;
        private int _first;                    // index of the first header drawn (navigation box scrolling)
        private const int NavWidth = 36;

        public TabStrip()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Height = 23;
            TabStop = false;
        }

        private Font BoldFont => Owner?.SelectedTabFont ?? Font;

        /// <summary>Header rectangles from the first visible one; overflow says whether navigation arrows are needed.</summary>
        private List<KeyValuePair<TabItem, Rectangle>> Headers(out bool overflow)
        {
            var list = new List<KeyValuePair<TabItem, Rectangle>>();
            overflow = false;
            if (Owner == null) return list;
            var tabs = Owner.Tabs;
            int total = 0;
            var widths = new int[tabs.Count];
            for (int i = 0; i < tabs.Count; i++) { widths[i] = TextRenderer.MeasureText(tabs[i].Text, BoldFont).Width + 14; total += widths[i]; }
            overflow = total > Width - 2;
            if (!overflow) _first = 0;
            _first = Math.Max(0, Math.Min(_first, tabs.Count - 1));
            int x = 2, limit = overflow ? Width - NavWidth : Width;
            for (int i = _first; i < tabs.Count && x < limit; i++)
            {
                list.Add(new KeyValuePair<TabItem, Rectangle>(tabs[i], new Rectangle(x, 2, widths[i], Height - 2)));
                x += widths[i];
            }
            return list;
        }

        internal void EnsureVisible(TabItem tab)
        {
            if (Owner == null || tab == null) return;
            int idx = Owner.Tabs.IndexOf(tab);
            if (idx < _first) _first = idx;
            else
                for (int guard = 0; guard < 1000; guard++)
                {
                    var h = Headers(out bool of);
                    bool shown = h.Exists(p => p.Key == tab && p.Value.Right <= (of ? Width - NavWidth : Width));
                    if (shown || !of || _first >= idx) break;
                    _first++;
                }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            StylePainter.FillGradient(g, ClientRectangle, Color.FromArgb(227, 239, 255), Color.FromArgb(190, 216, 250), 90);
            Color border = Color.FromArgb(101, 147, 207);
            bool bottom = Owner != null && Owner.TabAlignment == eTabStripAlignment.Bottom;
            StylePainter.DrawSides(g, ClientRectangle, border, bottom ? eBorderSide.Top : eBorderSide.Bottom);
            var headers = Headers(out bool overflow);
            g.SetClip(new Rectangle(0, 0, overflow ? Width - NavWidth : Width, Height));
            foreach (var p in headers)
            {
                bool sel = p.Key == Owner.SelectedTab;
                var r = p.Value;
                if (bottom) r.Y = 0;
                if (sel) using (var b = new SolidBrush(Color.White)) g.FillRectangle(b, r);
                StylePainter.DrawSides(g, r, border, eBorderSide.Left | eBorderSide.Right | (bottom ? eBorderSide.Bottom : eBorderSide.Top));
                TextRenderer.DrawText(g, p.Key.Text, sel ? BoldFont : Font, r, sel ? Color.Black : Color.FromArgb(21, 66, 139),
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
            g.ResetClip();
            if (overflow)
            {
                int x = Width - NavWidth;
                TextRenderer.DrawText(g, "<", Font, new Rectangle(x, 0, NavWidth / 2, Height), Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                TextRenderer.DrawText(g, ">", Font, new Rectangle(x + NavWidth / 2, 0, NavWidth / 2, Height), Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (Owner == null || e.Button != MouseButtons.Left) return;
            var headers = Headers(out bool overflow);
            if (overflow && e.X >= Width - NavWidth)
            {
                if (e.X < Width - NavWidth / 2) { if (_first > 0) _first--; }
                else if (_first < Owner.Tabs.Count - 1) _first++;
                Invalidate();
                return;
            }
            foreach (var p in headers)
                if (e.X >= p.Value.Left && e.X < p.Value.Right) { Owner.SelectedTab = p.Key; return; }
        }
    }

    /// <summary>A tab control: a strip of headers plus the attached panel of the selected tab.</summary>
    public class TabControl : System.Windows.Forms.Control, ISupportInitialize
    {
        private readonly TabsCollection _tabs;
        private TabItem _selected;
        private eTabStripAlignment _alignment = eTabStripAlignment.Top;
        private Font _selectedTabFont;
        internal readonly TabStrip Strip;

        public TabControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
            _tabs = new TabsCollection(this);
            Strip = new TabStrip { Owner = this, Dock = DockStyle.Top };
            Controls.Add(Strip);
        }

        protected override Size DefaultSize => new Size(200, 100);

        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;

        public TabsCollection Tabs => _tabs;
        public bool CanReorderTabs { get; set; }
        public eTabCloseButtonPosition CloseButtonPosition { get; set; }
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public Font SelectedTabFont { get => _selectedTabFont ?? (_selectedTabFont = new Font(Font, FontStyle.Bold)); set { _selectedTabFont = value; Strip.Invalidate(); } }

        /// <summary>
        /// Bottom puts the header strip under the panels; the other values put it on top, because the callers size the
        /// tab panels as full-width panels under a 23-pixel strip (src/FrmWJZDJ.cs SetTabControlPanelStyle).
        /// </summary>
        public eTabStripAlignment TabAlignment
        {
            get => _alignment;
            set { _alignment = value; Strip.Dock = value == eTabStripAlignment.Bottom ? DockStyle.Bottom : DockStyle.Top; Strip.Invalidate(); }
        }

        /// <summary>The selected tab (null when there are none); setting it shows its panel and raises SelectedTabChanged.</summary>
        public TabItem SelectedTab
        {
            get => _selected;
            set
            {
                if (value != null && !_tabs.Contains(value)) return;
                if (value == _selected) return;
                var old = _selected;
                _selected = value;
                UpdatePanels();
                Strip.EnsureVisible(value);
                Strip.Invalidate();
                OnSelectedTabChanged(new TabStripTabChangedEventArgs(old, value));
            }
        }

        /// <summary>Index of the selected tab, -1 for none; an index out of range (e.g. set by a designer before tabs exist) is ignored.</summary>
        public int SelectedTabIndex
        {
            get => _selected == null ? -1 : _tabs.IndexOf(_selected);
            set { if (value == -1) SelectedTab = null; else if (value >= 0 && value < _tabs.Count) SelectedTab = _tabs[value]; }
        }

        protected virtual void OnSelectedTabChanged(TabStripTabChangedEventArgs e) => SelectedTabChanged?.Invoke(this, e);

        public void BeginInit() { }
        public void EndInit() { UpdatePanels(); }

        internal void OnTabAdded(TabItem tab)
        {
            tab.Owner = this;
            var p = tab.AttachedControl;
            if (p != null && !Controls.Contains(p)) Controls.Add(p);
            if (_selected == null) SelectedTab = tab; else UpdatePanels();
            Strip.Invalidate();
        }

        internal void OnTabsRemoved(TabItem[] removed)
        {
            foreach (var t in removed)
            {
                if (t == null) continue;
                t.Owner = null;
                if (t.AttachedControl != null && Controls.Contains(t.AttachedControl)) Controls.Remove(t.AttachedControl);
            }
            if (_selected != null && !_tabs.Contains(_selected)) SelectedTab = _tabs.Count > 0 ? _tabs[0] : null;
            Strip.Invalidate();
        }

        /// <summary>Shows the panel of the selected tab and hides every other tab panel.</summary>
        internal void UpdatePanels()
        {
            var shown = _selected?.AttachedControl;
            foreach (System.Windows.Forms.Control c in Controls)
                if (c is TabControlPanel) c.Visible = c == shown;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == Strip) return;
            // Docking runs from the last child to the first: the strip stays last so it takes its edge before the panels fill the rest.
            Controls.SetChildIndex(Strip, Controls.Count - 1);
            if (e.Control is TabControlPanel) e.Control.Visible = _selected != null && e.Control == _selected.AttachedControl;
        }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); Strip.Font = Font; }
    }
}

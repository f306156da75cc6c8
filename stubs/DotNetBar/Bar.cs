// Stand-in for DevComponents.DotNetBar (commercial UI library): Bar and its items (BaseItem, ButtonItem, LabelItem).
// A Bar lays its items out left to right as real WinForms Buttons and Labels, kept in sync with the items.
// Written from the callers only.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>An item of a Bar. Changing Text/Visible/Enabled/Image updates the Bar at once.</summary>
    public abstract class BaseItem
    {
        private string _text = "";
        private bool _visible = true, _enabled = true;
        internal Bar Owner;
        internal System.Windows.Forms.Control View;

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public AccessibleRole AccessibleRole { get; set; }
        /// <summary>
        /// ItemAlignment is stored but never read by Bar.OnLayout, so every item is packed from the
        /// left. In DotNetBar, Far-aligned items sit at the right end of the bar.
        /// </summary>
        public eItemAlignment ItemAlignment { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public string Text { get => _text; set { _text = value ?? ""; Changed(); } }
        public bool Visible { get => _visible; set { _visible = value; Changed(); } }
        public bool Enabled { get => _enabled; set { _enabled = value; Changed(); } }

        internal void Changed() { if (Owner != null) Owner.SyncItem(this); }
        internal abstract System.Windows.Forms.Control CreateView();
        internal virtual void UpdateView(System.Windows.Forms.Control v)
        {
            v.Text = Text;
            v.Visible = Visible;
            v.Enabled = Enabled;
        }
        public override string ToString() => Text;
    }

    /// <summary>A clickable button of a Bar, shown as a flat WinForms Button with image and text.</summary>
    public class ButtonItem : BaseItem
    {
        private System.Drawing.Image _image;
        public ButtonItem() { }
        public ButtonItem(string name, string text) { Name = name; Text = text; }

        public System.Drawing.Image Image { get => _image; set { _image = value; Changed(); } }
        /// <summary>
        /// The style, color, popup and menu settings below are only stored. The button always looks
        /// like a flat WinForms Button, and no popup or submenu is ever shown.
        /// </summary>
        public eButtonStyle ButtonStyle { get; set; }
        public eButtonColor ColorTable { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public eButtonImageListSelection ImageListSizeSelection { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
        public ePersonalizedMenus PersonalizedMenus { get; set; }
        public ePopupAnimation PopupAnimation { get; set; }
        public ePopupSide PopupSide { get; set; }
        public ePopupType PopupType { get; set; }

        public event EventHandler Click;

        /// <summary>Raises Click as if the user clicked the button.</summary>
        public void RaiseClick() { if (Enabled) Click?.Invoke(this, EventArgs.Empty); }

        internal override System.Windows.Forms.Control CreateView()
        {
            var b = new Button
            {
                FlatStyle = FlatStyle.Flat,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                TextImageRelation = TextImageRelation.ImageBeforeText,
                ImageAlign = ContentAlignment.MiddleLeft,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = Color.Transparent,
                Margin = Padding.Empty,
                Padding = new Padding(2, 0, 2, 0),
                TabStop = false,
                Name = Name,
            };
            b.FlatAppearance.BorderSize = 0;
            b.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 231, 162);
            b.FlatAppearance.MouseDownBackColor = Color.FromArgb(251, 200, 110);
            b.Click += (s, e) => RaiseClick();
            return b;
        }

        internal override void UpdateView(System.Windows.Forms.Control v)
        {
            base.UpdateView(v);
            var b = (Button)v;
            b.Image = Image;
            b.TextImageRelation = ImagePosition == eImagePosition.Top ? TextImageRelation.ImageAboveText
                : ImagePosition == eImagePosition.Right ? TextImageRelation.TextBeforeImage
                : ImagePosition == eImagePosition.Bottom ? TextImageRelation.TextAboveImage : TextImageRelation.ImageBeforeText;
        }
    }

    /// <summary>A text label of a Bar, shown as a WinForms Label.</summary>
    public class LabelItem : BaseItem
    {
        public LabelItem() { }
        public LabelItem(string name, string text) { Name = name; Text = text; }

        public eBorderSide BorderSide { get; set; }
        /// <summary>
        /// BorderType only switches between no border and a single line. BorderSide, TextAlignment
        /// and TextOrientation are ignored, whereas DotNetBar's LabelItem draws the border type on
        /// the chosen sides and aligns or rotates its text.
        /// </summary>
        public eBorderType BorderType { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public StringAlignment TextLineAlignment { get; set; } = StringAlignment.Center;
        public eOrientation TextOrientation { get; set; }

        internal override System.Windows.Forms.Control CreateView()
            => new System.Windows.Forms.Label { AutoSize = true, BackColor = Color.Transparent, Margin = Padding.Empty, Padding = new Padding(3, 0, 3, 0), Name = Name };

        internal override void UpdateView(System.Windows.Forms.Control v)
        {
            base.UpdateView(v);
            ((System.Windows.Forms.Label)v).BorderStyle = BorderType == eBorderType.None ? BorderStyle.None : BorderStyle.FixedSingle;
        }
    }

    /// <summary>The items of a Bar; adding, removing or replacing an item updates the Bar.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly Bar _owner;
        internal SubItemsCollection(Bar owner) { _owner = owner; }

        public void AddRange(BaseItem[] items) { foreach (var i in items) Add(i); }

        public BaseItem this[string name]
        {
            get { foreach (var i in this) if (i.Name == name) return i; return null; }
        }

        protected override void InsertItem(int index, BaseItem item) { base.InsertItem(index, item); _owner.Attach(item); }
        protected override void SetItem(int index, BaseItem item) { _owner.Detach(this[index]); base.SetItem(index, item); _owner.Attach(item); }
        protected override void RemoveItem(int index) { var i = this[index]; base.RemoveItem(index); _owner.Detach(i); }
        protected override void ClearItems() { var all = new BaseItem[Count]; CopyTo(all, 0); base.ClearItems(); foreach (var i in all) _owner.Detach(i); }
    }

    /// <summary>A tool/menu bar: its items laid out left to right as clickable buttons and labels.</summary>
    public class Bar : System.Windows.Forms.Control, ISupportInitialize
    {
        private readonly SubItemsCollection _items;
        private bool _initializing;

        public Bar()
        {
            _items = new SubItemsCollection(this);
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer
                     | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.FromArgb(221, 236, 254);
            TabStop = false;
        }

        protected override Size DefaultSize => new Size(200, 25);

        public SubItemsCollection Items => _items;
        /// <summary>
        /// The appearance and docking properties below are stored only. Painting always uses one
        /// fixed blue gradient, and layout never reads them.
        /// </summary>
        public bool AntiAlias { get; set; }
        public eBackgroundImagePosition BackgroundImagePosition { get; set; }
        public eBarType BarType { get; set; }
        public eBorderType DockedBorderStyle { get; set; }
        public eOrientation DockOrientation { get; set; }
        public eDockSide DockSide { get; set; }
        public eTabStripAlignment DockTabAlignment { get; set; }
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public eBarImageSize ImageSize { get; set; }
        public eLayoutType LayoutType { get; set; }
        public ePopupAnimation PopupAnimation { get; set; }
        public eRenderMode RenderMode { get; set; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public void BeginInit() { _initializing = true; }
        public void EndInit() { _initializing = false; RecalcLayout(); }

        /// <summary>Re-reads every item and lays the bar out again.</summary>
        public void RecalcLayout() { foreach (var i in _items) SyncItem(i); PerformLayout(); Invalidate(); }

        internal void Attach(BaseItem item)
        {
            if (item.Owner != null && item.Owner != this) item.Owner.Items.Remove(item);
            item.Owner = this;
            if (item.View == null) item.View = item.CreateView();
            Controls.Add(item.View);
            Controls.SetChildIndex(item.View, _items.IndexOf(item));
            SyncItem(item);
        }

        internal void Detach(BaseItem item)
        {
            if (item == null || item.Owner != this) return;
            item.Owner = null;
            if (item.View != null) Controls.Remove(item.View);
        }

        internal void SyncItem(BaseItem item)
        {
            if (item.View == null) return;
            item.UpdateView(item.View);
            if (!_initializing) PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (_initializing) return;
            int x = GrabHandleStyle == eGrabHandleStyle.None ? 2 : 8, need = 0;
            foreach (var item in _items)
            {
                var v = item.View;
                if (v == null || !item.Visible) continue;
                Size s = v.GetPreferredSize(Size.Empty);
                s.Height = Math.Max(s.Height, 22);
                need = Math.Max(need, s.Height + 4);
                v.SetBounds(x, Math.Max(0, (Height - s.Height) / 2), s.Width, s.Height);
                x += s.Width + 2;
            }
            // A docked bar grows to fit its tallest item (large images), never shrinks below its designed height.
            if (need > Height && (Dock == DockStyle.Top || Dock == DockStyle.Bottom)) Height = need;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var r = ClientRectangle;
            StylePainter.FillGradient(e.Graphics, r, Color.FromArgb(227, 239, 255), Color.FromArgb(190, 216, 250), 90);
            StylePainter.DrawSides(e.Graphics, r, Color.FromArgb(101, 147, 207), eBorderSide.Bottom);
            if (GrabHandleStyle != eGrabHandleStyle.None)
                using (var b = new SolidBrush(Color.FromArgb(101, 147, 207)))
                    for (int y = 4; y < Height - 4; y += 4) e.Graphics.FillRectangle(b, 3, y, 2, 2);
        }
    }
}

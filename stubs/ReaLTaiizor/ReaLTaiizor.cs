// Stand-in for the two ReaLTaiizor controls that Form1 uses (NuGet does not serve ReaLTaiizor
// here): a track bar and a list box, with only the members that Form1 and its designer file use.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ReaLTaiizor.Enum.Metro
{
    public enum Style
    {
        Light
    }
}

namespace ReaLTaiizor.Controls
{
    /// <summary>
    /// A track bar: pressing and dragging moves Value to the pointer, and every set of Value,
    /// from code or from the mouse, raises OnValueChange.
    /// </summary>
    public class HopeTrackBar : Control
    {
        private int value;

        public HopeTrackBar()
        {
            DoubleBuffered = true;
        }

        public event Action OnValueChange;

        public int MinValue { get; set; }
        public int MaxValue { get; set; }
        /// <summary>
        /// AlwaysValueVisible, ShowValue and the balloon, head-border, theme and unknown colours
        /// are only stored in this stub, and OnPaint draws just the bar, the filled part and the
        /// head, whereas ReaLTaiizor's HopeTrackBar can also draw a value balloon.
        /// </summary>
        public bool AlwaysValueVisible { get; set; }
        public bool ShowValue { get; set; }
        public Color BallonArrowColor { get; set; }
        public Color BallonColor { get; set; }
        public Color BarColor { get; set; }
        public Color BaseColor { get; set; }
        public Color FillBarColor { get; set; }
        public Color HeadBorderColor { get; set; }
        public Color HeadColor { get; set; }
        public Color ThemeColor { get; set; }
        public Color UnknownColor { get; set; }

        public int Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Invalidate();
                OnValueChange?.Invoke();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            MoveTo(e.X);
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) MoveTo(e.X);
            base.OnMouseMove(e);
        }

        private void MoveTo(int x)
        {
            int range = MaxValue - MinValue;
            Value = MinValue + Math.Max(0, Math.Min(range, (int)Math.Round((double)x / Width * range)));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BaseColor);
            int head = Height - 2, top = Height / 2 - 2;
            int range = Math.Max(1, MaxValue - MinValue);
            int fill = (Width - head) * Math.Max(0, Math.Min(range, Value - MinValue)) / range;
            using (var bar = new SolidBrush(BarColor)) e.Graphics.FillRectangle(bar, 0, top, Width, 4);
            using (var filled = new SolidBrush(FillBarColor)) e.Graphics.FillRectangle(filled, 0, top, fill + head / 2, 4);
            using (var headBrush = new SolidBrush(HeadColor)) e.Graphics.FillEllipse(headBrush, fill, 0, head, head);
            using (var border = new Pen(HeadBorderColor)) e.Graphics.DrawEllipse(border, fill, 0, head, head);
        }
    }

    /// <summary>
    /// A list box that raises SelectedIndexChanged only when the user picks an item with the
    /// mouse, not when code sets SelectedIndex.
    /// </summary>
    public class MetroListBox : ListBox
    {
        public delegate void SelectedIndexChangedEventHandler(object sender);

        private bool picking;

        public MetroListBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            IntegralHeight = false;
        }

        public new event SelectedIndexChangedEventHandler SelectedIndexChanged;

        public Color BorderColor { get; set; }
        public Color DisabledBackColor { get; set; }
        public Color DisabledForeColor { get; set; }
        public Color HoveredItemBackColor { get; set; }
        public Color HoveredItemColor { get; set; }
        public Color SelectedItemBackColor { get; set; }
        public Color SelectedItemColor { get; set; }
        public bool IsDerivedStyle { get; set; }
        public bool MultiSelect { get; set; }
        public bool ShowScrollBar { get; set; }
        public string SelectedText { get; set; }
        public Enum.Metro.Style Style { get; set; }
        /// <summary>
        /// Style, StyleManager and the theme names are only stored in this stub, and OnDrawItem
        /// uses neither the hovered colours nor any theme, unlike ReaLTaiizor's MetroListBox, which
        /// colours itself from its style.
        /// </summary>
        public object StyleManager { get; set; }
        public string ThemeAuthor { get; set; }
        public string ThemeName { get; set; }

        public bool ShowBorder
        {
            get { return BorderStyle != BorderStyle.None; }
            set { BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.None; }
        }

        // Mono's ListBox selects on the press and reports the change on the release.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            picking = true;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            picking = false;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (picking) SelectedIndexChanged?.Invoke(this);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            bool selected = (e.State & DrawItemState.Selected) != 0;
            using (var back = new SolidBrush(selected ? SelectedItemBackColor : BackColor))
                e.Graphics.FillRectangle(back, e.Bounds);
            TextRenderer.DrawText(e.Graphics, Items[e.Index].ToString(), Font, e.Bounds,
                selected ? SelectedItemColor : ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}

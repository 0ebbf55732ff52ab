namespace CalroZo.Trove
{
    /// <summary>
    /// One checkbox of the filter sidebar: its label, the kind of filter and the value the search
    /// request takes for it.
    /// </summary>
    public class FilterItem
    {
        public FilterItem(string text, FilterType filterType) : this(text, filterType, null)
        {
        }

        public FilterItem(string text, FilterType filterType, object value)
        {
            Text = text;
            FilterType = filterType;
            Value = value;
        }

        public string Text { get; }
        public FilterType FilterType { get; }
        public object Value { get; }

        public override string ToString() => Text;
    }

    /// <summary>A panel that scrolls vertically only; content wider than it never adds a horizontal bar.</summary>
    public class VerticalScrollPanel : Panel
    {
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (HorizontalScroll.Visible)
            {
                HorizontalScroll.Maximum = 0;
                HorizontalScroll.Visible = false;
                AutoScroll = false;
                AutoScroll = true;
            }
        }
    }
}

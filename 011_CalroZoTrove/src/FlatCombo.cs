/*
 * Draws a one-pixel border and a button separator over a combo box after Windows has painted it,
 * using BorderColor, and repaints whenever that color changes.
 */
using System.ComponentModel;

namespace CalroZo.Trove;

public class FlatCombo : ComboBox
{
    const int WM_PAINT = 0xF;

    private int buttonWidth = SystemInformation.HorizontalScrollBarArrowWidth;

    Color borderColor = Color.Transparent;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Color BorderColor
    {
        get { return borderColor; }
        set
        {
            borderColor = value;
            Invalidate();
        }
    }

    protected override void WndProc(ref Message m)
    {
        base.WndProc(ref m);
        // Drawing after base.WndProc puts these lines on top of the native painting; the Simple
        // style is skipped.
        if (m.Msg == WM_PAINT && DropDownStyle != ComboBoxStyle.Simple)
        {
            using (var g = Graphics.FromHwnd(Handle))
                using (var pen = new Pen(BorderColor))
                {
                    int offset = FlatStyle == FlatStyle.Flat ? 1 : 0; // Space between edit and button
                    // Width - 1 and Height - 1 keep the outline's right and bottom edges inside
                    // the control.
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                    // For example, Width 120, buttonWidth 17 and Flat style put the separator at x
                    // = 102.
                    g.DrawLine(pen, Width - buttonWidth - offset, 0, Width - buttonWidth - offset, Height);
                }
        }
    }
}

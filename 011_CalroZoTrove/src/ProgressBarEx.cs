using System.Drawing;

namespace CalroZo.Trove;

// https://stackoverflow.com/questions/778678/how-to-change-the-color-of-progressbar-in-c-sharp
// Recolors progress bars using the control's background and foreground colors
class ProgressBarEx : ProgressBar
{
    public ProgressBarEx()
    {
        this.SetStyle(ControlStyles.UserPaint, true);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        // Use Background and Foreground colors
        using SolidBrush backBrush = new SolidBrush(this.BackColor);
        e.Graphics.FillRectangle(backBrush, 0, 0, this.Width, this.Height);
        Rectangle rec = new Rectangle(0, 0, this.Width, this.Height);

        // Work out percentage of completness
        double scaleFactor = ((double)Value - Minimum) / ((double)Maximum - Minimum);
        rec.Width = (int)(rec.Width * scaleFactor - 4);
        rec.Height = rec.Height - 4;

        // Draw colour of progress section using UI foreground color
        using SolidBrush foreBrush = new SolidBrush(this.ForeColor);
        e.Graphics.FillRectangle(foreBrush, 2, 2, rec.Width, rec.Height);
    }
}

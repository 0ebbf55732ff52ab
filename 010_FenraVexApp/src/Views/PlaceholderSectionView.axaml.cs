/*
 * Avalonia user control whose content comes entirely from its paired XAML markup.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace FenraVex.App.Views;

public partial class PlaceholderSectionView : UserControl
{
    public PlaceholderSectionView()
    {
        // Loads that markup; skipping it leaves the control empty.
        InitializeComponent();
    }
}

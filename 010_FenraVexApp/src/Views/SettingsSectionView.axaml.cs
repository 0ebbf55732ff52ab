using Avalonia.Controls;

namespace FenraVex.App.Views;

/// <summary>
/// Settings workspace section.
/// </summary>
public partial class SettingsSectionView : UserControl
{
    public SettingsSectionView()
    {
        InitializeComponent();
    }
}

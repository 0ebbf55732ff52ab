/*
 * Code-behind for an Avalonia user control that builds itself from its paired XAML markup.
 */
using Avalonia.Controls;

namespace FenraVex.App.Views;

public partial class InstallationSectionView : UserControl
{
    public InstallationSectionView()
    {
        InitializeComponent();
    }
}

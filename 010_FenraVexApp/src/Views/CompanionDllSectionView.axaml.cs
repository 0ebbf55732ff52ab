/*
 * Code-behind that only loads the matching XAML layout and its bindings.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace FenraVex.App.Views;

public partial class CompanionDllSectionView : UserControl
{
    /// <summary>
    /// Without this call the control renders nothing.
    /// </summary>
    public CompanionDllSectionView() => this.InitializeComponent();
}

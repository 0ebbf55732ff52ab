using Avalonia.Controls;

namespace FenraVex.App.Views;

public partial class McpClientsSectionView : UserControl
{
    public McpClientsSectionView() => InitializeComponent();
}

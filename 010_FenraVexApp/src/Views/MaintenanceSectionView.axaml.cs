using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Markup.Xaml.Styling;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using Avalonia.Styling;
using FenraVex.App.ViewModels;
using FenraVex.App.Views;
namespace FenraVex.App.Views{
    /// <summary>
    /// The in-app view of the update channel, on-demand log collection and the machine identity.
    /// </summary>
    public partial class MaintenanceSectionView : UserControl {
        public MaintenanceSectionView() {
            InitializeComponent();
        }
    }
}

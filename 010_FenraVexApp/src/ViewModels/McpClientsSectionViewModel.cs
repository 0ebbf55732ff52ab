/*
 * Builds the AI-assistant section's list of client rows, one McpClientRowViewModel per adapter,
 * each sharing the same McpServerLocator. The constructor fills Clients through Refresh, and the
 * generated RefreshCommand runs that same method again to rebuild the whole list from the stored
 * adapters.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;


namespace FenraVex.App.ViewModels;

/// <summary>
/// The "AI Assistants" sidebar section: one row per known AI client adapter, with the supported
/// clients listed ahead of the rest.
/// </summary>
public sealed partial class McpClientsSectionViewModel : SectionViewModel
{
    private readonly List<IMcpConfigManager> _adapters;
    private readonly IRunnerLocator _locator;

    public ObservableCollection<McpClientRowViewModel> Clients { get; } = new();

    public McpClientsSectionViewModel(IEnumerable<IMcpConfigManager> adapters, IRunnerLocator locator)
    {
        // The adapters are copied once, so every later refresh walks this list and never
        // re-enumerates the sequence that was passed in.
        _adapters = [.. adapters];
        _locator = locator;
        Refresh();
    }

    public override string Title => "AI Assistants";

    [RelayCommand]
    private void Refresh()
    {
        Clients.Clear();
        foreach (var adapter in SupportedFirst(_adapters))
            Clients.Add(new McpClientRowViewModel(adapter, _locator));
    }

    /// <summary>
    /// Supported adapters are yielded as they are met, and the others are held back and yielded
    /// afterwards, so order within each group is kept; for example, unsupported A followed by
    /// supported B and C gives B, C, A.
    /// </summary>
    private static IEnumerable<IMcpConfigManager> SupportedFirst(List<IMcpConfigManager> adapters)
    {
        var supported = new List<IMcpConfigManager>();
        foreach (var a in adapters)
        {
            if (a.IsSupported) yield return a;
            else supported.Add(a);
        }
        foreach (var a in supported) yield return a;
    }
}

/*
 * Groups the basic installation section and the companion DLL section under one Installation
 * entry; the main window finds this section by type to reach its CompanionDll part.
 */
namespace FenraVex.App.ViewModels;

public sealed class InstallationSectionViewModel : SectionViewModel
{
    public InstallationSectionViewModel(
        InGameSectionViewModel inGame,
        CompanionDllSectionViewModel companionDll)
    {
        InGame = inGame;
        CompanionDll = companionDll;
    }

    public override string Title => "Installation";

    public InGameSectionViewModel InGame { get; }

    public CompanionDllSectionViewModel CompanionDll { get; }
}

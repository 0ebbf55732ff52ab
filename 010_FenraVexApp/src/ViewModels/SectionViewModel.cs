/*
 * Common base for sections, each supplying the title it is shown under.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace FenraVex.App.ViewModels
{
    public abstract class SectionViewModel : ObservableObject
    {
        public abstract string Title { get; }
    }
}

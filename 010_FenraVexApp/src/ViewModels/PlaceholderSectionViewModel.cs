/*
 * A section that shows only a title and a description, both fixed when it is constructed.
 */
namespace FenraVex.App.ViewModels;

public sealed class PlaceholderSectionViewModel : SectionViewModel
{
    public PlaceholderSectionViewModel(string title, string description)
    {
        Title = title;
        Description = description;
    }

    public override string Title { get; }

    public string Description { get; }
}

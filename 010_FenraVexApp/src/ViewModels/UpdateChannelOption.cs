/*
 * Immutable pair of a display label and the id of an update channel choice.
 */
namespace FenraVex.App.ViewModels
{
    public sealed class UpdateChannelOption
    {
        public UpdateChannelOption(string label, string id)
        {
            Label = label;
            Id = id;
        }

        public string Label { get; }

        public string Id { get; }
    }
}

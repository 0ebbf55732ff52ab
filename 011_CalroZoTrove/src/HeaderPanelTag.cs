namespace CalroZo.Trove;

/// <summary>
/// Tag stored on header Panel so the click handler can toggle the section.
/// </summary>
internal class HeaderPanelTag
{
    public Panel SectionPanel { get; set; }
    public Label ExpandIcon { get; set; }
    public bool IsExpanded { get; set; }

    public HeaderPanelTag(Panel sectionPanel, Label expandIcon, bool isExpanded)
    {
        SectionPanel = sectionPanel;
        ExpandIcon = expandIcon;
        IsExpanded = isExpanded;
    }
}

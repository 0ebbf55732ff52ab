namespace CalroZo.Sdk.Ddo;

using CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// One block of the quest experience report.
/// </summary>
public interface IExperienceModifier
{
    /// <summary>
    /// Kind says whether Percent or Amount carries the value, and the other stays null.
    /// </summary>
    ExperienceModifierKind Kind { get; }
    string Name { get; }
    double? Percent { get; }
    int? Amount { get; }
    ExperienceType ExperienceType { get; }
}

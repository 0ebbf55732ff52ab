/*
 * Holds mutable record types passed across the SDK interfaces: effects, experience awards and
 * modifiers, explorer discoveries, inventory capacity and level-up data. Each one exposes
 * read-only properties backed by private fields, and separate Set methods are the only way to
 * change them. EffectExpress works out most of its values on demand from an attached property
 * collection, so those values are null until SetPropertyCollection supplies one. The Clone methods
 * build a new instance and copy fields through the same setters.
 */
namespace 죛;

/// <summary>
/// Only EffectDid and CreatedDateTime are stored directly. Every other member reads through the
/// property collection on each access, so replacing the collection changes all of them at once.
/// </summary>
internal class EffectExpress : CalroZo.Sdk.Ddo.IEffectExpress
{
    public CalroZo.Sdk.Properties.IPropertyCollection? GetPropertyCollection() => _propertyCollection;
    public void SetPropertyCollection(CalroZo.Sdk.Properties.IPropertyCollection? value) => _propertyCollection = value;
    public int EffectDid => _effectDid;
    public void SetEffectDid(int value) => _effectDid = value;
    public System.DateTime CreatedDateTime => _createdDateTime;
    public void SetCreatedDateTime(System.DateTime value) => _createdDateTime = value;
    /// <summary>
    /// Builds a new list on every access, so changing the result leaves the collection untouched.
    /// The result is null when no collection is set or the collection has no properties.
    /// </summary>
    public System.Collections.Generic.List<CalroZo.Sdk.Properties.IProperty>? Properties => GetPropertyCollection()?.Properties?.ToList();

    private CalroZo.Sdk.Properties.IPropertyCollection? _propertyCollection;
    private int _effectDid;
    /// <summary>
    /// Stamped in UTC at construction, so an effect has a creation time even if SetCreatedDateTime
    /// is never called.
    /// </summary>
    private System.DateTime _createdDateTime = System.DateTime.UtcNow;

    /// <summary>
    /// Each value is looked up by a fixed numeric property id. A missing collection gives null
    /// through the null-conditional call.
    /// </summary>
    public int? EffectId => GetPropertyCollection()?.GetInt32PropertyValue(268437774);
    public int? StackSize => GetPropertyCollection()?.GetInt32PropertyValue(268457189);
    public float? Duration => GetPropertyCollection()?.GetFloatPropertyValue(268437767);
    public int? AblativeReduction => GetPropertyCollection()?.GetInt32PropertyValue(268447212);
    public int? AblativeResistance => GetPropertyCollection()?.GetInt32PropertyValue(268447210);
    public double? ApplicationTimestamp => GetPropertyCollection()?.GetDoublePropertyValue(268437786);
}

internal sealed class ExperienceAward : CalroZo.Sdk.Ddo.IExperienceAward
{
    public string? Name => _name;
    public void SetName(string? value) => _name = value;
    public ExperienceAward Clone()
    {
        // Copies every stored field, including IsFinished. IsRepeat needs no copy because it is
        // worked out from RepeatPenalty.
        ExperienceAward copy = new(); copy.SetName(Name); copy.SetXp(Xp); copy.SetRepeatPenalty(RepeatPenalty); copy.SetIsFinished(IsFinished); return copy;
    }
    public int? Xp => _xp;
    public void SetXp(int? value) => _xp = value;
    public string? RepeatPenalty => _repeatPenalty;
    public void SetRepeatPenalty(string? value) => _repeatPenalty = value;
    /// <summary>
    /// An empty string counts as no penalty, the same as null.
    /// </summary>
    public bool IsRepeat => !string.IsNullOrEmpty(RepeatPenalty);
    public bool IsFinished => _isFinished;
    public void SetIsFinished(bool value) => _isFinished = value;

    private string? _name;
    private int? _xp;
    private string? _repeatPenalty;
    /// <summary>
    /// Defaults to true, so a new award counts as finished unless SetIsFinished(false) is called.
    /// </summary>
    private bool _isFinished = true;
}
internal sealed class ExperienceModifier : CalroZo.Sdk.Ddo.IExperienceModifier
{
    public CalroZo.Sdk.Ddo.Enums.ExperienceModifierKind Kind => _kind;
    public void SetKind(CalroZo.Sdk.Ddo.Enums.ExperienceModifierKind value) => _kind = value;
    public string? Name => _name;
    public void SetName(string? value) => _name = value;
    public double? Percent => _percent;
    public void SetPercent(double? value) => _percent = value;
    public int? Amount => _amount;
    public void SetAmount(int? value) => _amount = value;
    public ExperienceModifier Clone()
    {
        // Copies all five fields. Any new field must also be copied here, or clones will lose it.
        ExperienceModifier copy = new(); copy.SetKind(Kind); copy.SetName(Name); copy.SetPercent(Percent); copy.SetAmount(Amount); copy.SetExperienceType(ExperienceType); return copy;
    }
    public CalroZo.Sdk.Ddo.Enums.ExperienceType ExperienceType => _experienceType;
    public void SetExperienceType(CalroZo.Sdk.Ddo.Enums.ExperienceType value) => _experienceType = value;

    private CalroZo.Sdk.Ddo.Enums.ExperienceModifierKind _kind;
    private string? _name;
    private double? _percent;
    private int? _amount;
    private CalroZo.Sdk.Ddo.Enums.ExperienceType _experienceType;
}

internal class ExplorerDiscovery : CalroZo.Sdk.Ddo.IExplorerDiscovery
{
    public uint QuestDid => _questDid;
    /// <summary>
    /// These setters are internal, unlike the public ones on the other records, so only this
    /// assembly can fill in a discovery.
    /// </summary>
    internal void SetQuestDid(uint value) => _questDid = value;
    public uint TriggerPropertyId => _triggerPropertyId;
    internal void SetTriggerPropertyId(uint value) => _triggerPropertyId = value;
    public string? ExplorerName => _explorerName;
    internal void SetExplorerName(string? value) => _explorerName = value;
    public CalroZo.Sdk.ILocation? Location => _location;
    internal void SetLocation(CalroZo.Sdk.ILocation? value) => _location = value;

    private uint _questDid;
    private uint _triggerPropertyId;
    private string? _explorerName;
    private CalroZo.Sdk.ILocation? _location;
}

internal class InventoryOptions : CalroZo.Sdk.Ddo.IInventoryOptions
{
    public uint MaxInventorySlots => _maxInventorySlots;
    public void SetMaxInventorySlots(uint value) => _maxInventorySlots = value;
    public uint CurrentUsedInventorySlots => _currentUsedInventorySlots;
    public void SetCurrentUsedInventorySlots(uint value) => _currentUsedInventorySlots = value;

    private uint _maxInventorySlots;
    private uint _currentUsedInventorySlots;
}

internal class LevelupData : CalroZo.Sdk.Ddo.ILevelupData, System.ICloneable
{
    public CalroZo.Sdk.Properties.IArrayProperty? Properties => _properties;
    public void SetProperties(CalroZo.Sdk.Properties.IArrayProperty? value) => _properties = value;
    public object? Clone()
    {
        // The cloned array passes through an 'as' cast, so a Clone result that is not an
        // IArrayProperty leaves the copy's Properties null.
        LevelupData copy = new(); copy.SetProperties(Properties?.Clone() as CalroZo.Sdk.Properties.IArrayProperty); return copy;
    }

    private CalroZo.Sdk.Properties.IArrayProperty? _properties;
}

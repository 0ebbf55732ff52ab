namespace CalroZo.Sdk;

/// <summary>
/// State of an entity.
/// </summary>
public enum EntityState
{
    /// <summary>
    /// Unknown state.
    /// </summary>
    Unknown = 0,

    /// <summary>
    /// Entity has just been created and has not loaded in yet.
    /// </summary>
    Construction,

    /// <summary>
    /// Entity is loaded and you may interact with this entity.
    /// </summary>
    Aware,

    /// <summary>
    /// Entity has been removed as it is no longer in view.
    /// </summary>
    Removed,

    // Names the host and plugins use for the loaded, interactable state.
    Active = Aware,
    Visible = Aware,
}

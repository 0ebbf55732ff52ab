namespace CalroZo.Sdk.Common;

/// <summary>
/// Types of layer modifiers.
/// </summary>
public enum LayerModifierType
{
    UVTranslate = 1,

    UVRotate = 2,

    UVScale = 3,

    UVTransform = 4,

    UVTransformSRT = 5
}

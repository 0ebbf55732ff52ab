namespace CalroZo.Sdk.Ddo;

/// <summary>
/// Arguments for <see cref="IDdoEventProvider.OnHotbarChange" />.<br/>
/// Immutable, so the built-in <see cref="ICloneable.Clone" /> returns a copy that
/// can never diverge from the original.
/// </summary>
public class HotbarChangeArgs(uint bar, uint slot) : ICloneable
{
	/// <summary>The bar number.</summary>
	public uint Bar { get; } = bar;

	/// <summary>The slot number.</summary>
	public uint Slot { get; } = slot;

	/// <inheritdoc />
	public object Clone() => new HotbarChangeArgs(Bar, Slot);
}

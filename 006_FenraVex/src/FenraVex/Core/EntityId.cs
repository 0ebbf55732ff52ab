namespace FenraVex.Core
{
	/// <summary>A game entity id; its top byte is the entity's kind (see EntityIdExtensions).</summary>
	internal readonly record struct EntityId(ulong Value);
}

using System.Linq;

namespace FenraVex.Core
{
	internal static class EntityIdExtensions
	{
		private static ulong[] knownKinds = new ulong[] { 0x8100000000000000UL, 0x0100000000000000UL };

		/// <summary>True when the top byte of the id is one of the known kinds.</summary>
		public static bool HasKnownKind(this EntityId id)
		{
			// Only the top byte is compared; the lower 56 bits are ignored.
			ulong kind = id.Value & 0xFF00000000000000UL;
			return knownKinds.Contains(kind);
		}
	}
}

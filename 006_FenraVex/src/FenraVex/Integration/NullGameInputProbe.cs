using FenraVex.Implementation;

namespace FenraVex.Integration
{
	/// <summary>A probe for hosts without game text input: never reports typing.</summary>
	internal sealed class NullGameInputProbe : IGameInputProbe
	{
		/// <summary>
		/// Always false, so game text input never vetoes hotkeys.
		/// </summary>
		public bool IsTextInputActive => false;
	}
}

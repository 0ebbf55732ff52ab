/*
 * The text slot GameWindowRecord holds at Name, Title and Description. No file of the project
 * shows its fields or its size and no code reads it, so it is declared empty.
 */
namespace FenraVex.Core
{
	/// <summary>A text slot inside a native window record.</summary>
	internal struct NativeText
	{
	}
}

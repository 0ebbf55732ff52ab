namespace CalroZo.Sdk.Ddo;

/// <summary>
/// The values are fixed wire codes: Pressed is 4 and Released is 5.
/// </summary>
public enum InputState : uint
{
    Pressed = 0x04,
    Released = 0x05,
    // Names the plugins use.
    KeyDown = Pressed,
    KeyUp = Released,
}

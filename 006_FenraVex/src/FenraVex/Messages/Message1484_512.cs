/*
 * Reads a uint and then an object from the reader inside 죗, and stores them behind public getters
 * with private setters.
 */
using 줅;
using 줐;
using 죗;

namespace FenraVex.Messages;

[global::줅.줒((ushort)1484, (ushort)512, 11127395226472911346uL, false, global::줅.죷.죮)]
internal sealed class Message1484_512 : 줁
{
    private uint number;

    private object data;

    public uint GetNumber()
    {
        return number;
    }

    private void SetNumber(uint value)
    {
        number = value;
    }

    public object GetData()
    {
        return data;
    }

    private void SetData(object value)
    {
        data = value;
    }

    public override void 죗(global::죗.줅 reader)
    {
        reader.awg(out uint readNumber);
        SetNumber(readNumber);
        // The object follows the uint, and swapping the two calls would put the values in the
        // wrong fields.
        SetData(global::죗.죑.줅(reader));
    }
}

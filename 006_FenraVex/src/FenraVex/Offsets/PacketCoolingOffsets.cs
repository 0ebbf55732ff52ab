/*
 * Declares packet classes that derive from 줐.줁 and carry a 줒 attribute holding two integers, a
 * 64-bit number, a flag and a 죷 value. Every class here with a true flag has an empty 죗 and uses
 * the same 64-bit number. The classes with a false flag read their properties in 죗. Two of the
 * classes also override 줅, where a field is stored only when awg reports success.
 */
namespace FenraVex.Offsets;

[global::줅.줒(2394, 62, 1469598103934665603UL, true, global::줅.죷.죮)]
internal sealed class Packet2394_62 : global::줐.줁
{
  public override void 죗(global::죗.줅 packet) { }
}

[global::줅.줒(2394, 65, 1469598103934665603UL, true, global::줅.죷.죗)]
internal sealed class Packet2394_65 : global::줐.줁
{
  public override void 죗(global::죗.줅 packet) { }
}

[global::줅.줒(2394, 35, 1469598103934665603UL, true, global::줅.죷.죗)]
internal sealed class Packet2394_35 : global::줐.줁
{
  public ulong LongValue1 { get; private set; }

  public uint Value1 { get; private set; }

  public uint Value2 { get; private set; }

  public ulong LongValue2 { get; private set; }

  /// <summary>
  /// Each awg call returns a bool, and the property is written only when it is true. On false the
  /// property keeps its earlier value, which is 0 on a new object, and the following reads still
  /// run. The fields are tried in the order ulong, uint, uint, ulong.
  /// </summary>
  public override void 줅(global::죗.줅 packet)
  {
    if (packet.awg(out ulong value0))
      LongValue1 = value0;
    if (packet.awg(out uint value1))
      Value1 = value1;
    if (packet.awg(out uint value2))
      Value2 = value2;
    if (packet.awg(out ulong value3))
      LongValue2 = value3;
  }

  public override void 죗(global::죗.줅 packet) { }
}

[global::줅.줒(2394, 24, 1469598103934665603UL, true, global::줅.죷.죮)]
internal sealed class Packet2394_24 : global::줐.줁
{
  public override void 죗(global::죗.줅 packet) { }
}

[global::줅.줒(2394, 27, 1469598103934665603UL, true, global::줅.죷.죮)]
internal sealed class Packet2394_27 : global::줐.줁
{
  public override void 죗(global::죗.줅 packet) { }
}

[global::줅.줒(2394, 16, 1469598103934665603UL, true, global::줅.죷.죮)]
internal sealed class Packet2394_16 : global::줐.줁
{
  public override void 죗(global::죗.줅 packet) { }
}

[global::줅.줒(2394, 23, 1469598103934665603UL, true, global::줅.죷.죮)]
internal sealed class Packet2394_23 : global::줐.줁
{
  public override void 죗(global::죗.줅 packet) { }
}

[global::줅.줒(2394, 31, 1469598103934665603UL, true, global::줅.죷.죮)]
internal sealed class Packet2394_31 : global::줐.줁
{
  public override void 죗(global::죗.줅 packet) { }
}

[global::줅.줒(2394, 6, 11109512984068162197UL, false, global::줅.죷.줅)]
internal sealed class Packet2394_6 : global::줐.줁
{
  public uint Value1 { get; private set; }

  public uint Value2 { get; private set; }

  public uint Value3 { get; private set; }

  public uint Value4 { get; private set; }

  public uint Value5 { get; private set; }

  public uint Value6 { get; private set; }

  public object Data { get; private set; }

  /// <summary>
  /// The bool from each awg call is discarded, so every property takes whatever awg leaves in its
  /// out variable, whether or not the read succeeded. The six uint reads come before the object
  /// returned by 죑.줅.
  /// </summary>
  public override void 죗(global::죗.줅 packet)
  {
    packet.awg(out uint value0);
    Value1 = value0;
    packet.awg(out uint value1);
    Value2 = value1;
    packet.awg(out uint value2);
    Value3 = value2;
    packet.awg(out uint value3);
    Value4 = value3;
    packet.awg(out uint value4);
    Value5 = value4;
    packet.awg(out uint value5);
    Value6 = value5;
    Data = global::죗.죑.줅(packet);
  }
}

[global::줅.줒(2394, 57, 12820169580793528065UL, false, global::줅.죷.줅)]
internal sealed class Packet2394_57 : global::줐.줁
{
  public uint Value1 { get; private set; }

  public uint Value2 { get; private set; }

  public object Data { get; private set; }

  /// <summary>
  /// Uses the same unchecked pattern as Packet2394_6, with two uint reads before the object. Its
  /// attribute has a different 64-bit number but the same 죷.줅 value.
  /// </summary>
  public override void 죗(global::죗.줅 packet)
  {
    packet.awg(out uint value0);
    Value1 = value0;
    packet.awg(out uint value1);
    Value2 = value1;
    Data = global::죗.죑.줅(packet);
  }
}

[global::줅.줒(2394, 12, 1469598103934665603UL, true, global::줅.죷.죗)]
internal sealed class Packet2394_12 : global::줐.줁
{
  public ulong LongValue1 { get; private set; }

  public uint Value { get; private set; }

  public ulong LongValue2 { get; private set; }

  /// <summary>
  /// Checked variant of Packet2394_35 with one uint instead of two between the ulong reads. Each
  /// property stays unchanged when its awg call returns false.
  /// </summary>
  public override void 줅(global::죗.줅 packet)
  {
    if (packet.awg(out ulong value0))
      LongValue1 = value0;
    if (packet.awg(out uint value1))
      Value = value1;
    if (packet.awg(out ulong value2))
      LongValue2 = value2;
  }

  public override void 죗(global::죗.줅 packet) { }
}

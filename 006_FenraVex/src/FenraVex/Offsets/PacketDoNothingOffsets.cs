/*
 * Declares more 줐.줁 packet classes under the 줒 attribute, with first numbers 939, 938 and 937.
 * Most of them override 죗 to fill private-set properties through awg calls and 죑.줅, and they
 * ignore each success flag. Among these classes, those with the same sequence of reads carry the
 * same 64-bit number in the attribute, as the six uint-then-ulong classes show. The classes with a
 * true flag leave 죗 empty, and Packet939_272 does its reading in 줅 instead.
 */
namespace FenraVex.Offsets;

[global::줅.줒(939, 265, 4953164456164915532UL, false, global::줅.죷.죮)]
internal sealed class Packet939_265 : global::줐.줁
{
  public uint Value { get; private set; }

  /// <summary>
  /// Reads one uint and ignores the bool result. Packet939_288 and Packet939_131 repeat this body
  /// and use the same 64-bit attribute number.
  /// </summary>
  public override void 죗(global::죗.줅 packet)
  {
    packet.awg(out uint value);
    Value = value;
  }
}

[global::줅.줒(939, 229, 11132174803519798438UL, false, global::줅.죷.죮)]
internal sealed class Packet939_229 : global::줐.줁
{
  public object Data { get; private set; }

  public ulong LongValue { get; private set; }

  public override void 죗(global::죗.줅 packet)
  {
    // The object from 죑.줅 is taken before the ulong, which is the reverse of the uint-first
    // classes below. Packet939_232 and Packet937_47 use this same order and attribute number.
    Data = global::죗.죑.줅(packet);
    packet.awg(out ulong value);
    LongValue = value;
  }
}

[global::줅.줒(939, 255, 4953171053234684798UL, false, global::줅.죷.죮)]
internal sealed class Packet939_255 : global::줐.줁
{
  public ulong LongValue { get; private set; }

  public override void 죗(global::죗.줅 packet)
  {
    // Reads a single ulong without checking the result. Packet939_172 repeats this body and uses
    // the same attribute number.
    packet.awg(out ulong value);
    LongValue = value;
  }
}

[global::줅.줒(939, 232, 11132174803519798438UL, false, global::줅.죷.죮)]
internal sealed class Packet939_232 : global::줐.줁
{
  public object Data { get; private set; }

  public ulong LongValue { get; private set; }

  public override void 죗(global::죗.줅 packet)
  {
    Data = global::죗.죑.줅(packet);
    packet.awg(out ulong value);
    LongValue = value;
  }
}

[global::줅.줒(939, 172, 4953171053234684798UL, false, global::줅.죷.죮)]
internal sealed class Packet939_172 : global::줐.줁
{
  public ulong LongValue { get; private set; }

  public override void 죗(global::죗.줅 packet)
  {
    packet.awg(out ulong value);
    LongValue = value;
  }
}

[global::줅.줒(939, 288, 4953164456164915532UL, false, global::줅.죷.죮)]
internal sealed class Packet939_288 : global::줐.줁
{
  public uint Value { get; private set; }

  public override void 죗(global::죗.줅 packet)
  {
    packet.awg(out uint value);
    Value = value;
  }
}

[global::줅.줒(939, 272, 1469598103934665603UL, true, global::줅.죷.죮)]
internal sealed class Packet939_272 : global::줐.줁
{
  public string Text { get; private set; }

  /// <summary>
  /// The as string cast yields null when 죑.줅 returns null or any object that is not a string, so
  /// Text can be null after this call. For this class, 죗 reads nothing.
  /// </summary>
  public override void 줅(global::죗.줅 packet) => Text = global::죗.죑.줅(packet) as string;

  public override void 죗(global::죗.줅 packet) { }
}

[global::줅.줒(939, 131, 4953164456164915532UL, false, global::줅.죷.죮)]
internal sealed class Packet939_131 : global::줐.줁
{
  public uint Value { get; private set; }

  public override void 죗(global::죗.줅 packet)
  {
    packet.awg(out uint value);
    Value = value;
  }
}

[global::줅.줒(939, 130, 11127394126961283135UL, false, global::줅.죷.죮)]
internal sealed class Packet939_130 : global::줐.줁
{
  public uint Value { get; private set; }

  public ulong LongValue { get; private set; }

  /// <summary>
  /// Reads a uint and then a ulong, and leaves both results unchecked. Five other classes in this
  /// file copy this body and the attribute's 64-bit number, and they differ only in the second
  /// integer.
  /// </summary>
  public override void 죗(global::죗.줅 packet)
  {
    packet.awg(out uint value0);
    Value = value0;
    packet.awg(out ulong value1);
    LongValue = value1;
  }
}

[global::줅.줒(939, 328, 11127394126961283135UL, false, global::줅.죷.죮)]
internal sealed class Packet939_328 : global::줐.줁
{
  public uint Value { get; private set; }

  public ulong LongValue { get; private set; }

  public override void 죗(global::죗.줅 packet)
  {
    packet.awg(out uint value0);
    Value = value0;
    packet.awg(out ulong value1);
    LongValue = value1;
  }
}

[global::줅.줒(939, 200, 11127394126961283135UL, false, global::줅.죷.죮)]
internal sealed class Packet939_200 : global::줐.줁
{
  public uint Value { get; private set; }

  public ulong LongValue { get; private set; }

  public override void 죗(global::죗.줅 packet)
  {
    packet.awg(out uint value0);
    Value = value0;
    packet.awg(out ulong value1);
    LongValue = value1;
  }
}

[global::줅.줒(939, 127, 11127394126961283135UL, false, global::줅.죷.죮)]
internal sealed class Packet939_127 : global::줐.줁
{
  public uint Value { get; private set; }

  public ulong LongValue { get; private set; }

  public override void 죗(global::죗.줅 packet)
  {
    packet.awg(out uint value0);
    Value = value0;
    packet.awg(out ulong value1);
    LongValue = value1;
  }
}

[global::줅.줒(939, 329, 11127394126961283135UL, false, global::줅.죷.죮)]
internal sealed class Packet939_329 : global::줐.줁
{
  public uint Value { get; private set; }

  public ulong LongValue { get; private set; }

  public override void 죗(global::죗.줅 packet)
  {
    packet.awg(out uint value0);
    Value = value0;
    packet.awg(out ulong value1);
    LongValue = value1;
  }
}

[global::줅.줒(939, 202, 11127394126961283135UL, false, global::줅.죷.죮)]
internal sealed class Packet939_202 : global::줐.줁
{
  public uint Value { get; private set; }

  public ulong LongValue { get; private set; }

  public override void 죗(global::죗.줅 packet)
  {
    packet.awg(out uint value0);
    Value = value0;
    packet.awg(out ulong value1);
    LongValue = value1;
  }
}

[global::줅.줒(939, 139, 12815385605700128129UL, false, global::줅.죷.죮)]
internal sealed class Packet939_139 : global::줐.줁
{
  public uint Value { get; private set; }

  public object Data { get; private set; }

  public ulong LongValue { get; private set; }

  public override void 죗(global::죗.줅 packet)
  {
    // Makes three reads in the order uint, object, ulong. Packet937_35 repeats this order with the
    // same attribute number, but its 죷 value is 줅 instead of 죮.
    packet.awg(out uint value0);
    Value = value0;
    Data = global::죗.죑.줅(packet);
    packet.awg(out ulong value1);
    LongValue = value1;
  }
}

[global::줅.줒(938, 11, 1469598103934665603UL, true, global::줅.죷.죮)]
internal sealed class Packet938_11 : global::줐.줁
{
  public override void 죗(global::죗.줅 packet) { }
}

[global::줅.줒(938, 4, 11132173704008170227UL, false, global::줅.죷.줅)]
internal sealed class Packet938_4 : global::줐.줁
{
  public object Data1 { get; private set; }

  public object Data2 { get; private set; }

  public override void 죗(global::죗.줅 packet)
  {
    // Calls 죑.줅 twice in a row, storing the first result in Data1 and the second in Data2. Unlike
    // the other object readers in this file, it reads no numeric field.
    Data1 = global::죗.죑.줅(packet);
    Data2 = global::죗.죑.줅(packet);
  }
}

[global::줅.줒(937, 47, 11132174803519798438UL, false, global::줅.죷.죮)]
internal sealed class Packet937_47 : global::줐.줁
{
  public object Data { get; private set; }

  public ulong LongValue { get; private set; }

  public override void 죗(global::죗.줅 packet)
  {
    Data = global::죗.죑.줅(packet);
    packet.awg(out ulong value);
    LongValue = value;
  }
}

[global::줅.줒(937, 35, 12815385605700128129UL, false, global::줅.죷.줅)]
internal sealed class Packet937_35 : global::줐.줁
{
  public uint Value { get; private set; }

  public object Data { get; private set; }

  public ulong LongValue { get; private set; }

  public override void 죗(global::죗.줅 packet)
  {
    packet.awg(out uint value);
    Value = value;
    Data = global::죗.죑.줅(packet);
    packet.awg(out ulong value0);
    LongValue = value0;
  }
}

/// <summary>
/// Like Packet938_11, this class has a true flag and a 죗 that reads nothing. Its 죷 value is 죗
/// rather than 죮.
/// </summary>
[global::줅.줒(937, 33, 1469598103934665603UL, true, global::줅.죷.죗)]
internal sealed class Packet937_33 : global::줐.줁
{
  public override void 죗(global::죗.줅 packet) { }
}

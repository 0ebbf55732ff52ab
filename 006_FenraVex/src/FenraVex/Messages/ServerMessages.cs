/*
 * Two message types derived from 줐.줁, each tagged with a 줅.줒 attribute. Their 죗 override fills the
 * private fields from a reader in a fixed sequence, and the public getters expose the results.
 */
namespace FenraVex.Messages;

[global::줅.줒(960, 21, 1223536377705510167UL, false, global::줅.죷.죮)]
internal sealed class ServerMessage21 : global::줐.줁 {
	/// <summary>
	/// These five values are untyped; each holds whatever 죗.죑.줅 returned for it.
	/// </summary>
	private object? value1;
	private object? value2;
	private object? value3;
	private object? value4;
	private object? value5;
	private uint uintValue;
	private ulong ulongValue;

	public object? GetValue1() => value1;

	/// <summary>
	/// The setters are private, so only 죗 writes the fields.
	/// </summary>
	private void SetValue1(object? value) => value1 = value;

	public object? GetValue2() => value2;

	private void SetValue2(object? value) => value2 = value;

	public object? GetValue3() => value3;

	private void SetValue3(object? value) => value3 = value;

	public object? GetValue4() => value4;

	private void SetValue4(object? value) => value4 = value;

	public object? GetValue5() => value5;

	private void SetValue5(object? value) => value5 = value;

	public uint GetUIntValue()
	{
		return uintValue;
	}

	private void SetUIntValue(uint value)
	{
		uintValue = value;
	}

	public ulong GetULongValue()
	{
		return ulongValue;
	}

	private void SetULongValue(ulong value)
	{
		ulongValue = value;
	}

	/// <summary>
	/// The order of these calls is the read order from the reader: five values through 죗.죑.줅, then
	/// a uint and a ulong through awg. Swapping any two calls would put data into the wrong fields.
	/// </summary>
	public override void 죗(global::죗.줅 reader)
	{
		SetValue1(global::죗.죑.줅(reader));
		SetValue2(global::죗.죑.줅(reader));
		SetValue3(global::죗.죑.줅(reader));
		SetValue4(global::죗.죑.줅(reader));
		SetValue5(global::죗.죑.줅(reader));
		uint readUInt;
		reader.awg(out readUInt);
		SetUIntValue(readUInt);
		ulong readULong;
		reader.awg(out readULong);
		SetULongValue(readULong);
	}
}

[global::줅.줒(960, 17, 11132173704008170227UL, false, global::줅.죷.죮)]
internal sealed class ServerMessage17 : global::줐.줁 {
	private object? value1;
	private object? value2;

	public object? GetValue1() => value1;

	private void SetValue1(object? value) => value1 = value;

	public object? GetValue2() => value2;

	private void SetValue2(object? value) => value2 = value;

	/// <summary>
	/// Reads two values the same way as the first class does, with no numeric fields after them.
	/// </summary>
	public override void 죗(global::죗.줅 reader)
	{
		SetValue1(global::죗.죑.줅(reader));
		SetValue2(global::죗.죑.줅(reader));
	}
}

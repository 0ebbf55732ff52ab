/*
 * Declares the record types for several message groups, each tagged by its attribute with group,
 * number and schema hash, and each filling its private fields inside its 죗 override. Control
 * always runs one way: a caller hands the shared reader to 죗, which pulls values in declaration
 * order, taking numbers through the awg overloads and nested values through global::죗.죑.줅, and the
 * public getters then return those fields. Types whose 죗 reads the same sequence of value kinds
 * carry the same hash, and every type whose 죗 reads nothing shares one hash and passes true as the
 * fourth attribute argument. No field is set anywhere but inside 죗, so until it runs every getter
 * returns zero or null.
 */
namespace 죑
{
	/// <summary>
	/// Reads a uint and then two nested values through separate calls, so 죗 returns the first
	/// nested value read and 죮 the second.
	/// </summary>
	[global::줅.줒(933, 139, 12815382307165243496UL, false, global::줅.죷.죮)]
	internal sealed class 줅 : global::줐.줁
	{
		private uint uintValue;

		private object firstObject;

		private object secondObject;

		public uint cat()
		{
			return this.uintValue;
		}

		/// <summary>
		/// Private, so only 죗 writes the field; calling 죗 again on the same instance overwrites
		/// whatever the earlier call stored.
		/// </summary>
		private void SetUintValue(uint value)
		{
			this.uintValue = value;
		}

		public object 죗()
		{
			return this.firstObject;
		}

		private void SetFirstObject(object value)
		{
			this.firstObject = value;
		}

		public object 죮()
		{
			return this.secondObject;
		}

		private void SetSecondObject(object value)
		{
			this.secondObject = value;
		}

		/// <summary>
		/// Order is part of the format: the reader is consumed front to back, so moving the uint
		/// after the nested reads would put every value into the wrong field. The awg overload that
		/// runs is chosen by the type of the out variable, so changing a local's type changes what
		/// is read.
		/// </summary>
		public override void 죗(global::죗.줅 reader)
		{
			reader.awg(out uint number);
			this.SetUintValue(number);
			this.SetFirstObject(global::죗.죑.줅(reader));
			this.SetSecondObject(global::죗.죑.줅(reader));
		}
	}


	/// <summary>
	/// Holds a single nested value and shares its schema hash with 죮, 죣 and 죂, whose 죗 reads the
	/// same single nested value.
	/// </summary>
	[global::줅.줒(933, 135, 4953169953723056587UL, false, global::줅.죷.죮)]
	internal sealed class dl : global::줐.줁
	{
		private object objectValue;

		public object 줅()
		{
			return this.objectValue;
		}

		private void SetObjectValue(object value)
		{
			this.objectValue = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			this.SetObjectValue(global::죗.죑.줅(reader));
		}
	}


	/// <summary>
	/// Same layout and hash as dl; the two attributes differ only in the message number.
	/// </summary>
	[global::줅.줒(933, 108, 4953169953723056587UL, false, global::줅.죷.죮)]
	internal sealed class 죮 : global::줐.줁
	{

		private object objectValue;

		public object 줅()
		{
			return this.objectValue;
		}

		private void SetObjectValue(object value)
		{
			this.objectValue = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			this.SetObjectValue(global::죗.죑.줅(reader));
		}
	}


	/// <summary>
	/// Carries no fields, so the empty 죗 takes nothing from the reader; the same hash and the true
	/// flag appear on every field-less type here.
	/// </summary>
	[global::줅.줒(933, 142, 1469598103934665603UL, true, global::줅.죷.죮)]
	internal sealed class 죛 : global::줐.줁
	{

		public override void 죗(global::죗.줅 reader)
		{
		}
	}


	/// <summary>
	/// Another field-less record; its attribute matches 죛 except for the message number.
	/// </summary>
	[global::줅.줒(933, 5, 1469598103934665603UL, true, global::줅.죷.죮)]
	internal sealed class 죭 : global::줐.줁
	{

		public override void 죗(global::죗.줅 reader)
		{
		}
	}


	/// <summary>
	/// The widest record here: four uints, a float and a nested value. The fourth uint comes after
	/// the nested value, so the nested read must consume its whole value before the last awg call
	/// runs.
	/// </summary>
	[global::줅.줒(933, 66, 987064642545860647UL, false, global::줅.죷.죮)]
	internal sealed class 죁 : global::줐.줁
	{

		private uint firstUInt;

		private float floatValue;

		private uint secondUInt;

		private uint thirdUInt;

		private object objectValue;

		private uint fourthUInt;

		public uint 줅()
		{
			return this.firstUInt;
		}

		private void SetFirstUInt(uint value)
		{
			this.firstUInt = value;
		}

		public float 죗()
		{
			return this.floatValue;
		}

		private void SetFloatValue(float value)
		{
			this.floatValue = value;
		}

		public uint 죮()
		{
			return this.secondUInt;
		}

		private void SetSecondUInt(uint value)
		{
			this.secondUInt = value;
		}

		public uint 죛()
		{
			return this.thirdUInt;
		}

		private void SetThirdUInt(uint value)
		{
			this.thirdUInt = value;
		}

		public object 죭()
		{
			return this.objectValue;
		}

		private void SetObjectValue(object value)
		{
			this.objectValue = value;
		}

		public uint cbc()
		{
			return this.fourthUInt;
		}

		private void SetFourthUInt(uint value)
		{
			this.fourthUInt = value;
		}

		/// <summary>
		/// Read order traced: uint, float, uint, uint, nested, uint; 줅 returns the first uint, 죗
		/// the float, 죮 and 죛 the next two uints, 죭 the nested value and cbc the last uint. The
		/// float is read because its out local is a float; declaring it as uint would read it
		/// through a different overload.
		/// </summary>
		public override void 죗(global::죗.줅 reader)
		{
			reader.awg(out uint first);
			this.SetFirstUInt(first);

			reader.awg(out float single);
			this.SetFloatValue(single);

			reader.awg(out uint second);
			this.SetSecondUInt(second);

			reader.awg(out uint third);
			this.SetThirdUInt(third);

			this.SetObjectValue(global::죗.죑.줅(reader));

			reader.awg(out uint fourth);
			this.SetFourthUInt(fourth);
		}
	}


	/// <summary>
	/// Same read sequence and hash as 좤 and 좿, a nested value then a ulong, under group 933 number
	/// 31.
	/// </summary>
	[global::줅.줒(933, 31, 11132174803519798438UL, false, global::줅.죷.죮)]
	internal sealed class 줐 : global::줐.줁
	{
		private object objectValue;
		private ulong ulongValue;

		public object 줅()
		{
			return this.objectValue;
		}

		private void SetObjectValue(object value)
		{
			this.objectValue = value;
		}

		public ulong 죗()
		{
			return this.ulongValue;
		}

		private void SetUlongValue(ulong value)
		{
			this.ulongValue = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			this.SetObjectValue(global::죗.죑.줅(reader));

			reader.awg(out ulong number);
			this.SetUlongValue(number);
		}
	}


	/// <summary>
	/// In group 1304 this type and 좿 pass 죷.줅 as the fifth attribute argument, while 죌 passes 죷.죮;
	/// 죗 reads one ulong.
	/// </summary>
	[global::줅.줒(1304, 30, 4953171053234684798UL, false, global::줅.죷.줅)]
	internal sealed class 좷 : global::줐.줁
	{
		private ulong ulongValue;

		public ulong 줅()
		{
			return this.ulongValue;
		}

		private void SetUlongValue(ulong value)
		{
			this.ulongValue = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			reader.awg(out ulong number);
			this.SetUlongValue(number);
		}
	}


	/// <summary>
	/// Reads a nested value then a ulong, as 좤 and 줐 do, and carries their hash.
	/// </summary>
	[global::줅.줒(1304, 16, 11132174803519798438UL, false, global::줅.죷.줅)]
	internal sealed class 좿 : global::줐.줁
	{
		private object objectValue;
		private ulong ulongValue;

		public object 줅()
		{
			return this.objectValue;
		}

		private void SetObjectValue(object value)
		{
			this.objectValue = value;
		}

		public ulong 죗()
		{
			return this.ulongValue;
		}

		private void SetUlongValue(ulong value)
		{
			this.ulongValue = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			this.SetObjectValue(global::죗.죑.줅(reader));

			reader.awg(out ulong number);
			this.SetUlongValue(number);
		}
	}


	/// <summary>
	/// Same hash and single ulong read as 좷; the two attributes differ in the message number and
	/// the fifth argument.
	/// </summary>
	[global::줅.줒(1304, 28, 4953171053234684798UL, false, global::줅.죷.죮)]
	internal sealed class 죌 : global::줐.줁
	{
		private ulong ulongValue;

		public ulong 줅()
		{
			return this.ulongValue;
		}

		private void SetUlongValue(ulong value)
		{
			this.ulongValue = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			reader.awg(out ulong number);
			this.SetUlongValue(number);
		}
	}


	/// <summary>
	/// A uint followed by a ulong; 죰 and 죞 read the same pair and carry the same hash.
	/// </summary>
	[global::줅.줒(2395, 80, 11127394126961283135UL, false, global::줅.죷.죮)]
	internal sealed class 죑 : global::줐.줁
	{
		private uint uintValue;

		private ulong ulongValue;

		public uint 줅()
		{
			return this.uintValue;
		}

		private void SetUintValue(uint value)
		{
			this.uintValue = value;
		}

		public ulong 죗()
		{
			return this.ulongValue;
		}

		private void SetUlongValue(ulong value)
		{
			this.ulongValue = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			reader.awg(out uint small);
			this.SetUintValue(small);

			reader.awg(out ulong large);
			this.SetUlongValue(large);
		}
	}


	/// <summary>
	/// Field-less record in group 2395; 죗 reads nothing.
	/// </summary>
	[global::줅.줒(2395, 48, 1469598103934665603UL, true, global::줅.죷.죮)]
	internal sealed class 죵 : global::줐.줁
	{
		public override void 죗(global::죗.줅 reader)
		{
		}
	}


	/// <summary>
	/// A ulong and then a nested value; its hash differs from the types that read a nested value
	/// first and a ulong second (좤, 줐, 좿).
	/// </summary>
	[global::줅.줒(2395, 40, 11133130279124524572UL, false, global::줅.죷.죮)]
	internal sealed class 죅 : global::줐.줁
	{
		private ulong ulongValue;

		private object objectValue;

		public ulong 줅()
		{
			return this.ulongValue;
		}

		private void SetUlongValue(ulong value)
		{
			this.ulongValue = value;
		}

		public object 죗()
		{
			return this.objectValue;
		}

		private void SetObjectValue(object value)
		{
			this.objectValue = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			reader.awg(out ulong number);
			this.SetUlongValue(number);

			this.SetObjectValue(global::죗.죑.줅(reader));
		}
	}


	/// <summary>
	/// Three uints then a ulong; the getters follow the read order, 줅, 죗 and 죮 for the uints and 죛
	/// for the ulong.
	/// </summary>
	[global::줅.줒(2395, 66, 14462886516990307889UL, false, global::줅.죷.죮)]
	internal sealed class 좮 : global::줐.줁
	{
		private uint firstUInt;

		private uint secondUInt;

		private uint thirdUInt;

		private ulong ulongValue;

		public uint 줅()
		{
			return this.firstUInt;
		}

		private void SetFirstUInt(uint value)
		{
			this.firstUInt = value;
		}

		public uint 죗()
		{
			return this.secondUInt;
		}

		private void SetSecondUInt(uint value)
		{
			this.secondUInt = value;
		}

		public uint 죮()
		{
			return this.thirdUInt;
		}

		private void SetThirdUInt(uint value)
		{
			this.thirdUInt = value;
		}

		public ulong 죛()
		{
			return this.ulongValue;
		}

		private void SetUlongValue(ulong value)
		{
			this.ulongValue = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			reader.awg(out uint first);
			this.SetFirstUInt(first);

			reader.awg(out uint second);
			this.SetSecondUInt(second);

			reader.awg(out uint third);
			this.SetThirdUInt(third);

			reader.awg(out ulong large);
			this.SetUlongValue(large);
		}
	}


	/// <summary>
	/// Same reads and hash as 죑 under message number 44; 줅 returns the uint and 죗 the ulong.
	/// </summary>
	[global::줅.줒(2395, 44, 11127394126961283135UL, false, global::줅.죷.죮)]
	internal sealed class 죰 : global::줐.줁
	{
		private uint uintValue;

		private ulong ulongValue;

		public uint 줅()
		{
			return this.uintValue;
		}

		private void SetUintValue(uint value)
		{
			this.uintValue = value;
		}

		public ulong 죗()
		{
			return this.ulongValue;
		}

		private void SetUlongValue(ulong value)
		{
			this.ulongValue = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			reader.awg(out uint small);
			this.SetUintValue(small);

			reader.awg(out ulong large);
			this.SetUlongValue(large);
		}
	}


	/// <summary>
	/// A uint between two ulongs; 죥 reads the same three kinds with the uint first and carries a
	/// different hash.
	/// </summary>
	[global::줅.줒(2395, 22, 16561313969887496726UL, false, global::줅.죷.죮)]
	internal sealed class 죟 : global::줐.줁
	{
		private ulong firstULong;

		private uint uintValue;

		private ulong secondULong;

		public ulong 줅()
		{
			return this.firstULong;
		}

		private void SetFirstULong(ulong value)
		{
			this.firstULong = value;
		}

		public uint 죗()
		{
			return this.uintValue;
		}

		private void SetUintValue(uint value)
		{
			this.uintValue = value;
		}

		public ulong 죮()
		{
			return this.secondULong;
		}

		private void SetSecondULong(ulong value)
		{
			this.secondULong = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			reader.awg(out ulong first);
			this.SetFirstULong(first);

			reader.awg(out uint small);
			this.SetUintValue(small);

			reader.awg(out ulong second);
			this.SetSecondULong(second);
		}
	}


	/// <summary>
	/// A ulong, two uints and then a nested value, so the nested read is the last thing this record
	/// takes from the reader.
	/// </summary>
	[global::줅.줒(2395, 20, 7341716055763801082UL, false, global::줅.죷.죮)]
	internal sealed class 줈 : global::줐.줁
	{
		private ulong ulongValue;

		private uint firstUInt;

		private uint secondUInt;

		private object objectValue;

		public ulong 줅()
		{
			return this.ulongValue;
		}

		private void SetUlongValue(ulong value)
		{
			this.ulongValue = value;
		}

		public uint 죗()
		{
			return this.firstUInt;
		}

		private void SetFirstUInt(uint value)
		{
			this.firstUInt = value;
		}

		public uint 죮()
		{
			return this.secondUInt;
		}

		private void SetSecondUInt(uint value)
		{
			this.secondUInt = value;
		}

		public object 죛()
		{
			return this.objectValue;
		}

		private void SetObjectValue(object value)
		{
			this.objectValue = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			reader.awg(out ulong large);
			this.SetUlongValue(large);

			reader.awg(out uint first);
			this.SetFirstUInt(first);

			reader.awg(out uint second);
			this.SetSecondUInt(second);

			this.SetObjectValue(global::죗.죑.줅(reader));
		}
	}


	/// <summary>
	/// The uint comes first, then both ulongs; 죗 returns the first ulong read and 죮 the second.
	/// </summary>
	[global::줅.줒(2395, 19, 12814409239374465986UL, false, global::줅.죷.죮)]
	internal sealed class 죥 : global::줐.줁
	{
		private uint uintValue;

		private ulong firstULong;

		private ulong secondULong;

		public uint 줅()
		{
			return this.uintValue;
		}

		private void SetUintValue(uint value)
		{
			this.uintValue = value;
		}

		public ulong 죗()
		{
			return this.firstULong;
		}

		private void SetFirstULong(ulong value)
		{
			this.firstULong = value;
		}

		public ulong 죮()
		{
			return this.secondULong;
		}

		private void SetSecondULong(ulong value)
		{
			this.secondULong = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			reader.awg(out uint small);
			this.SetUintValue(small);

			reader.awg(out ulong first);
			this.SetFirstULong(first);

			reader.awg(out ulong second);
			this.SetSecondULong(second);
		}
	}


	/// <summary>
	/// Single uint; 좵 in group 1885 has the same read and hash.
	/// </summary>
	[global::줅.줒(2395, 74, 4953164456164915532UL, false, global::줅.죷.죮)]
	internal sealed class 죨 : global::줐.줁
	{
		private uint uintValue;

		public uint 줅()
		{
			return this.uintValue;
		}

		private void SetUintValue(uint value)
		{
			this.uintValue = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			reader.awg(out uint number);
			this.SetUintValue(number);
		}
	}


	/// <summary>
	/// Two uints then a nested value, returned by 줅, 죗 and 죮 in that order.
	/// </summary>
	[global::줅.줒(2188, 6, 12820169580793528065UL, false, global::줅.죷.죮)]
	internal sealed class 죲 : global::줐.줁
	{
		private uint firstUInt;

		private uint secondUInt;

		private object objectValue;

		public uint 줅()
		{
			return this.firstUInt;
		}

		private void SetFirstUInt(uint value)
		{
			this.firstUInt = value;
		}

		public uint 죗()
		{
			return this.secondUInt;
		}

		private void SetSecondUInt(uint value)
		{
			this.secondUInt = value;
		}

		public object 죮()
		{
			return this.objectValue;
		}

		private void SetObjectValue(object value)
		{
			this.objectValue = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			reader.awg(out uint first);
			this.SetFirstUInt(first);

			reader.awg(out uint second);
			this.SetSecondUInt(second);

			this.SetObjectValue(global::죗.죑.줅(reader));
		}
	}


	/// <summary>
	/// Field-less record; its attribute matches the other empty types except for group and number.
	/// </summary>
	[global::줅.줒(1579, 6, 1469598103934665603UL, true, global::줅.죷.죮)]
	internal sealed class 좠 : global::줐.줁
	{
		public override void 죗(global::죗.줅 reader)
		{
		}
	}


	/// <summary>
	/// Single ulong, with the same hash as 좷 and 죌 in group 1304.
	/// </summary>
	[global::줅.줒(1579, 5, 4953171053234684798UL, false, global::줅.죷.죮)]
	internal sealed class 죀 : global::줐.줁
	{
		private ulong ulongValue;

		public ulong 줅()
		{
			return this.ulongValue;
		}

		private void SetUlongValue(ulong value)
		{
			this.ulongValue = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			reader.awg(out ulong number);
			this.SetUlongValue(number);
		}
	}


	[global::줅.줒(2039, 5, 1469598103934665603UL, true, global::줅.죷.죮)]
	internal sealed class 좙 : global::줐.줁
	{

		public override void 죗(global::죗.줅 reader)
		{
		}
	}


	/// <summary>
	/// A uint then a ulong, the third type with this read pair and hash.
	/// </summary>
	[global::줅.줒(1885, 75, 11127394126961283135UL, false, global::줅.죷.죮)]
	internal sealed class 죞 : global::줐.줁
	{
		private uint uintValue;

		private ulong ulongValue;

		public uint 줅()
		{
			return this.uintValue;
		}

		private void SetUintValue(uint value)
		{
			this.uintValue = value;
		}

		public ulong 죗()
		{
			return this.ulongValue;
		}

		private void SetUlongValue(ulong value)
		{
			this.ulongValue = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			reader.awg(out uint small);
			this.SetUintValue(small);

			reader.awg(out ulong large);
			this.SetUlongValue(large);
		}
	}


	/// <summary>
	/// Single nested value; 죂 has the same layout and hash and differs only in message number.
	/// </summary>
	[global::줅.줒(1885, 70, 4953169953723056587UL, false, global::줅.죷.죮)]
	internal sealed class 죣 : global::줐.줁
	{
		private object objectValue;

		public object 줅()
		{
			return this.objectValue;
		}

		private void SetObjectValue(object value)
		{
			this.objectValue = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			this.SetObjectValue(global::죗.죑.줅(reader));
		}
	}


	[global::줅.줒(1885, 4, 1469598103934665603UL, true, global::줅.죷.죮)]
	internal sealed class 죺 : global::줐.줁
	{

		public override void 죗(global::죗.줅 reader)
		{
		}
	}


	[global::줅.줒(1885, 20, 4953169953723056587UL, false, global::줅.죷.죮)]
	internal sealed class 죂 : global::줐.줁
	{
		private object objectValue;

		public object 줅()
		{
			return this.objectValue;
		}

		private void SetObjectValue(object value)
		{
			this.objectValue = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			this.SetObjectValue(global::죗.죑.줅(reader));
		}
	}


	/// <summary>
	/// Single uint; until 죗 runs, 줅 returns zero.
	/// </summary>
	[global::줅.줒(1885, 1, 4953164456164915532UL, false, global::줅.죷.죮)]
	internal sealed class 좵 : global::줐.줁
	{
		private uint uintValue;

		public uint 줅()
		{
			return this.uintValue;
		}

		private void SetUintValue(uint value)
		{
			this.uintValue = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			reader.awg(out uint number);
			this.SetUintValue(number);
		}
	}
}

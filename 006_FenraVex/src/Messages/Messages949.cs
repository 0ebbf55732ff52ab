/*
 * Declares sealed message types, each of which fills its fields through an override of 죗 and
 * exposes them through read-only properties. Each class carries a 줅.줒 attribute whose first two
 * numbers match the class name (949 or 1629, then a second number), followed by a 64-bit constant,
 * a flag and a 죷 member. Only 죗 fills the fields, so until it runs numeric fields stay zero and
 * object fields stay null. Classes that read the same sequence of values also share the same
 * 64-bit constant, as every class that reads a single ulong does.
 */
namespace Messages
{
	[줅.줒((ushort)949, (ushort)99, 4953171053234684798UL, false, global::줅.죷.죮)]
	internal sealed class Message949_99 : 줐.줁
	{
		private ulong value;
		public ulong Value => value;
		/// <summary>
		/// The out field's type, here ulong, decides which awg overload C# binds to, so changing a
		/// field's type changes the call that is made.
		/// </summary>
		public override void 죗(죗.줅 reader)
		{
			reader.awg(out value);
		}
	}
	[줅.줒((ushort)949, (ushort)87, 4953169953723056587UL, false, global::줅.죷.죮)]
	internal sealed class Message949_87 : 줐.줁
	{
		private object value;
		public object Value => value;
		public override void 죗(죗.줅 reader)
		{
			// Object-typed values come from the static 죗.죑.줅 rather than from awg, and the same
			// argument is passed straight through to it.
			value = global::죗.죑.줅(reader);
		}
	}
	[줅.줒((ushort)949, (ushort)121, 12820164083235387010UL, false, global::줅.죷.죮)]
	internal sealed class Message949_121 : 줐.줁
	{
		private uint value1;
		private uint value2;
		private uint value3;
		public uint Value1 => value1;
		public uint Value2 => value2;
		public uint Value3 => value3;
		public override void 죗(죗.줅 reader)
		{
			// The three awg calls run in field order; swapping any two of them stores the values
			// under the other property names.
			reader.awg(out value1);
			reader.awg(out value2);
			reader.awg(out value3);
		}
	}
	[줅.줒((ushort)949, (ushort)127, 4953164456164915532UL, false, global::줅.죷.죮)]
	internal sealed class Message949_127 : 줐.줁
	{
		private uint value;
		public uint Value => value;
		public override void 죗(죗.줅 reader)
		{
			reader.awg(out value);
		}
	}
	/// <summary>
	/// Has the same attribute constant and the same read sequence as Message949_144: two uint, then
	/// a ulong.
	/// </summary>
	[줅.줒((ushort)949, (ushort)141, 12820166282258643432UL, false, global::줅.죷.죮)]
	internal sealed class Message949_141 : 줐.줁
	{
		private uint value1;
		private uint value2;
		private ulong value3;
		public uint Value1 => value1;
		public uint Value2 => value2;
		public ulong Value3 => value3;
		public override void 죗(죗.줅 reader)
		{
			reader.awg(out value1);
			reader.awg(out value2);
			// The ulong field makes this last call bind to the ulong overload, unlike the two uint
			// calls before it.
			reader.awg(out value3);
		}
	}
	[줅.줒((ushort)949, (ushort)144, 12820166282258643432UL, false, global::줅.죷.죮)]
	internal sealed class Message949_144 : 줐.줁
	{
		private uint value1;
		private uint value2;
		private ulong value3;
		public uint Value1 => value1;
		public uint Value2 => value2;
		public ulong Value3 => value3;
		public override void 죗(죗.줅 reader)
		{
			reader.awg(out value1);
			reader.awg(out value2);
			reader.awg(out value3);
		}
	}
	[줅.줒((ushort)949, (ushort)145, 11127400724031052401UL, false, global::줅.죷.죮)]
	internal sealed class Message949_145 : 줐.줁
	{
		private uint value1;
		private uint value2;
		public uint Value1 => value1;
		public uint Value2 => value2;
		public override void 죗(죗.줅 reader)
		{
			reader.awg(out value1);
			reader.awg(out value2);
		}
	}
	/// <summary>
	/// Unlike most classes here, its attribute flag is true and its last argument is 죷.줅 rather
	/// than 죷.죮.
	/// </summary>
	[줅.줒((ushort)949, (ushort)137, 1469598103934665603UL, true, global::줅.죷.줅)]
	internal sealed class Message949_137 : 줐.줁
	{
		/// <summary>
		/// Reads nothing, so the argument is left as it was passed in, and the class exposes no
		/// properties.
		/// </summary>
		public override void 죗(죗.줅 reader)
		{
		}
	}
	/// <summary>
	/// Has the same single-object read and the same attribute constant as Message949_87.
	/// </summary>
	[줅.줒((ushort)949, (ushort)62, 4953169953723056587UL, false, global::줅.죷.죮)]
	internal sealed class Message949_62 : 줐.줁
	{
		private object value;
		public object Value => value;
		public override void 죗(죗.줅 reader)
		{
			value = global::죗.죑.줅(reader);
		}
	}
	[줅.줒((ushort)949, (ushort)77, 15932382323600094491UL, false, global::줅.죷.죮)]
	internal sealed class Message949_77 : 줐.줁
	{
		private object value1;
		private object value2;
		private object value3;
		public object Value1 => value1;
		public object Value2 => value2;
		public object Value3 => value3;
		public override void 죗(죗.줅 reader)
		{
			// Three calls to 죗.죑.줅 in a row; the first result goes to value1, the second to value2
			// and the third to value3.
			value1 = global::죗.죑.줅(reader);
			value2 = global::죗.죑.줅(reader);
			value3 = global::죗.죑.줅(reader);
		}
	}
	[줅.줒((ushort)949, (ushort)107, 14590540967460663823UL, false, global::줅.죷.죮)]
	internal sealed class Message949_107 : 줐.줁
	{
		private uint value1;
		private ulong value2;
		private object value3;
		private ulong value4;
		private uint value5;
		public uint Value1 => value1;
		public ulong Value2 => value2;
		public object Value3 => value3;
		public ulong Value4 => value4;
		public uint Value5 => value5;
		public override void 죗(죗.줅 reader)
		{
			// Mixes both kinds of read: value3 is taken through 죗.죑.줅 after the ulong value2 and
			// before the ulong value4.
			reader.awg(out value1);
			reader.awg(out value2);
			value3 = global::죗.죑.줅(reader);
			reader.awg(out value4);
			reader.awg(out value5);
		}
	}
	[줅.줒((ushort)949, (ushort)102, 11132185798636080548UL, false, global::줅.죷.죮)]
	internal sealed class Message949_102 : 줐.줁
	{
		private object value1;
		private uint value2;
		public object Value1 => value1;
		public uint Value2 => value2;
		public override void 죗(죗.줅 reader)
		{
			value1 = global::죗.죑.줅(reader);
			reader.awg(out value2);
		}
	}
	[줅.줒((ushort)949, (ushort)76, 4953171053234684798UL, false, global::줅.죷.죮)]
	internal sealed class Message949_76 : 줐.줁
	{
		private ulong value;
		public ulong Value => value;
		public override void 죗(죗.줅 reader)
		{
			reader.awg(out value);
		}
	}
	[줅.줒((ushort)949, (ushort)75, 4953171053234684798UL, false, global::줅.죷.죮)]
	internal sealed class Message949_75 : 줐.줁
	{
		private ulong value;
		public ulong Value => value;
		public override void 죗(죗.줅 reader)
		{
			reader.awg(out value);
		}
	}
	[줅.줒((ushort)949, (ushort)94, 4953171053234684798UL, false, global::줅.죷.죮)]
	internal sealed class Message949_94 : 줐.줁
	{
		private ulong value;
		public ulong Value => value;
		public override void 죗(죗.줅 reader)
		{
			reader.awg(out value);
		}
	}
	[줅.줒((ushort)949, (ushort)98, 4953171053234684798UL, false, global::줅.죷.죮)]
	internal sealed class Message949_98 : 줐.줁
	{
		private ulong value;
		public ulong Value => value;
		public override void 죗(죗.줅 reader)
		{
			reader.awg(out value);
		}
	}
	/// <summary>
	/// Has the same empty body, flag and constant as Message949_137, but its last attribute
	/// argument is 죷.죮.
	/// </summary>
	[줅.줒((ushort)949, (ushort)80, 1469598103934665603UL, true, global::줅.죷.죮)]
	internal sealed class Message949_80 : 줐.줁
	{
		public override void 죗(죗.줅 reader)
		{
		}
	}
	[줅.줒((ushort)949, (ushort)65, 10185726094483868245UL, false, global::줅.죷.죮)]
	internal sealed class Message949_65 : 줐.줁
	{
		private uint value1;
		private uint value2;
		private object value3;
		private object value4;
		private uint value5;
		private uint value6;
		private uint value7;
		private uint value8;
		private object value9;
		public uint Value1 => value1;
		public uint Value2 => value2;
		public object Value3 => value3;
		public object Value4 => value4;
		public uint Value5 => value5;
		public uint Value6 => value6;
		public uint Value7 => value7;
		public uint Value8 => value8;
		public object Value9 => value9;
		public override void 죗(죗.줅 reader)
		{
			// Nine steps in total: two uint, two objects, four uint, and a final object.
			reader.awg(out value1);
			reader.awg(out value2);
			value3 = global::죗.죑.줅(reader);
			value4 = global::죗.죑.줅(reader);
			reader.awg(out value5);
			reader.awg(out value6);
			reader.awg(out value7);
			reader.awg(out value8);
			value9 = global::죗.죑.줅(reader);
		}
	}
	[줅.줒((ushort)949, (ushort)115, 897059543979384424UL, false, global::줅.죷.죮)]
	internal sealed class Message949_115 : 줐.줁
	{
		private uint value1;
		private uint value2;
		private uint value3;
		private uint value4;
		private uint value5;
		/// <summary>
		/// Primary and Secondary are aliases for the fifth and third values read, so both change if
		/// the read order changes.
		/// </summary>
		public uint Primary => Value5;
		public uint Secondary => Value3;
		/// <summary>
		/// Flag is true only when Value4 is exactly 1; a Value4 of 0 or 2 gives false.
		/// </summary>
		public bool Flag => Value4 == 1u;
		public uint Value1 => value1;
		public uint Value2 => value2;
		public uint Value3 => value3;
		public uint Value4 => value4;
		public uint Value5 => value5;
		public override void 죗(죗.줅 reader)
		{
			reader.awg(out value1);
			reader.awg(out value2);
			reader.awg(out value3);
			reader.awg(out value4);
			reader.awg(out value5);
		}
	}
	[줅.줒((ushort)949, (ushort)66, 11109512984068162197UL, false, global::줅.죷.죮)]
	internal sealed class Message949_66 : 줐.줁
	{
		private uint value1;
		private uint value2;
		private uint value3;
		private uint value4;
		private uint value5;
		private uint value6;
		private object value7;
		public uint Value1 => value1;
		public uint Value2 => value2;
		public uint Value3 => value3;
		public uint Value4 => value4;
		public uint Value5 => value5;
		public uint Value6 => value6;
		public object Value7 => value7;
		public override void 죗(죗.줅 reader)
		{
			// Six uint reads come before the single object read, which is taken last.
			reader.awg(out value1);
			reader.awg(out value2);
			reader.awg(out value3);
			reader.awg(out value4);
			reader.awg(out value5);
			reader.awg(out value6);
			value7 = global::죗.죑.줅(reader);
		}
	}
	/// <summary>
	/// This is the only class whose first attribute number is 1629 instead of 949, and it is the
	/// only one that reads floats.
	/// </summary>
	[줅.줒((ushort)1629, (ushort)4, 176451629990758572UL, false, global::줅.죷.죮)]
	internal sealed class Message1629_4 : 줐.줁
	{
		private object value1;
		private float value2;
		private float value3;
		private uint value4;
		public object Value1 => value1;
		public float Value2 => value2;
		public float Value3 => value3;
		public uint Value4 => value4;
		public override void 죗(죗.줅 reader)
		{
			value1 = global::죗.죑.줅(reader);
			// value2 and value3 are float fields, so these two calls bind to the float overload of
			// awg, and value4 then takes the uint overload.
			reader.awg(out value2);
			reader.awg(out value3);
			reader.awg(out value4);
		}
	}
}

/*
 * Each sealed class below derives from 줐.줁 and is tagged by a 줅.줒 attribute whose first two
 * arguments match the numbers in its class name. Each overrides 죗, or in three cases 줅, to fill
 * its fields from the shared reader in a fixed order. Values come either from reader.awg, which
 * fills a uint or ulong local through an out parameter, or from 죗.죑.줅(reader), whose result is
 * kept as an object. Setters are private, so fields change only inside these overrides, while
 * public getters expose the stored values. Records with the same field layout carry the same third
 * attribute argument.
 */
using System.Runtime.CompilerServices;

namespace FenraVex.Messages
{
	/// <summary>
	/// Shares its third attribute argument with Message1455_78, Message1455_125, Message1455_103
	/// and Message1739_8, which hold the same single object field and read it the same way.
	/// </summary>
	[global::줅.줒(1455, 123, 4953169953723056587uL, false, global::줅.죷.죮)]
	internal sealed class Message1455_123 : global::줐.줁
	{
		private object value;

		[SpecialName]
		public object GetValue()
		{
			return value;
		}

		[SpecialName]
		private void SetValue(object value)
		{
			this.value = value;
		}

		/// <summary>
		/// Whatever 죑.줅 returns for this reader is stored without a check or cast.
		/// </summary>
		public override void 죗(global::죗.줅 reader)
		{
			this.SetValue(global::죗.죑.줅(reader));
		}
	}
	/// <summary>
	/// Shares its third attribute argument with Message1455_106, Message1042_36 and Message2507_51,
	/// which also hold one ulong.
	/// </summary>
	[global::줅.줒(1455, 72, 4953171053234684798uL, false, global::줅.죷.죮)]
	internal sealed class Message1455_72 : global::줐.줁
	{
		private ulong value;

		[SpecialName]
		public ulong GetValue()
		{
			return value;
		}

		[SpecialName]
		private void SetValue(ulong value)
		{
			this.value = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			ulong result;
			// The bool that awg returns is not tested here. The out parameter is always assigned,
			// so the stored value is whatever awg wrote, even when it reports false.
			// Message1042_33 tests the return value instead.
			reader.awg(out result);
			this.SetValue(result);
		}
	}
	[global::줅.줒(1455, 78, 4953169953723056587uL, false, global::줅.죷.죮)]
	internal sealed class Message1455_78 : global::줐.줁
	{
		private object value;

		[SpecialName]
		public object GetValue()
		{
			return value;
		}

		[SpecialName]
		private void SetValue(object value)
		{
			this.value = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			this.SetValue(global::죗.죑.줅(reader));
		}
	}
	/// <summary>
	/// This uint-then-ulong layout also appears in Message1455_167, Message1042_37, Message2507_70
	/// and Message2238_50, all under the same third argument.
	/// </summary>
	[global::줅.줒(1455, 67, 11127394126961283135uL, false, global::줅.죷.죮)]
	internal sealed class Message1455_67 : global::줐.줁
	{
		private uint first;

		private ulong second;

		[SpecialName]
		public uint GetFirst()
		{
			return first;
		}

		[SpecialName]
		private void SetFirst(uint value)
		{
			first = value;
		}

		[SpecialName]
		public ulong GetSecond()
		{
			return second;
		}

		[SpecialName]
		private void SetSecond(ulong value)
		{
			second = value;
		}

		/// <summary>
		/// The uint read comes before the ulong read, and reversing them would change which value
		/// lands in each field. Each value is stored before the next read, so if the second read
		/// throws, first is already set.
		/// </summary>
		public override void 죗(global::죗.줅 reader)
		{
			uint result;
			reader.awg(out result);
			this.SetFirst(result);
			ulong result2;
			reader.awg(out result2);
			this.SetSecond(result2);
		}
	}
	[global::줅.줒(1455, 125, 4953169953723056587uL, false, global::줅.죷.죮)]
	internal sealed class Message1455_125 : global::줐.줁
	{
		private object value;

		[SpecialName]
		public object GetValue()
		{
			return value;
		}

		[SpecialName]
		private void SetValue(object value)
		{
			this.value = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			this.SetValue(global::죗.죑.줅(reader));
		}
	}
	[global::줅.줒(1455, 106, 4953171053234684798uL, false, global::줅.죷.죮)]
	internal sealed class Message1455_106 : global::줐.줁
	{
		private ulong value;

		[SpecialName]
		public ulong GetValue()
		{
			return value;
		}

		[SpecialName]
		private void SetValue(ulong value)
		{
			this.value = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			ulong result;
			reader.awg(out result);
			this.SetValue(result);
		}
	}
	[global::줅.줒(1455, 103, 4953169953723056587uL, false, global::줅.죷.죮)]
	internal sealed class Message1455_103 : global::줐.줁
	{
		private object value;

		[SpecialName]
		public object GetValue()
		{
			return value;
		}

		[SpecialName]
		private void SetValue(object value)
		{
			this.value = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			this.SetValue(global::죗.죑.줅(reader));
		}
	}
	/// <summary>
	/// This object-then-ulong layout is shared with Message1455_46, which has the same third
	/// argument.
	/// </summary>
	[global::줅.줒(1455, 84, 11132174803519798438uL, false, global::줅.죷.죮)]
	internal sealed class Message1455_84 : global::줐.줁
	{
		private object first;

		private ulong second;

		[SpecialName]
		public object GetFirst()
		{
			return first;
		}

		[SpecialName]
		private void SetFirst(object value)
		{
			first = value;
		}

		[SpecialName]
		public ulong GetSecond()
		{
			return second;
		}

		[SpecialName]
		private void SetSecond(ulong value)
		{
			second = value;
		}

		/// <summary>
		/// 죑.줅 is called on the reader before awg, so the ulong stored in second is whatever awg
		/// yields after that call.
		/// </summary>
		public override void 죗(global::죗.줅 reader)
		{
			this.SetFirst(global::죗.죑.줅(reader));
			ulong result;
			reader.awg(out result);
			this.SetSecond(result);
		}
	}
	[global::줅.줒(1455, 167, 11127394126961283135uL, false, global::줅.죷.죮)]
	internal sealed class Message1455_167 : global::줐.줁
	{
		private uint first;

		private ulong second;

		[SpecialName]
		public uint GetFirst()
		{
			return first;
		}

		[SpecialName]
		private void SetFirst(uint value)
		{
			first = value;
		}

		[SpecialName]
		public ulong GetSecond()
		{
			return second;
		}

		[SpecialName]
		private void SetSecond(ulong value)
		{
			second = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			uint result;
			reader.awg(out result);
			this.SetFirst(result);
			ulong result2;
			reader.awg(out result2);
			this.SetSecond(result2);
		}
	}
	[global::줅.줒(1455, 46, 11132174803519798438uL, false, global::줅.죷.죮)]
	internal sealed class Message1455_46 : global::줐.줁
	{
		private object first;

		private ulong second;

		[SpecialName]
		public object GetFirst()
		{
			return first;
		}

		[SpecialName]
		private void SetFirst(object value)
		{
			first = value;
		}

		[SpecialName]
		public ulong GetSecond()
		{
			return second;
		}

		[SpecialName]
		private void SetSecond(ulong value)
		{
			second = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			this.SetFirst(global::죗.죑.줅(reader));
			ulong result;
			reader.awg(out result);
			this.SetSecond(result);
		}
	}
	/// <summary>
	/// This single-uint layout is also used by Message1709_57 and Message1739_4 under the same
	/// third argument.
	/// </summary>
	[global::줅.줒(1455, 212, 4953164456164915532uL, false, global::줅.죷.죮)]
	internal sealed class Message1455_212 : global::줐.줁
	{
		private uint value;

		[SpecialName]
		public uint GetValue()
		{
			return value;
		}

		[SpecialName]
		private void SetValue(uint value)
		{
			this.value = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			uint result;
			reader.awg(out result);
			this.SetValue(result);
		}
	}
	[global::줅.줒(1042, 36, 4953171053234684798uL, false, global::줅.죷.죮)]
	internal sealed class Message1042_36 : global::줐.줁
	{
		private ulong value;

		[SpecialName]
		public ulong GetValue()
		{
			return value;
		}

		[SpecialName]
		private void SetValue(ulong value)
		{
			this.value = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			ulong result;
			reader.awg(out result);
			this.SetValue(result);
		}
	}
	/// <summary>
	/// This is the only record with two object fields. Both come from successive 죑.줅 calls on the
	/// same reader, so field order follows call order.
	/// </summary>
	[global::줅.줒(1042, 105, 11132173704008170227uL, false, global::줅.죷.죮)]
	internal sealed class Message1042_105 : global::줐.줁
	{
		private object first;

		private object second;

		[SpecialName]
		public object GetFirst()
		{
			return first;
		}

		[SpecialName]
		private void SetFirst(object value)
		{
			first = value;
		}

		[SpecialName]
		public object GetSecond()
		{
			return second;
		}

		[SpecialName]
		private void SetSecond(object value)
		{
			second = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			this.SetFirst(global::죗.죑.줅(reader));
			this.SetSecond(global::죗.죑.줅(reader));
		}
	}
	/// <summary>
	/// Its fourth attribute argument is true. The same holds for every record here whose 죗 body is
	/// empty, and all of them carry the same third argument.
	/// </summary>
	[global::줅.줒(1042, 75, 1469598103934665603uL, true, global::줅.죷.줅)]
	internal sealed class Message1042_75 : global::줐.줁
	{
		/// <summary>
		/// With no fields and an empty body, an instance holds no data beyond its type and takes
		/// nothing from the reader in 죗.
		/// </summary>
		public override void 죗(global::죗.줅 reader)
		{
		}
	}
	[global::줅.줒(1042, 79, 1469598103934665603uL, true, global::줅.죷.줅)]
	internal sealed class Message1042_79 : global::줐.줁
	{
		public override void 죗(global::죗.줅 reader)
		{
		}
	}
	/// <summary>
	/// The three records that override 줅 (this one, Message1709_16 and Message1709_215) all pass
	/// 죷.죗 as the last attribute argument and leave 죗 empty.
	/// </summary>
	[global::줅.줒(1042, 33, 1469598103934665603uL, true, global::줅.죷.죗)]
	internal sealed class Message1042_33 : global::줐.줁
	{
		private ulong value;

		[SpecialName]
		public ulong GetValue()
		{
			return value;
		}

		[SpecialName]
		private void SetValue(ulong value)
		{
			this.value = value;
		}

		/// <summary>
		/// A ulong is stored only when awg returns true; otherwise the field keeps its previous
		/// value, which is 0 on a new instance. If the value is then 0, one more ulong is read and
		/// dropped. Example: a read of 42 sets value to 42 and stops. A read of 0, or a false
		/// return on a new instance, leaves 0 and triggers the extra read.
		/// </summary>
		public override void 줅(global::죗.줅 reader)
		{
			ulong result;
			if (reader.awg(out result))
			{
				this.SetValue(result);
			}
			// This tests the stored field, not result. A nonzero value set before this call
			// therefore suppresses the extra read even when the current read returns false.
			if (this.GetValue() == 0)
			{
				reader.awg(out ulong _);
			}
		}

		/// <summary>
		/// This body is empty because all reading for this record happens in 줅.
		/// </summary>
		public override void 죗(global::죗.줅 reader)
		{
		}
	}
	[global::줅.줒(1042, 37, 11127394126961283135uL, false, global::줅.죷.죮)]
	internal sealed class Message1042_37 : global::줐.줁
	{
		private uint first;

		private ulong second;

		[SpecialName]
		public uint GetFirst()
		{
			return first;
		}

		[SpecialName]
		private void SetFirst(uint value)
		{
			first = value;
		}

		[SpecialName]
		public ulong GetSecond()
		{
			return second;
		}

		[SpecialName]
		private void SetSecond(ulong value)
		{
			second = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			uint result;
			reader.awg(out result);
			this.SetFirst(result);
			ulong result2;
			reader.awg(out result2);
			this.SetSecond(result2);
		}
	}
	/// <summary>
	/// It has the same empty shape as Message1042_75, but its last attribute argument is 죷.죮 rather
	/// than 죷.줅.
	/// </summary>
	[global::줅.줒(1042, 64, 1469598103934665603uL, true, global::줅.죷.죮)]
	internal sealed class Message1042_64 : global::줐.줁
	{
		public override void 죗(global::죗.줅 reader)
		{
		}
	}
	[global::줅.줒(1042, 59, 1469598103934665603uL, true, global::줅.죷.죮)]
	internal sealed class Message1042_59 : global::줐.줁
	{
		public override void 죗(global::죗.줅 reader)
		{
		}
	}
	/// <summary>
	/// Its last attribute argument is 죷.줅, as on Message1042_75 and Message1042_79, yet it decodes
	/// five fields through 죗.
	/// </summary>
	[global::줅.줒(1709, 75, 17661029479730202596uL, false, global::줅.죷.줅)]
	internal sealed class Message1709_75 : global::줐.줁
	{
		private uint field1;

		private object field2;

		private object field3;

		private object field4;

		private object field5;

		[SpecialName]
		public uint GetField1()
		{
			return field1;
		}

		[SpecialName]
		private void SetField1(uint value)
		{
			field1 = value;
		}

		[SpecialName]
		public object GetField2()
		{
			return field2;
		}

		[SpecialName]
		private void SetField2(object value)
		{
			field2 = value;
		}

		[SpecialName]
		public object GetField3()
		{
			return field3;
		}

		[SpecialName]
		private void SetField3(object value)
		{
			field3 = value;
		}

		[SpecialName]
		public object GetField4()
		{
			return field4;
		}

		[SpecialName]
		private void SetField4(object value)
		{
			field4 = value;
		}

		[SpecialName]
		public object GetField5()
		{
			return field5;
		}

		[SpecialName]
		private void SetField5(object value)
		{
			field5 = value;
		}

		/// <summary>
		/// One uint is read first, then 죑.줅 is called four times. field2 to field5 are filled in
		/// call order, so reordering these lines would move values between fields.
		/// </summary>
		public override void 죗(global::죗.줅 reader)
		{
			uint result;
			reader.awg(out result);
			this.SetField1(result);
			this.SetField2(global::죗.죑.줅(reader));
			this.SetField3(global::죗.죑.줅(reader));
			this.SetField4(global::죗.죑.줅(reader));
			this.SetField5(global::죗.죑.줅(reader));
		}
	}
	/// <summary>
	/// This is the largest record: seven uints followed by four objects, all read in one pass of 죗.
	/// </summary>
	[global::줅.줒(1709, 79, 4003736553946813606uL, false, global::줅.죷.죮)]
	internal sealed class Message1709_79 : global::줐.줁
	{
		private uint field1;

		private uint field2;

		private uint field3;

		private uint field4;

		private uint field5;

		private uint field6;

		private uint field7;

		private object field8;

		private object field9;

		private object field10;

		private object field11;

		[SpecialName]
		public uint GetField1()
		{
			return field1;
		}

		[SpecialName]
		private void SetField1(uint value)
		{
			field1 = value;
		}

		[SpecialName]
		public uint GetField2()
		{
			return field2;
		}

		[SpecialName]
		private void SetField2(uint value)
		{
			field2 = value;
		}

		[SpecialName]
		public uint GetField3()
		{
			return field3;
		}

		[SpecialName]
		private void SetField3(uint value)
		{
			field3 = value;
		}

		[SpecialName]
		public uint GetField4()
		{
			return field4;
		}

		[SpecialName]
		private void SetField4(uint value)
		{
			field4 = value;
		}

		[SpecialName]
		public uint GetField5()
		{
			return field5;
		}

		[SpecialName]
		private void SetField5(uint value)
		{
			field5 = value;
		}

		[SpecialName]
		public uint GetField6()
		{
			return field6;
		}

		[SpecialName]
		private void SetField6(uint value)
		{
			field6 = value;
		}

		[SpecialName]
		public uint GetField7()
		{
			return field7;
		}

		[SpecialName]
		private void SetField7(uint value)
		{
			field7 = value;
		}

		[SpecialName]
		public object GetField8()
		{
			return field8;
		}

		[SpecialName]
		private void SetField8(object value)
		{
			field8 = value;
		}

		[SpecialName]
		public object GetField9()
		{
			return field9;
		}

		[SpecialName]
		private void SetField9(object value)
		{
			field9 = value;
		}

		[SpecialName]
		public object GetField10()
		{
			return field10;
		}

		[SpecialName]
		private void SetField10(object value)
		{
			field10 = value;
		}

		[SpecialName]
		public object GetField11()
		{
			return field11;
		}

		[SpecialName]
		private void SetField11(object value)
		{
			field11 = value;
		}

		/// <summary>
		/// Values are stored as they are read. If a later read throws, earlier fields already hold
		/// their new values while later ones keep their old ones.
		/// </summary>
		public override void 죗(global::죗.줅 reader)
		{
			uint result;
			reader.awg(out result);
			this.SetField1(result);
			uint result2;
			reader.awg(out result2);
			this.SetField2(result2);
			uint result3;
			reader.awg(out result3);
			this.SetField3(result3);
			uint result4;
			reader.awg(out result4);
			this.SetField4(result4);
			uint result5;
			reader.awg(out result5);
			this.SetField5(result5);
			uint result6;
			reader.awg(out result6);
			this.SetField6(result6);
			uint result7;
			reader.awg(out result7);
			this.SetField7(result7);
			this.SetField8(global::죗.죑.줅(reader));
			this.SetField9(global::죗.죑.줅(reader));
			this.SetField10(global::죗.죑.줅(reader));
			this.SetField11(global::죗.죑.줅(reader));
		}
	}
	[global::줅.줒(1709, 16, 1469598103934665603uL, true, global::줅.죷.죗)]
	internal sealed class Message1709_16 : global::줐.줁
	{
		private uint first;

		private uint second;

		[SpecialName]
		public uint GetFirst()
		{
			return first;
		}

		[SpecialName]
		private void SetFirst(uint value)
		{
			first = value;
		}

		[SpecialName]
		public uint GetSecond()
		{
			return second;
		}

		[SpecialName]
		private void SetSecond(uint value)
		{
			second = value;
		}

		/// <summary>
		/// Six uints are read, but only the last two are kept. The first four go to discards, so
		/// first holds the fifth uint read and second the sixth. Both fields are set only after all
		/// six reads, so an exception in any read leaves them unchanged. The return values of awg
		/// are not checked.
		/// </summary>
		public override void 줅(global::죗.줅 reader)
		{
			uint result;
			uint result2;
			reader.awg(out uint _);
			reader.awg(out uint _);
			reader.awg(out uint _);
			reader.awg(out uint _);
			reader.awg(out result);
			reader.awg(out result2);
			this.SetFirst(result);
			this.SetSecond(result2);
		}

		public override void 죗(global::죗.줅 reader)
		{
		}
	}
	[global::줅.줒(1709, 215, 1469598103934665603uL, true, global::줅.죷.죗)]
	internal sealed class Message1709_215 : global::줐.줁
	{
		private uint value;

		[SpecialName]
		public uint GetValue()
		{
			return value;
		}

		[SpecialName]
		private void SetValue(uint value)
		{
			this.value = value;
		}

		/// <summary>
		/// value changes only when awg returns true. On a new instance, a stored 0 may therefore
		/// mean either a read of 0 or a false return.
		/// </summary>
		public override void 줅(global::죗.줅 reader)
		{
			uint result;
			if (reader.awg(out result))
			{
				this.SetValue(result);
			}
		}

		public override void 죗(global::죗.줅 reader)
		{
		}
	}
	/// <summary>
	/// It has the same single-uint layout and third argument as Message1455_212, and reads the same
	/// way.
	/// </summary>
	[global::줅.줒(1709, 57, 4953164456164915532uL, false, global::줅.죷.죮)]
	internal sealed class Message1709_57 : global::줐.줁
	{
		private uint value;

		[SpecialName]
		public uint GetValue()
		{
			return value;
		}

		[SpecialName]
		private void SetValue(uint value)
		{
			this.value = value;
		}

		/// <summary>
		/// The one uint is stored whatever awg returns, unlike Message1709_215, which keeps it only
		/// on a true return.
		/// </summary>
		public override void 죗(global::죗.줅 reader)
		{
			uint result;
			reader.awg(out result);
			this.SetValue(result);
		}
	}
	/// <summary>
	/// This uint-then-ulong record is read exactly as Message1455_67.
	/// </summary>
	[global::줅.줒(2507, 70, 11127394126961283135uL, false, global::줅.죷.죮)]
	internal sealed class Message2507_70 : global::줐.줁
	{
		private uint first;

		private ulong second;

		[SpecialName]
		public uint GetFirst()
		{
			return first;
		}

		[SpecialName]
		private void SetFirst(uint value)
		{
			first = value;
		}

		[SpecialName]
		public ulong GetSecond()
		{
			return second;
		}

		[SpecialName]
		private void SetSecond(ulong value)
		{
			second = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			uint result;
			reader.awg(out result);
			this.SetFirst(result);
			ulong result2;
			reader.awg(out result2);
			this.SetSecond(result2);
		}
	}
	/// <summary>
	/// This single-ulong record reads the same way as Message1455_72.
	/// </summary>
	[global::줅.줒(2507, 51, 4953171053234684798uL, false, global::줅.죷.죮)]
	internal sealed class Message2507_51 : global::줐.줁
	{
		private ulong value;

		[SpecialName]
		public ulong GetValue()
		{
			return value;
		}

		[SpecialName]
		private void SetValue(ulong value)
		{
			this.value = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			ulong result;
			reader.awg(out result);
			this.SetValue(result);
		}
	}
	/// <summary>
	/// This single-uint record reads the same way as Message1455_212.
	/// </summary>
	[global::줅.줒(1739, 4, 4953164456164915532uL, false, global::줅.죷.죮)]
	internal sealed class Message1739_4 : global::줐.줁
	{
		private uint value;

		[SpecialName]
		public uint GetValue()
		{
			return value;
		}

		[SpecialName]
		private void SetValue(uint value)
		{
			this.value = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			uint result;
			reader.awg(out result);
			this.SetValue(result);
		}
	}
	/// <summary>
	/// This single-object record stores the 죑.줅 result the same way as Message1455_123.
	/// </summary>
	[global::줅.줒(1739, 8, 4953169953723056587uL, false, global::줅.죷.죮)]
	internal sealed class Message1739_8 : global::줐.줁
	{
		private object value;

		[SpecialName]
		public object GetValue()
		{
			return value;
		}

		[SpecialName]
		private void SetValue(object value)
		{
			this.value = value;
		}

		public override void 죗(global::죗.줅 reader)
		{
			this.SetValue(global::죗.죑.줅(reader));
		}
	}
	/// <summary>
	/// This is the last of the uint-then-ulong records sharing this third argument.
	/// </summary>
	[global::줅.줒(2238, 50, 11127394126961283135uL, false, global::줅.죷.죮)]
	internal sealed class Message2238_50 : global::줐.줁
	{
		private uint first;

		private ulong second;

		[SpecialName]
		public uint GetFirst()
		{
			return first;
		}

		[SpecialName]
		private void SetFirst(uint value)
		{
			first = value;
		}

		[SpecialName]
		public ulong GetSecond()
		{
			return second;
		}

		[SpecialName]
		private void SetSecond(ulong value)
		{
			second = value;
		}

		/// <summary>
		/// The uint is read before the ulong and each is stored at once, so a throw on the ulong
		/// read leaves first updated.
		/// </summary>
		public override void 죗(global::죗.줅 reader)
		{
			uint result;
			reader.awg(out result);
			this.SetFirst(result);
			ulong result2;
			reader.awg(out result2);
			this.SetSecond(result2);
		}
	}
}

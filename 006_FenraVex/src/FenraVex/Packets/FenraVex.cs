/*
 * Decodes game network messages into typed records and holds one character's enhancement tree,
 * which can be copied. Each packet class carries a PacketContract attribute and derives from
 * PacketClassReflection. Its read method takes values from a PacketReader in the fixed order of
 * its fields: plain numbers come through reader.TryRead, and nested or variable values come
 * through PacketSerializer.ReadValue. Tolerant classes store only the values the reader yields;
 * Strict classes read and assign every field in sequence. Setters are private, so a record's
 * values come only from its read method and reach callers through the public getters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Properties;
using FenraVex.Messaging;
using FenraVex.Model;
using FenraVex.Protocol;
using FenraVex.Serialization;
using PropertyCollection = 죮.PropertyCollection;

namespace FenraVex.Packets
{			
	/// <summary>
	/// The first two contract arguments match the numbers in the class name. All Tolerant packets
	/// here pass true in the fourth slot, and all Strict ones pass false.
	/// </summary>
	[PacketContract(2394, 11, 1469598103934665603, true, PacketReadMode.Tolerant)]
	internal sealed class Packet2394_11 : PacketClassReflection
	{
		/// <summary>
		/// Holds 0 until ReadTolerant reads this value, because the assignment happens only when
		/// TryRead reports success.
		/// </summary>
		private UInt32 field1;
		
		[SpecialName]
		public UInt32 GetField1()
		{
			return this.field1;
		}

		/// <summary>
		/// Private, so the value can change only while the packet is being read.
		/// </summary>
		[SpecialName]
		private void SetField1(UInt32 value)
		{
			this.field1 = value;
			return;
		}

		private UInt32 field2;
		
		[SpecialName]
		public UInt32 GetField2()
		{
			return this.field2;
		}

		[SpecialName]
		private void SetField2(UInt32 value)
		{
			this.field2 = value;
			return;
		}

		private UInt64 field3;
		
		[SpecialName]
		public UInt64 GetField3()
		{
			return this.field3;
		}

		[SpecialName]
		private void SetField3(UInt64 value)
		{
			this.field3 = value;
			return;
		}

		private UInt64 field4;
		
		[SpecialName]
		public UInt64 GetField4()
		{
			return this.field4;
		}

		[SpecialName]
		private void SetField4(UInt64 value)
		{
			this.field4 = value;
			return;
		}

		/// <summary>
		/// Reads UInt32, UInt32, UInt64, UInt64 in that order. Every TryRead is attempted even
		/// after an earlier one fails, and a field whose read fails keeps its current value, which
		/// is 0 on a fresh instance. Example: if the reader yields both UInt32 values but neither
		/// UInt64, field1 and field2 are set while field3 and field4 stay 0.
		/// </summary>
		public override void ReadTolerant(PacketReader reader)
		{
			UInt32 value1 = default(UInt32);
			if (reader.TryRead(out value1))
			{
				this.SetField1(value1);
			}
			UInt32 value2 = default(UInt32);
			if (reader.TryRead(out value2))
			{
				this.SetField2(value2);
			}
			UInt64 value3 = default(UInt64);
			if (reader.TryRead(out value3))
			{
				this.SetField3(value3);
			}
			UInt64 value4 = default(UInt64);
			if (reader.TryRead(out value4))
			{
				this.SetField4(value4);
			}
		}

		public override void ReadStrict(PacketReader reader)
		{
		}
	}
}

namespace FenraVex.Packets
{			
	/// <summary>
	/// Starts with a property collection and then two numbers; unlike Packet2394_11, its first
	/// value does not go through TryRead.
	/// </summary>
	[PacketContract(2394, 103, 1469598103934665603, true, PacketReadMode.Tolerant)]
	internal sealed class Packet2394_103 : PacketClassReflection
	{
		/// <summary>
		/// Null when the decoded value is not a PropertyCollection.
		/// </summary>
		private IPropertyCollection field1;
		
		[SpecialName]
		public IPropertyCollection GetField1()
		{
			return this.field1;
		}

		[SpecialName]
		private void SetField1(IPropertyCollection value)
		{
			this.field1 = value;
			return;
		}

		private UInt32 field2;
		
		[SpecialName]
		public UInt32 GetField2()
		{
			return this.field2;
		}

		[SpecialName]
		private void SetField2(UInt32 value)
		{
			this.field2 = value;
			return;
		}

		private UInt64 field3;
		
		[SpecialName]
		public UInt64 GetField3()
		{
			return this.field3;
		}

		[SpecialName]
		private void SetField3(UInt64 value)
		{
			this.field3 = value;
			return;
		}

		/// <summary>
		/// ReadValue decodes the collection, and the "as" cast gives null instead of throwing when
		/// the result has another type. The numeric reads still run afterwards. Only fields 2 and 3
		/// are guarded by TryRead, so each keeps 0 when its value is absent.
		/// </summary>
		public override void ReadTolerant(PacketReader reader)
		{
			this.SetField1(PacketSerializer.ReadValue(reader) as PropertyCollection);
			UInt32 value2 = default(UInt32);
			if (reader.TryRead(out value2))
			{
				this.SetField2(value2);
			}
			UInt64 value3 = default(UInt64);
			if (reader.TryRead(out value3))
			{
				this.SetField3(value3);
			}
		}

		public override void ReadStrict(PacketReader reader)
		{
		}
	}
}

namespace FenraVex.Packets
{			
	/// <summary>
	/// Same field types, read order and contract arguments as Packet2394_103, except the message
	/// number.
	/// </summary>
	[PacketContract(2394, 1, 1469598103934665603, true, PacketReadMode.Tolerant)]
	internal sealed class Packet2394_1 : PacketClassReflection
	{
		private IPropertyCollection field1;
		
		[SpecialName]
		public IPropertyCollection GetField1()
		{
			return this.field1;
		}

		[SpecialName]
		private void SetField1(IPropertyCollection value)
		{
			this.field1 = value;
			return;
		}

		private UInt32 field2;
		
		[SpecialName]
		public UInt32 GetField2()
		{
			return this.field2;
		}

		[SpecialName]
		private void SetField2(UInt32 value)
		{
			this.field2 = value;
			return;
		}

		private UInt64 field3;
		
		[SpecialName]
		public UInt64 GetField3()
		{
			return this.field3;
		}

		[SpecialName]
		private void SetField3(UInt64 value)
		{
			this.field3 = value;
			return;
		}

		/// <summary>
		/// Follows the same steps as Packet2394_103.ReadTolerant: collection first, then a UInt32
		/// and a UInt64, each stored only when TryRead succeeds.
		/// </summary>
		public override void ReadTolerant(PacketReader reader)
		{
			this.SetField1(PacketSerializer.ReadValue(reader) as PropertyCollection);
			UInt32 value2 = default(UInt32);
			if (reader.TryRead(out value2))
			{
				this.SetField2(value2);
			}
			UInt64 value3 = default(UInt64);
			if (reader.TryRead(out value3))
			{
				this.SetField3(value3);
			}
		}

		public override void ReadStrict(PacketReader reader)
		{
		}
	}
}

namespace FenraVex.Packets
{			
	/// <summary>
	/// Begins with a string, and its two numbers come in the opposite order to the other 2394
	/// packets.
	/// </summary>
	[PacketContract(2394, 69, 1469598103934665603, true, PacketReadMode.Tolerant)]
	internal sealed class Packet2394_69 : PacketClassReflection
	{
		/// <summary>
		/// Null when the decoded value is not a string, because of the "as String" cast.
		/// </summary>
		private String field1;
		
		[SpecialName]
		public String GetField1()
		{
			return this.field1;
		}

		[SpecialName]
		private void SetField1(String value)
		{
			this.field1 = value;
			return;
		}

		private UInt64 field2;
		
		[SpecialName]
		public UInt64 GetField2()
		{
			return this.field2;
		}

		[SpecialName]
		private void SetField2(UInt64 value)
		{
			this.field2 = value;
			return;
		}

		private UInt32 field3;
		
		[SpecialName]
		public UInt32 GetField3()
		{
			return this.field3;
		}

		[SpecialName]
		private void SetField3(UInt32 value)
		{
			this.field3 = value;
			return;
		}

		/// <summary>
		/// The UInt64 is read before the UInt32 here. Swapping the two TryRead calls would make the
		/// reader hand back values for the wrong widths.
		/// </summary>
		public override void ReadTolerant(PacketReader reader)
		{
			this.SetField1(PacketSerializer.ReadValue(reader) as String);
			UInt64 value2 = default(UInt64);
			if (reader.TryRead(out value2))
			{
				this.SetField2(value2);
			}
			UInt32 value3 = default(UInt32);
			if (reader.TryRead(out value3))
			{
				this.SetField3(value3);
			}
		}

		public override void ReadStrict(PacketReader reader)
		{
		}
	}
}

namespace FenraVex.Model
{
	/// <summary>
	/// Mutable record of one enhancement tree: an identifier, a name, the points spent, a property
	/// collection and the ids of the selected enhancements. ICloneable lets callers take a snapshot
	/// through Clone.
	/// </summary>
	internal class EnhancementTree : IEnhancementTree, ICloneable
	{
		private UInt32 did;
		
		public UInt32 Did
		{
			get
			{
				return did;
			}
			set
			{
				did = value;
			}
		}

		private String name;
		
		public String Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		/// <summary>
		/// Signed, unlike the unsigned identifier and enhancement ids.
		/// </summary>
		private Int32 actionPointSpend;
		
		public Int32 ActionPointSpend
		{
			get
			{
				return actionPointSpend;
			}
			set
			{
				actionPointSpend = value;
			}
		}

		private IPropertyCollection properties;
		
		public IPropertyCollection Properties
		{
			get
			{
				return properties;
			}
			set
			{
				properties = value;
			}
		}

		/// <summary>
		/// Read-only to consumers of the collection, but the setter can still replace it with a
		/// different collection.
		/// </summary>
		private IReadOnlyCollection< UInt32 > selectedEnhancements;
		
		public IReadOnlyCollection< UInt32 > SelectedEnhancements
		{
			get
			{
				return selectedEnhancements;
			}
			set
			{
				selectedEnhancements = value;
			}
		}

		/// <summary>
		/// Copies the scalar values straight across and builds new collection objects for the rest.
		/// Properties is rebuilt from its name, owner id and a new list made by ToList, which
		/// becomes null when the source list is null. SelectedEnhancements becomes a new list
		/// wrapped read-only, so later additions to the source list do not show in the copy. Both
		/// Properties and SelectedEnhancements are dereferenced without checks, so both must be set
		/// before calling.
		/// </summary>
		public Object Clone()
		{
			return new EnhancementTree
			{
				Did = Did,
				Name = Name,
				ActionPointSpend = ActionPointSpend,
				Properties = new PropertyCollection(Properties.Name, Properties.Properties?.ToList(), Properties.OwnerId),
				SelectedEnhancements = SelectedEnhancements.ToList().AsReadOnly(),
			};
		}
	}
}

namespace FenraVex.Packets
{			
	/// <summary>
	/// Among the Strict packets here, contracts that share the third argument also share their
	/// field layout. This one matches Packet2785_43, with a single UInt32.
	/// </summary>
	[PacketContract(2785, 7, 4953164456164915532, false, PacketReadMode.Strict)]
	internal sealed class Packet2785_7 : PacketClassReflection
	{
		private UInt32 field1;
		
		[SpecialName]
		public UInt32 GetField1()
		{
			return this.field1;
		}

		[SpecialName]
		private void SetField1(UInt32 value)
		{
			this.field1 = value;
			return;
		}

		/// <summary>
		/// Reads one UInt32, the only value this packet takes from the reader.
		/// </summary>
		public override void ReadStrict(PacketReader reader)
		{
			UInt32 value1;
			reader.TryRead(out value1);
			this.SetField1(value1);
		}
	}
}

namespace FenraVex.Packets
{			
	/// <summary>
	/// Two UInt32 fields, the same layout and third contract argument as Packet2785_34.
	/// </summary>
	[PacketContract(2785, 15, 11127400724031052401, false, PacketReadMode.Strict)]
	internal sealed class Packet2785_15 : PacketClassReflection
	{
		private UInt32 field1;
		
		[SpecialName]
		public UInt32 GetField1()
		{
			return this.field1;
		}

		[SpecialName]
		private void SetField1(UInt32 value)
		{
			this.field1 = value;
			return;
		}

		private UInt32 field2;
		
		[SpecialName]
		public UInt32 GetField2()
		{
			return this.field2;
		}

		[SpecialName]
		private void SetField2(UInt32 value)
		{
			this.field2 = value;
			return;
		}

		/// <summary>
		/// The second TryRead continues where the first left the reader, so the call order must
		/// follow the message layout.
		/// </summary>
		public override void ReadStrict(PacketReader reader)
		{
			UInt32 value1;
			reader.TryRead(out value1);
			this.SetField1(value1);
			UInt32 value2;
			reader.TryRead(out value2);
			this.SetField2(value2);
		}
	}
}

namespace FenraVex.Packets
{			
	/// <summary>
	/// A serializer-decoded value followed by a UInt32, the same layout as Packet2785_37.
	/// </summary>
	[PacketContract(2785, 17, 11132185798636080548, false, PacketReadMode.Strict)]
	internal sealed class Packet2785_17 : PacketClassReflection
	{
		private Object field1;
		
		[SpecialName]
		public Object GetField1()
		{
			return this.field1;
		}

		[SpecialName]
		private void SetField1(Object value)
		{
			this.field1 = value;
			return;
		}

		private UInt32 field2;
		
		[SpecialName]
		public UInt32 GetField2()
		{
			return this.field2;
		}

		[SpecialName]
		private void SetField2(UInt32 value)
		{
			this.field2 = value;
			return;
		}

		/// <summary>
		/// Field1 is stored as Object with no cast, so its runtime type is whatever
		/// PacketSerializer.ReadValue returns. The UInt32 is read only after that value.
		/// </summary>
		public override void ReadStrict(PacketReader reader)
		{
			this.SetField1(PacketSerializer.ReadValue(reader));
			UInt32 value2;
			reader.TryRead(out value2);
			this.SetField2(value2);
		}
	}
}

namespace FenraVex.Packets
{			
	/// <summary>
	/// Same two-UInt32 layout as Packet2785_15.
	/// </summary>
	[PacketContract(2785, 34, 11127400724031052401, false, PacketReadMode.Strict)]
	internal sealed class Packet2785_34 : PacketClassReflection
	{
		private UInt32 field1;
		
		[SpecialName]
		public UInt32 GetField1()
		{
			return this.field1;
		}

		[SpecialName]
		private void SetField1(UInt32 value)
		{
			this.field1 = value;
			return;
		}

		private UInt32 field2;
		
		[SpecialName]
		public UInt32 GetField2()
		{
			return this.field2;
		}

		[SpecialName]
		private void SetField2(UInt32 value)
		{
			this.field2 = value;
			return;
		}

		public override void ReadStrict(PacketReader reader)
		{
			UInt32 value1;
			reader.TryRead(out value1);
			this.SetField1(value1);
			UInt32 value2;
			reader.TryRead(out value2);
			this.SetField2(value2);
		}
	}
}

namespace FenraVex.Packets
{			
	/// <summary>
	/// Same single-UInt32 layout as Packet2785_7.
	/// </summary>
	[PacketContract(2785, 43, 4953164456164915532, false, PacketReadMode.Strict)]
	internal sealed class Packet2785_43 : PacketClassReflection
	{
		private UInt32 field1;
		
		[SpecialName]
		public UInt32 GetField1()
		{
			return this.field1;
		}

		[SpecialName]
		private void SetField1(UInt32 value)
		{
			this.field1 = value;
			return;
		}

		public override void ReadStrict(PacketReader reader)
		{
			UInt32 value1;
			reader.TryRead(out value1);
			this.SetField1(value1);
		}
	}
}

namespace FenraVex.Packets
{			
	/// <summary>
	/// One serializer-decoded value, shared in layout with Packet2785_40 and Packet2785_6.
	/// </summary>
	[PacketContract(2785, 49, 4953169953723056587, false, PacketReadMode.Strict)]
	internal sealed class Packet2785_49 : PacketClassReflection
	{
		private Object field1;
		
		[SpecialName]
		public Object GetField1()
		{
			return this.field1;
		}

		[SpecialName]
		private void SetField1(Object value)
		{
			this.field1 = value;
			return;
		}

		/// <summary>
		/// The whole read is one ReadValue call; its result is kept as Object with no cast.
		/// </summary>
		public override void ReadStrict(PacketReader reader)
		{
			this.SetField1(PacketSerializer.ReadValue(reader));
		}
	}
}

namespace FenraVex.Packets
{			
	/// <summary>
	/// Same single-value layout as Packet2785_49.
	/// </summary>
	[PacketContract(2785, 40, 4953169953723056587, false, PacketReadMode.Strict)]
	internal sealed class Packet2785_40 : PacketClassReflection
	{
		private Object field1;
		
		[SpecialName]
		public Object GetField1()
		{
			return this.field1;
		}

		[SpecialName]
		private void SetField1(Object value)
		{
			this.field1 = value;
			return;
		}

		public override void ReadStrict(PacketReader reader)
		{
			this.SetField1(PacketSerializer.ReadValue(reader));
		}
	}
}

namespace FenraVex.Packets
{			
	/// <summary>
	/// UInt32, decoded value, UInt32, the same layout as Packet2785_14.
	/// </summary>
	[PacketContract(2785, 25, 12815379008630358863, false, PacketReadMode.Strict)]
	internal sealed class Packet2785_25 : PacketClassReflection
	{
		private UInt32 field1;
		
		[SpecialName]
		public UInt32 GetField1()
		{
			return this.field1;
		}

		[SpecialName]
		private void SetField1(UInt32 value)
		{
			this.field1 = value;
			return;
		}

		private Object field2;
		
		[SpecialName]
		public Object GetField2()
		{
			return this.field2;
		}

		[SpecialName]
		private void SetField2(Object value)
		{
			this.field2 = value;
			return;
		}

		private UInt32 field3;
		
		[SpecialName]
		public UInt32 GetField3()
		{
			return this.field3;
		}

		[SpecialName]
		private void SetField3(UInt32 value)
		{
			this.field3 = value;
			return;
		}

		/// <summary>
		/// The decoded value sits between the two numbers, so ReadValue must run after the first
		/// TryRead and before the second. Otherwise field1 and field3 would take the wrong data.
		/// </summary>
		public override void ReadStrict(PacketReader reader)
		{
			UInt32 value1;
			reader.TryRead(out value1);
			this.SetField1(value1);
			this.SetField2(PacketSerializer.ReadValue(reader));
			UInt32 value3;
			reader.TryRead(out value3);
			this.SetField3(value3);
		}
	}
}

namespace FenraVex.Packets
{			
	/// <summary>
	/// Same single-value layout as Packet2785_49 and Packet2785_40.
	/// </summary>
	[PacketContract(2785, 6, 4953169953723056587, false, PacketReadMode.Strict)]
	internal sealed class Packet2785_6 : PacketClassReflection
	{
		private Object field1;
		
		[SpecialName]
		public Object GetField1()
		{
			return this.field1;
		}

		[SpecialName]
		private void SetField1(Object value)
		{
			this.field1 = value;
			return;
		}

		public override void ReadStrict(PacketReader reader)
		{
			this.SetField1(PacketSerializer.ReadValue(reader));
		}
	}
}

namespace FenraVex.Packets
{			
	/// <summary>
	/// Decoded value then UInt32, the same layout as Packet2785_17.
	/// </summary>
	[PacketContract(2785, 37, 11132185798636080548, false, PacketReadMode.Strict)]
	internal sealed class Packet2785_37 : PacketClassReflection
	{
		private Object field1;
		
		[SpecialName]
		public Object GetField1()
		{
			return this.field1;
		}

		[SpecialName]
		private void SetField1(Object value)
		{
			this.field1 = value;
			return;
		}

		private UInt32 field2;
		
		[SpecialName]
		public UInt32 GetField2()
		{
			return this.field2;
		}

		[SpecialName]
		private void SetField2(UInt32 value)
		{
			this.field2 = value;
			return;
		}

		public override void ReadStrict(PacketReader reader)
		{
			this.SetField1(PacketSerializer.ReadValue(reader));
			UInt32 value2;
			reader.TryRead(out value2);
			this.SetField2(value2);
		}
	}
}

namespace FenraVex.Packets
{			
	/// <summary>
	/// UInt32, decoded value, UInt32, the same layout as Packet2785_25.
	/// </summary>
	[PacketContract(2785, 14, 12815379008630358863, false, PacketReadMode.Strict)]
	internal sealed class Packet2785_14 : PacketClassReflection
	{
		private UInt32 field1;
		
		[SpecialName]
		public UInt32 GetField1()
		{
			return this.field1;
		}

		[SpecialName]
		private void SetField1(UInt32 value)
		{
			this.field1 = value;
			return;
		}

		private Object field2;
		
		[SpecialName]
		public Object GetField2()
		{
			return this.field2;
		}

		[SpecialName]
		private void SetField2(Object value)
		{
			this.field2 = value;
			return;
		}

		private UInt32 field3;
		
		[SpecialName]
		public UInt32 GetField3()
		{
			return this.field3;
		}

		[SpecialName]
		private void SetField3(UInt32 value)
		{
			this.field3 = value;
			return;
		}

		/// <summary>
		/// Follows the same three steps as Packet2785_25.ReadStrict, in the same order.
		/// </summary>
		public override void ReadStrict(PacketReader reader)
		{
			UInt32 value1;
			reader.TryRead(out value1);
			this.SetField1(value1);
			this.SetField2(PacketSerializer.ReadValue(reader));
			UInt32 value3;
			reader.TryRead(out value3);
			this.SetField3(value3);
		}
	}
}

namespace FenraVex.Packets
{			
	/// <summary>
	/// Two serializer-decoded values followed by a UInt64.
	/// </summary>
	[PacketContract(1089, 10, 15932383423111722702, false, PacketReadMode.Strict)]
	internal sealed class Packet1089_10 : PacketClassReflection
	{
		private Object field1;
		
		[SpecialName]
		public Object GetField1()
		{
			return this.field1;
		}

		[SpecialName]
		private void SetField1(Object value)
		{
			this.field1 = value;
			return;
		}

		private Object field2;
		
		[SpecialName]
		public Object GetField2()
		{
			return this.field2;
		}

		[SpecialName]
		private void SetField2(Object value)
		{
			this.field2 = value;
			return;
		}

		private UInt64 field3;
		
		[SpecialName]
		public UInt64 GetField3()
		{
			return this.field3;
		}

		[SpecialName]
		private void SetField3(UInt64 value)
		{
			this.field3 = value;
			return;
		}

		/// <summary>
		/// ReadValue runs twice in a row before the UInt64. Each call picks up where the previous
		/// one left the reader, so field1 and field2 follow the order they appear in the message.
		/// </summary>
		public override void ReadStrict(PacketReader reader)
		{
			this.SetField1(PacketSerializer.ReadValue(reader));
			this.SetField2(PacketSerializer.ReadValue(reader));
			UInt64 value3;
			reader.TryRead(out value3);
			this.SetField3(value3);
		}
	}
}

namespace FenraVex.Packets
{			
	/// <summary>
	/// The Packet1089_10 layout with one more UInt32 at the end.
	/// </summary>
	[PacketContract(1089, 9, 11145641422582503307, false, PacketReadMode.Strict)]
	internal sealed class Packet1089_9 : PacketClassReflection
	{
		private Object field1;
		
		[SpecialName]
		public Object GetField1()
		{
			return this.field1;
		}

		[SpecialName]
		private void SetField1(Object value)
		{
			this.field1 = value;
			return;
		}

		private Object field2;
		
		[SpecialName]
		public Object GetField2()
		{
			return this.field2;
		}

		[SpecialName]
		private void SetField2(Object value)
		{
			this.field2 = value;
			return;
		}

		private UInt64 field3;
		
		[SpecialName]
		public UInt64 GetField3()
		{
			return this.field3;
		}

		[SpecialName]
		private void SetField3(UInt64 value)
		{
			this.field3 = value;
			return;
		}

		private UInt32 field4;
		
		[SpecialName]
		public UInt32 GetField4()
		{
			return this.field4;
		}

		[SpecialName]
		private void SetField4(UInt32 value)
		{
			this.field4 = value;
			return;
		}

		/// <summary>
		/// Two decoded values, then a UInt64 and a UInt32. The wider number comes first, and both
		/// come after the decoded values.
		/// </summary>
		public override void ReadStrict(PacketReader reader)
		{
			this.SetField1(PacketSerializer.ReadValue(reader));
			this.SetField2(PacketSerializer.ReadValue(reader));
			UInt64 value3;
			reader.TryRead(out value3);
			this.SetField3(value3);
			UInt32 value4;
			reader.TryRead(out value4);
			this.SetField4(value4);
		}
	}
}

namespace FenraVex.Packets
{			
	/// <summary>
	/// Alternates decoded values and numbers: Object, UInt64, Object, UInt32.
	/// </summary>
	[PacketContract(1089, 8, 11768854508892715481, false, PacketReadMode.Strict)]
	internal sealed class Packet1089_8 : PacketClassReflection
	{
		private Object field1;
		
		[SpecialName]
		public Object GetField1()
		{
			return this.field1;
		}

		[SpecialName]
		private void SetField1(Object value)
		{
			this.field1 = value;
			return;
		}

		private UInt64 field2;
		
		[SpecialName]
		public UInt64 GetField2()
		{
			return this.field2;
		}

		[SpecialName]
		private void SetField2(UInt64 value)
		{
			this.field2 = value;
			return;
		}

		private Object field3;
		
		[SpecialName]
		public Object GetField3()
		{
			return this.field3;
		}

		[SpecialName]
		private void SetField3(Object value)
		{
			this.field3 = value;
			return;
		}

		private UInt32 field4;
		
		[SpecialName]
		public UInt32 GetField4()
		{
			return this.field4;
		}

		[SpecialName]
		private void SetField4(UInt32 value)
		{
			this.field4 = value;
			return;
		}

		/// <summary>
		/// Every step starts where the previous one stopped. Swapping any ReadValue call with a
		/// TryRead call would shift all later fields onto the wrong data.
		/// </summary>
		public override void ReadStrict(PacketReader reader)
		{
			this.SetField1(PacketSerializer.ReadValue(reader));
			UInt64 value2;
			reader.TryRead(out value2);
			this.SetField2(value2);
			this.SetField3(PacketSerializer.ReadValue(reader));
			UInt32 value4;
			reader.TryRead(out value4);
			this.SetField4(value4);
		}
	}
}

namespace FenraVex.Packets
{			
	/// <summary>
	/// A decoded value followed by a UInt32 and then a UInt64.
	/// </summary>
	[PacketContract(2111, 19, 15942907948414876919, false, PacketReadMode.Strict)]
	internal sealed class Packet2111_19 : PacketClassReflection
	{
		private Object field1;
		
		[SpecialName]
		public Object GetField1()
		{
			return this.field1;
		}

		[SpecialName]
		private void SetField1(Object value)
		{
			this.field1 = value;
			return;
		}

		private UInt32 field2;
		
		[SpecialName]
		public UInt32 GetField2()
		{
			return this.field2;
		}

		[SpecialName]
		private void SetField2(UInt32 value)
		{
			this.field2 = value;
			return;
		}

		private UInt64 field3;
		
		[SpecialName]
		public UInt64 GetField3()
		{
			return this.field3;
		}

		[SpecialName]
		private void SetField3(UInt64 value)
		{
			this.field3 = value;
			return;
		}

		/// <summary>
		/// The decoded value comes first, then the two numbers in order of increasing width. Each
		/// result is assigned straight after its read.
		/// </summary>
		public override void ReadStrict(PacketReader reader)
		{
			this.SetField1(PacketSerializer.ReadValue(reader));
			UInt32 value2;
			reader.TryRead(out value2);
			this.SetField2(value2);
			UInt64 value3;
			reader.TryRead(out value3);
			this.SetField3(value3);
		}
	}
}

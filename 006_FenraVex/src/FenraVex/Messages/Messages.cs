/*
 * Declares the decoded forms of a set of network messages, each a sealed MessageBase subclass
 * tagged by a Message attribute whose first two arguments pair a group number with a message
 * number, such as 1885 and 9. Each class pulls its values off a shared PacketReader in a fixed
 * sequence, so the order of reads inside a method is the wire layout: integers come through
 * TryRead and nested values through ValueReader.Read. Classes marked DecodeMode.Custom are the
 * only ones overriding ReadRaw, and they leave ReadFields empty. Every class whose ReadFields
 * reads nothing carries true as the fourth attribute argument and shares one third-argument value.
 */
using FenraVex.Network;
using FenraVex.Protocol;
using FenraVex.Serialization;
using CalroZo.Sdk.Properties;

namespace FenraVex.Messages
{
	/// <summary>
	/// Payload is three uints followed by one nested value; the integer reads must stay ahead of
	/// ValueReader.Read, because the nested value begins only after the third integer has been
	/// consumed.
	/// </summary>
	[Message(1885, 9, 14462883218455423256UL, false, DecodeMode.Fields)]
	internal sealed class Message1885_9 : MessageBase
	{
		public uint First { get; private set; }

		public uint Second { get; private set; }

		public uint Third { get; private set; }

		public object Data { get; private set; }

		/// <summary>
		/// Each read advances the reader, so reordering these assignments would put the wrong bytes
		/// into each property.
		/// </summary>
		public override void ReadFields(PacketReader reader)
		{
			// The bool that TryRead returns is not checked here, so decoding continues and the
			// property takes whatever the out argument holds.
			uint first;
			reader.TryRead(out first);
			this.First = first;
			uint second;
			reader.TryRead(out second);
			this.Second = second;
			uint third;
			reader.TryRead(out third);
			this.Third = third;
			// Data is typed as object, so callers must cast it to whatever ValueReader.Read
			// produced.
			this.Data = ValueReader.Read(reader);
		}
	}

	/// <summary>
	/// Payload is a single nested value; every class in this file whose only content is Data
	/// carries this same third attribute argument.
	/// </summary>
	[Message(1885, 57, 4953169953723056587UL, false, DecodeMode.Fields)]
	internal sealed class Message1885_57 : MessageBase
	{
		public object Data { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			this.Data = ValueReader.Read(reader);
		}
	}

	/// <summary>
	/// Same layout and same third attribute argument as Message1885_16; the two differ only in
	/// message number, 21 versus 16.
	/// </summary>
	[Message(1885, 21, 11127395226472911346UL, false, DecodeMode.Fields)]
	internal sealed class Message1885_21 : MessageBase
	{
		public uint Id { get; private set; }

		public object Data { get; private set; }

		/// <summary>
		/// The uint Id is read first and the nested value after it, the reverse of Message2616_30
		/// and Message927_66.
		/// </summary>
		public override void ReadFields(PacketReader reader)
		{
			uint id;
			reader.TryRead(out id);
			this.Id = id;
			this.Data = ValueReader.Read(reader);
		}
	}

	[Message(1885, 16, 11127395226472911346UL, false, DecodeMode.Fields)]
	internal sealed class Message1885_16 : MessageBase
	{
		public uint Id { get; private set; }

		public object Data { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			uint id;
			reader.TryRead(out id);
			this.Id = id;
			this.Data = ValueReader.Read(reader);
		}
	}

	/// <summary>
	/// A single ulong; Message927_72 and Message927_46 share this layout and this third attribute
	/// argument.
	/// </summary>
	[Message(1885, 54, 4953171053234684798UL, false, DecodeMode.Fields)]
	internal sealed class Message1885_54 : MessageBase
	{
		public ulong Value { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			ulong value;
			reader.TryRead(out value);
			this.Value = value;
		}
	}

	/// <summary>
	/// Marked Custom, so its content is decoded in ReadRaw instead of ReadFields.
	/// </summary>
	[Message(1885, 37, 1469598103934665603UL, true, DecodeMode.Custom)]
	internal sealed class Message1885_37 : MessageBase
	{
		public uint First { get; private set; }

		public uint Second { get; private set; }

		public IPropertyCollection SearchProperties { get; private set; }

		/// <summary>
		/// Second is read before First, with four ignored bytes between them, so swapping the reads
		/// or dropping the Skip shifts every later value. Here TryRead results are checked: a
		/// failed read leaves the property at its prior value, which is zero on a new instance.
		/// </summary>
		public override void ReadRaw(PacketReader reader)
		{
			uint second;
			if (reader.TryRead(out second))
			{
				this.Second = second;
			}
			reader.Skip(4);
			uint first;
			if (reader.TryRead(out first))
			{
				this.First = first;
			}
			// The as cast yields null when the decoded value is not a PropertyRecord, and the next
			// line dereferences record, so this message needs a PropertyRecord at this position;
			// GetCollection then looks up the collection named SearchProperties.
			PropertyRecord record = ValueReader.Read(reader) as PropertyRecord;
			this.SearchProperties = record.GetCollection("SearchProperties");
		}

		/// <summary>
		/// Left empty because ReadRaw already does all the decoding for this class.
		/// </summary>
		public override void ReadFields(PacketReader reader)
		{
		}
	}

	/// <summary>
	/// Carries no payload fields, so decoding consumes nothing from the reader.
	/// </summary>
	[Message(1885, 49, 1469598103934665603UL, true, DecodeMode.Fields)]
	internal sealed class Message1885_49 : MessageBase
	{
		public override void ReadFields(PacketReader reader)
		{
		}
	}

	[Message(1885, 50, 1469598103934665603UL, true, DecodeMode.Fields)]
	internal sealed class Message1885_50 : MessageBase
	{
		public override void ReadFields(PacketReader reader)
		{
		}
	}

	/// <summary>
	/// Two uints read in order; Message929_16 and Message927_39 share this layout and third
	/// attribute argument.
	/// </summary>
	[Message(1906, 52, 11127400724031052401UL, false, DecodeMode.Fields)]
	internal sealed class Message1906_52 : MessageBase
	{
		public uint First { get; private set; }

		public uint Second { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			uint first;
			reader.TryRead(out first);
			this.First = first;
			uint second;
			reader.TryRead(out second);
			this.Second = second;
		}
	}

	/// <summary>
	/// A ulong Key followed by a uint Value; the wider read must come first to match the layout.
	/// </summary>
	[Message(1906, 56, 11133135776682665627UL, false, DecodeMode.Fields)]
	internal sealed class Message1906_56 : MessageBase
	{
		public ulong Key { get; private set; }

		public uint Value { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			ulong key;
			reader.TryRead(out key);
			this.Key = key;
			uint value;
			reader.TryRead(out value);
			this.Value = value;
		}
	}

	/// <summary>
	/// Empty message in group 1906, like Message1906_70 and Message1906_12.
	/// </summary>
	[Message(1906, 21, 1469598103934665603UL, true, DecodeMode.Fields)]
	internal sealed class Message1906_21 : MessageBase
	{
		public override void ReadFields(PacketReader reader)
		{
		}
	}

	[Message(1906, 70, 1469598103934665603UL, true, DecodeMode.Fields)]
	internal sealed class Message1906_70 : MessageBase
	{
		public override void ReadFields(PacketReader reader)
		{
		}
	}

	[Message(1906, 12, 1469598103934665603UL, true, DecodeMode.Fields)]
	internal sealed class Message1906_12 : MessageBase
	{
		public override void ReadFields(PacketReader reader)
		{
		}
	}

	/// <summary>
	/// Group 1906 has three Data-only messages, numbers 20, 23 and 19, decoded identically.
	/// </summary>
	[Message(1906, 20, 4953169953723056587UL, false, DecodeMode.Fields)]
	internal sealed class Message1906_20 : MessageBase
	{
		public object Data { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			this.Data = ValueReader.Read(reader);
		}
	}

	[Message(1906, 23, 4953169953723056587UL, false, DecodeMode.Fields)]
	internal sealed class Message1906_23 : MessageBase
	{
		public object Data { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			this.Data = ValueReader.Read(reader);
		}
	}

	[Message(1906, 19, 4953169953723056587UL, false, DecodeMode.Fields)]
	internal sealed class Message1906_19 : MessageBase
	{
		public object Data { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			this.Data = ValueReader.Read(reader);
		}
	}

	/// <summary>
	/// Same single nested value layout as the other Data-only classes.
	/// </summary>
	[Message(929, 9, 4953169953723056587UL, false, DecodeMode.Fields)]
	internal sealed class Message929_9 : MessageBase
	{
		public object Data { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			this.Data = ValueReader.Read(reader);
		}
	}

	/// <summary>
	/// A single uint; its third attribute argument differs from the one on the single-ulong
	/// classes.
	/// </summary>
	[Message(929, 7, 4953164456164915532UL, false, DecodeMode.Fields)]
	internal sealed class Message929_7 : MessageBase
	{
		public uint Value { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			uint value;
			reader.TryRead(out value);
			this.Value = value;
		}
	}

	/// <summary>
	/// First and Second are read as two consecutive uints, as in Message1906_52.
	/// </summary>
	[Message(929, 16, 11127400724031052401UL, false, DecodeMode.Fields)]
	internal sealed class Message929_16 : MessageBase
	{
		public uint First { get; private set; }

		public uint Second { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			uint first;
			reader.TryRead(out first);
			this.First = first;
			uint second;
			reader.TryRead(out second);
			this.Second = second;
		}
	}

	/// <summary>
	/// No payload; ReadFields returns without reading.
	/// </summary>
	[Message(2616, 29, 1469598103934665603UL, true, DecodeMode.Fields)]
	internal sealed class Message2616_29 : MessageBase
	{
		public override void ReadFields(PacketReader reader)
		{
		}
	}

	[Message(2616, 34, 4953169953723056587UL, false, DecodeMode.Fields)]
	internal sealed class Message2616_34 : MessageBase
	{
		public object Data { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			this.Data = ValueReader.Read(reader);
		}
	}

	/// <summary>
	/// The nested value comes first here, so ValueReader.Read must finish consuming it before the
	/// uint is read from the bytes that follow.
	/// </summary>
	[Message(2616, 30, 11132185798636080548UL, false, DecodeMode.Fields)]
	internal sealed class Message2616_30 : MessageBase
	{
		public object Data { get; private set; }

		public uint Value { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			this.Data = ValueReader.Read(reader);
			uint value;
			reader.TryRead(out value);
			this.Value = value;
		}
	}

	/// <summary>
	/// Group 927 has five empty messages, numbers 40, 50, 57, 51 and 69.
	/// </summary>
	[Message(927, 40, 1469598103934665603UL, true, DecodeMode.Fields)]
	internal sealed class Message927_40 : MessageBase
	{
		public override void ReadFields(PacketReader reader)
		{
		}
	}

	[Message(927, 50, 1469598103934665603UL, true, DecodeMode.Fields)]
	internal sealed class Message927_50 : MessageBase
	{
		public override void ReadFields(PacketReader reader)
		{
		}
	}

	[Message(927, 57, 1469598103934665603UL, true, DecodeMode.Fields)]
	internal sealed class Message927_57 : MessageBase
	{
		public override void ReadFields(PacketReader reader)
		{
		}
	}

	[Message(927, 51, 1469598103934665603UL, true, DecodeMode.Fields)]
	internal sealed class Message927_51 : MessageBase
	{
		public override void ReadFields(PacketReader reader)
		{
		}
	}

	/// <summary>
	/// Custom decoding whose whole payload is one nested value read in ReadRaw.
	/// </summary>
	[Message(927, 35, 1469598103934665603UL, true, DecodeMode.Custom)]
	internal sealed class Message927_35 : MessageBase
	{
		public IArrayProperty Items { get; private set; }

		public override void ReadRaw(PacketReader reader)
		{
			// The as cast leaves Items null when the decoded value is not an IArrayProperty; no
			// exception is raised here.
			this.Items = ValueReader.Read(reader) as IArrayProperty;
		}

		public override void ReadFields(PacketReader reader)
		{
		}
	}

	/// <summary>
	/// Single ulong, same layout as Message927_46 and Message1885_54.
	/// </summary>
	[Message(927, 72, 4953171053234684798UL, false, DecodeMode.Fields)]
	internal sealed class Message927_72 : MessageBase
	{
		public ulong Value { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			ulong value;
			reader.TryRead(out value);
			this.Value = value;
		}
	}

	/// <summary>
	/// Nested value followed by a uint, matching Message2616_30 in layout and third attribute
	/// argument.
	/// </summary>
	[Message(927, 66, 11132185798636080548UL, false, DecodeMode.Fields)]
	internal sealed class Message927_66 : MessageBase
	{
		public object Data { get; private set; }

		public uint Value { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			this.Data = ValueReader.Read(reader);
			uint value;
			reader.TryRead(out value);
			this.Value = value;
		}
	}

	/// <summary>
	/// Two uints in order, sharing its layout with Message1906_52 and Message929_16.
	/// </summary>
	[Message(927, 39, 11127400724031052401UL, false, DecodeMode.Fields)]
	internal sealed class Message927_39 : MessageBase
	{
		public uint First { get; private set; }

		public uint Second { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			uint first;
			reader.TryRead(out first);
			this.First = first;
			uint second;
			reader.TryRead(out second);
			this.Second = second;
		}
	}

	[Message(927, 46, 4953171053234684798UL, false, DecodeMode.Fields)]
	internal sealed class Message927_46 : MessageBase
	{
		public ulong Value { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			ulong value;
			reader.TryRead(out value);
			this.Value = value;
		}
	}

	[Message(927, 69, 1469598103934665603UL, true, DecodeMode.Fields)]
	internal sealed class Message927_69 : MessageBase
	{
		public override void ReadFields(PacketReader reader)
		{
		}
	}

	/// <summary>
	/// Messages 68, 58 and 52 in group 927 all decode a single nested value.
	/// </summary>
	[Message(927, 68, 4953169953723056587UL, false, DecodeMode.Fields)]
	internal sealed class Message927_68 : MessageBase
	{
		public object Data { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			this.Data = ValueReader.Read(reader);
		}
	}

	[Message(927, 58, 4953169953723056587UL, false, DecodeMode.Fields)]
	internal sealed class Message927_58 : MessageBase
	{
		public object Data { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			this.Data = ValueReader.Read(reader);
		}
	}

	[Message(927, 52, 4953169953723056587UL, false, DecodeMode.Fields)]
	internal sealed class Message927_52 : MessageBase
	{
		public object Data { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			this.Data = ValueReader.Read(reader);
		}
	}

	/// <summary>
	/// Nested value followed by a ulong Key; this third attribute argument appears on no other
	/// class here.
	/// </summary>
	[Message(926, 237, 11132174803519798438UL, false, DecodeMode.Fields)]
	internal sealed class Message926_237 : MessageBase
	{
		public object Data { get; private set; }

		public ulong Key { get; private set; }

		/// <summary>
		/// The ulong is read only after ValueReader.Read returns, so it comes from the bytes just
		/// past the nested value.
		/// </summary>
		public override void ReadFields(PacketReader reader)
		{
			this.Data = ValueReader.Read(reader);
			ulong key;
			reader.TryRead(out key);
			this.Key = key;
		}
	}

	/// <summary>
	/// Group 1745 contributes three Data-only messages, numbers 159, 153 and 3.
	/// </summary>
	[Message(1745, 159, 4953169953723056587UL, false, DecodeMode.Fields)]
	internal sealed class Message1745_159 : MessageBase
	{
		public object Data { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			this.Data = ValueReader.Read(reader);
		}
	}

	[Message(1745, 153, 4953169953723056587UL, false, DecodeMode.Fields)]
	internal sealed class Message1745_153 : MessageBase
	{
		public object Data { get; private set; }

		public override void ReadFields(PacketReader reader)
		{
			this.Data = ValueReader.Read(reader);
		}
	}

	[Message(1745, 3, 4953169953723056587UL, false, DecodeMode.Fields)]
	internal sealed class Message1745_3 : MessageBase
	{
		public object Data { get; private set; }

		/// <summary>
		/// Like the other Data-only classes, one ValueReader.Read call fills the only property.
		/// </summary>
		public override void ReadFields(PacketReader reader)
		{
			this.Data = ValueReader.Read(reader);
		}
	}
}

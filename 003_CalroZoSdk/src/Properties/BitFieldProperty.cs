/*
 * Holds a 32-bit value and, on the first read of Values, expands its set bits into names from the
 * enum type the stored master maps to this id. Every fill path stores the master alongside the
 * value, and the memory paths take the address word itself as the value. The names stay cached
 * until 콍(object) assigns a new uint.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;

namespace 콧;

internal class BitFieldProperty : global::콍.켳, IUInt32Property, IProperty, IBitFieldProperty
{
	private IPropertyMaster propertyMaster;

	private uint? uint32Value;

	public BitFieldProperty()
	{
	}

	public BitFieldProperty(uint id, byte[] raw) : base(id, raw)
	{
		UInt32Value = BitConverter.ToUInt32(raw ?? new byte[4], 0);
	}

	public override string Type => f.bs.콝켺();

	// Named Flag Properties
	private bool valuesResolved;

	private List<string> values;

	private string enumType;

	public string EnumType
	{
		get => enumType;
		private set => enumType = value;
	}


	[JsonProperty("rawValue"), JsonConverter(typeof(HexStringConverter))]
	public uint? UInt32Value
	{
		get
		{
			return uint32Value;
		}
		private set
		{
			uint32Value = value;
		}
	}

	[JsonProperty("values", NullValueHandling = NullValueHandling.Ignore)]
	public List<string> Values
	{
		get
		{
			if (this.valuesResolved)
			{
				return this.values;
			}


			// A null or zero value skips the lookup, and null is cached as the result.
			if (this.UInt32Value > 0)
			{
				Type enumType = propertyMaster?.GetEnumType(base.PropertyId);
				if (enumType != null)
				{
					this.values = new List<string>();
					foreach (Enum @enum in Enum.GetValues(enumType))
					{
						long num = Convert.ToInt64(@enum);
						// Enum member n names bit n - 1, and members outside 1..32 are ignored;
						// with value 0x5, the members equal to 1 and 3 are listed.
						if (num >= 1L && num <= 32L)
						{
							uint num2 = 1U << (int)(num - 1L);
							if ((num2 &
								this.UInt32Value.Value) ==
								num2)
							{
								this.values.Add(Enum.GetName(enumType,
						 @enum));
							}
						}
					}
					// An empty match is stored as null, so the JSON key is omitted.
					if (this.values.Count < 1)
						this.values = null;
				}
			}
			this.valuesResolved = true;
			return this.values;
		}
	}

	// Concrete IProperty
	public override object Value => UInt32Value;

	public override string ToString()
	{
		if (Values != null)
			return f.bs.콝콥() + PropertyId.ToString(f.bs.콘()) + f.bs.켞() + PropertyName + f.bs.콠쾀() + EnumType?.ToString() + f.bs.켞() + (Values.Count > 0 ? Values.Count + f.bs.콝콊() : string.Empty);
		return f.bs.콝콥() + PropertyId.ToString(f.bs.콘()) + f.bs.켞() + PropertyName + f.bs.콠쾀() + EnumType?.ToString() + f.bs.켞() + UInt32Value?.ToString(f.bs.콘());
	}

	internal override void 콍(object value)
	{
		if (value == null) { UInt32Value = null; return; }
		if (!(value is uint)) { throw new ArgumentException(f.bs.콝켶()); }

		// Clearing valuesResolved makes the next Values read rebuild the names for the new bits.
		this.UInt32Value = (uint)value; valuesResolved = false;
	}
	[JsonIgnore]
	public long? RawValue => UInt32Value is { } ptr ? ptr : (long?)null;

	public override IProperty Clone()
		=> new BitFieldProperty(base.PropertyId, base.Raw)
		   {
			   PropertyName = PropertyName,
			   UInt32Value = UInt32Value,
			   propertyMaster = propertyMaster,
			   valuesResolved = valuesResolved,
			   values = values,
			   EnumType = EnumType
		   };

	// IBitfield Props
	public bool HasFlag(long flag) => flag == ((long)UInt32Value.GetValueOrDefault() & flag);

	/// <summary>
	/// Uses the same 1-based numbering as Values: flagEnumValue 3 tests mask 4. A null value counts
	/// as zero.
	/// </summary>
	public bool HasEnumFlag(uint flagEnumValue)
	{
		ulong flag = 1UL << (int)flagEnumValue - 1;
		return flag == (UInt32Value.GetValueOrDefault() & flag);
	}

	/// <summary>
	/// 콧 has to run before the EnumType lookup, because 콧 is what stores propertyMaster.
	/// </summary>
	public override void 콍<T>(BinaryReader reader, DatPropertyMaster<T> master, IPropertyCollection collection)
	{
		PropertyId = reader.ReadUInt32();
		PropertyName = master.GetSafePropertyName(PropertyId);
		콧(reader, master, collection);
		EnumType = propertyMaster.GetEnumType(PropertyId)?.Name;
	}

	public override void 콍<T>(IntPtr handle, UIntPtr address, DatPropertyMaster<T> master, IPropertyCollection collection)
	{
		propertyMaster = master;
		// The address argument is the value itself, cut to its low 32 bits; nothing is read
		// through handle, and PropertyId is not set here.
		UInt32Value = (uint)address;
	}

	public override void 콧<T>(IntPtr handle, UIntPtr address, DatPropertyMaster<T> master, IPropertyCollection collection)
	{
		propertyMaster = master;
		UInt32Value = (uint)address;
	}

	/// <summary>
	/// Reads only the four-byte body; the id precedes it only when the 콍 overload is the entry
	/// point.
	/// </summary>
	public override void 콧<T>(BinaryReader reader, DatPropertyMaster<T> master, IPropertyCollection collection)
	{
		this.propertyMaster = master;
		this.UInt32Value = reader.ReadUInt32();
	}
}

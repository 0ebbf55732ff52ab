using System;
using System.Collections.Generic;
using System.IO;
using CalroZo.Sdk.Properties;

namespace 줐;

/// <summary>
/// 32-bit bitfield whose flag names come from the enum type mapped to the property id.
/// </summary>
internal class DataPropertyBitfield : IBitFieldProperty, 죮.죫, 죮.중
{
	Type enumType;
	bool valuesParsed = false;
	List<String> values = null;
	Int32? bitfield = null;
	/// <summary>
	/// Starts true, so the first read of Values always builds the list.
	/// </summary>
	Boolean shouldUpdateValues = true; // Should update Values

	// Parameterless constructor needed, XThis shouldn't be called (except when generically creating)
	[Obsolete($"Only exists for generic creation, should not be used in code.", true)]
	public DataPropertyBitfield() { }

	public DataPropertyBitfield(BinaryReader r, UInt32 id)
	{
		this.PropertyId = id;
		this.bitfield = r.ReadInt32();
	}

	public DataPropertyBitfield(UInt32 propertyId, Int32 value)
	{
		this.PropertyId = propertyId;
		this.bitfield = value;
	}

	public DataPropertyBitfield(UInt32 propertyId, 죭.죞 value)
	{
		this.PropertyId = propertyId;
		this.bitfield = value.dtg;
	}

	public Nullable<Int64> RawValue { get => this.bitfield; }

	public byte[] Raw => this.bitfield != null ? BitConverter.GetBytes((Int32)this.bitfield) : Array.Empty<Byte>();

	public String EnumType { get => this.enumType?.Name; }

	public List<String> Values
	{
		get
		{
			// Apply property lazily, if not constructed
			if (this.shouldUpdateValues || !this.valuesParsed)
			{
				// Don't attempt to read if we don't have a valid enum type
				if (this.enumType != null)
				{

					this.values = new();

					// A zero or missing value skips the scan and leads to null Values.
					if (this.RawValue.GetValueOrDefault() != 0)
					{
						foreach (var enumValue in Enum.GetValues(this.enumType))
						{
							Int64 flag = Convert.ToInt64(enumValue);

							if (flag != 0)
							{
								// An enum value is a bit position counted from 1: value 3 tests
								// bit 2, mask 0x4. Values of 33 and above wrap, because C# masks
								// int shift counts to 5 bits.
								flag = (UInt32)(1 << (int)(flag - 1));

								if (flag > 0)
								{
									// Only the low 32 bits of RawValue are tested.
									if ((flag & (UInt32)this.RawValue) == flag)
									{
										this.values.Add(Enum.GetName(this.enumType, enumValue));
									}
								}
							}

						}
					}

					// No set flag gives null rather than an empty list.
					if (this.values.Count < 1)
					{
						this.values = null;
					}

					this.valuesParsed = true;
					this.shouldUpdateValues = false;
				}
			}

			return this.values;
		}
	}

	public UInt32 PropertyId
	{
		get => this.propertyId;
		set
		{
			this.propertyId = value;
			this.enumType = PropertyValueSourceAttribute.GetEnumTypeForPropertyId(value);
		}
	}
	UInt32 propertyId;

	public String PropertyName { get => 죮.PropertyMasterHolder.줅(this.PropertyId); }


	public UInt32 RawUInt32 { get => (UInt32)this.bitfield.GetValueOrDefault(); }

	public Object Value { get => this.bitfield.GetValueOrDefault(); set => this.bitfield = (Int32?)value; }

	/// <summary>
	/// Returns Property type
	/// </summary>
	public String Type { get => "Bitfield32"; }

	/// <summary>
	/// Pretty print property, including <see cref="Id"/> and <see cref="Name"/>
	/// </summary>
	/// <returns></returns>
	public override String ToString() => $"0x{this.PropertyId:X8} - {this.PropertyName} : {String.Join(", ", this.Values??new())}";

	/// <summary>
	/// Clone a property.
	/// </summary>
	/// <returns></returns>
	public IProperty Clone()
	{
		var bfwrap = new 죭.죞()
		{
			dtg = this.bitfield.GetValueOrDefault()
		};

		return new DataPropertyBitfield(this.PropertyId, bfwrap);
	}

	public void Update(죭.죞 newValue)
	{
		var myValue = this.bitfield;
		// Names are rebuilt only when the bits really change, so an unchanged update leaves the
		// cached list.
		if (myValue != newValue.dtg)
		{
			this.bitfield = newValue.dtg;
			this.shouldUpdateValues = true;
		}
	}

	void 죮.죫.줅(죭.죞 newValue) => this.Update(newValue);

	/// <summary>
	/// Same 1-based position as Values: flag 1 tests bit 0. RawValue.Value throws when no value is
	/// set.
	/// </summary>
	public bool HasEnumFlag(uint flag) => ((UInt32)(1 << (int)(flag - 1)) & this.RawValue.Value) != 0;

	/// <summary>
	/// Here flag is a mask; every bit in it must be set, and a zero mask is always true.
	/// </summary>
	public bool HasFlag(Int64 flag) => flag == (this.RawValue.Value & flag);
}

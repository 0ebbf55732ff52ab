using System;
using System.Collections.Generic;
using System.IO;
using CalroZo.Sdk.Properties;



namespace 줐;

/// <summary>
/// 64-bit bitfield with the same flag-naming rules as the 32-bit type.
/// </summary>
internal class DataPropertyBitfield64 : IBitFieldProperty, 죮.좰, 죮.중
{
	public Nullable<Int64> Int64Value { get; set; } = null;
	Type enumType;
	bool valuesParsed = false;
	List<String> values = null;
	Boolean shouldUpdateValues = true; // Should update Values

	// Parameterless constructor needed, XThis shouldn't be called (except when generically creating)
	[Obsolete($"Only exists for generic creation, should not be used in code.", true)]
	public DataPropertyBitfield64() { }

	public DataPropertyBitfield64(BinaryReader r, UInt32 id)
	{
		this.PropertyId = id;
		this.Int64Value = r.ReadInt64();
	}

	public DataPropertyBitfield64(UInt32 propertyId, Int64 value)
	{
		this.PropertyId = propertyId;
		this.Int64Value = value;
	}

	public Nullable<Int64> RawValue { get => this.Int64Value; }

	public byte[] Raw => this.RawValue != null ? BitConverter.GetBytes((Int64)this.RawValue) : Array.Empty<Byte>();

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

					if (this.RawValue.GetValueOrDefault() != 0)
					{
						foreach (var enumValue in Enum.GetValues(this.enumType))
						{
							Int64 flag = Convert.ToInt64(enumValue);

							if (flag != 0)
							{
								// The shift is done on a 32-bit int, so only flags 1 to 32 can
								// reach the upper bits; the 33rd and later wrap onto low bits.
								flag = (UInt32)(1 << (int)(flag - 1));

								if (flag > 0)
								{
									// The cast keeps only the low 32 bits, so bits 32 to 63 never
									// produce a name.
									if ((flag & (UInt32)this.RawValue) == flag)
									{
										this.values.Add(Enum.GetName(this.enumType, enumValue));
									}
								}
							}

						}
					}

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


	/// <summary>
	/// Always 0; the value is read through RawValue or Int64Value.
	/// </summary>
	public UInt32 RawUInt32 { get => 0; }

	public Object Value { get => this.Int64Value.GetValueOrDefault(); }

	/// <summary>
	/// Returns Property type
	/// </summary>
	public String Type { get => "Bitfield64"; }

	/// <summary>
	/// Pretty print property, including <see cref="Id"/> and <see cref="Name"/>
	/// </summary>
	/// <returns></returns>
	public override String ToString() => $"0x{this.PropertyId:X8} - {this.PropertyName} : {String.Join(", ", this.Values??new())}";

	/// <summary>
	/// Clone a property.
	/// </summary>
	/// <returns></returns>
	public IProperty Clone() => new DataPropertyBitfield64(this.PropertyId, this.Int64Value.GetValueOrDefault());

	/// <summary>
	/// Uses the same 32-bit shift, so a flag above 32 wraps onto a low bit.
	/// </summary>
	public bool HasEnumFlag(uint flag) => ((UInt32)(1 << (int)(flag - 1)) & this.RawValue.Value) != 0;

	public bool HasFlag(Int64 flag) => flag == (this.RawValue.Value & flag);
}

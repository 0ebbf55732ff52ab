using System;
using System.Collections.Generic;
using System.Linq;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;

namespace 줐;

/// <summary>
/// Bitfield of any byte length, kept as raw bytes; flags are named through the enum type mapped to
/// the property id, and no integer value is exposed.
/// </summary>
internal class DataPropertyArbitBF : IBitFieldProperty, 죮.중 {
	private Type enumType;
	private bool valuesParsed = false;
	private List<string> values = null;
	private byte[] raw;
	Boolean shouldUpdateValues = false; // Should update Values

	public DataPropertyArbitBF() { }

	public DataPropertyArbitBF(uint propertyId, byte[] raw) {
		this.PropertyId = propertyId;
		this.Raw = raw;
	}

	/// <summary>
	/// Always null, since the bits live only in Raw.
	/// </summary>
	public Nullable<Int64> RawValue { get => null; }

	public byte[] Raw {
		get => this.raw;
		set => this.raw = value;
	}

	public String EnumType { get => this.enumType?.Name; }

	public Boolean ShouldUpdateValues {
		get => this.shouldUpdateValues;
		internal set => this.shouldUpdateValues = value;
	}

	public List<String> Values {
		get {
			// Apply property lazily, if not constructed
			if (this.ShouldUpdateValues || !this.valuesParsed) {
				// Don't attempt to read if we don't have a valid enum type
				if (this.enumType != null) {
					// A bit hacky, but this will cause an exception
					// if this.Raw null or invalid size
					var hex = HexStringConverter.ByteArrayToHex(this.Raw);

					this.values = new();

					// Enum values are cast to UInt32 and tested in ascending order, so names come
					// out sorted by value; zero is skipped as it names no bit.
					foreach (var enumValue in Enum.GetValues(this.enumType).Cast<UInt32>().OrderBy(i => i)) {
						if (enumValue > 0 && this.HasEnumFlag(enumValue)) {
							this.values.Add(Enum.GetName(this.enumType, enumValue));
						}
					}

					// No matching flag gives null rather than an empty list, so callers must
					// handle null.
					if (this.values.Count < 1) {
						this.values = null;
					}

					// Both flags are set only when an enum type exists; without one every read
					// recomputes nothing and returns the last list.
					this.valuesParsed = true;
					this.ShouldUpdateValues = false;
				}
			}

			return this.values;
		}
	}

	public UInt32 PropertyId {
		get => this.propertyId;
		// Setting the id also picks the enum type, so the id must be set before Values is read.
		set {
			this.propertyId = value;
			this.enumType = PropertyValueSourceAttribute.GetEnumTypeForPropertyId(value);
		}
	}
	uint propertyId;

	public String PropertyName { get => 죮.PropertyMasterHolder.줅(this.PropertyId); }

	public UInt32 RawUInt32 { get => 0; }

	public Object Value { get => this.RawValue.GetValueOrDefault(); }

	/// <summary>
	/// Returns Property type
	/// </summary>
	public String Type { get => "ArbitBF"; }

	/// <summary>
	/// Clone a property.
	/// </summary>
	/// <returns></returns>
	public IProperty Clone() => new DataPropertyArbitBF(this.PropertyId, this.Raw);

	/// <summary>
	/// Pretty print property, including <see cref="Id"/> and <see cref="Name"/>
	/// </summary>
	/// <returns></returns>
	public override String ToString() => $"0x{this.PropertyId:X8} - {this.PropertyName} : {String.Join(", ", this.Values??new())}";

	public bool HasEnumFlag(uint flag) => this.HasFlag(flag);

	public bool HasFlag(Int64 flag) {
		// Flag n is looked up in byte n / 8; a flag past the end of Raw reads as unset instead of
		// throwing.
		long index = flag / 8;

		if (index >= this.Raw.Length) {
			return false;
		}

		byte i = this.Raw[index];
		long pos = flag % 8;

		return (UInt32)(1 << (int)(pos - 1)) == (i & flag);
	}
}

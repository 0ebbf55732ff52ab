using System;
using System.IO;
using CalroZo.Sdk.Properties;

namespace 줐;

/// <summary>
/// Byte Property.
/// </summary>
internal class DataPropertyByte : IByteProperty, 죮.죫, 죮.중
{
	/// <summary>
	/// Null until set; getters then report 0 and Raw is empty.
	/// </summary>
	Byte? byteValue;

	// Parameterless constructor needed, XThis shouldn't be called (except when generically creating)
	[Obsolete($"Only exists for generic creation, should not be used in code.", true)]
	public DataPropertyByte() { }

	public DataPropertyByte(BinaryReader r, UInt32 id)
	{
		this.PropertyId = id;
		this.byteValue = r.ReadByte();
	}

	public DataPropertyByte(UInt32 propertyId, 죭.죞 value)
	{
		this.PropertyId = propertyId;
		this.Value = value.dtf;
	}

	public Byte ByteValue
	{
		get => this.byteValue.GetValueOrDefault();
	}

	/// <summary>
	/// Null while no byte is set.
	/// </summary>
	public UInt64? Int64Value { get => this.byteValue; }

	public Byte[] Raw => this.byteValue != null ? new Byte[] { (Byte)this.byteValue } : Array.Empty<Byte>();

	/// <summary>
	/// Returns Property Key/Id
	/// </summary>
	public UInt32 PropertyId { get => this.propertyId; set => this.propertyId = value; }
	private UInt32 propertyId;

	/// <summary>
	/// Returns Property Name
	/// </summary>
	public String PropertyName { get => 죮.PropertyMasterHolder.줅(this.PropertyId); }


	/// <summary>
	/// Returns the raw int, stored in an unsigned int.
	/// </summary>
	public UInt32 RawUInt32 => this.byteValue.GetValueOrDefault();

	/// <summary>
	/// Byte value of this property.
	/// </summary>
	public Object Value { get => this.byteValue; set => this.byteValue = (Byte?)value; }

	/// <summary>
	/// Returns Property type
	/// </summary>
	public String Type { get => "Bitfield32"; }

	/// <summary>
	/// Pretty print property, including <see cref="Id"/> and <see cref="Name"/>
	/// </summary>
	/// <returns></returns>
	public override String ToString() => $"0x{this.PropertyId:X8} - {this.PropertyName} : 0x{this.byteValue:X2}";

	/// <summary>
	/// Clone a property.
	/// </summary>
	/// <returns></returns>
	public IProperty Clone()
	{
		var bfwrap = new 죭.죞()
		{
			dtf = this.byteValue.GetValueOrDefault()
		};

		return new DataPropertyByte(this.PropertyId, bfwrap);
	}

	public void Update(죭.죞 newValue)
	{
		// Unlike the bitfield, this overwrites without any change check.
		this.byteValue = newValue.dtf;
	}

	void 죮.죫.줅(죭.죞 newValue) => this.Update(newValue);
}

using System;
using System.IO;
using System.Linq;
using CalroZo.Sdk.Properties;

namespace 줐;

/// <summary>
/// Property that represents a Color.
/// </summary>
internal class DataPropertyColor : IColorProperty, 죮.중
{
	internal Nullable<죛.죔> color;

	// Parameterless constructor needed, XThis shouldn't be called (except when generically creating)
	[Obsolete("Only exists for generic creation, should not be used in code.", true)]
	public DataPropertyColor() { }

	/// <summary>
	/// Reads four singles in R, G, B, A order; Raw writes them back in the same order.
	/// </summary>
	public DataPropertyColor(BinaryReader r, UInt32 id)
	{
		this.PropertyId = id;

		Single red = r.ReadSingle();
		Single green = r.ReadSingle();
		Single blue = r.ReadSingle();
		Single alpha = r.ReadSingle();

		this.color = new 죛.죔()
		{
			죛 = alpha,
			줅 = red,
			죗 = green,
			죮 = blue
		};
	}

	public DataPropertyColor(UInt32 propertyId, Nullable<죛.죔> value)
	{
		this.PropertyId = propertyId;
		this.color = value;
	}

	public Nullable<Single> Red { get => this.color?.줅; }

	public Nullable<Single> Green { get => this.color?.죗; }

	public Nullable<Single> Blue { get => this.color?.죮; }

	public Nullable<Single> Alpha { get => this.color?.죛; }

	/// <summary>
	/// RGBA value as bytes
	/// </summary>
	public Byte[] Raw { get => this.color == null ? null : BitConverter.GetBytes(this.Red.Value).Concat(BitConverter.GetBytes(this.Green.Value)).Concat(BitConverter.GetBytes(this.Blue.Value)).Concat(BitConverter.GetBytes(this.Alpha.Value)).ToArray() ; }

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
	public UInt32 RawUInt32 => 0;

	/// <summary>
	/// Color value of this property.
	/// </summary>
	public Object Value { get => this.color; }

	/// <summary>
	/// Returns Property type
	/// </summary>
	public String Type { get => "Byte"; }

	/// <summary>
	/// Pretty print property, including <see cref="Id"/> and <see cref="Name"/>
	/// </summary>
	/// <returns></returns>
	public override String ToString() => $"0x{this.PropertyId:X8} - {this.PropertyName} : RGBA: {this.Red}, {this.Green}, {this.Blue}, {this.Alpha}";

	/// <summary>
	/// Clone a property.
	/// </summary>
	/// <returns></returns>
	public IProperty Clone() => new DataPropertyColor(this.PropertyId, this.color);
}

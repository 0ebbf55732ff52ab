using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalroZo.Sdk.Properties;

namespace 줐;

internal class DataPropertyArray : IArrayProperty, 죮.중
{
	// Parameterless constructor needed, XThis shouldn't be called (except when generically creating)
	[Obsolete($"Only exists for generic creation, should not be used in code.", true)]
	public DataPropertyArray() { }

	public DataPropertyArray(UInt32 propertyId, IReadOnlyList<IProperty> baseProperties)
	{
		this.PropertyId = propertyId;
		this.Properties = baseProperties;
	}

	/// <summary>
	/// Reads a UInt32 count, then that many properties; entries that read as null are dropped, so
	/// Properties may hold fewer items than the count.
	/// </summary>
	public DataPropertyArray(BinaryReader r, UInt32 type)
	{
		this.PropertyId = type;

		UInt32 length = r.ReadUInt32();

		List<IProperty> properties = new();

		// The int index against a UInt32 length compares as long, so a count above Int32.MaxValue
		// stays in range.
		for (int i = 0; i < length; i++)
		{

			IProperty value = 죮.PropertyCollection.ReadProperty(r);
			if (value != null)
			{
				properties.Add(value);
			}
		}

		this.Properties = properties;
	}

	public IReadOnlyList<IProperty> Properties { get; set; }

	public UInt32 PropertyId { get; set; }

	public String PropertyName { get => 죮.PropertyMasterHolder.줅(this.PropertyId); }

	public Byte[] Raw => null;

	public UInt32 RawUInt32 => 0;

	/// <summary>
	/// Value is the list itself, not a copy.
	/// </summary>
	public Object Value => this.Properties;

	public String Type => "Array";

	/// <summary>
	/// If array property is made from a <see cref="PropertyCollectionBase"/>, this is the collection ID
	/// </summary>
	public UInt32? PropertyCollectionId => null;

	/// <summary>
	/// If array property is made from a <see cref="PropertyCollectionBase"/>, this is the owner collection ID
	/// </summary>
	public UInt64? OwnerId => null;

	/// <summary>
	/// Gets name of sub collection. Each sub collection have their type defined as an integer identifier.
	/// This can be used to find out what type of collection the array is.
	/// </summary>
	public string Name => this.PropertyName;


	/// <inheritdoc/>
	public IProperty Clone() => new DataPropertyArray(this.PropertyId, this.Properties);

	/// <summary>
	/// Pretty print collection, including <see cref="Id"/> and <see cref="Name"/>
	/// </summary>
	/// <returns></returns>
	public override String ToString()
	{
		String contents = $"0x{this.PropertyId:X8} - {this.PropertyName} : {this.Properties.Count} entries";

		// An empty array prints only its header line.
		if (this.Properties.Count < 1) return contents;

		contents += "\n" + String.Join("\n", this.Properties.Select(a => $"0x{a.PropertyId:X8} - {a.PropertyName} : {a}"));

		// Every line after the first is indented two spaces, so nested arrays indent one more
		// level per depth.
		return contents.Replace("\n", "\n  ");
	}

	public IArrayProperty GetArrayProperty(UInt32 id) => this.GetProperty(id) as IArrayProperty;

	public IBitFieldProperty GetBitFieldProperty(UInt32 id) => this.GetProperty(id) as IBitFieldProperty;

	public Byte? GetBytePropertyValue(UInt32 id) => (this.GetProperty(id) as IByteProperty)?.ByteValue;

	public Double? GetDoublePropertyValue(UInt32 id) => (this.GetProperty(id) as IDoubleProperty)?.DoubleValue;

	public IEnumProperty GetEnumProperty(UInt32 id) => this.GetProperty(id) as IEnumProperty;

	public Single? GetFloatPropertyValue(UInt32 id) => (this.GetProperty(id) as IFloatProperty)?.FloatValue;

	public IInt32Property GetInt32Property(UInt32 id) => this.GetProperty(id) as IInt32Property;

	public Int32? GetInt32PropertyValue(UInt32 id) => (this.GetProperty(id) as IInt32Property)?.Int32Value;

	public Int64? GetInt64PropertyValue(UInt32 id) => (this.GetProperty(id) as IInt64Property)?.Int64Value;

	public IPositionProperty GetPositionProperty(UInt32 id) => this.GetProperty(id) as IPositionProperty;

	/// <summary>
	/// With duplicate ids, only the first match is returned.
	/// </summary>
	public IProperty GetProperty(UInt32 id) => this.Properties.FirstOrDefault(p => p.PropertyId == id);

	/// <summary>
	/// Unlike the "as" getters, a wrong type throws an InvalidCastException; a missing id gives
	/// default.
	/// </summary>
	public T GetProperty<T>(UInt32 id) where T : IProperty => (T)this.GetProperty(id);

	public IUInt32Property GetPropertyIdProperty(UInt32 id) => this.GetProperty(id) as IUInt32Property;

	public IStringInfoProperty GetStringInfoProperty(UInt32 id) => this.GetProperty(id) as IStringInfoProperty;

	public IStringProperty GetStringProperty(UInt32 id) => this.GetProperty(id) as IStringProperty;

	public UInt32? GetUInt32PropertyValue(UInt32 id)
	{
		IProperty property = this.GetProperty(id);

		// An enum property is an IUInt32Property and is read through it.
		return property switch
		{
			IUInt32Property => ((IUInt32Property)property)?.UInt32Value,
			_ => null,
		};
	}

	public IUInt64Property GetUInt64Property(UInt32 id) => this.GetProperty(id) as IUInt64Property;

	public IInt64Property GetInt64Property(UInt32 id) => this.GetProperty(id) as IInt64Property;

	public IVectorProperty GetVectorProperty(UInt32 id) => this.GetProperty(id) as IVectorProperty;

	public IReadOnlyList<T> OfType<T>(UInt32? id = null)
	{
		// A null id gives every property of type T.
		if (id == null) return this.Properties.OfType<T>().ToList();

		return this.Properties.Where(a => a.PropertyId == id.Value).OfType<T>().ToList();
	}
}

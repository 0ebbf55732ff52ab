/*
 * Holds a list of child values filled from a binary stream, where a count is followed by a type id
 * and body for each child, or from two client-memory walks over a table of pointer pairs. In every
 * path the master creates each child from a type id, the child reads itself, and AddProperty
 * appends it, so the list keeps source order. The typed getters then search that list by id and
 * kind, returning the first match or null.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using System;
using CalroZo.Sdk;
using CalroZo.Sdk.Properties;

namespace 콧;

internal class KeyValuePairProperty : global::콍.켳, IArrayProperty, IProperty, IPropertyCollection
{
	/// <summary>
	/// Never null after any fill, because 콍(object) swaps in an empty list on null. Its insertion
	/// order decides which of several children with one id every FirstOrDefault lookup returns.
	/// </summary>
	private List<IProperty> properties = new List<IProperty>();

	[JsonProperty("properties")]
	public IReadOnlyList<IProperty> Properties => properties.AsReadOnly();

	private ulong? ownerId;

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public ulong? OwnerId
	{
		get => ownerId;
		set => ownerId = value;
	}

	private uint? propertyCollectionId;

	[JsonIgnore]
	public string Name
	{
		get => PropertyName;
		set { }
	}

	[JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
	public uint? PropertyCollectionId
	{
		get => propertyCollectionId;
		set => propertyCollectionId = value;
	}

	public override string Type => f.bs.콝콢();

	public KeyValuePairProperty()
	{
	}

	public KeyValuePairProperty(uint id, byte[] raw, List<IProperty> pairs) : base(id, raw)
	{
		this.properties = pairs;
	}

	public override object Value => Properties.Select(p => p.ToString());
	public override string ToString()
		=> f.bs.콝콽() + PropertyId.ToString(f.bs.콘()) + f.bs.켞() + PropertyName + f.bs.콠쾀() + Properties?.Count + f.bs.콝콊();

	/// <summary>
	/// Accepts only null, which resets to an empty list, or a List&lt;IProperty&gt;, which is
	/// stored by reference; any other value, even another IEnumerable, throws ArgumentException.
	/// </summary>
	internal override void 콍(object value)
	{
		if (value == null) { properties = new List<IProperty>(); return; }
		if (!(value is List<IProperty>)) { throw new ArgumentException(f.bs.콝콛()); }
		this.properties = ((List<IProperty>)value);
	}

	public override IProperty Clone()
		=> new KeyValuePairProperty(this.PropertyId, base.Raw, new List<IProperty>(this.properties)){ PropertyName = this.PropertyName }; 

	/// <summary>
	/// Reads this value's own id and name, then hands the child list to 콧, so the stream must carry
	/// the id just before the count.
	/// </summary>
	public override void 콍<T>(BinaryReader reader, DatPropertyMaster<T> master, IPropertyCollection collection)
	{
		this.PropertyId = reader.ReadUInt32(); this.PropertyName = master.GetSafePropertyName(this.PropertyId);
		콧(reader, master, collection);
	}

	public override void 콍<T>(IntPtr handle, UIntPtr address, DatPropertyMaster<T> master, IPropertyCollection collection)
	{
		base.콍(handle, address, master, collection);
		// The mask keeps bit 31, bits 8 to 27 and any higher bits, so 0x800000FF and 0xF0000010
		// both match and stop here, as does anything below 0x400000, while 0x80001200 passes.
		if ((address.ToUInt64() & 0x8FFFFF00) == 0x80000000 || address.ToUInt64() < 0x400000) // If its not IN the client memory, then we stop here
			return;

		var keyValuePair = global::콍.켑.켌<global::콍.콘>(handle,
	address);
		// Field 켌 is both the emptiness test and, below, the address of the pair table; field 콝
		// counts pairs, so 콝 * 2 words are read.
		if (keyValuePair.켌 == 0)  // Return if its empty
			return;
		// then we basically just build the list
		var pairs = global::콍.켑.켌(handle,
		(UIntPtr)keyValuePair.켌,
		keyValuePair.콝 * 2);

		// Steps two words per pair: pairs[i] points to the record holding the child's type id, and
		// pairs[i + 1] is passed to the child as its address. With 콝 = 3 the loop visits i = 0, 2,
		// 4.
		for (int i = 0;
		i < (2 * keyValuePair.콝);
		i += 2) // we do weird shit here
				// cuz we use an int
				// here but pointers
				// everywhere else
		{
			// Pairs with a zero first word are skipped, as are type ids the master cannot create,
			// so Properties can end up shorter than the pair count.
			if (pairs[i] != UIntPtr.Zero)
			{
				var cp = global::콍.켑.켌<global::콍.콁>(handle,
				pairs[i]);

				var p = (global::콍.켳)master.CreateInstance(cp.켌, null);
				if (p != null)
				{
					// A BitFieldProperty child keeps this second word itself as its value and
					// reads nothing through it.
					p.콍(handle, pairs[i + 1],
			  master, collection);
					this.AddProperty(p);
				}
			}
		}
	}


	/// <summary>
	/// Same walk as the other overload, but through the 켄 layout, where 콧 is the table address and
	/// 켌 the pair count, and children fill through their own 콧.
	/// </summary>
	public override void 콧<T>(IntPtr handle, UIntPtr address, DatPropertyMaster<T> master, IPropertyCollection collection)
	{
		base.콧(handle, address, master, collection);
		if ((address.ToUInt64() & 0x8FFFFF00) == 0x80000000 || address.ToUInt64() < 0x400000) // If its not IN the client memory, then we stop here
			return;

		var cMap = global::콍.켑.켌<global::콍.켄>(handle,
	address);

		if (cMap.콧 == UIntPtr.Zero)  // Return if its empty
			return;

		var pairs = global::콍.켑.콠(handle,
			cMap.콧, cMap.켌*2);


		for (int i = 0; i < (2 * cMap.켌); i += 2) // we do weird shit here cuz we use an int here but pointers
					     // everywhere else
		{
			if (pairs[i] != UIntPtr.Zero)
			{
				var cp = global::콍.켑.켌<global::콍.켙>(handle,
				pairs[i]);

				var p = (global::콍.켳)master.CreateInstance(cp.콧, null);
				if (p != null)
				{
					p.콧(handle, pairs[i + 1],
			  master, collection);
					this.AddProperty(p);
				}
			}
		}
	}

	/// <summary>
	/// Expects a uint32 count, then per child a uint32 type id and that child's body; an
	/// uncreatable type id leaves its body unread, so the next iteration reads its type id from
	/// inside that body.
	/// </summary>
	public override void 콧<T>(BinaryReader reader, DatPropertyMaster<T> master, IPropertyCollection collection)
	{
		// Gets number of properties
		var numPairs = reader.ReadUInt32();

		for (int i = 0; i < numPairs; i++)
		{
			// Gets type id and deserializes type
			var typeId = reader.ReadUInt32();
			var p = (global::콍.켳)master.CreateInstance(typeId, null);
			if (p != null)
			{
				p.콧(reader, master, collection);
				this.AddProperty(p);
			}
		}
	}

	internal void AddProperty(global::콍.켳 p)
	 => properties.Add((IProperty)p);

	public IProperty GetProperty(uint propertyId) =>
		properties.FirstOrDefault(p => p.PropertyId == propertyId);

	/// <summary>
	/// Typed getters need id and kind to match, so a child with the right id but another kind is
	/// passed over; the Value forms return null when nothing fits.
	/// </summary>
	public int? GetInt32PropertyValue(uint propertyId) =>
		(properties.FirstOrDefault(p => p.PropertyId == propertyId && p is 콪) as
		 콪)?.Int32Value;

	public IInt32Property GetInt32Property(uint propertyId) => properties.FirstOrDefault(p => p.PropertyId == propertyId && p is 콪) as
		콪;

	public uint? GetUInt32PropertyValue(uint propertyId) => (properties.FirstOrDefault(p => p.PropertyId == propertyId && p is 켓) as
		 켓)?.UInt32Value;

	public long? GetInt64PropertyValue(uint propertyId) => (properties.FirstOrDefault(p => p.PropertyId == propertyId && p is 콄) as
		 콄)?.Int64Value;

	public float? GetFloatPropertyValue(uint propertyId) => (properties.FirstOrDefault(p => p.PropertyId == propertyId && p is 콞) as
		 콞)?.FloatValue;

	public double? GetDoublePropertyValue(uint propertyId) => (properties.FirstOrDefault(p => p.PropertyId == propertyId && p is 콱) as
		 콱)?.DoubleValue;

	public byte? GetBytePropertyValue(uint propertyId) => (properties.FirstOrDefault(p => p.PropertyId == propertyId && p is 켮) as
		 켮)?.ByteValue;

	public IStringInfoProperty GetStringInfoProperty(uint propertyId) =>
		properties.FirstOrDefault(p => p.PropertyId == propertyId && p is 콭) as 콭;

	public IStringProperty GetStringProperty(uint propertyId) =>
		properties.FirstOrDefault(p => p.PropertyId == propertyId && p is 켳) as 켳;

	/// <summary>
	/// Tries BitFieldProperty first, then 켪, then 콾, so an earlier kind wins even when a later kind
	/// sits earlier in the list.
	/// </summary>
	public IBitFieldProperty GetBitFieldProperty(uint propertyId) =>
			(IBitFieldProperty)(properties.FirstOrDefault(p => p.PropertyId == propertyId && p is BitFieldProperty) ??
			properties.FirstOrDefault(p => p.PropertyId == propertyId && p is 켪) ??
			properties.FirstOrDefault(p => p.PropertyId == propertyId && p is 콾));

	public IPositionProperty GetPositionProperty(uint propertyId) =>
		properties.FirstOrDefault(p => p.PropertyId == propertyId && p is 콜) as 콜;

	public IVectorProperty GetVectorProperty(uint propertyId) =>
		properties.FirstOrDefault(p => p.PropertyId == propertyId && p is 켆) as 켆;

	public IUInt32Property GetPropertyIdProperty(uint propertyId) =>
		(PropertyIdProperty)properties.FirstOrDefault(p => p.PropertyId == propertyId && p is PropertyIdProperty);

	public IEnumProperty GetEnumProperty(uint propertyId) =>
		(IEnumProperty)properties.FirstOrDefault(p => p.PropertyId == propertyId && p is global::켌.켔);

	public IInt64Property GetInt64Property(uint propertyId) =>
		(IInt64Property)properties.FirstOrDefault(p => p.PropertyId == propertyId && p is 콄);

	/// <summary>
	/// Takes the first child with this id of any kind, so if that child is not an IArrayProperty
	/// the result is null even when a later one with the id is.
	/// </summary>
	public IArrayProperty GetArrayProperty(uint propertyId) =>
	properties.FirstOrDefault(p => p.PropertyId == propertyId) as IArrayProperty;

	public IReadOnlyList<IProperty> GetProperties(uint propertyId) =>
		properties.Where(p => p.PropertyId == propertyId).ToList().AsReadOnly();

	/// <summary>
	/// A null propertyId matches every id, so OfType&lt;IProperty&gt;() returns all children; the
	/// result is a snapshot list.
	/// </summary>
	public IReadOnlyList<T> OfType<T>(uint? propertyId = null) =>
		properties.Where(p => p is T && (p.PropertyId == propertyId || propertyId == null)).Cast<T>().ToList().
			AsReadOnly();

	public T GetProperty<T>(uint propertyId) where T : IProperty =>
		(T)properties.FirstOrDefault(p => p is T && p.PropertyId == propertyId);
}

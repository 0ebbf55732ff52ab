/*
 * Wraps a uint whose value is itself a property id and, on request, names that id through the
 * property master. It reports its type as "UInt32Property" and serializes the value as hex under
 * "value". Each read and init method stores the master that ReferencedObject later uses to look up
 * the name.
 */
namespace 콧 {
  using System;
  using Newtonsoft.Json;
  
  internal class PropertyIdProperty : global::콍.켳, CalroZo.Sdk.Properties.IUInt32Property, CalroZo.Sdk.Properties.IProperty {
    
    private CalroZo.Sdk.Properties.IPropertyMaster master;
    
    private bool referenceResolved;
    
    private string referencedObject;

    /// <summary>
    /// Null means no value, and Value then renders as just "0x".
    /// </summary>
    private uint? uint32Value;
    
    public PropertyIdProperty() {
    }

    public PropertyIdProperty(uint propertyId, byte[] raw)
      : base(propertyId, raw)
    {
      // A null raw array counts as four zero bytes, giving 0; only the first four bytes are read.
      this.UInt32Value = BitConverter.ToUInt32(raw ?? new byte[] { 0, 0, 0, 0 }, 0);
    }

    public override string Type {
      get {
        return "UInt32Property";
      }
    }

    [JsonProperty("value")]
    [JsonConverter(typeof(CalroZo.Sdk.HexStringConverter))]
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
    
    /// <summary>
    /// Null clears the value, and any type other than uint throws, so an int or a boxed ulong is
    /// rejected.
    /// </summary>
    internal override void 콍(object value) {
      if ((value == null)) {
        this.UInt32Value = null;
        return;
      }
      if ((value.GetType() != typeof(uint))) {
        throw new ArgumentException("a");
      }
      this.UInt32Value = ((uint)(value));
    }
    
    /// <summary>
    /// Resolved on the first read and then kept, null included; e.g. a value naming an unknown id
    /// gives "0xUnknownName".
    /// </summary>
    [JsonProperty("referencedObject", NullValueHandling = NullValueHandling.Ignore)]
    public string ReferencedObject {
      get {
        if ((this.referenceResolved == true)) {
          return this.referencedObject;
        }
        if ((this.UInt32Value != null)) {
          this.referencedObject = ("0x" + this.master.GetSafePropertyName(this.UInt32Value.Value));
        }
        this.referenceResolved = true;
        return this.referencedObject;
      }
    }
    
    public override object Value => $"0x{this.UInt32Value?.ToString("X8")}";

    /// <summary>
    /// Copies the cached name and the resolved flag, so the copy doesn't look the name up again,
    /// and shares the same master.
    /// </summary>
    public override CalroZo.Sdk.Properties.IProperty Clone() {
      global::콧.PropertyIdProperty copy = new global::콧.PropertyIdProperty(this.PropertyId, this.Raw);
      copy.PropertyName = this.PropertyName;
      copy.UInt32Value = this.UInt32Value;
      copy.master = this.master;
      copy.referencedObject = this.referencedObject;
      copy.referenceResolved = this.referenceResolved;
      return copy;
    }
    
    public override string ToString() {
      return $"[{PropertyId:X8}] {PropertyName}: {Value}";
    }
    
    /// <summary>
    /// Reads its own property id and name before the value, unlike 콧, which reads only the value.
    /// </summary>
    public override void 콍<TEnum>(System.IO.BinaryReader reader, DatPropertyMaster<TEnum> propertyMaster, CalroZo.Sdk.Properties.IPropertyCollection collection) {
      this.master = propertyMaster;
      this.PropertyId = reader.ReadUInt32();
      this.PropertyName = propertyMaster.GetSafePropertyName(this.PropertyId);
      this.콧<TEnum>(reader, propertyMaster, collection);
    }

    public override void 콍<TEnum>(nint address, nuint rawValue, DatPropertyMaster<TEnum> propertyMaster, CalroZo.Sdk.Properties.IPropertyCollection collection)
    {
      this.master = propertyMaster;
      base.콍<TEnum>(address, rawValue, propertyMaster, collection);
      // The raw value is cut to its low 32 bits.
      this.UInt32Value = ((uint)(rawValue));
    }

    public override void 콧<TEnum>(nint address, nuint rawValue, DatPropertyMaster<TEnum> propertyMaster, CalroZo.Sdk.Properties.IPropertyCollection collection)
    {
      this.master = propertyMaster;
      base.콧<TEnum>(address, rawValue, propertyMaster, collection);
      this.UInt32Value = ((uint)(rawValue));
    }

    /// <summary>
    /// Reads exactly four bytes.
    /// </summary>
    public override void 콧<TEnum>(System.IO.BinaryReader reader, DatPropertyMaster<TEnum> propertyMaster, CalroZo.Sdk.Properties.IPropertyCollection collection)
    {
      this.master = propertyMaster;
      this.UInt32Value = reader.ReadUInt32();
    }
  }
}

/*
 * Holds one property's definition: the id and name from the name section, plus the fields a
 * definition record supplies. The reader method fills the fields in a fixed order: data type, four
 * plain values and flags. It then reads up to three optional values whose presence depends on flag
 * bits, followed by a checked float, a value map, a value list and a trailer. Last it picks an
 * enum type, either from a registry keyed by enumSourceId or, for one DdoPropertyTypes data type,
 * from a type named after the property.
 */
namespace 콍 {
  using Newtonsoft.Json;
  using System;
  using System.IO;
  
  internal class PropertyDefinition<T1> :CalroZo.Sdk.Properties.IPropertyDefinition where T1 : System.Enum {
    
    private uint propertyId;
    
    private string name;

    /// <summary>
    /// Stream position where this definition's record starts, shown in the failure message.
    /// </summary>
    private long offset;

    private T1 dataType;

    private uint value1;

    private uint value2;

    private uint enumSourceId;

    private uint value4;

    private uint flags;

    private global::콍.켳 optionalValue1;

    private global::콍.켳 optionalValue2;

    private global::콍.켳 optionalValue3;

    private System.Collections.Generic.Dictionary<uint, uint> valueMap;

    private System.Collections.Generic.List<uint> valueList;

    /// <summary>
    /// Builds the optional values from the data type and the reader.
    /// </summary>
    private global::콍.켔<T1> propertyFactory;

    private System.Type enumType;
    
    public uint PropertyId
    {
      get
      {
        return this.propertyId;
      }
      set
      {
        this.propertyId = value;
      }
    }

    public string Name
    {
      get
      {
        return this.name;
      }
      set
      {
        this.name = value;
      }
    }

    /// <summary>
    /// The name passed through FixName; DatPropertyMaster uses it as PropertyName on created
    /// instances.
    /// </summary>
    public string SafeName => CalroZo.Sdk.Helpers.StringUtil.FixName(Name);

    public long 콍() {
      return this.offset;
    }
    
    public void 콍(long value) {
      this.offset = value;
    }
    
    public T1 콧() {
      return this.dataType;
    }
    
    public void 콍(T1 value) {
      this.dataType = value;
    }

    /// <summary>
    /// Numeric value of the data type enum.
    /// </summary>
    public uint PropertyType => Convert.ToUInt32(콧());

    public uint 켌() {
      return this.value1;
    }
    
    public void 콍(uint value) {
      this.value1 = value;
    }
    
    public uint 콠() {
      return this.value2;
    }
    
    public void 콧(uint value) {
      this.value2 = value;
    }
    
    public uint 콝() {
      return this.enumSourceId;
    }
    
    public void 켌(uint value) {
      this.enumSourceId = value;
    }
    
    public uint 콀() {
      return this.value4;
    }
    
    public void 콠(uint value) {
      this.value4 = value;
    }
    
    public uint 켔() {
      return this.flags;
    }
    
    public void 콝(uint value) {
      this.flags = value;
    }
    
    /// <summary>
    /// Bit 0x800 of flags: the first optional value is present in the record.
    /// </summary>
    public bool 콩() {
      return ((this.켔() & 2048) == 2048);
    }
    
    /// <summary>
    /// Bit 0x1000: the second optional value is present.
    /// </summary>
    public bool 콖() {
      return ((this.켔() & 4096) == 4096);
    }
    
    /// <summary>
    /// Bit 0x2000: the third optional value is present.
    /// </summary>
    public bool 콫() {
      return ((this.켔() & 8192) == 8192);
    }
    
    public global::콍.켳 콘() {
      return this.optionalValue1;
    }
    
    public void 콍(global::콍.켳 value) {
      this.optionalValue1 = value;
    }
    
    public global::콍.켳 켄() {
      return this.optionalValue2;
    }
    
    public void 콧(global::콍.켳 value) {
      this.optionalValue2 = value;
    }
    
    public global::콍.켳 켿() {
      return this.optionalValue3;
    }
    
    public void 켌(global::콍.켳 value) {
      this.optionalValue3 = value;
    }
    
    public System.Collections.Generic.Dictionary<uint, uint> 켠() {
      return this.valueMap;
    }
    
    public void 콍(System.Collections.Generic.Dictionary<uint, uint> value) {
      this.valueMap = value;
    }
    
    public System.Collections.Generic.List<uint> 콁() {
      return this.valueList;
    }
    
    public void 콍(System.Collections.Generic.List<uint> value) {
      this.valueList = value;
    }
    
    public System.Type 켙() {
      return this.enumType;
    }
    
    private void SetEnumType(System.Type value) {
      this.enumType = value;
    }
    
    /// <summary>
    /// Fields must be read in exactly this order. Any exception is logged and the stream is moved
    /// to its end, so the caller reads no further record from an unknown position.
    /// </summary>
    public void 콍(BinaryReader reader, global::콧.DatPropertyMaster<T1> master) {
      try {
        this.콍(reader.BaseStream.Position);
        // The first uint of the record is skipped.
        reader.ReadUInt32();
        uint rawType = reader.ReadUInt32();
        this.콍(((T1)((object)rawType)));
        // Four plain values follow, then flags; flags must be set before the checks below.
        this.콍(reader.ReadUInt32());
        this.콧(reader.ReadUInt32());
        this.켌(reader.ReadUInt32());
        this.콠(reader.ReadUInt32());
        this.콝(reader.ReadUInt32());
        // Each optional value is read only if its bit is set, in this order; e.g. flags 0x2800
        // reads the first and third values and skips the second.
        if ((this.콩() == true)) {
          this.콍(this.propertyFactory.콍(this.콧(), reader, master));
        }
        if ((this.콖() == true)) {
          this.콧(this.propertyFactory.콍(this.콧(), reader, master));
        }
        if ((this.콫() == true)) {
          this.켌(this.propertyFactory.콍(this.콧(), reader, master));
        }
        // A float outside 1.45 to 1.55 only prints a warning with its raw bits, and reading
        // continues.
        float parameter = reader.ReadSingle();
        if ((parameter < 1.45F || parameter > 1.55))
        {
          var value = BitConverter.ToUInt32(BitConverter.GetBytes(parameter));
          Console.WriteLine($"Ada parameter {PropertyId:X8} was read incorrectly. Expected value 0.75, got {parameter} (0x{value:X8}");
        }

        // Four bytes and a marker byte are skipped before the map count.
        byte[] padding = reader.ReadBytes(4);
        byte marker = reader.ReadByte();
        byte packedSize;
        // The map count is packed; a repeated key makes Add throw, which ends in the catch.
        ulong count = CalroZo.Sdk.Extensions.ReadPackedUInt(reader, out packedSize);
        for (int i = 0; (i < ((long)(count))); i = (i + 1)) {
          uint key = reader.ReadUInt32();
          uint mapped = reader.ReadUInt32();
          this.valueMap.Add(key, mapped);
        }
        // Unlike the map count, the list count is a plain uint.
        count = reader.ReadUInt32();
        for (int i = 0; (i < ((long)(count))); i = (i + 1)) {
          uint item = reader.ReadUInt32();
          this.valueList.Add(item);
        }
        uint trailer = reader.ReadUInt32();
        // A registered enumSourceId takes precedence. Otherwise only the ADVANCEDDATATYPES type of
        // DdoPropertyTypes looks up "GDLib.Entity." plus the safe name, which leaves enumType null
        // if no such type loads.
        if (this.콝() > 0 && CalroZo.Sdk.Properties.EnumSourceAttribute.EnumTypes.ContainsKey(this.콝()))
        {
          this.SetEnumType(CalroZo.Sdk.Properties.EnumSourceAttribute.EnumTypes[this.콝()]);
        }
        else if (("ADVANCEDDATATYPES" == this.콧().ToString()) && (typeof(T1).Equals(typeof(CalroZo.Sdk.Ddo.DdoPropertyTypes))))
        {
          string safeName = master.GetSafePropertyName(this.PropertyId);
          this.SetEnumType(Type.GetType("GDLib.Entity." + safeName));
        }
      }
      catch (Exception ) {
        // Fields read before the failure keep their values.
        Console.WriteLine($"Failure reading property [{PropertyId:X8}]{콍()}");
        reader.BaseStream.Seek(0, SeekOrigin.End);
      }
    }
    
    /// <summary>
    /// The map and list start empty and are only appended to, so reading a second record into one
    /// instance adds to them.
    /// </summary>
    public PropertyDefinition() {
      this.valueMap = new System.Collections.Generic.Dictionary<uint, uint>();
      this.valueList = new System.Collections.Generic.List<uint>();
      this.propertyFactory = new 켔<T1>();
    }
  }
}

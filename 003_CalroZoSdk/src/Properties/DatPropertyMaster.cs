/*
 * Loads property definitions from a dat file and acts as the property master that other code asks
 * for names, definitions, new property instances, property collections, entities and strings. Both
 * constructors open the dat file and a string table, then parse the definition record into the
 * definitions dictionary, and every lookup depends on that dictionary. Collections and entities
 * are kept in static caches keyed by file id. Each cache is filled under a lock with a second
 * check, so every master with the same T1 shares them. Reader-based methods turn serialized bytes
 * into property objects, choosing each object's class from the definition's data type. Dispose
 * drops the dat file, definitions and string table and empties the shared collection cache.
 */
namespace 콧 {
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  
  internal class DatPropertyMaster<T1> : global::콍.콭, AcViewer.NamingKeys<T1>, CalroZo.Sdk.Properties.IPropertyMaster, IDisposable where T1: System.Enum {
    
    /// <summary>
    /// Same value as the file id that LoadPropertyDefinitions passes to GetFileContents.
    /// </summary>
    private const uint PropertyDefinitionFileId = ((uint)(872415232));

    private Dictionary<uint, global::콍.PropertyDefinition<T1>> definitions;

    /// <summary>
    /// Length of the longest name read by ReadPropertyDefinitions; it stays 0 until a name is read.
    /// </summary>
    private int maxNameLength;

    private CalroZo.Sdk.Dat.IDatFile datFile;

    private string basePath;

    /// <summary>
    /// Static, so it is shared by every master with the same T1 and keyed only by file id;
    /// GetOrCreateCollection fills it and Dispose clears it.
    /// </summary>
    private static readonly System.Collections.Concurrent.ConcurrentDictionary<uint, global::콍.콒<T1>> collectionCache = new System.Collections.Concurrent.ConcurrentDictionary<uint, global::콍.콒<T1>>();

    /// <summary>
    /// Taken only for inserts and clears; lookups go to the concurrent dictionary without it.
    /// </summary>
    private static object collectionLock = new object();

    /// <summary>
    /// Stores null entries as well as real ones, so an id with no matching file is searched for
    /// only once.
    /// </summary>
    private static readonly System.Collections.Concurrent.ConcurrentDictionary<uint, CalroZo.Sdk.Common.EntityDesc> entityCache = new System.Collections.Concurrent.ConcurrentDictionary<uint, CalroZo.Sdk.Common.EntityDesc>();
    
    private static object entityLock = new object();
    
    /// <summary>
    /// Stays null when the first constructor finds no string-table file, and string lookups then
    /// return null.
    /// </summary>
    private global::콍.켅 stringTable;
    
    private readonly log4net.ILog log;
    
    public DatPropertyMaster(CalroZo.Sdk.Dat.IDatFile datFile) {
      this.log = log4net.LogManager.GetLogger("콋콁콌.콍");
      this.definitions = new Dictionary<uint, global::콍.PropertyDefinition<T1>>();
      System.Console.WriteLine("콨콌켂콅켠켚, 콋콁콌콍");
      this.datFile = datFile;
      // Every ".dat" in the path is removed, e.g. "a/b.dat" becomes "a/b".
      this.basePath = datFile.DatFilePath.Replace(".dat", string.Empty);
      // The string-table path is the dat path with one character replaced by another, and it is
      // opened only if that file exists.
      string stringTablePath = datFile.DatFilePath.Replace((char)0x27, (char)0x2F);
      if (File.Exists(stringTablePath)) {
        this.stringTable = new global::콍.켅(global::콍.켐.콍(stringTablePath));
      }
      // Must run last: it reads through datFile, and every name, definition and instance lookup
      // depends on the dictionary it fills.
      this.LoadPropertyDefinitions();
    }
    
    public DatPropertyMaster(string path) {
      this.log = log4net.LogManager.GetLogger("콋콁콌.콍");
      this.definitions = new Dictionary<uint, global::콍.PropertyDefinition<T1>>();
      System.Console.WriteLine("콨켂켌켅插켏켂켚");
      // Unlike the other constructor, this one requires the dat file and opens the string table
      // without checking that it exists.
      if ((File.Exists(path) == false)) {
        throw new ArgumentException("No such file.");
      }
      this.datFile = global::콍.켐.콍(path);
      this.basePath = path.Replace(".dat", string.Empty);
      CalroZo.Sdk.Dat.IDatFile stringTableFile = global::콍.켐.콍(path.Replace((char)0x27, (char)0x2F));
      this.stringTable = new global::콍.켅(stringTableFile);
      this.LoadPropertyDefinitions();
    }
    
    public CalroZo.Sdk.Dat.IDatFile 콍() {
      return this.datFile;
    }
    
    public global::콍.켅 콧() {
      return this.stringTable;
    }
    
    /// <summary>
    /// Reads the whole definition file into memory; the reader and stream are disposed whether
    /// parsing ends normally or throws.
    /// </summary>
    private void LoadPropertyDefinitions() {
      using (System.IO.Stream stream = new MemoryStream(this.datFile.GetFileContents(872415232))) {
        using (BinaryReader reader = new BinaryReader(stream)) {
          this.ReadPropertyDefinitions(reader);
        }
      }
    }
    
    public Dictionary<uint, global::콍.PropertyDefinition<T1>> 콠() {
      return this.definitions;
    }
    
    public int 콝() {
      return this.maxNameLength;
    }
    
    private void ReadPropertyDefinitions(BinaryReader reader) {
      // The leading uint, the 8 bytes and the flag byte are read only to move past them.
      uint header = reader.ReadUInt32();
      byte[] headerBytes = reader.ReadBytes(8);
      byte headerFlag = reader.ReadByte();
      // Name section: a packed count, then for each entry a uint id, a one-byte length (0 to 255)
      // and that many ASCII bytes.
      ulong nameCount = CalroZo.Sdk.Extensions.ReadPackedUInt(reader);
      for (int i = 0; (i < ((long)(nameCount))); i = (i + 1)) {
        uint propertyId = reader.ReadUInt32();
        short nameLength = reader.ReadByte();
        byte[] nameBytes = reader.ReadBytes(nameLength);
        string name = System.Text.Encoding.ASCII.GetString(nameBytes);
        global::콍.PropertyDefinition<T1> definition = new global::콍.PropertyDefinition<T1>();
        definition.PropertyId = propertyId;
        definition.Name = name;
        // Add throws on a repeated id, which aborts construction.
        this.definitions.Add(definition.PropertyId, definition);
        this.maxNameLength = Math.Max(this.maxNameLength, name.Length);
      }
      // The definition section follows two skipped bytes and a flag byte, again with a packed
      // count; each entry starts with an int id that must match a name read above.
      byte[] separator = reader.ReadBytes(2);
      byte definitionFlag = reader.ReadByte();
      ulong definitionCount = CalroZo.Sdk.Extensions.ReadPackedUInt(reader);
      for (int i = 0; (i < ((long)(definitionCount))); i = (i + 1)) {
        // Stops early once the stream is exhausted, which also happens after a definition seeks to
        // the end on a read failure.
        if ((CalroZo.Sdk.Extensions.AtEnd(reader) == true)) {
          break;
        }
        int index = reader.ReadInt32();
        // An id of zero or less, or one with no name entry, ends the whole section, and
        // definitions not reached keep their default fields; an id such as 0x80000001 reads as a
        // negative int and also stops here.
        if ((index > 0) 
                    && (this.definitions.ContainsKey(((uint)(index))) == true)) {
          // The definition reads its own fields from the current position, so records must be
          // parsed in stream order.
          this.definitions[((uint)(index))].콍(reader, this);
          continue;
        }
          System.Console.WriteLine("Found an invalid index");
          break;
      }
    }

    /// <summary>
    /// Only ids whose high byte is 0x47 are resolved; e.g. 0x47001234 passes because BitConverter
    /// puts the high byte at index 3 on a little-endian machine. Any other id returns null without
    /// touching the cache.
    /// </summary>
    public CalroZo.Sdk.Common.EntityDesc 콍(uint entityId)
    {
      var bytes = BitConverter.GetBytes(entityId);

      if (bytes[3] != 0x47)
      {
        return null;
      }

      if (entityCache.TryGetValue(entityId, out CalroZo.Sdk.Common.EntityDesc cached))
      {
        return cached;
      }

      // Checked again inside the lock, so two threads racing on the same id build it only once.
      lock (entityLock)
      {
        if (entityCache.TryGetValue(entityId, out cached))
        {
          return cached;
        }

        CalroZo.Sdk.Common.EntityDesc entity = null;

        // Scans the whole file list for each id not yet cached; an absent id stores null.
        if (datFile.FileList.Any(file => file.Id == entityId))
        {
          entity = global::콍.켐.콍<CalroZo.Sdk.Common.EntityDesc>(datFile, entityId, (CalroZo.Sdk.Properties.IPropertyMaster)this, true);
        }
        entityCache[entityId] = entity;
        return entity;
      }
    }

    public CalroZo.Sdk.Properties.IPropertyCollection GetPropertyCollection(uint fileId)
    {
      return this.콍(fileId, true);
    }

    /// <summary>
    /// While a dat file is open, only ids with high byte 0x70, 0x78 or 0x79 are accepted; after
    /// Dispose datFile is null and any id passes.
    /// </summary>
    public CalroZo.Sdk.Properties.IPropertyCollection 콍(uint fileId, bool cache)
    {
      var bytes = BitConverter.GetBytes(fileId);

      if ((this.datFile != null)
                    && (((bytes[3] != 0x70)
                                && (bytes[3] != 0x79))
                                && (bytes[3] != 0x78)))
      {
        return null;
      }

      // 0x70 ids are remapped to 0x79 by setting bits in the high byte, e.g. 0x70001234 becomes
      // 0x79001234, so both share one cache entry.
      if (bytes[3] == 0x70) fileId = fileId | (uint)(0x9000000);
      return this.GetOrCreateCollection(fileId, cache);
    }

    public CalroZo.Sdk.Properties.IPropertyCollection GetWState(uint fileId)
    {
      return this.콧(fileId, true);
    }

    /// <summary>
    /// Accepts 0x70000000 through 0x77FFFFFF and throws outside that range. The id isn't remapped,
    /// so 0x70001234 here is cached apart from the 0x79001234 entry that 콍(uint, bool) would use.
    /// </summary>
    public CalroZo.Sdk.Properties.IPropertyCollection 콧(uint fileId, bool cache)
    {
      // Returns null after Dispose.
      if ((this.datFile == null))
      {
        return null;
      }

      if (((fileId < 0x70000000)
                    || (fileId > 0x77FFFFFF)))
      {
        throw new ArgumentException(("{0x" 
                        + (fileId.ToString("X8") + "} is not a valid WState ID.")), "fileId");
      }
      return this.GetOrCreateCollection(fileId, cache);
    }

    /// <summary>
    /// A cached collection is returned even when cache is false; in that case a missing one is
    /// built fresh and never stored.
    /// </summary>
    private CalroZo.Sdk.Properties.IPropertyCollection GetOrCreateCollection(uint fileId, bool cache)
    {
      if (collectionCache.TryGetValue(fileId, out global::콍.콒<T1> cached))
      {
        return cached;
      }

      if (cache == false)
      {
        return new global::콍.콒<T1>(this, fileId);
      }
      lock (collectionLock)
      {
        // The second check under the lock keeps one collection per id when threads race.
        if (collectionCache.TryGetValue(fileId, out cached))
        {
          return cached;
        }
        global::콍.콒<T1> collection = new global::콍.콒<T1>(this, fileId);
        collectionCache[fileId] = collection;
        return collection;
      }
    }

    /// <summary>
    /// A collection built from given properties is never cached.
    /// </summary>
    public CalroZo.Sdk.Properties.IPropertyCollection CreatePropertyCollection(Dictionary<uint, CalroZo.Sdk.Properties.IProperty> properties)
    {
      return new global::콍.콒<T1>(this, properties);
    }
    
    /// <summary>
    /// Returns the raw name, or null for an unknown id; GetSafePropertyName returns the fixed-up
    /// name, or "UnknownName" for an unknown id.
    /// </summary>
    public string 콧(uint propertyId) {
      if ((this.콠().ContainsKey(propertyId) == true)) {
        return this.콠()[propertyId].Name;
      }
        return null;
    }

    public CalroZo.Sdk.Properties.IPropertyDefinition GetPropertyDefinition(uint propertyId)
    {
      if (this.콠().ContainsKey(propertyId))
      {
        return this.콠()[propertyId];
      }
      return null;
    }

    public string GetSafePropertyName(uint propertyId) {
      if ((this.콠().ContainsKey(propertyId) == true)) {
        return this.콠()[propertyId].SafeName;
      }
        return "UnknownName";
    }
    
    /// <summary>
    /// Returns null when no string table was opened, and also when the table returns no entry.
    /// </summary>
    public string GetString(uint stringId, uint stringTableFileId) {
      return this.stringTable?.콍(stringId, stringTableFileId)?.Value;
    }

    public CalroZo.Sdk.Properties.IStringEntry GetStringEntry(uint stringId, uint stringTableFileId)
    {
      return this.stringTable?.콍(stringId, stringTableFileId);
    }

    /// <summary>
    /// Picks the class to instantiate from the definition's data type through 켔&lt;T1&gt;.콧, which
    /// needs a public parameterless constructor for Activator; returns null for an unknown id.
    /// </summary>
    public CalroZo.Sdk.Properties.IProperty CreateInstance(uint propertyId, object value = null) {
      if ((this.콠().ContainsKey(propertyId) == false)) {
        return null;
      }
      global::콍.켳 instance = ((global::콍.켳)(Activator.CreateInstance(global::콍.켔<T1>.콧(this.콠()[propertyId].콧()))));
      instance.PropertyName = this.GetSafePropertyName(propertyId);
      instance.PropertyId = propertyId;
      instance.콍(value);
      return instance;
    }
    
    /// <summary>
    /// Builds a property from an address and a raw value; it differs from 콧 below only in which
    /// initialization method runs on the new instance.
    /// </summary>
    public CalroZo.Sdk.Properties.IProperty 콍(System.IntPtr address, uint propertyId, nuint rawValue, CalroZo.Sdk.Properties.IPropertyCollection collection) {
      if ((this.definitions.ContainsKey(propertyId) == false)) {
        return null;
      }
      global::콍.켳 property = ((global::콍.켳)(this.CreateInstance(propertyId)));
      if ((property == null)) {
        return null;
      }
      property.콍<T1>(address, rawValue, this, collection);
      return property;
    }
    
    public CalroZo.Sdk.Properties.IProperty 콧(System.IntPtr address, uint propertyId, nuint rawValue, CalroZo.Sdk.Properties.IPropertyCollection collection) {
      if ((this.definitions.ContainsKey(propertyId) == false)) {
        return null;
      }
      global::콍.켳 property = ((global::콍.켳)(this.CreateInstance(propertyId)));
      if ((property == null)) {
        return null;
      }
      property.콧<T1>(address, rawValue, this, collection);
      return property;
    }
    
    /// <summary>
    /// Returns "UnknownName" when there is no collection for the id and null when the collection
    /// has no properties; otherwise NameGenerator names it, using the result of the collection's
    /// 콠().
    /// </summary>
    public string 콍(uint fileId, CalroZo.Sdk.Properties.IPropertyCollection context) {
      global::콍.콒<T1> collection = ((global::콍.콒<T1>)(this.GetPropertyCollection(fileId)));
      if ((collection == null)) {
        return "UnknownName";
      }
      if (((collection.Properties == null) 
                || (collection.Properties.Count < 1))) {
        return null;
      }
      // GetPropertyCollection caches, so this returns the same collection fetched above.
      global::콍.콒<T1> parent = ((global::콍.콒<T1>)(this.GetPropertyCollection(fileId))).콠();
      return CalroZo.Sdk.Ddo.NameGenerator.GetName(this, parent, context);
    }
    
    /// <summary>
    /// Tests every file id that the dat file returns for the given mask and keeps the collections
    /// the filter accepts; ids rejected by 콍(uint, bool) reach the filter as null.
    /// </summary>
    public System.Collections.Generic.List<CalroZo.Sdk.Properties.IPropertyCollection> 콍(Func<CalroZo.Sdk.Properties.IPropertyCollection, bool> filter) {
      System.Collections.Generic.List<uint> fileIds = this.datFile.FilterFileIdMasks(2030043136);
      uint counter = ((uint)(0));
      System.Collections.Generic.List<CalroZo.Sdk.Properties.IPropertyCollection> results = new System.Collections.Generic.List<CalroZo.Sdk.Properties.IPropertyCollection>();
      foreach (uint fileId in fileIds) {
        counter += 1;
        // The carriage return rewrites one console line with the count so far and the number of
        // matches.
        Console.Write($"\rDescribing... {counter}/{fileIds.Count} ({results.Count})");
        // Uncached, so a full scan doesn't fill the static cache, though collections already
        // cached are reused.
        CalroZo.Sdk.Properties.IPropertyCollection collection = this.콍(fileId, false);
        if (filter(collection)) {
          results.Add(collection);
        }
      }
      return results;
    }


    /// <summary>
    /// Explicit implementation, reachable only through IPropertyMaster; returns the enum type the
    /// definition resolved, or null.
    /// </summary>
    System.Type CalroZo.Sdk.Properties.IPropertyMaster.GetEnumType(uint propertyId)
    {
      if (!this.definitions.ContainsKey(propertyId))
      {
        return null;
      }

      return this.definitions[propertyId].켙();
    }

    public CalroZo.Sdk.Properties.IPropertyCollection 콠(System.IO.BinaryReader reader)
    {
      return new global::콍.콒<T1>(this, reader);
    }

    /// <summary>
    /// Skips one uint before the property id.
    /// </summary>
    public CalroZo.Sdk.Properties.IProperty 콧(System.IO.BinaryReader reader)
    {
      uint header = reader.ReadUInt32();
      return this.콍(reader);
    }

    /// <summary>
    /// A property id of 0 yields null without reading further.
    /// </summary>
    public CalroZo.Sdk.Properties.IProperty 콍(System.IO.BinaryReader reader)
    {
      uint propertyId = reader.ReadUInt32();
      if (propertyId == 0)
      {
        return null;
      }
      return this.콍(reader, propertyId);
    }

    /// <summary>
    /// Reads a packed count, then that many properties; entries with id 0 are added as null.
    /// </summary>
    public System.Collections.Generic.List<CalroZo.Sdk.Properties.IProperty> 콝(System.IO.BinaryReader reader)
    {
      ushort count = CalroZo.Sdk.Extensions.ReadPackedUShort(reader);
      System.Collections.Generic.List<CalroZo.Sdk.Properties.IProperty> properties = new System.Collections.Generic.List<CalroZo.Sdk.Properties.IProperty>();
      while (count-- > 0)
      {
        properties.Add(this.콍(reader));
      }

      return properties;
    }

    /// <summary>
    /// Reads only the value; the id comes from the caller.
    /// </summary>
    public CalroZo.Sdk.Properties.IProperty 콍(System.IO.BinaryReader reader, uint propertyId)
    {
      global::콍.켳 property = (global::콍.켳)(this.CreateInstance(propertyId));
      property.콧<T1>(reader, this, (CalroZo.Sdk.Properties.IPropertyCollection)null);
      return property;
    }

    public CalroZo.Sdk.Properties.IStringInfoProperty 켌(System.IO.BinaryReader reader)
    {
      global::콧.콭 stringInfo = new global::콧.콭();
      stringInfo.콍(reader, (CalroZo.Sdk.Properties.IPropertyMaster)this);
      return stringInfo;
    }

    /// <summary>
    /// The name is set after the value is read.
    /// </summary>
    public CalroZo.Sdk.Properties.IBitFieldProperty 콧(System.IO.BinaryReader reader, uint propertyId)
    {
      global::콧.켪 bitField = new global::콧.켪();
      bitField.PropertyId = propertyId;
      bitField.콍(reader, (CalroZo.Sdk.Properties.IPropertyMaster)this);
      bitField.PropertyName = this.GetSafePropertyName(propertyId);
      return bitField;
    }

    /// <summary>
    /// Clears only the collection cache, and entityCache keeps its entries. The cache is static, so
    /// this also empties it for other masters with the same T1.
    /// </summary>
    public void Dispose()
    {
      System.Console.WriteLine("Getting the heck outta Dodge...");
      datFile = null;
      definitions = new Dictionary<uint, global::콍.PropertyDefinition<T1>>();
      lock (collectionLock)
      {
        collectionCache.Clear();
      }

      // The string table is released before the field is cleared.
      stringTable?.콍();
      basePath = null;
      stringTable = null;
    }

  }
}

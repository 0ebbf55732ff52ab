/*
 * Maps a class id to its ClassDetails by reading the class's property collection from the property
 * master on the first request. It keeps the result in a static concurrent cache for later calls.
 */
namespace FenraVex.Decorators;

internal static class ClassDetailsLookup
{
   private const uint ClassDidPrefix = 150994944u;
   private static readonly System.Collections.Concurrent.ConcurrentDictionary<uint, ClassDetails> cache = new();
   /// <summary>
   /// Gets the cached details of a class, reading them from the property master on first use.
   /// </summary>
   public static ClassDetails GetClassDetails(uint classId)
   {
      // Only successful lookups are stored, so a null result from a missing master or collection
      // is tried again on the next call.
      if (cache.TryGetValue(classId, out ClassDetails cached))
      {
         return cached;
      }
      CalroZo.Sdk.Properties.IPropertyMaster master = global::죮.PropertyMasterHolder.줅();
      if (master == null)
      {
         return null;
      }
      // The collection id is the class id combined by bitwise OR with ClassDidPrefix.
      CalroZo.Sdk.Properties.IPropertyCollection properties = master.GetPropertyCollection(classId | ClassDidPrefix);
      if (properties == null)
      {
         return null;
      }
      ClassDetails details = new ClassDetails();
      details.SetAbbreviation(properties.GetStringInfoProperty(268441861u)?.GetText(master, default(uint?), default(CalroZo.Sdk.Properties.IPropertyCollection)));
      details.SetName(properties.GetStringInfoProperty(268437076u)?.GetText(master, default(uint?), default(CalroZo.Sdk.Properties.IPropertyCollection)));
      details.SetSmallIconId(properties.GetInt32PropertyValue(268444619u));
      details.SetIconId(properties.GetInt32PropertyValue(268445533u));
      cache[classId] = details;
      return details;
   }
}

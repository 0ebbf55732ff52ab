/*
 * Stores each character's hireling bar positions and orientations in one JSON file beside the
 * assembly, as a map keyed first by character id and then by hireling id. Every call reloads the
 * whole file. SaveBarLocation adds any missing entries, updates one entry and rewrites the entire
 * map. A missing or unparsable file reads as an empty map, so lookups return a fresh BarLocation.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Newtonsoft.Json;

namespace AutoFollow;

internal class BarLocationConfig
{
    public static BarLocation GetBarLocation(ulong characterId, ulong hirelingId)
    {
        Dictionary<ulong, Dictionary<ulong, BarLocation>> dictionary = LoadAll();
        // Each level is checked for null because a JSON value of null at either level would
        // deserialize to null rather than to an empty entry.
        if (dictionary != null && dictionary.ContainsKey(characterId) && dictionary[characterId] != null && dictionary[characterId].ContainsKey(hirelingId) && dictionary[characterId][hirelingId] != null)
        {
            return dictionary[characterId][hirelingId];
        }
        return new BarLocation();
    }

    public static void SaveBarLocation(ulong characterId, ulong hirelingId, Point location, bool isHorizontal)
    {
        Dictionary<ulong, Dictionary<ulong, BarLocation>> dictionary = LoadAll();
        if (!dictionary.ContainsKey(characterId))
        {
            dictionary.Add(characterId, new Dictionary<ulong, BarLocation>());
        }
        if (!dictionary[characterId].ContainsKey(hirelingId))
        {
            dictionary[characterId].Add(hirelingId, new BarLocation());
        }
        dictionary[characterId][hirelingId].Location = location;
        dictionary[characterId][hirelingId].IsHorizontal = isHorizontal;
        SaveAll(dictionary);
    }

    private static Dictionary<ulong, Dictionary<ulong, BarLocation>> LoadAll()
    {
        // SaveAll uses this same file name, so the two methods must keep it in step.
        string path = Path.Combine(AAF.AssemblyPath,"hirelingBarLocations.json");
        if (File.Exists(path))
        {
            string value = File.ReadAllText(path);
            try
            {
                return JsonConvert.DeserializeObject<Dictionary<ulong, Dictionary<ulong, BarLocation>>>(value);
            }
            catch
            {
            }
        }
        // A missing file and a failed parse both end here, so the next SaveBarLocation overwrites
        // a corrupt file with only the entry it is saving.
        return new Dictionary<ulong, Dictionary<ulong, BarLocation>>();
    }

    private static void SaveAll(Dictionary<ulong, Dictionary<ulong, BarLocation>> locations)
    {
        string path = Path.Combine(AAF.AssemblyPath,"hirelingBarLocations.json");
        string contents = JsonConvert.SerializeObject(locations);
        // WriteAllText replaces the whole file, so every stored character's entries are written
        // again on each save.
        File.WriteAllText(path, contents);
    }
}

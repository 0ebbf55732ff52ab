/*
 * Builds a result record from a raw payload. The record is stamped with the current UTC time and
 * filled with an instance value, a difficulty, a reward, an active-quest list and experience
 * awards, each read through helpers using fixed property keys. ReadDifficulty turns a difficulty
 * name into a DifficultyType number.
 */
using log4net;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using 죗;

namespace 죗;

internal static class RaidResultPayloadCodec
{
    private const uint InstanceKey = 0x0AA3DFF5u;
    private const uint DifficultyKey = 0x0ADC2C39u;
    private const uint RewardKey = 0x09486180u;
    private const uint QuestListKey = 0x01E14263u;

    /// <summary>
    /// Returns null for a null payload; when no text is passed, the payload's own Text is used.
    /// </summary>
    public static global::죛.죮? Parse(global::죮.죶? payload, string? text = null, string? extra = null)
    {
        if (payload == null)
            return null;

        var result = new global::죛.죮();
        result.줅(DateTime.UtcNow);
        result.줅(줖.죗(payload, InstanceKey));
        result.줅(ReadDifficulty(payload));
        result.줅(줖.죮(payload, RewardKey));
        result.줅(줖.죮(줖.줅(payload, QuestListKey)).Cast<IAreaActiveQuest>().ToList());
        result.줅(줖.줅(payload).Cast<IExperienceAward>().ToList());
        result.죗(text ?? payload.Text);
        result.cvb(extra);
        return result;
    }

    static uint? ReadDifficulty(global::죮.죶 payload)
    {
        var entry = 줖.줅(payload, DifficultyKey);
        if (entry == null)
            return null;

        // The name is read from the entry by the difficulty key, falling back to a value derived
        // from the entry's Text; either one missing makes the result null.
        string? name = 줖.죗(entry, DifficultyKey) ?? 줖.줅(entry.Text);
        if (name == null)
            return null;

        // Only the part after the last colon is kept, so "Mode:Epic Hard" becomes "Epic Hard", and
        // after the Epic prefix is removed and the text trimmed, it becomes "Hard".
        int separator = name.LastIndexOf(':');
        if (separator >= 0)
            name = name[(separator + 1)..];

        name = name.Replace("Epic", string.Empty, StringComparison.OrdinalIgnoreCase).Trim();
        // The spelling "Causal" is mapped to "Casual" so that it parses as that enum member.
        if (name.Equals("Causal", StringComparison.OrdinalIgnoreCase))
            name = "Casual";

        // A name matching no DifficultyType member, case-insensitively, yields null rather than
        // throwing.
        return Enum.TryParse(name, ignoreCase: true, out DifficultyType parsed)
            ? (uint)parsed
            : null;
    }
}

using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.IO;

namespace FenraVex.Common.Trust;

/// <summary>
/// Reads the revocation list from its two locations and remembers how far it has ever moved
/// forward.
/// </summary>
/// <remarks>
/// A list older than the newest sequence this machine has already accepted is not taken, so
/// deleting or replacing the refreshed copy cannot silently undo a revocation.
/// </remarks>
public sealed class RevocationStore
{
    private readonly List<RevocationEntry> _entries = new List<RevocationEntry>();
    private readonly IReadOnlyList<string> _issuerPems;
    private readonly IRevocationHighWater _highWater;

    private string _bundledPath;
    private string _refreshedPath;
    private long _sequence;
    private bool _usable;
    private string _failureReason = "The revocation list has not been loaded.";

    /// <summary>
    /// Builds a store over a set of accepted issuer keys and a high-water mark.
    /// </summary>
    public RevocationStore(IReadOnlyList<string> issuerPems, IRevocationHighWater highWater)
    {
        _issuerPems = issuerPems;
        _highWater = highWater;
    }

    /// <summary>
    /// The issuer keys a list's signature is checked against.
    /// </summary>
    public IReadOnlyList<string> AcceptedIssuerPems => _issuerPems;

    /// <summary>The newest sequence this machine has accepted, across reads and across runs.</summary>
    public long HighWaterMark => _sequence;

    /// <summary>Whether the store holds a list it can rely on.</summary>
    public bool IsUsable => _usable;

    /// <summary>Re-reads the two locations last passed to <see cref="Load"/>.</summary>
    public void Reload() => Load(_bundledPath, _refreshedPath);

    /// <summary>Why the list could not be read, when it could not.</summary>
    public string FailureReason => _failureReason;

    /// <summary>
    /// Reads whichever of the two locations passes both the signature and the floor, taking the
    /// newer of the survivors.
    /// </summary>
    /// <remarks>
    /// A candidate below the floor is not taken. When no candidate survives and the machine has
    /// already accepted a list, the store becomes unusable. A candidate that is simply absent is
    /// not a problem: the other one may stand alone, and the first machine to run has no refreshed
    /// copy at all.
    /// </remarks>
    public void Load(string bundledPath, string refreshedPath)
    {
        _bundledPath = bundledPath;
        _refreshedPath = refreshedPath;
        // Entries are cleared before reading, so a reload that finds nothing never keeps serving
        // the previous list.
        _entries.Clear();
        _usable = true;
        _failureReason = null;

        var floor = ReadFloor();
        // Until a list is chosen, the sequence reported is the stored floor.
        _sequence = floor;

        var bundled = ReadCandidate(bundledPath, floor);
        var refreshed = ReadCandidate(refreshedPath, floor);

        var chosen = bundled.List;
        // On equal sequences the bundled copy is kept; the refreshed one replaces it only when
        // strictly newer.
        if (refreshed.List != null && (chosen == null || refreshed.List.Sequence > chosen.Sequence))
        {
            chosen = refreshed.List;
        }

        if (chosen == null)
        {
            // With no list and a zero floor, the store stays usable and empty, so a first run with
            // no list at all refuses nothing.
            if (floor <= 0)
            {
                return;
            }

            // Once any list has been accepted, losing every copy makes every plugin refused rather
            // than reopening the ones the list named.
            _usable = false;
            _failureReason = DescribeFailure(bundled, refreshed, floor);
            return;
        }

        if (chosen.Entries != null)
        {
            _entries.AddRange(chosen.Entries);
        }

        _sequence = chosen.Sequence;
        // The floor advances only after a list is chosen, so a refused candidate never moves it.
        AdvanceFloor(chosen.Sequence);
    }

    /// <summary>
    /// Reports whether the list refuses a candidate identified by serial, author, or issuer key.
    /// </summary>
    /// <remarks>
    /// Hard entries are decided before superseded ones, because two entries can name the same
    /// serial and the mode is taken from the field rather than implied by where the entry sits.
    /// Letting the first entry win would mean a user who wrote the list by hand could put a hard
    /// entry below a superseded one and have it behave as the gentler of the two.
    /// </remarks>
    public RevocationCheck Check(string serial, string authorId, string issuerKeyFingerprint)
    {
        return Check(serial, authorId, issuerKeyFingerprint, null);
    }

    /// <summary>
    /// Reports whether the list refuses a candidate, additionally matching the plugin's own
    /// identity (its manifest id).
    /// </summary>
    public RevocationCheck Check(string serial, string authorId, string issuerKeyFingerprint, string pluginId)
    {
        if (!_usable)
        {
            // An unusable store answers every question as a hard match, so a caller that skips
            // IsUsable still refuses.
            return RevocationCheck.Revoked(RevocationModes.Hard, _failureReason);
        }

        RevocationEntry soft = null;

        foreach (var entry in _entries)
        {
            if (entry == null || !Matches(entry, serial, authorId, issuerKeyFingerprint, pluginId))
            {
                continue;
            }

            if (string.Equals(entry.Mode, RevocationModes.Superseded, StringComparison.OrdinalIgnoreCase))
            {
                // Only the first superseded match is kept, for its reason; a later hard match
                // still overrides it.
                if (soft == null)
                {
                    soft = entry;
                }

                continue;
            }

            return RevocationCheck.Revoked(RevocationModes.Hard, Describe(entry, RevocationModes.Hard, serial));
        }

        if (soft != null)
        {
            return RevocationCheck.Revoked(RevocationModes.Superseded, Describe(soft, RevocationModes.Superseded, serial));
        }

        return RevocationCheck.NotRevoked();
    }

    /// <summary>
    /// Matches an entry against any of the identifiers the candidate has.
    /// </summary>
    private static bool Matches(RevocationEntry entry, string serial, string authorId, string issuerKeyFingerprint, string pluginId)
    {
        // Any single non-empty field that matches is enough, so one entry naming an author refuses
        // every serial that author holds.
        return MatchesField(entry.Serial, serial)
            || MatchesField(entry.PluginId, pluginId)
            || MatchesField(entry.AuthorId, authorId)
            || MatchesField(entry.IssuerKeyFingerprint, issuerKeyFingerprint);
    }

    /// <summary>
    /// Matches one entry field against one candidate value, treating an empty field as "does not
    /// apply" rather than "matches anything" so a partially filled entry cannot turn into a
    /// blanket refusal.
    /// </summary>
    private static bool MatchesField(string entryValue, string candidate)
    {
        return !string.IsNullOrEmpty(entryValue)
            && !string.IsNullOrEmpty(candidate)
            && string.Equals(entryValue, candidate, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Composes the player-and-user-readable reason a refused candidate is reported with, in
    /// language that tells them what was revoked and by whom rather than echoing the mode name.
    /// </summary>
    private static string Describe(RevocationEntry entry, string mode, string serial)
    {
        if (string.Equals(mode, RevocationModes.Superseded, StringComparison.Ordinal))
        {
            return string.IsNullOrEmpty(entry.ReplacedBySerial)
                ? "This plugin's authorization (" + serial + ") has been superseded."
                : "This plugin's authorization (" + serial + ") has been superseded by " + entry.ReplacedBySerial + ".";
        }

        if (!string.IsNullOrEmpty(entry.Serial))
        {
            // The candidate's serial is quoted, which equals the entry's serial ignoring case.
            return "This plugin's authorization (" + serial + ") has been revoked by FenraVex.";
        }

        if (!string.IsNullOrEmpty(entry.AuthorId))
        {
            return "FenraVex has revoked the authorizations issued to this plugin's author.";
        }

        return "FenraVex has revoked the issuing key that authorized this plugin.";
    }

    /// <summary>
    /// Names why the store could not be used, kept apart from the loop's decision state so a reader
    /// does not have to infer the reason from which flag is false.
    /// </summary>
    private static string DescribeFailure(RevocationCandidate bundled, RevocationCandidate refreshed, long floor)
    {
        // The order of checks decides which wording wins when the two copies failed differently:
        // damaged, then rolled back, then unsigned.
        if (bundled.WasUnreadable || refreshed.WasUnreadable)
        {
            return "FenraVex's revocation list is correctly signed but its contents could not be read, so it is being treated as damaged rather than as permission to load anything. No plugins will be authorized until a current list is restored.";
        }

        if (bundled.WasRolledBack || refreshed.WasRolledBack)
        {
            return "The revocation list on this machine is older than one FenraVex has already accepted (sequence " + floor + "). No plugins will be authorized until a current list is restored.";
        }

        if (bundled.FailedVerification || refreshed.FailedVerification)
        {
            return "The revocation list on this machine is not signed by FenraVex. No plugins will be authorized until a current list is restored.";
        }

        return "No signed revocation list could be read, but this machine has already accepted sequence " + floor + ". No plugins will be authorized until a current list is restored.";
    }

    /// <summary>
    /// Reads one location, distinguishing a missing file from one that was read and rejected,
    /// because each of those is best answered in different words afterwards.
    /// </summary>
    private RevocationCandidate ReadCandidate(string path, long floor)
    {
        var result = new RevocationCandidate();
        if (string.IsNullOrEmpty(path))
        {
            return result;
        }

        byte[] content;
        byte[] signature;
        try
        {
            // A list without its .sig beside it counts as absent, not as failed, so it is not
            // reported as unsigned.
            if (!File.Exists(path) || !File.Exists(path + ".sig"))
            {
                return result;
            }

            content = File.ReadAllBytes(path);
            signature = File.ReadAllBytes(path + ".sig");
        }
        catch (IOException)
        {
            return result;
        }
        catch (UnauthorizedAccessException)
        {
            return result;
        }

        // The signature is checked over the raw bytes, byte order mark included, before anything
        // is parsed.
        if (DetachedSignature.VerifyAny(content, signature, _issuerPems) == null)
        {
            result.FailedVerification = true;
            return result;
        }

        RevocationList list;
        try
        {
            list = JsonConvert.DeserializeObject<RevocationList>(SignedJson.Decode(content));
        }
        catch (JsonException)
        {
            result.WasUnreadable = true;
            return result;
        }

        if (list == null)
        {
            result.WasUnreadable = true;
            return result;
        }

        // Equal to the floor is accepted: re-reading the list that set the floor must still
        // succeed.
        if (list.Sequence < floor)
        {
            result.WasRolledBack = true;
            return result;
        }

        result.List = list;
        return result;
    }

    private long ReadFloor()
    {
        return _highWater != null ? _highWater.Read() : 0;
    }

    private void AdvanceFloor(long sequence)
    {
        _highWater?.Advance(sequence);
    }

    /// <summary>What one location yielded, and why it yielded nothing when it did not.</summary>
    private sealed class RevocationCandidate
    {
        internal RevocationList List { get; set; }

        internal bool WasRolledBack { get; set; }

        internal bool WasUnreadable { get; set; }

        internal bool FailedVerification { get; set; }
    }
}

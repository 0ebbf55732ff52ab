using System;
using System.Globalization;
using System.IO;
using Microsoft.Win32;

namespace FenraVex.Common.Trust;

/// <summary>
/// Keeps the newest revocation sequence this machine has accepted, in a registry value with a
/// file beside it.
/// </summary>
/// <remarks>
/// <para>
/// This is what stops a rollback. Without it, an older list could be put back and a plugin it no
/// longer lists would load again, which is the failure the whole list exists to prevent.
/// </para>
/// <para>
/// The registry value lives outside the folder, and the folder is what a user edits. The file
/// beside it is a second place holding the same number, and the higher of the two is read, so
/// deleting either one alone does not reset the floor.
/// </para>
/// </remarks>
public sealed class RegistryRevocationHighWater : IRevocationHighWater
{
    /// <summary>
    /// The key the high-water mark lives under, in the user hive.
    /// </summary>
    /// <remarks>
    /// The user hive rather than the machine hive so that nothing here needs elevation.
    /// </remarks>
    public const string DefaultSubKey = @"Software\FenraVex\Trust";

    private const string ValueName = "RevocationSequence";
    private const string FileName = "revocation.seq";

    private readonly string _dataDirectory;
    private readonly string _registrySubKey;

    /// <summary>
    /// Builds a high-water mark backed by the registry and, beside it, a file in the data folder.
    /// </summary>
    public RegistryRevocationHighWater(string dataDirectory)
        : this(dataDirectory, DefaultSubKey)
    {
    }

    /// <summary>
    /// Builds a high-water mark under a chosen registry key, for a test that must not write into
    /// the key the shipped loader reads.
    /// </summary>
    public RegistryRevocationHighWater(string dataDirectory, string registrySubKey)
    {
        _dataDirectory = dataDirectory;
        _registrySubKey = registrySubKey;
    }

    /// <inheritdoc/>
    public long Read()
    {
        var fromRegistry = ReadRegistry();
        var fromFile = ReadFile();
        // The higher of the two copies wins: registry 12 and file 9 read as 12, so deleting the
        // registry value alone leaves the floor at 9, not 0.
        return fromRegistry >= fromFile ? fromRegistry : fromFile;
    }

    /// <inheritdoc/>
    public void Advance(long sequence)
    {
        // Never move backwards, so the caller may offer whatever the newest list it saw carried.
        if (sequence < Read())
        {
            // An equal sequence still rewrites both copies, which restores a copy deleted since
            // the last run.
            return;
        }

        WriteRegistry(sequence);
        WriteFile(sequence);
    }

    private long ReadRegistry()
    {
        try
        {
            using (var key = Registry.CurrentUser.OpenSubKey(_registrySubKey))
            {
                if (key == null)
                {
                    return 0;
                }

                var value = key.GetValue(ValueName);
                // Written as a QWord, which comes back as long; an int is also accepted so a DWord
                // value set by hand still counts.
                if (value is long asLong)
                {
                    return asLong;
                }

                if (value is int asInt)
                {
                    return asInt;
                }
            }
        }
        catch (Exception)
        {
            // An unreadable mark reads as zero, the same as a missing one.
        }

        return 0;
    }

    private void WriteRegistry(long sequence)
    {
        try
        {
            using (var key = Registry.CurrentUser.CreateSubKey(_registrySubKey))
            {
                key?.SetValue(ValueName, sequence, RegistryValueKind.QWord);
            }
        }
        catch (Exception)
        {
            // The file beside it still carries the number, so a refused registry write is not a
            // silent loss of the protection.
        }
    }

    /// <summary>
    /// With no data folder this falls back to a bare file name; the read and write guard against
    /// that before touching the disk.
    /// </summary>
    private string SequencePath => Path.Combine(_dataDirectory ?? string.Empty, FileName);

    private long ReadFile()
    {
        try
        {
            if (string.IsNullOrEmpty(_dataDirectory) || !File.Exists(SequencePath))
            {
                return 0;
            }

            // Any non-numeric contents read as zero, leaving the registry copy to decide.
            if (long.TryParse(File.ReadAllText(SequencePath).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out var value))
            {
                return value;
            }
        }
        catch (Exception)
        {
            // A file that cannot be read reads as zero, which leaves the registry's number to decide.
        }

        return 0;
    }

    private void WriteFile(long sequence)
    {
        try
        {
            if (string.IsNullOrEmpty(_dataDirectory))
            {
                return;
            }

            Directory.CreateDirectory(_dataDirectory);
            File.WriteAllText(SequencePath, sequence.ToString(CultureInfo.InvariantCulture));
        }
        catch (Exception)
        {
            // The registry value still carries the number; this copy exists so that deleting that
            // one value does not silently reset the floor.
        }
    }
}

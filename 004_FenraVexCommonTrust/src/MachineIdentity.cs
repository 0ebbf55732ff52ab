using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace FenraVex.Common.Trust;

/// <summary>
/// `mid` on an entitlement: the SHA-256 of this machine's `MachineGuid`
/// (HKLM\SOFTWARE\Microsoft\Cryptography). `null` when the GUID cannot be read.
/// </summary>
public static class MachineIdentity
{
	private const string CryptographyKey = @"SOFTWARE\Microsoft\Cryptography";
	private const string MachineGuidValue = "MachineGuid";

	/// <summary>SHA-256 (hex, upper case) of a `MachineGuid` string; `null` for a blank input.</summary>
	public static string? Hash(string? machineGuid)
	{
		if (string.IsNullOrWhiteSpace(machineGuid)) { return null; }
		// Braces, surrounding whitespace and case are stripped first, so "{ABC-1}" and "abc-1"
		// hash to the same value.
		string normalized = machineGuid.Trim().Trim('{', '}').ToLowerInvariant();
		return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(normalized)));
	}

	/// <summary>This machine's `mid`; `null` when the registry key cannot be read.</summary>
	public static string? Current()
	{
		// Outside Windows the nearest reading is the system's own machine id file.
		if (!OperatingSystem.IsWindows())
		{
			try { return Hash(File.ReadAllText("/etc/machine-id")); }
			catch (Exception) { return null; }
		}

		try
		{
			using RegistryKey root = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
			using RegistryKey? key = root.OpenSubKey(CryptographyKey);
			return key is null ? null : Hash(key.GetValue(MachineGuidValue) as string);
		}
		catch (Exception)
		{
			// Any registry failure, including missing access, yields null rather than throwing to
			// the caller.
			return null;
		}
	}
}

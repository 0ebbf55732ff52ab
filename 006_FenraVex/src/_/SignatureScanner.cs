/*
 * Finds addresses for a running client by searching the bytes of its executable file for byte
 * patterns and turning each match into an in-memory address. Scan first sets the static codeBase
 * from the loaded module. For each of seventeen indices it then passes the string returned by 죐.줅
 * to ResolveRelative, which parses it with ParsePattern, locates it with Find and Matches, and
 * reads the bytes at a set distance from the match.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using 죛;
using log4net;

namespace 줅;

internal class SignatureScanner
{
	private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

	private static long codeBase = 5368713216L;

	public static ClientAddresses Scan(string executablePath, Process process)
	{
		ClientAddresses addresses = new ClientAddresses();
		byte[] image = File.ReadAllBytes(executablePath);
		string fileName = Path.GetFileName(executablePath);
		// Uses the module whose name equals the file name and adds 4096 to its base. If none
		// matches, FirstOrDefault yields null and Scan throws. ResolveRelative reads codeBase, so
		// this must run before any resolving.
		codeBase = (from module in (from object item in process.Modules
				select item).ToList().Cast<ProcessModule>()
			where module.ModuleName == fileName
			select module).FirstOrDefault().BaseAddress + 1024 * 4;
		string signature = "";
		signature = 죐.줅(0, "");
		// When the pattern string has no spaces, signature.Length / 2 lands just past the match,
		// since each byte takes two characters. An offset of -4 reads the four bytes before the
		// match, and 1 + Length / 2 skips one more byte.
		addresses.Address0 = ResolveRelative(image, signature, signature.Length / 2);
		signature = 죐.줅(1, "");
		addresses.Address1 = ResolveRelative(image, signature, signature.Length / 2);
		signature = 죐.줅(2, "");
		addresses.Address2 = ResolveRelative(image, signature, -4);
		signature = 죐.줅(3, "");
		addresses.Address3 = ResolveRelative(image, signature, 30);
		signature = 죐.줅(4, "");
		addresses.Address4 = ResolveRelative(image, signature, 17);
		signature = 죐.줅(5, "");
		addresses.Address5 = ResolveRelative(image, signature, 29);
		signature = 죐.줅(6, "");
		addresses.Address6 = ResolveRelative(image, signature, signature.Length / 2);
		signature = 죐.줅(7, "");
		addresses.Address7 = ResolveRelative(image, signature, signature.Length / 2);
		signature = 죐.줅(8, "");
		ulong num = ResolveRelative(image, signature, signature.Length / 2);
		addresses.SetAddress8((nuint)num);
		signature = 죐.줅(9, "");
		num = ResolveRelative(image, signature, signature.Length / 2);
		addresses.Address9 = (nuint)num;
		signature = 죐.줅(10, "");
		num = ResolveRelative(image, signature, 19);
		addresses.Address10 = (nuint)num;
		addresses.Address10Copy = addresses.Address10;
		signature = 죐.줅(11, "");
		num = ResolveRelative(image, signature, 1 + signature.Length / 2);
		addresses.Address11 = (nuint)num;
		signature = 죐.줅(12, "");
		num = ResolveRelative(image, signature, signature.Length / 2);
		addresses.Address12 = (nuint)num;
		signature = 죐.줅(13, "");
		num = ResolveRelative(image, signature, signature.Length / 2);
		addresses.Address13 = (nuint)num;
		signature = 죐.줅(14, "");
		num = ResolveRelative(image, signature, -4);
		addresses.Address14 = (nuint)num;
		signature = 죐.줅(15, "");
		num = ResolveRelative(image, signature, signature.Length / 2);
		addresses.Address15 = (nuint)num;
		signature = 죐.줅(16, "");
		num = ResolveRelative(image, signature, signature.Length / 2);
		addresses.Address16 = (nuint)num;
		return addresses;
	}

	private static void Log(string message)
	{
		log.Info(message);
		Console.WriteLine(message);
	}

	private static nuint ResolveRelative(byte[] image, string signature, int offset, int adjustment = 0, bool absolute = false, bool firstMatch = true)
	{
		List<byte?> pattern = ParsePattern(signature);
		uint? num = Find(image, pattern, 0u, firstMatch, out var _);
		if (!num.HasValue)
		{
			return UIntPtr.Zero;
		}
		long num2 = num.Value + offset;
		if (absolute)
		{
			return (nuint)(codeBase + num2 - 1024);
		}
		// Reads a signed 32-bit displacement at the match plus offset, counts it from the byte
		// after those four bytes, shifts it by codeBase minus 1024, and rounds up to a multiple of
		// 8. For example, codeBase 10000, position 2000 and displacement 101 give 101 - 1024 +
		// 2000 + 4 + 10000 = 11081, which rounds up to 11088.
		long num3 = BitConverter.ToInt32(image, (int)num2) - 1024 + num2 + 4 + codeBase + adjustment;
		long num4 = num3 % 8;
		if (num4 != 0)
		{
			num3 += 8 - num4;
		}
		return (nuint)num3;
	}

	private static nuint ReadUInt32At(byte[] image, string signature, uint offset, int adjustment = 0)
	{
		List<byte?> pattern = ParsePattern(signature);
		uint? num = Find(image, pattern, 0u, true, out var _);
		if (!num.HasValue)
		{
			return UIntPtr.Zero;
		}
		int num2 = (int)(num.Value + offset);
		return (nuint)((long)(ulong)BitConverter.ToUInt32(image, num2) + adjustment);
	}

	private static List<byte?> ParsePattern(string signature)
	{
		signature = signature.Replace(" ", "");
		// After spaces are removed, every two characters make one byte. '??' becomes a null
		// wildcard and any other pair is read as hex, so '48 8B ?? 05' gives 0x48, 0x8B, null,
		// 0x05.
		return Enumerable.Range(0, signature.Length).Where((int index) => index % 2 == 0).Select<int, byte?>(delegate(int index)
		{
			string text = signature.Substring(index, 2);
			return (!(text == "??")) ? new byte?(Convert.ToByte(text, 16)) : ((byte?)null);
		})
			.ToList();
	}

	public static uint? Find(byte[] image, List<byte?> pattern, uint start, bool firstMatch, out bool? ambiguous)
	{
		ambiguous = null;
		uint? result = null;
		if (IsInvalid(image, pattern))
		{
			return null;
		}
		for (uint num = start; num < image.Length; num++)
		{
			if (!Matches(image, num, pattern))
			{
				continue;
			}
			// With firstMatch, the first hit returns at once and ambiguous stays null. Otherwise
			// the first hit is kept, a second hit sets ambiguous to true and stops the scan, and
			// ambiguous is false when there were zero or one hits.
			if (firstMatch)
			{
				return num;
			}
			if (!result.HasValue)
			{
				result = num;
				continue;
			}
			ambiguous = true;
			break;
		}
		if (!ambiguous.HasValue)
		{
			ambiguous = false;
		}
		return result;
	}

	public static List<uint> FindAll(byte[] image, List<byte?> pattern, uint start, bool firstMatch, out bool? ambiguous)
	{
		uint num = start;
		List<uint> list = new List<uint>();
		ambiguous = false;
		uint? num2 = Find(image, pattern, num, true, out var _);
		while (num2.HasValue)
		{
			list.Add(num2.Value);
			// Searching resumes just past the end of the last match, so overlapping matches are
			// not reported; a 3-byte pattern found at 10 resumes at 13.
			num = (uint)((long)(ulong)num2.Value + pattern.Count);
			num2 = Find(image, pattern, num, true, out var _);
		}
		return list;
	}

	private static bool IsInvalid(byte[] image, List<byte?> pattern)
	{
		if (image != null && pattern != null && image.Length != 0 && pattern.Count != 0)
		{
			return pattern.Count > image.Length;
		}
		return true;
	}

	private static bool Matches(byte[] image, uint position, List<byte?> pattern)
	{
		if (pattern.Count > image.Length - (long)(ulong)position)
		{
			return false;
		}
		for (int i = 0; i < pattern.Count; i++)
		{
			byte num = image[(long)(ulong)position + (long)(ulong)i];
			int? num2 = pattern[i];
			// A null pattern entry matches any byte, and an entry with a value must equal the
			// image byte.
			if ((!num2.HasValue || num != num2.GetValueOrDefault()) && pattern[i].HasValue)
			{
				return false;
			}
		}
		return true;
	}
}

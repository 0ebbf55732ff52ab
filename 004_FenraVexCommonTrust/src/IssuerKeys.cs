/*
 * Holds four PEM public keys as constants and exposes them through three read-only lists: Issuance
 * holds Primary then Backup, Official holds A then B, and All holds all four in that same order.
 * The lists are built once from the shared constants, so editing a constant changes every list
 * that contains it. HasPlaceholders walks All and reports whether any key fails to produce a
 * fingerprint or matches an entry in PlaceholderFingerprints.
 */
namespace FenraVex.Common.Trust;

/// <summary>
/// The baked-in public signing keys a signed entitlement is verified against.
///
/// Two populations:
///   - Issuance  — the keys entitlements are issued under.
///   - Official  — the officially trusted keys.
/// </summary>
public static class IssuerKeys
{
	/// <summary>
	/// Every piece is a constant, so the concatenation is itself a compile-time constant whose
	/// first line is the usual five-dash BEGIN header. Primary is the first Issuance key and the
	/// first entry in All.
	/// </summary>
	private const string PrimaryPem = "-" + "----BEGIN PUBLIC KEY-----\n" +
		"MIICIjANBgkqhkiG9w0BAQEFAAOCAg8AMIICCgKCAgEA/NSKszqyT4VuQ2Wqdv7m\n" +
		"a/3uzuiWAksb4a4YdGpGY51ERz/nLq6/d9OkPSWgd/EFtuAbrthlTMacX4LvBgW1\n" +
		"tjMgUnzoa/rV1kz1uYF/vUXGwmaQIdlcGwJ3etM509/0y0PrMYmy4bN6OGo2sFdl\n" +
		"ERtzKOKIun3c9duqYfSyTCeWZycKPLNbHsMO2eCPc50Gt2clN7h4Tl8kseT9I0cw\n" +
		"7nNJBtAPOKhAG9CeiPCM6nDaK/h3CVhTy/ATZpScwbI1B8PoU5NwTs2rciM/AHSI\n" +
		"x98US3nO0A5/rFValMn1WAYEme0PGe9UGY06B1fc9H36c4BmSIvGhmbURLLn2dqI\n" +
		"0Iv8BpKpqo0rARi2x+8JbIgp46DutuL7GBfluLTGRmAAT+qujlLSgmb2BS95iaxU\n" +
		"/E6JGpIBtxFsLAJBq1EEuVECz6s6pYwtU4X0Xc+0/SkOB9K959P9ggjx+oTvkzYY\n" +
		"+pZct8QJ29z36TEkJo2pRNMT5KATrKU//rVvHm68rmmVztp58RcVFVJBe0MjQE85\n" +
		"WimZMhzimOCpBi8Pe145n9nV3EOeC5wRzX0EE19bEYhpIBOkQnXkw8pp+NJaQmRi\n" +
		"g+btOCM2BnMlJGvb4zqtqwNfBFrYp75iDNOcF9KY4qYh1OuBZ6i2sckQ4zFpdwda\n" +
		"Mh0xljf1LIvwH0E14M/zXCcCAwEAAQ==\n" +
		"-" + "----END PUBLIC KEY-----\n";

	/// <summary>
	/// Backup is the second Issuance key. It sits after Primary in both Issuance and All, so code
	/// that reads these lists in order sees it second.
	/// </summary>
	private const string BackupPem = "-" + "----BEGIN PUBLIC KEY-----\n" +
		"MIICIjANBgkqhkiG9w0BAQEFAAOCAg8AMIICCgKCAgEA7NRxqo5aL2dvgiA8EHO7\n" +
		"ebwFWFmng3XxwkKyDqROB23bQZ8fB+MQgp83r5GRQ+wMG+BAXzfIsVnbXRbQu2xr\n" +
		"Of0jph3f7VYk/bUIXqumCRgQvpKMNkzTFG8tST3kodIib0oL/RyLxbxZHULy7rLx\n" +
		"NXMpKPaDprLMdPX4yab3pXVUuG6+Ku10BmJ5ZpEYpTRJdlX3cqWv113BBKh/cmqU\n" +
		"KEh31Td5bJSTopnTu54I5Yblihr47DgqXCg67krz4v1DxmsZjdU7eREBNvu8u7RE\n" +
		"HZ7D6FHNXUtAPwVIqUZwrk09rPggWFBjP0/kyY/OcfjEEGRCaPKPFpEit0N+4eRe\n" +
		"wzXP5cJfZnQMN9JBA0QSqx8jx46MbYRgQAHHxgEYtoGWECG6+bLDPR5rYyuy8vR6\n" +
		"m2E8S5h9e7NPdA8s0wpo2r4lG25aHzTD2i99gwYpBaiqzXeBMZMz3GEGn8Lfx1fZ\n" +
		"l+jjKKXrbLPrPhhxi6WgIx7TpeVllReLF8aK1lVWhF+e35VB4lBnFbfTCJXjdtdE\n" +
		"JQCmESR3yOuCCrckPtyutIZDpTJJEAb5X2cgazDOYiyClZR7xa9BhP1Qtr/rmPFc\n" +
		"inkikyNrtgzP6hRgD9EsvNmXhrQoSsXJV9oQxhpleCVbDB6E5ZZWc/THZHTm0jjf\n" +
		"XfR9M5d/QeDiu0A75hOwG/cCAwEAAQ==\n" +
		"-" + "----END PUBLIC KEY-----\n";

	/// <summary>
	/// OfficialA is the first Official key. It comes third in All, after both Issuance keys.
	/// </summary>
	private const string OfficialAPem = "-" + "----BEGIN PUBLIC KEY-----\n" +
		"MIICIjANBgkqhkiG9w0BAQEFAAOCAg8AMIICCgKCAgEArHeOe3w5hbuuW2uJUDXx\n" +
		"8ks9q7GeWRqW56+C84TS8CUFrS7YkI9LUmkyl5ezb6CqWOVmZuuus+X+loKJb6z6\n" +
		"EPs/19g7Kyoxhhnt0YJ5UOfBiPW9xcR0hUYs7zS3JncFqayHs67QZAvxPg7Qu3QK\n" +
		"X5w8dWYXvGDYyYc7q0+QKid4AuS3ihGKpIJGBn/gpYcZR8+yLQ+iTP3gZrzeTjuM\n" +
		"BrFMWCB4NazkBl6Q6b5HyhxDhJTVONfDcLfKg/Vw/Rz9x6Xh22D8rCfyvfR8jlDk\n" +
		"4VcXS3U25PaYrRBkD6Ucju8LUiO32sZJSXLGhn7BMoRG34nDvrMVlUGyHfAbUQpD\n" +
		"zHG4+E7tip7Bkq9bHuJvmfFJBrPx+0qrml8ZFlEOuLCuRDJIcgmXa+BznBWgyFLl\n" +
		"vkJYzrmqExQcySN4ckbXHEeiv/3SpTIqGVWuG/hqhdYdYQvwPv8XY8aGzbAs/8kM\n" +
		"Evq7Ey3jioSqRB+WakesXeC8TpFM5sNbQxtS3aLo7ScZhNj4Npl2UEzs7tibczmZ\n" +
		"5UqSUTDH9Qx1cLvVD7LN2DuN7knibwaH42rHU/jfOfg/ZjTRFNqhxvwqDOEI0ynb\n" +
		"tK1cCjiotJVzuLbIYQFn742Q7KAU96UqQ1ziFYXCpZYBxX2xOeu/6G33VU2M9216\n" +
		"tnVLJz9H+7Bva0hYkDNjDMMCAwEAAQ==\n" +
		"-" + "----END PUBLIC KEY-----\n";

	/// <summary>
	/// OfficialB is the second Official key and the last entry in All.
	/// </summary>
	private const string OfficialBPem = "-" + "----BEGIN PUBLIC KEY-----\n" +
		"MIICIjANBgkqhkiG9w0BAQEFAAOCAg8AMIICCgKCAgEAsxBADWLHQH/j38K79WFi\n" +
		"3HQlyU73gF9iM433UewsK3zoRXMpsRg83n4Ts34TtTne/MobuCWpK78imw/DEZF8\n" +
		"RZD8zBwe2uTg7whqBST/fX1xc8xofv4NwxXvMm4DivnNsZq1Zk3GiBGxxKjIqntk\n" +
		"Fw1U1ekpFOdBBuGi+UousOqVDdObAcKdDX1srCUqXOV3uYKNx2btSbVUfXY4Yaha\n" +
		"Ynnct/aEGWlLQushMfrWx5vihY/150KI36k9RV4SeTdfsfANnAOrn5k/jTUpRMNi\n" +
		"zyaTCz7LyyaPbeDAOQxCEz/ZL6Csszc4nClvqOaOejKuMlSJ2xbfj0U3GKb8EcRt\n" +
		"sLC4/XmHcaZ/5i7H02NvGXPribBI/bb7sYssoYpyYuk/Pp4+J8NxiRqjbUCfdGOU\n" +
		"jUUnnIFQQdiOpu23X2Mp2Dy7DT8e65+tB043k2tTKwbHfHk18vCfTbN+rDjBIPEu\n" +
		"YurlaAgje3CN4EJrIXt6nE+skeStkVkB7GSbYUbiyZP6hITtPfVUR3LoMLO4NUYx\n" +
		"tBgvQ13bTdL2J8kMove79BOPZTii9qfzfbmoiM2y6G+QEvHgZylVjrQQ1pwehSbt\n" +
		"Mw0wrVxFKUO8FFvd2xz4VrzsuRRMXTvSSNGTAHnZIhY1DeWcdXv4HpCwkvPLQoLE\n" +
		"rftxfNSLLIyzuHvQ1DFmxxECAwEAAQ==\n" +
		"-" + "----END PUBLIC KEY-----\n";

	/// <summary>Keys entitlements are issued under.</summary>
	public static IReadOnlyList<string> Issuance { get; } = new[] { PrimaryPem, BackupPem };

	/// <summary>Officially trusted keys.</summary>
	public static IReadOnlyList<string> Official { get; } = new[] { OfficialAPem, OfficialBPem };

	/// <summary>Issuance + Official — the verification set.</summary>
	public static IReadOnlyList<string> All { get; } = new[] { PrimaryPem, BackupPem, OfficialAPem, OfficialBPem };

	/// <summary>
	/// Fingerprints of PEMs known to be template placeholders rather than real signing keys.
	/// </summary>
	public static IReadOnlyList<string> PlaceholderFingerprints { get; } = new string[0];

	/// <summary>
	/// Nothing is cached, so each read re-fingerprints all four PEMs in All.
	/// </summary>
	public static bool HasPlaceholders
	{
		get
		{
			// Only All is scanned; because All repeats the same four constants, this also covers
			// every key in Issuance and Official.
			foreach (string pem in All)
			{
				string fingerprint = PublicKeyFingerprint.FromPem(pem);
				// A PEM that yields no fingerprint counts as a placeholder and ends the scan at
				// once with true. While PlaceholderFingerprints is empty, this is the only way the
				// property can be true.
				if (fingerprint is null) { return true; }
				foreach (string placeholder in PlaceholderFingerprints)
				{
					// The comparison is ordinal but ignores case, so a fingerprint "AB12" matches
					// a placeholder "ab12".
					if (string.Equals(fingerprint, placeholder, StringComparison.OrdinalIgnoreCase)) { return true; }
				}
			}
			// This is reached only when all four keys produced a fingerprint and none of them
			// matched a placeholder.
			return false;
		}
	}
}

/*
 * Runs the checks in a fixed order: file present, entitlement resolved, date window, machine
 * binding; the first check that fails decides the State. MachineId is set on every result, while
 * Tier, ValidUntil and AuthorName are filled only when all checks pass.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FenraVex.Common.Trust;

namespace FenraVex.App
{
	// Reports whether the license file in the given folder is valid now and
	// for this machine.
	public sealed class LicenseStatusProvider : ILicenseStatusProvider
	{
		private readonly string licenseDirectory;
		private readonly string machineId;
		private readonly Func<DateTime> clock;
		private readonly EntitlementResolver resolver;

		public LicenseStatusProvider(string licenseDirectory, IReadOnlyList<string> publicKeys)
			: this(licenseDirectory, publicKeys, MachineIdentity.Current(), () => DateTime.UtcNow)
		{
		}

		/// <summary>
		/// Because the machine id and clock are arguments, a caller can fix both, so the date
		/// window can be checked against a chosen time.
		/// </summary>
		public LicenseStatusProvider(string licenseDirectory, IReadOnlyList<string> publicKeys, string machineId, Func<DateTime> clock)
		{
			this.licenseDirectory = licenseDirectory;
			this.machineId = machineId;
			this.clock = clock;
			resolver = new EntitlementResolver(new EntitlementVerifier(publicKeys));
		}

		public LicenseStatus GetStatus()
		{
			LicenseStatus status = new LicenseStatus { MachineId = machineId };
			// A null folder is combined as empty, so the existence check looks for the bare file
			// name relative to the current directory.
			if (!File.Exists(Path.Combine(licenseDirectory ?? string.Empty, EntitlementResolver.MachineFileName)))
			{
				status.State = LicenseState.Missing;
				return status;
			}
			ResolvedEntitlement resolved = resolver.MachineEntitlement(licenseDirectory);
			if (!resolved.IsValid)
			{
				return Invalid(status, resolved.FailureReason);
			}
			// The window is checked before the machine, so a license that is both expired and
			// bound to another machine reports Invalid, not OtherMachine.
			EntitlementGateResult window = EntitlementGate.CheckWindow(resolved.Entitlement, clock());
			if (!window.Allowed)
			{
				return Invalid(status, window.Reason);
			}
			EntitlementGateResult machine = EntitlementGate.CheckMachine(resolved.Entitlement, machineId);
			if (!machine.Allowed)
			{
				status.State = LicenseState.OtherMachine;
				status.Reason = machine.Reason;
				return status;
			}
			status.State = LicenseState.Valid;
			status.Tier = resolved.Entitlement.Tier;
			status.ValidUntil = resolved.Entitlement.NotAfter;
			status.AuthorName = resolved.Entitlement.AuthorName;
			return status;
		}

		private static LicenseStatus Invalid(LicenseStatus status, string reason)
		{
			status.State = LicenseState.Invalid;
			status.Reason = reason;
			return status;
		}
	}
}

namespace FenraVex.Ddo.Game
{
	using CalroZo.Sdk.Ddo;

	internal static class PartyActions
	{
		/// <returns>
		/// A value indicating whether the operation was successful.
		/// </returns>
		internal static bool TryBuildAcceptInvite(ulong characterId, ulong inviterId, out global::죛.줗 action)
		{
			action = default;
			if (characterId == 0)
			{
				return false;
			}
			global::죛.줗 result = default;
			result = new global::죛.줗
			{
				줅 = FenraVex.Ddo.IpcAction.PartyAccept,
				dgs = inviterId
			};
			action = result;
			return true;
		}

		/// <returns>
		/// A value indicating whether the operation was successful.
		/// </returns>
		internal static bool TryBuildDeclineInvite(ulong characterId, ulong inviterId, out global::죛.줗 action)
		{
			action = default;
			if (characterId == 0)
			{
				return false;
			}
			global::죛.줗 result = default;
			result = new global::죛.줗
			{
				줅 = FenraVex.Ddo.IpcAction.PartyDecline,
				dgs = inviterId
			};
			action = result;
			return true;
		}

		/// <returns>
		/// A value indicating whether the operation was successful.
		/// </returns>
		internal static bool TryBuildLeave(ulong characterId, bool inParty, out global::죛.줗 action)
		{
			action = default;
			if (characterId == 0 || !inParty)
			{
				return false;
			}
			action = new global::죛.줗
			{
				줅 = FenraVex.Ddo.IpcAction.PartyLeave
			};
			return true;
		}

		/// <returns>
		/// A value indicating whether the operation was successful.
		/// </returns>
		internal static bool TryBuildConvertToRaid(ulong characterId, PartyType partyType, out global::죛.줗 action)
		{
			action = default;
			if (characterId == 0 || partyType != PartyType.Party)
			{
				return false;
			}
			action = new global::죛.줗
			{
				줅 = FenraVex.Ddo.IpcAction.PartyConvertToRaid
			};
			return true;
		}

		/// <returns>
		/// A value indicating whether the operation was successful.
		/// </returns>
		internal static bool TryBuildConvertToParty(ulong characterId, PartyType partyType, out global::죛.줗 action)
		{
			action = default;
			if (characterId == 0 || partyType != PartyType.Raid)
			{
				return false;
			}
			action = new global::죛.줗
			{
				줅 = FenraVex.Ddo.IpcAction.PartyConvertToParty
			};
			return true;
		}

		/// <returns>
		/// A value indicating whether the operation was successful.
		/// </returns>
		internal static bool TryBuildSetRaidTeam(ulong characterId, PartyType partyType, ulong memberId, bool isMember, RaidTeam team, out global::죛.줗 action)
		{
			action = default;
			if (characterId == 0 || partyType != PartyType.Raid)
			{
				return false;
			}
			if (memberId == 0 || !isMember)
			{
				return false;
			}
			if (team != RaidTeam.Red && team != RaidTeam.Blue && team != RaidTeam.Random)
			{
				return false;
			}
			global::죛.줗 result = default;
			result = new global::죛.줗
			{
				줅 = FenraVex.Ddo.IpcAction.PartySetTeam,
				dgs = memberId,
				죭 = (uint)(int)team
			};
			action = result;
			return true;
		}

		/// <returns>
		/// A value indicating whether the operation was successful.
		/// </returns>
		internal static bool TryBuildRemove(ulong characterId, bool isLeader, ulong memberId, bool isMember, out global::죛.줗 action)
		{
			return CreateMemberAction(FenraVex.Ddo.IpcAction.PartyDismiss, characterId, isLeader, memberId, isMember, out action);
		}

		/// <returns>
		/// A value indicating whether the operation was successful.
		/// </returns>
		internal static bool TryBuildPromoteLeader(ulong characterId, bool isLeader, ulong memberId, bool isMember, out global::죛.줗 action)
		{
			return CreateMemberAction(FenraVex.Ddo.IpcAction.PartyPromote, characterId, isLeader, memberId, isMember, out action);
		}

		private static bool CreateMemberAction(FenraVex.Ddo.IpcAction actionType, ulong characterId, bool isLeader, ulong memberId, bool isMember, out global::죛.줗 action)
		{
			action = default;
			if (characterId == 0 || !isLeader)
			{
				return false;
			}
			if (memberId == 0 || memberId == characterId || !isMember)
			{
				return false;
			}
			global::죛.줗 result = default;
			result = new global::죛.줗
			{
				줅 = actionType,
				dgs = memberId
			};
			action = result;
			return true;
		}
	}
}

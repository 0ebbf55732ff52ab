/*
 * Builds trade action values, and each builder returns false with a default action when the trade
 * state does not allow the request. Opening a trade requires not already trading and a different,
 * available target. Every other builder requires a nonzero character id and an active trade. Two
 * validators recheck an action that was already built, one against the trading flag and one
 * against the current accept revision.
 */
namespace 줅
{
	using CalroZo.Sdk.Ddo;

	/// <summary>
	/// Builds the trade actions after checking the trade state.
	/// </summary>
	internal static class TradeActionBuilder
	{
		/// <summary>
		/// This is the item state required for an offer. CreateItemAction compares it for exact
		/// equality, not as a bit mask.
		/// </summary>
		internal const uint OfferableItemState = 4096u;

		internal const uint RevocableItemState = 256u;

		internal static bool 줅(ulong characterId, ulong targetId, bool targetAvailable, bool isTrading, out global::죛.줗 action)
		{
			action = default;
			// Opening requires a nonzero character id, no active trade, and a nonzero target other
			// than the character itself.
			if (characterId == 0 | isTrading)
			{
				return false;
			}
			if (targetId == 0 || targetId == characterId || !targetAvailable)
			{
				return false;
			}
			global::죛.줗 result = default;
			result = new global::죛.줗
			{
				줅 = FenraVex.Ddo.IpcAction.TradeOpen,
				dgs = targetId
			};
			action = result;
			return true;
		}

		internal static bool 줅(ulong characterId, bool isTrading, ulong itemId, bool hasItem, bool isAccepted, uint itemState, out global::죛.줗 action)
		{
			action = default;
			// Once the trade is accepted, offering another item is refused.
			if (isAccepted)
			{
				return false;
			}
			return CreateItemAction(FenraVex.Ddo.IpcAction.TradeOffer, 4096u, characterId, isTrading, itemId, hasItem, itemState, out action);
		}

		internal static bool 줅(ulong characterId, bool isTrading, ulong itemId, bool hasItem, uint itemState, out global::죛.줗 action)
		{
			return CreateItemAction(FenraVex.Ddo.IpcAction.TradeRevoke, 256u, characterId, isTrading, itemId, hasItem, itemState, out action);
		}

		internal static bool 줅(ulong characterId, bool isTrading, TradeCurrency currency, uint amount, uint available, out global::죛.줗 action)
		{
			action = default;
			// The amount may equal what is available: 500 of 500 passes, and 501 of 500 fails.
			if (characterId == 0 || !isTrading || amount > available)
			{
				return false;
			}
			if (!줅(currency, out var currencyId))
			{
				return false;
			}
			action = new global::죛.줗
			{
				줅 = FenraVex.Ddo.IpcAction.TradeSetCurrency,
				죮 = currencyId,
				죭 = amount
			};
			return true;
		}

		internal static bool 줅(ulong characterId, bool isTrading, int revision, int currentRevision, out global::죛.줗 action)
		{
			action = default;
			// The accept action carries its revision, so it can only be built for the current one.
			if (characterId == 0 || !isTrading || revision != currentRevision)
			{
				return false;
			}
			action = new global::죛.줗
			{
				줅 = FenraVex.Ddo.IpcAction.TradeAccept,
				죭 = (uint)revision
			};
			return true;
		}

		internal static bool 줅(ulong characterId, bool isTrading, out global::죛.줗 action)
		{
			return CreateTradeAction(FenraVex.Ddo.IpcAction.TradeUnaccept, characterId, isTrading, out action);
		}

		internal static bool 죗(ulong characterId, bool isTrading, out global::죛.줗 action)
		{
			return CreateTradeAction(FenraVex.Ddo.IpcAction.TradeClose, characterId, isTrading, out action);
		}

		internal static bool 줅(global::죛.줗 action, bool isTrading)
		{
			if (action.줅 == FenraVex.Ddo.IpcAction.TradeOpen)
			{
				return !isTrading;
			}
			// An action with a numeric code from 25 to 30 is valid only while trading. TradeOpen
			// is valid only while not trading, and every other action passes.
			if ((int)action.줅 >= 25 && (int)action.줅 <= 30)
			{
				return isTrading;
			}
			return true;
		}

		internal static bool 줅(global::죛.줗 action, int currentRevision)
		{
			if (action.줅 == FenraVex.Ddo.IpcAction.TradeAccept)
			{
				// An accept built at revision 3 fails here once the current revision has become 4.
				return (int)action.죭 == currentRevision;
			}
			return true;
		}

		/// <summary>
		/// Only these four currencies map to fixed ids. Any other value yields 0 and false, which
		/// makes the set-currency builder fail.
		/// </summary>
		internal static bool 줅(TradeCurrency currency, out uint currencyId)
		{
			switch (currency)
			{
			case TradeCurrency.Stock:
				currencyId = 1879051320u;
				return true;
			case TradeCurrency.Tokens:
				currencyId = 1879051322u;
				return true;
			case TradeCurrency.MarksOfDeath:
				currencyId = 1879051319u;
				return true;
			case TradeCurrency.Favor:
				currencyId = 1879051321u;
				return true;
			default:
				currencyId = 0u;
				return false;
			}
		}

		private static bool CreateItemAction(FenraVex.Ddo.IpcAction actionType, uint requiredState, ulong characterId, bool isTrading, ulong itemId, bool hasItem, uint itemState, out global::죛.줗
			action)
		{
			action = default;
			if (characterId == 0 || !isTrading)
			{
				return false;
			}
			// The item state must equal the required state exactly. For example, 4096 | 256
			// matches neither the offer nor the revoke state.
			if (itemId == 0 || !hasItem || itemState != requiredState)
			{
				return false;
			}
			action = new global::죛.줗
			{
				줅 = actionType,
				dgu = itemId
			};
			return true;
		}

		private static bool CreateTradeAction(FenraVex.Ddo.IpcAction actionType, ulong characterId, bool isTrading, out global::죛.줗 action)
		{
			action = default;
			if (characterId == 0 || !isTrading)
			{
				return false;
			}
			action = new global::죛.줗
			{
				줅 = actionType
			};
			return true;
		}
	}
}

using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo;

/// <summary>
/// The DDO event source.
/// </summary>
public interface IDdoEventProvider
{
	/// <summary>Fires when a chat command is executed.</summary>
	public IKeyedEventRegistrar<string, IChatCommand> OnChatCommand { get; }

	/// <summary>Called when a hotkey is pressed down.</summary>
	public IEventRegistrar<HotKeyEventArgs> KeyDown { get; }

	/// <summary>Called when a hotkey is released.</summary>
	public IEventRegistrar<HotKeyEventArgs> KeyUp { get; }

	/// <summary>Called when shared crafting data is received.</summary>
	public IEventRegistrar<IBankDataMessage> SharedCraftingDataMessage { get; }

	/// <summary>Called when bank data is received.</summary>
	public IEventRegistrar<IBankDataMessage> BankDataMessage { get; }

	/// <summary>Called when bank tab data is received.</summary>
	public IEventRegistrar<IBankTabDataMessage> BankTabDataMessage { get; }

	/// <summary>Called when bank operations occur.</summary>
	public IEventRegistrar<IBankOperationMessage> OnBankOperation { get; }

	/// <summary>Called when an enhancement (enhancement, reaper, destiny) tree is updated.</summary>
	/// <remarks>A table id is returned to identify which tree was updated.</remarks>
	public IEventRegistrar<uint> OnEnhancementTreeUpdated { get; }

	/// <summary>Called when all enhancement data is updated.</summary>
	public IEventRegistrar OnAllEnhancementsUpdated { get; }

	/// <summary>Called when a destiny tree is updated.</summary>
	public IEventRegistrar<uint> OnDestinyTreeUpdated { get; }

	/// <summary>Called when all destiny trees are updated.</summary>
	public IEventRegistrar OnAllDestinyTreesUpdated { get; }

	/// <summary>Called when a reaper tree is updated.</summary>
	public IEventRegistrar<uint> OnReaperTreeUpdated { get; }

	/// <summary>Called when all reaper trees are updated.</summary>
	public IEventRegistrar OnAllReaperTreesUpdated { get; }

	/// <summary>Called when a character logs in.</summary>
	public IEventRegistrar<ulong> OnLogin { get; }

	/// <summary>Called when an object is created.</summary>
	public IEventRegistrar<ulong> OnObjectCreate { get; }

	/// <summary>Called when an object is destroyed.</summary>
	public IEventRegistrar<ulong> OnObjectDestroy { get; }

	/// <summary>Called when an object is updated.</summary>
	public IEventRegistrar<ulong> OnObjectUpdate { get; }

	/// <summary>Called when a properties item is examined.</summary>
	public IEventRegistrar<ulong, IPropertyCollection> OnExamineObject { get; }

	/// <summary>Called when an object is selected/held.</summary>
	public IEventRegistrar<ulong> OnSelectObject { get; }

	/// <summary>Called when a player interacts with a UI, client or server refresh.</summary>
	public IEventRegistrar<uint, ulong> OnUserInput { get; }

	/// <summary>Called when a player's input state (held/released), client or server refresh, changes.</summary>
	public IEventRegistrar<uint, InputState, ulong> OnUserInputState { get; }

	/// <summary>Called when a script start message is received.</summary>
	public IEventRegistrar<ScriptEventArgs> OnRunScript { get; }

	/// <summary>Called when a script stop message is received.</summary>
	public IEventRegistrar<ScriptEventArgs> OnStopScript { get; }

	/// <summary>Called when a progress bar starts (casting).</summary>
	public IEventRegistrar<string> OnProgressStart { get; }

	/// <summary>Called when a progress bar stops (cancelled, interrupted, complete).</summary>
	public IEventRegistrar<string> OnProgressStop { get; }

	/// <summary>Called when a world name is sent from the server.</summary>
	public IEventRegistrar<string> OnWorldNameReceived { get; }

	/// <summary>Called when world properties are sent from the server.</summary>
	public IEventRegistrar<IPropertyCollection> OnWorldPropertiesReceived { get; }

	/// <summary>Called when a world property is received from the server.</summary>
	public IEventRegistrar<IProperty> OnWorldPropertyReceived { get; }

	/// <summary>Called when a dialog action is received.</summary>
	public IEventRegistrar<byte?> OnDialogAction { get; }

	/// <summary>Called when a dialog ends.</summary>
	public IEventRegistrar OnDialogEnd { get; }

	/// <summary>Called when a dialog screen is received.</summary>
	public IEventRegistrar<IDialogScreen> OnDialogScreen { get; }

	/// <summary>Called when a portal activation is received.</summary>
	public IEventRegistrar<IPortalInfo> OnPortalActivate { get; }

	/// <summary>Called when a portal read only activation is received.</summary>
	public IEventRegistrar<IPortalInfo> OnPortalActivateReadOnly { get; }

	/// <summary>Called when a portal close is received.</summary>
	public IEventRegistrar<IPortalInfo> OnPortalClose { get; }

	/// <summary>Called when a ui event is received.</summary>
	public IEventRegistrar<IUiEvent> OnUiEvent { get; }

	/// <summary>Called when a chest open response is received.</summary>
	public IEventRegistrar<ulong> OnChestOpen { get; }

	/// <summary>Called when a chest closed response is received.</summary>
	public IEventRegistrar<ulong> OnChestClosed { get; }

	/// <summary>Called when a reward open response is received.</summary>
	public IEventRegistrar<ulong> OnRewardOpened { get; }

	/// <summary>Called when a reward closed response is received.</summary>
	public IEventRegistrar<ulong> OnRewardClosed { get; }

	/// <summary>Called when a quest is shared.</summary>
	public IEventRegistrar<uint> OnQuestShare { get; }

	/// <summary>Called when an airship invitation is received.</summary>
	public IEventRegistrar<string> OnAirshipInvitation { get; }

	/// <summary>Called when a party invitation is received.</summary>
	[Obsolete("Use Party.OnInvitation.")]
	public IEventRegistrar<ulong, string> OnPartyInvitation => Party.OnInvitation;

	/// <summary>Party event registrar.</summary>
	public IPartyEventProvider Party { get; }

	/// <summary>Guild event registrar.</summary>
	public IGuildEventProvider Guild { get; }

	/// <summary>Friends event registrar.</summary>
	public IFriendsEventProvider Friends { get; }

	/// <summary>Trade event registrar.</summary>
	public ITradeEventProvider Trade { get; }

	/// <summary>Called when a hot bar button is used.</summary>
	public IEventRegistrar<IHotbarSlot> OnHotbarUsage { get; }

	/// <summary>
	/// Called when a hot bar button is changed.
	/// </summary>
	public IEventRegistrar<HotbarChangeArgs> OnHotbarChange { get; }

	/// <summary>Called when a resurrect message is received.</summary>
	public IEventRegistrar<IConfirmResurrectionMessage> OnResurrectAttempt { get; }

	/// <summary>Called when a level up is received.</summary>
	public IEventRegistrar<ILevelupData> OnLevelup { get; }

	/// <summary>Called when the advancement shrine window should be opened.</summary>
	public IEventRegistrar<IOpenAdvancementDialog> OnOpenAdvancementDialog { get; }

	/// <summary>Called when a effect duration is updated.</summary>
	public IEventRegistrar<IEffectUpdateDuration> OnEffectUpdateDuration { get; }

	/// <summary>Called when a effect express event is received.</summary>
	public IEventRegistrar<IEffectExpress> OnEffectExpress { get; }

	/// <summary>Called when a effect suppress event is received.</summary>
	public IEventRegistrar<int> OnEffectSuppress { get; }

	/// <summary>Called when a effect ablative use event is received.</summary>
	public IEventRegistrar<IEffectAblativeUse> OnEffectAblativeUse { get; }

	/// <summary>Called when a dialog effect event is received.</summary>
	public IEventRegistrar<IEffectDialog> OnEffectDialog { get; }

	/// <summary>Called when a map area change event is received.</summary>
	public IEventRegistrar<uint> OnMapAreaChange { get; }

	/// <summary>Called when a portal screen is shown and any type of character load is requested.</summary>
	public IEventRegistrar OnEnterPortalSpace { get; }

	/// <summary>Called when a portal screen is removed and the 'Downloading Content' has begun.</summary>
	public IEventRegistrar OnExitPortalSpace { get; }

	/// <summary>Called when an auction list message is received.</summary>
	public IEventRegistrar<IAuctionListMessage> OnAuctionList { get; }

	/// <summary>Called when a bank search is received.</summary>
	public IEventRegistrar<IBankSearchMessage> OnBankSearchRequest { get; }

	/// <summary>Called when an explorer discovery is received.</summary>
	public IEventRegistrar<IExplorerDiscovery> OnExplorerFound { get; }

	/// <summary>Called when a character logging out event is received.</summary>
	public IEventRegistrar OnLogout { get; }

	/// <summary>Called when an add alert message is received.</summary>
	public IEventRegistrar<IAddAlert> OnAddAlert { get; }

	/// <summary>Called when an auction search message is received.</summary>
	public IEventRegistrar<IAuctionSearch> OnAuctionSearch { get; }

	/// <summary>Called when all story quest records are received.</summary>
	public IEventRegistrar<IReadOnlyCollection<IStoryQuestRecord>> OnAllStoryQuestRecords { get; }

	/// <summary>Called when a pet listing message is received.</summary>
	public IEventRegistrar<IReadOnlyCollection<IPet>> OnPetListing { get; }

	/// <summary>Called after a quest is completed with stats about that quests experience.</summary>
	public IEventRegistrar<IQuestExperienceReport> OnQuestExperienceReport { get; }

	/// <summary>Called when a adventure area experience message is received.</summary>
	public IEventRegistrar<IAdventureAreaExperienceReport> OnAdventureAreaExperienceReport { get; }
}

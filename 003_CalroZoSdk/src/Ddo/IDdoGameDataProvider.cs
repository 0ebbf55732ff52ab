/*
 * Defines the actions and queries an add-on uses to drive and read the character through the
 * client, alongside the events in IDdoEventProvider. Most actions return a bool or nothing, while
 * lookups that need the server return tasks. Party, guild, friends, trade and quest actions live
 * on sub-providers, and the movement flags are read and written as properties. Daily Dice works in
 * steps: RefreshDailyDice queries the server, GetDailyDice returns the latest DailyDiceState
 * snapshot, and RollDailyDice takes the same table ids that DailyDiceState.For recognises. Hotbar
 * slots read through GetHotbarMap are changed with the SetHotbar methods and ClearHotbar.
 */
namespace CalroZo.Sdk.Ddo;

using Events;
using Enums;
using Properties;

/// <summary>DDO game data interface.</summary>
public interface IDdoGameDataProvider : IGameDataProvider
{
	/// <summary>Displays text in the chat window.</summary>
	/// <param name="text">The text to display.</param>
	/// <param name="chatTextType">Chat text type.</param>
	bool Print( string text, uint? chatTextType = null );

	/// <summary>Gets all character social entities.</summary>
	Task<IReadOnlyList<IDdoSocialEntity>> GetAllSocialEntitiesAsync();

	/// <summary>Gets the character social entity.</summary>
	Task<IDdoSocialEntity> GetPlayerSocialEntityAsync();

	/// <summary>Gets the character social entity.</summary>
	Task<IDdoSocialEntity> GetSocialEntityAsync( ulong playerId );

	#region Movement Control

	/// <summary>Returns whether the character is running forward.</summary>
	public bool RunningForward { get; set; }

	/// <summary>Returns whether the character is walking forward.</summary>
	public bool WalkingForward { get; set; }

	/// <summary>Returns whether the character is running in reverse.</summary>
	public bool RunningBackward { get; set; }

	/// <summary>Returns whether the character is walking in reverse.</summary>
	public bool WalkingBackward { get; set; }

	/// <summary>Returns whether the character is turning right.</summary>
	public bool TurnRight { get; set; }

	/// <summary>Returns whether the character is turning left.</summary>
	public bool TurnLeft { get; set; }

	/// <summary>Returns whether the character is strafing right.</summary>
	public bool StrafeRight { get; set; }

	/// <summary>Returns whether the character is strafing left.</summary>
	public bool StrafeLeft { get; set; }

	#endregion

	/// <summary>Party action provider.</summary>
	public IPartyProvider Party { get; }

	/// <summary>
	/// A default interface member that forwards to Party.Invite, so implementations get it without
	/// writing code, while callers are warned to use the party provider instead.
	/// </summary>
	[Obsolete( "Use Party.Invite." )]
	public bool PartyInvite( string playerName ) => Party.Invite( playerName );

	/// <summary>
	/// Forwards to Party.GetMembers in the same way, with the same warning to callers.
	/// </summary>
	[Obsolete( "Use Party.GetMembers." )]
	public IReadOnlyList<IPartyMember> GetPartyMembers() => Party.GetMembers();

	/// <summary>Guild action provider.</summary>
	public IGuildProvider Guild { get; }

	/// <summary>Friends action provider.</summary>
	public IFriendsProvider Friends { get; }

	/// <summary>Trade action provider.</summary>
	public ITradeProvider Trade { get; }

	/// <summary>Quest action provider.</summary>
	public IQuestProvider Quest { get; }

	/// <summary>Selects an object.</summary>
	/// <param name="objectId">The object to select.</param>
	public void SelectObject( ulong objectId );

	/// <summary>Examines an object.</summary>
	/// <param name="objectId">The object to examine.</param>
	public int ExamineObject( ulong objectId );

	#region User input

	/// <summary>Send input to the game.</summary>
	/// <param name="command">Command to queue.</param>
	public void SendInput( uint command );

	/// <summary>Releases a queued input.</summary>
	/// <param name="command">Command to release.</param>
	public void ReleaseInput( uint command );

	#endregion

	/// <summary>Uses the selected object.</summary>
	public void UseSelectedObject();

	/// <summary>Uses an object.</summary>
	/// <param name="objectId">The object to use.</param>
	public void UseObject( ulong objectId );

	#region Enhancements

	/// <summary>Current list of enhancements.</summary>
	public IReadOnlyList<IEnhancementTree> Enhancements { get; }

	/// <summary>Get the enhancements levels for the given tree.</summary>
	/// <param name="enhancementTreeDid">The DID of the tree to get the levels for.</param>
	public IEnhancementTree GetEnhancementTree( uint enhancementTreeDid );

	/// <summary>Current list of destiny trees.</summary>
	public IReadOnlyList<IEnhancementTree> DestinyTrees { get; }

	/// <summary>Get the destiny levels for the given tree.</summary>
	/// <param name="enhancementTreeDid">The DID of the tree to get the levels for.</param>
	public IEnhancementTree GetDestinyTree( uint enhancementTreeDid );

	/// <summary>Current list of reaper trees.</summary>
	public IReadOnlyList<IEnhancementTree> ReaperTrees { get; }

	/// <summary>Get the reaper levels for the given tree.</summary>
	/// <param name="enhancementTreeDid">The DID of the tree to get the levels for.</param>
	public IEnhancementTree GetReaperTree( uint enhancementTreeDid );

	#endregion

	/// <summary>Invokes an action of the selected object.</summary>
	/// <param name="did">The default DID of the function to execute.</param>
	/// <param name="targetId">The object id of the target of the action.</param>
	public void InvokeAction( uint did, ulong targetId );

	/// <summary>Invokes an item.</summary>
	/// <param name="itemId">The iid of the item to invoke.</param>
	/// <param name="targetId">The object id of the target of the item.</param>
	public bool InvokeItem( ulong itemId, ulong? targetId = null );

	/// <summary>Invokes a hotbar item or effect.</summary>
	/// <param name="bar">The bar to invoke.</param>
	/// <param name="slot">The slot to invoke.</param>
	/// <param name="targetId">The identifier of the target for the action.</param>
	public bool InvokeHotbar( uint bar, uint slot, ulong? targetId = null );

	/// <summary>Invoke a loot reassignment action on an item.</summary>
	/// <param name="itemId">The item to gift.</param>
	/// <param name="newLooterId">The receiving character.</param>
	public bool RequestLootReassignment( ulong itemId, ulong newLooterId );

	/// <summary>Moves an item to a specific inventory slot.</summary>
	/// <param name="itemId">Id of item to move.</param>
	/// <param name="slot">Slot to put the item in.</param>
	/// <param name="quantity">The quantity to move.  Zero indicates the entire stack.</param>
	public bool MoveItem( ulong itemId, uint slot, uint quantity = 0 );

	/// <summary>Moves an item into a container.</summary>
	/// <param name="containerId">Container to place the item in.</param>
	/// <param name="itemId">The ID of the item to move.</param>
	public bool StoreItem( ulong containerId, ulong itemId );

	/// <summary>Moves an item out of a container.</summary>
	/// <param name="containerId">Container to extract the item from.</param>
	/// <param name="itemDid">The DID of the item to move.</param>
	/// <param name="quantity">The quantity to move.  Zero indicates the entire stack.</param>
	/// <param name="destinationSlot">
	/// The destination slot for the item.  Default or an empty slot makes it behave as if the item
	/// was being dragged and dropped onto the container and it will place it in any available open slot.
	/// </param>
	/// <remarks>Extract fails when inventory is full.</remarks>
	public bool ExtractItem( ulong containerId, uint itemDid, uint quantity, uint destinationSlot = 0x8000_0000 );

	/// <summary>Gathers all items from a container.</summary>
	/// <param name="containerId">Container to gather from.</param>
	/// <remarks>
	/// This method must be performed with the container opened/selected in the game.
	/// If it is not an error will be triggered.
	/// </remarks>
	public bool GatherInto( ulong containerId );

	/// <summary>
	/// When true circumstances have to be right for auto-gather to work.
	/// 1) You have to be standing within proximity or on the name plate of a container to trigger a gather event.
	/// </summary>
	/// <param name="containerId">Container to set auto-gather mode for.</param>
	/// <param name="enabled">When true the character will attempt auto-gather, false otherwise.</param>
	/// <remarks>
	/// This method must be performed with the container opened/selected in the game.
	/// If it is not an error will be triggered.
	/// </remarks>
	public bool SetAutoGather( ulong containerId, bool enabled );

	/// <summary>Sets an item as secure preventing accidental destruction.</summary>
	/// <param name="itemId">The item to modify.</param>
	/// <param name="secured">When true the item is secured, false otherwise.</param>
	public bool SetItemSecured( ulong itemId, bool secured );

	/// <summary>Marks an item to be sold when the merchant screen is opened.</summary>
	/// <param name="itemId">The item to modify.</param>
	/// <param name="marked">When true the item is marked to be sold, false otherwise.</param>
	public bool SetItemMarkedToSell( ulong itemId, bool marked );

	/// <summary>Triggers a dialog option on the current dialog window.</summary>
	/// <param name="index"></param>
	public bool SelectDialogOption( uint index );

	/// <summary>Query server for Daily Dice information.</summary>
	public bool RefreshDailyDice();

	/// <summary>Roll the selected Daily Dice <paramref name="table" />.</summary>
	/// <param name="table">
	/// 0x10000003 - Silver<br/>
	/// 0x10000002 - Gold
	/// </param>
	public bool RollDailyDice( uint table );

	/// <summary>Returns Daily Dice information.</summary>
	public DailyDiceState GetDailyDice();

	/// <summary>Starts repeatedly attacking the current target.</summary>
	public void StartHeldAttack();

	/// <summary>Stops repeatedly attacking the current target.</summary>
	public void StopHeldAttack();

	/// <summary>Returns whether the character is repeatedly attacking the current target.</summary>
	public bool IsHeldAttack();

	/// <summary>Gets the properties of an object from the server.</summary>
	public Task<IPropertyCollection> GetServerPropertiesAsync();

	/// <summary>Gets the properties of your subscription from the server.</summary>
	/// <returns>A list of subscription properties.</returns>
	/// <remarks>
	/// This information does not seem to be returned when logging in like every other object.
	/// This object does not have access to your subscription authentication so it must request this
	/// information if it is required.  In testing no dialogs or messages were received after calling
	/// this method, but it might require server data for you to use it.
	/// </remarks>
	public Task<IPropertyCollection> GetSubscriptionPropertiesAsync();

	/// <summary>Get all of the characters in the account.</summary>
	/// <returns>A list of <see cref="ICharacter"/> objects containing the server sent values.</returns>
	public Task<IReadOnlyList<ICharacter>> GetAllCharactersAsync();

	/// <summary>
	/// Gets the known (discovered) spellbooks.<br/>
	/// Client usage only.
	/// </summary>
	public IReadOnlyList<ISpellbook> GetSpellbooks();

	/// <summary>
	/// Gets the clients hotbar map.<br/>
	/// Client usage only.
	/// </summary>
	public IHotbarSlot[] GetHotbarMap();

	/// <summary>
	/// Gets the primary hotbar number.<br/>
	/// Client usage only.
	/// </summary>
	public int? GetPrimaryHotbar();

	/// <summary>
	/// Sets a hotbar IItem on the specified hotbar and slot.
	/// </summary>
	/// <param name="bar">The hotbar to set.</param>
	/// <param name="slot">The slot on the hotbar <paramref name="bar"/> to set.</param>
	/// <param name="itemIid">The IItem to set the slot to.</param>
	/// <param name="shortcutType">Typically <see cref="HotbarSlotType.Item"/>, <see cref="HotbarSlotType.Enhancement"/> or <see cref="HotbarSlotType.Destiny"/> or <see cref="HotbarSlotType.Reaper"/>.</param>
	/// <returns></returns>
	public bool SetHotbarItem( uint bar, uint slot, ulong itemIid, uint shortcutType = 2 );

	/// <summary>
	/// Sets a hotbar shortcut on the specified hotbar and slot.
	/// </summary>
	/// <param name="bar">The hotbar to set.</param>
	/// <param name="slot">The slot on the hotbar <paramref name="bar"/> to set.</param>
	/// <param name="shortcutType">The <see cref="HotbarSlotType"/> of the shortcut.</param>
	/// <param name="did">The DID of the thing to set.</param>
	/// <param name="metamagicsOn">Metamagics to turn on.</param>
	/// <param name="metamagicsOff">Metamagics to turn off.</param>
	/// <returns></returns>
	public bool SetHotbarShortcut( uint bar, uint slot, uint shortcutType, uint did, ushort metamagicsOn, ushort metamagicsOff );

	/// <summary>
	/// Sets a hotbar weapon set on the specified hotbar and slot.
	/// </summary>
	/// <param name="bar">The hotbar to set.</param>
	/// <param name="slot">The slot on the hotbar <paramref name="bar"/> to set.</param>
	/// <param name="weaponSet">The weapon set to set.</param>
	/// <returns></returns>
	public bool SetHotbarWeaponSet( uint bar, uint slot, uint weaponSet );

	/// <summary>
	/// Clears a hotbar shortcut on the specified hotbar and slot.
	/// </summary>
	/// <param name="bar">The hotbar to set.</param>
	/// <param name="slot">The slot on the hotbar <paramref name="bar"/> to set.</param>
	/// <returns></returns>
	public bool ClearHotbar( uint bar, uint slot );

	/// <summary>Sends a ui event message.</summary>
	/// <param name="uiElementId">A 32 bit ui element id.</param>
	/// <param name="mouseEvent">The event type.</param>
	public void SendUiEvent( uint uiElementId, MouseEvent mouseEvent );

	/// <summary>Sends a ui event message.</summary>
	/// <param name="uiElementWindow">The window the UI is in.</param>
	/// <param name="uiElementControl">The ui element to.</param>
	/// <param name="mouseEvent">The event type.</param>
	public void SendUiEvent( uint uiElementWindow, uint uiElementControl, MouseEvent mouseEvent );

	/// <summary>Gets the inventory option for unsecuring items.</summary>
	/// <returns>Inventory options when available.</returns>
	public Task<IInventoryOptions> GetInventoryOptionsAsync();

	/// <summary>Gets the DID for the last quest markers that were displayed on the mini map.</summary>
	/// <returns>The last quest marker DID when available.</returns>
	/// <remarks>This seems to be from the unverified list.</remarks>
	public Task<uint?> GetCurrentQuestDidAsync();

	/// <summary>Gets the objective DID for the quest markers that were displayed on the mini map.</summary>
	/// <returns>The quest marker DID when available.</returns>
	/// <remarks>This seems to be from the unverified list.</remarks>
	public Task<uint?> GetCurrentQuestObjectiveDidAsync();

	/// <summary>Gets the instance quest DID.</summary>
	/// <returns>The instance quest DID when available.</returns>
	/// <remarks>This would normally be the last quest marker that was sent to the mini map.</remarks>
	public Task<uint?> GetInstanceQuestDidAsync();

	/// <summary>Gets whether the character is in town.</summary>
	/// <returns>True when in town, false when in the wilderness.</returns>
	/// <remarks>Who knows what this does when the character is in a cave, tunnel or instance that is inside a town.</remarks>
	public Task<bool?> InTownAsync();

	/// <summary>Gets the character active effects.</summary>
	/// <returns>A dictionary of active effects.</returns>
	public IReadOnlyDictionary<int, IActiveEffect> GetActiveEffects();

	/// <summary>Get the character build data.</summary>
	public Task<ICharacter?> GetCharacterBuildDataAsync( ulong characterId );

	/// <summary>Gets the server id the character is on.</summary>
	public Task<uint?> GetServerIdAsync();

	/// <summary>
	/// Looks up a character name from a client character id; unlike the Async lookups in this
	/// interface, it returns directly rather than through a task.
	/// </summary>
	public string GetCharacterNameFromId( ulong characterId );
}

/// <summary>
/// One hotbar slot, as returned by GetHotbarMap and passed with OnHotbarUsage. Bar and Slot locate
/// it, and its other fields mirror the arguments of SetHotbarItem (ItemIid and ShortcutType),
/// SetHotbarShortcut (ReferenceDid and the metamagic masks) and SetHotbarWeaponSet (WeaponSet).
/// </summary>
public interface IHotbarSlot
{
	/// <summary>Gets the shortcut type.</summary>
	uint ShortcutType { get; }

	/// <summary>Gets the item iid reference.</summary>
	ulong ItemIid { get; }

	/// <summary>Gets the reference DID.</summary>
	uint ReferenceDid { get; }

	/// <summary>Gets the weapon set.</summary>
	uint WeaponSet { get; }

	/// <summary>Gets the turned on metamagics.</summary>
	ushort MetamagicsOn { get; }

	/// <summary>Gets the turned off metamagics.</summary>
	ushort MetamagicsOff { get; }

	/// <summary>Gets the bar.</summary>
	uint Bar { get; }

	/// <summary>Gets the slot.</summary>
	uint Slot { get; }

	/// <summary>
	/// Maps the slot to an InputActions value by name. Bar and slot are zero-based, so bar 0, slot
	/// 4 builds the text "SHORTCUT_BAR1_KEY5", which is parsed case-sensitively. Bar 10 and above,
	/// or text that matches no member, gives null.
	/// </summary>
	public uint? GetInputAction() =>
		Bar < 10 && Enum.TryParse<InputActions>( $"SHORTCUT_BAR{Bar + 1}_KEY{Slot + 1}", false, out var ret ) ? (uint)ret : null;
}

// Members of the SDK interfaces that the plugin never calls; each throws if it ever is.
using CalroZo.Sdk;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Properties;
using CalroZo.Sdk.Windows;
using System.Collections.Generic;
using System.Diagnostics;
using System.Numerics;
using System.Threading.Tasks;

namespace CalroZo.Mapster.Tests;

internal sealed partial class FakeGame
{
    bool IDdoGameDataProvider.RunningForward { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    bool IDdoGameDataProvider.WalkingForward { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    bool IDdoGameDataProvider.RunningBackward { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    bool IDdoGameDataProvider.WalkingBackward { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    bool IDdoGameDataProvider.TurnRight { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    bool IDdoGameDataProvider.TurnLeft { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    bool IDdoGameDataProvider.StrafeRight { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    bool IDdoGameDataProvider.StrafeLeft { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    IGuildProvider IDdoGameDataProvider.Guild { get => throw new NotSupportedException(); }
    IFriendsProvider IDdoGameDataProvider.Friends { get => throw new NotSupportedException(); }
    ITradeProvider IDdoGameDataProvider.Trade { get => throw new NotSupportedException(); }
    IQuestProvider IDdoGameDataProvider.Quest { get => throw new NotSupportedException(); }
    IReadOnlyList<IEnhancementTree> IDdoGameDataProvider.Enhancements { get => throw new NotSupportedException(); }
    IReadOnlyList<IEnhancementTree> IDdoGameDataProvider.DestinyTrees { get => throw new NotSupportedException(); }
    IReadOnlyList<IEnhancementTree> IDdoGameDataProvider.ReaperTrees { get => throw new NotSupportedException(); }
    Task<IReadOnlyList<IDdoSocialEntity>> IDdoGameDataProvider.GetAllSocialEntitiesAsync() => throw new NotSupportedException();
    Task<IDdoSocialEntity> IDdoGameDataProvider.GetPlayerSocialEntityAsync() => throw new NotSupportedException();
    Task<IDdoSocialEntity> IDdoGameDataProvider.GetSocialEntityAsync(ulong a0) => throw new NotSupportedException();
    int IDdoGameDataProvider.ExamineObject(ulong a0) => throw new NotSupportedException();
    void IDdoGameDataProvider.SendInput(uint a0) => throw new NotSupportedException();
    void IDdoGameDataProvider.ReleaseInput(uint a0) => throw new NotSupportedException();
    void IDdoGameDataProvider.UseSelectedObject() => throw new NotSupportedException();
    void IDdoGameDataProvider.UseObject(ulong a0) => throw new NotSupportedException();
    IEnhancementTree IDdoGameDataProvider.GetEnhancementTree(uint a0) => throw new NotSupportedException();
    IEnhancementTree IDdoGameDataProvider.GetDestinyTree(uint a0) => throw new NotSupportedException();
    IEnhancementTree IDdoGameDataProvider.GetReaperTree(uint a0) => throw new NotSupportedException();
    void IDdoGameDataProvider.InvokeAction(uint a0, ulong a1) => throw new NotSupportedException();
    bool IDdoGameDataProvider.InvokeItem(ulong a0, ulong? a1) => throw new NotSupportedException();
    bool IDdoGameDataProvider.InvokeHotbar(uint a0, uint a1, ulong? a2) => throw new NotSupportedException();
    bool IDdoGameDataProvider.RequestLootReassignment(ulong a0, ulong a1) => throw new NotSupportedException();
    bool IDdoGameDataProvider.MoveItem(ulong a0, uint a1, uint a2) => throw new NotSupportedException();
    bool IDdoGameDataProvider.StoreItem(ulong a0, ulong a1) => throw new NotSupportedException();
    bool IDdoGameDataProvider.ExtractItem(ulong a0, uint a1, uint a2, uint a3) => throw new NotSupportedException();
    bool IDdoGameDataProvider.GatherInto(ulong a0) => throw new NotSupportedException();
    bool IDdoGameDataProvider.SetAutoGather(ulong a0, bool a1) => throw new NotSupportedException();
    bool IDdoGameDataProvider.SetItemSecured(ulong a0, bool a1) => throw new NotSupportedException();
    bool IDdoGameDataProvider.SetItemMarkedToSell(ulong a0, bool a1) => throw new NotSupportedException();
    bool IDdoGameDataProvider.SelectDialogOption(uint a0) => throw new NotSupportedException();
    bool IDdoGameDataProvider.RefreshDailyDice() => throw new NotSupportedException();
    bool IDdoGameDataProvider.RollDailyDice(uint a0) => throw new NotSupportedException();
    DailyDiceState IDdoGameDataProvider.GetDailyDice() => throw new NotSupportedException();
    void IDdoGameDataProvider.StartHeldAttack() => throw new NotSupportedException();
    void IDdoGameDataProvider.StopHeldAttack() => throw new NotSupportedException();
    bool IDdoGameDataProvider.IsHeldAttack() => throw new NotSupportedException();
    Task<IPropertyCollection> IDdoGameDataProvider.GetSubscriptionPropertiesAsync() => throw new NotSupportedException();
    Task<IReadOnlyList<ICharacter>> IDdoGameDataProvider.GetAllCharactersAsync() => throw new NotSupportedException();
    IReadOnlyList<ISpellbook> IDdoGameDataProvider.GetSpellbooks() => throw new NotSupportedException();
    IHotbarSlot[] IDdoGameDataProvider.GetHotbarMap() => throw new NotSupportedException();
    int? IDdoGameDataProvider.GetPrimaryHotbar() => throw new NotSupportedException();
    bool IDdoGameDataProvider.SetHotbarItem(uint a0, uint a1, ulong a2, uint a3) => throw new NotSupportedException();
    bool IDdoGameDataProvider.SetHotbarShortcut(uint a0, uint a1, uint a2, uint a3, ushort a4, ushort a5) => throw new NotSupportedException();
    bool IDdoGameDataProvider.SetHotbarWeaponSet(uint a0, uint a1, uint a2) => throw new NotSupportedException();
    bool IDdoGameDataProvider.ClearHotbar(uint a0, uint a1) => throw new NotSupportedException();
    void IDdoGameDataProvider.SendUiEvent(uint a0, MouseEvent a1) => throw new NotSupportedException();
    void IDdoGameDataProvider.SendUiEvent(uint a0, uint a1, MouseEvent a2) => throw new NotSupportedException();
    Task<IInventoryOptions> IDdoGameDataProvider.GetInventoryOptionsAsync() => throw new NotSupportedException();
    Task<uint?> IDdoGameDataProvider.GetCurrentQuestDidAsync() => throw new NotSupportedException();
    Task<uint?> IDdoGameDataProvider.GetCurrentQuestObjectiveDidAsync() => throw new NotSupportedException();
    IReadOnlyDictionary<int, IActiveEffect> IDdoGameDataProvider.GetActiveEffects() => throw new NotSupportedException();
    Task<ICharacter> IDdoGameDataProvider.GetCharacterBuildDataAsync(ulong a0) => throw new NotSupportedException();
    Task<uint?> IDdoGameDataProvider.GetServerIdAsync() => throw new NotSupportedException();
    string IDdoGameDataProvider.GetCharacterNameFromId(ulong a0) => throw new NotSupportedException();
    string IGameDataProvider.ClientVersion { get => throw new NotSupportedException(); }
    IKeymap IGameDataProvider.Keymap { get => throw new NotSupportedException(); }
    Process IGameDataProvider.GameProcess { get => throw new NotSupportedException(); }
    float IGameDataProvider.CameraPitchDegrees { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
    void IGameDataProvider.SendKey(HotKeyEventArgs a0) => throw new NotSupportedException();
    void IGameDataProvider.MouseEvent(MouseEvent a0) => throw new NotSupportedException();
    Task<IEntity> IGameDataProvider.GetEntityAsync(ulong a0) => throw new NotSupportedException();
    ulong? IGameDataProvider.GetSelectedObjectId() => throw new NotSupportedException();
    Task<string> IGameDataProvider.GetCurrentCharacterNameAsync() => throw new NotSupportedException();
    double IGameDataProvider.GetServerTimestamp() => throw new NotSupportedException();
    IPropertyCollection IGameDataProvider.GetWeenieProperties(uint a0) => throw new NotSupportedException();
    bool IGameDataProvider.SetCharacterHeading(Quaternion a0) => throw new NotSupportedException();
    bool IGameDataProvider.SetCharacterHeading(double a0) => throw new NotSupportedException();
    ILocation IGameDataProvider.GetEntityLocationInAnotherClient(ulong a0, ulong a1) => throw new NotSupportedException();
    Task<RECT?> IGameDataProvider.GetUiElementLocationAsync(uint a0) => throw new NotSupportedException();
    nint IGameDataProvider.GetGameWindowHandle() => throw new NotSupportedException();
}

internal sealed partial class FakeEntity
{
    IPropertyCollection IEntity.DetailedProperties { get => throw new NotSupportedException(); }
    int? IEntity.HitPoints_Current { get => throw new NotSupportedException(); }
    int? IEntity.HitPoints_Max { get => throw new NotSupportedException(); }
    int? IEntity.HitPoints_Temp { get => throw new NotSupportedException(); }
    int? IEntity.SpellPoints_Current { get => throw new NotSupportedException(); }
    int? IEntity.SpellPoints_Max { get => throw new NotSupportedException(); }
    int? IEntity.SpellPoints_Temp { get => throw new NotSupportedException(); }
    int? IEntity.Ki_Current { get => throw new NotSupportedException(); }
    int? IEntity.Ki_Max { get => throw new NotSupportedException(); }
    Task IEntity.UpdateAsync() => throw new NotSupportedException();
    IPropertyCollection IEntity.GetCombinedPropertyCollection() => throw new NotSupportedException();
    IProperty IEntity.GetProperty(uint a0) => throw new NotSupportedException();
}

internal sealed partial class FakeMember
{
    int IPartyMember.HitPoints { get => throw new NotSupportedException(); }
    int IPartyMember.MaxHitPoints { get => throw new NotSupportedException(); }
    int IPartyMember.SpellPoints { get => throw new NotSupportedException(); }
    int IPartyMember.MaxSpellPoints { get => throw new NotSupportedException(); }
    int IPartyMember.KiPoints { get => throw new NotSupportedException(); }
    int IPartyMember.MaxKiPoints { get => throw new NotSupportedException(); }
}

internal sealed partial class FakeParty
{
    bool IPartyProvider.IsLeader { get => throw new NotSupportedException(); }
    PartyType IPartyProvider.Type { get => throw new NotSupportedException(); }
    int IPartyProvider.MaxSize { get => throw new NotSupportedException(); }
    bool IPartyProvider.Invite(string a0) => throw new NotSupportedException();
    bool IPartyProvider.AcceptInvite() => throw new NotSupportedException();
    bool IPartyProvider.DeclineInvite() => throw new NotSupportedException();
    bool IPartyProvider.Leave() => throw new NotSupportedException();
    bool IPartyProvider.Remove(ulong a0) => throw new NotSupportedException();
    bool IPartyProvider.PromoteLeader(ulong a0) => throw new NotSupportedException();
    bool IPartyProvider.ConvertToRaid() => throw new NotSupportedException();
    bool IPartyProvider.ConvertToParty() => throw new NotSupportedException();
    bool IPartyProvider.SetRaidTeam(ulong a0, RaidTeam a1) => throw new NotSupportedException();
}

internal sealed partial class FakeMapInfo
{
    int IMapInfo.PlayerMapOffsetPixelsX { get => throw new NotSupportedException(); }
    int IMapInfo.PlayerMapOffsetPixelsY { get => throw new NotSupportedException(); }
    uint IMapInfo.MapLandblockOffsetX { get => throw new NotSupportedException(); }
    uint IMapInfo.MapLandblockOffsetY { get => throw new NotSupportedException(); }
    int IMapInfo.MapPixelOffsetX { get => throw new NotSupportedException(); }
    int IMapInfo.MapPixelOffsetY { get => throw new NotSupportedException(); }
    float IMapInfo.MapScale { get => throw new NotSupportedException(); }
    byte IMapInfo.Region { get => throw new NotSupportedException(); }
    byte IMapInfo.PlayerLandblockX { get => throw new NotSupportedException(); }
    byte IMapInfo.PlayerLandblockY { get => throw new NotSupportedException(); }
    bool IMapInfo.IsIndoors { get => throw new NotSupportedException(); }
    Vector3 IMapInfo.Position { get => throw new NotSupportedException(); }
    Quaternion IMapInfo.Rotation { get => throw new NotSupportedException(); }
    uint IMapInfo.MapImageId { get => throw new NotSupportedException(); }
    uint? IMapInfo.CurrentQuestDid { get => throw new NotSupportedException(); }
    uint? IMapInfo.CurrentChapterDid { get => throw new NotSupportedException(); }
    float IMapInfo.Heading { get => throw new NotSupportedException(); }
    bool IMapInfo.IsValid { get => throw new NotSupportedException(); }
    void IMapInfo.Refresh() => throw new NotSupportedException();
}

internal sealed partial class FakeEvents
{
    IEventRegistrar<HotKeyEventArgs> IDdoEventProvider.KeyUp { get => throw new NotSupportedException(); }
    IEventRegistrar<IBankDataMessage> IDdoEventProvider.SharedCraftingDataMessage { get => throw new NotSupportedException(); }
    IEventRegistrar<IBankDataMessage> IDdoEventProvider.BankDataMessage { get => throw new NotSupportedException(); }
    IEventRegistrar<IBankTabDataMessage> IDdoEventProvider.BankTabDataMessage { get => throw new NotSupportedException(); }
    IEventRegistrar<IBankOperationMessage> IDdoEventProvider.OnBankOperation { get => throw new NotSupportedException(); }
    IEventRegistrar<uint> IDdoEventProvider.OnEnhancementTreeUpdated { get => throw new NotSupportedException(); }
    IEventRegistrar IDdoEventProvider.OnAllEnhancementsUpdated { get => throw new NotSupportedException(); }
    IEventRegistrar<uint> IDdoEventProvider.OnDestinyTreeUpdated { get => throw new NotSupportedException(); }
    IEventRegistrar IDdoEventProvider.OnAllDestinyTreesUpdated { get => throw new NotSupportedException(); }
    IEventRegistrar<uint> IDdoEventProvider.OnReaperTreeUpdated { get => throw new NotSupportedException(); }
    IEventRegistrar IDdoEventProvider.OnAllReaperTreesUpdated { get => throw new NotSupportedException(); }
    IEventRegistrar<ulong> IDdoEventProvider.OnLogin { get => throw new NotSupportedException(); }
    IEventRegistrar<ulong> IDdoEventProvider.OnObjectCreate { get => throw new NotSupportedException(); }
    IEventRegistrar<ulong> IDdoEventProvider.OnObjectDestroy { get => throw new NotSupportedException(); }
    IEventRegistrar<ulong> IDdoEventProvider.OnObjectUpdate { get => throw new NotSupportedException(); }
    IEventRegistrar<ulong, IPropertyCollection> IDdoEventProvider.OnExamineObject { get => throw new NotSupportedException(); }
    IEventRegistrar<ulong> IDdoEventProvider.OnSelectObject { get => throw new NotSupportedException(); }
    IEventRegistrar<uint, ulong> IDdoEventProvider.OnUserInput { get => throw new NotSupportedException(); }
    IEventRegistrar<uint, InputState, ulong> IDdoEventProvider.OnUserInputState { get => throw new NotSupportedException(); }
    IEventRegistrar<ScriptEventArgs> IDdoEventProvider.OnRunScript { get => throw new NotSupportedException(); }
    IEventRegistrar<ScriptEventArgs> IDdoEventProvider.OnStopScript { get => throw new NotSupportedException(); }
    IEventRegistrar<string> IDdoEventProvider.OnProgressStart { get => throw new NotSupportedException(); }
    IEventRegistrar<string> IDdoEventProvider.OnProgressStop { get => throw new NotSupportedException(); }
    IEventRegistrar<string> IDdoEventProvider.OnWorldNameReceived { get => throw new NotSupportedException(); }
    IEventRegistrar<IPropertyCollection> IDdoEventProvider.OnWorldPropertiesReceived { get => throw new NotSupportedException(); }
    IEventRegistrar<IProperty> IDdoEventProvider.OnWorldPropertyReceived { get => throw new NotSupportedException(); }
    IEventRegistrar<byte?> IDdoEventProvider.OnDialogAction { get => throw new NotSupportedException(); }
    IEventRegistrar IDdoEventProvider.OnDialogEnd { get => throw new NotSupportedException(); }
    IEventRegistrar<IDialogScreen> IDdoEventProvider.OnDialogScreen { get => throw new NotSupportedException(); }
    IEventRegistrar<IPortalInfo> IDdoEventProvider.OnPortalActivate { get => throw new NotSupportedException(); }
    IEventRegistrar<IPortalInfo> IDdoEventProvider.OnPortalActivateReadOnly { get => throw new NotSupportedException(); }
    IEventRegistrar<IPortalInfo> IDdoEventProvider.OnPortalClose { get => throw new NotSupportedException(); }
    IEventRegistrar<IUiEvent> IDdoEventProvider.OnUiEvent { get => throw new NotSupportedException(); }
    IEventRegistrar<ulong> IDdoEventProvider.OnChestOpen { get => throw new NotSupportedException(); }
    IEventRegistrar<ulong> IDdoEventProvider.OnChestClosed { get => throw new NotSupportedException(); }
    IEventRegistrar<ulong> IDdoEventProvider.OnRewardOpened { get => throw new NotSupportedException(); }
    IEventRegistrar<ulong> IDdoEventProvider.OnRewardClosed { get => throw new NotSupportedException(); }
    IEventRegistrar<uint> IDdoEventProvider.OnQuestShare { get => throw new NotSupportedException(); }
    IEventRegistrar<string> IDdoEventProvider.OnAirshipInvitation { get => throw new NotSupportedException(); }
    IPartyEventProvider IDdoEventProvider.Party { get => throw new NotSupportedException(); }
    IGuildEventProvider IDdoEventProvider.Guild { get => throw new NotSupportedException(); }
    IFriendsEventProvider IDdoEventProvider.Friends { get => throw new NotSupportedException(); }
    ITradeEventProvider IDdoEventProvider.Trade { get => throw new NotSupportedException(); }
    IEventRegistrar<IHotbarSlot> IDdoEventProvider.OnHotbarUsage { get => throw new NotSupportedException(); }
    IEventRegistrar<HotbarChangeArgs> IDdoEventProvider.OnHotbarChange { get => throw new NotSupportedException(); }
    IEventRegistrar<IConfirmResurrectionMessage> IDdoEventProvider.OnResurrectAttempt { get => throw new NotSupportedException(); }
    IEventRegistrar<ILevelupData> IDdoEventProvider.OnLevelup { get => throw new NotSupportedException(); }
    IEventRegistrar<IOpenAdvancementDialog> IDdoEventProvider.OnOpenAdvancementDialog { get => throw new NotSupportedException(); }
    IEventRegistrar<IEffectUpdateDuration> IDdoEventProvider.OnEffectUpdateDuration { get => throw new NotSupportedException(); }
    IEventRegistrar<IEffectExpress> IDdoEventProvider.OnEffectExpress { get => throw new NotSupportedException(); }
    IEventRegistrar<int> IDdoEventProvider.OnEffectSuppress { get => throw new NotSupportedException(); }
    IEventRegistrar<IEffectAblativeUse> IDdoEventProvider.OnEffectAblativeUse { get => throw new NotSupportedException(); }
    IEventRegistrar<IEffectDialog> IDdoEventProvider.OnEffectDialog { get => throw new NotSupportedException(); }
    IEventRegistrar IDdoEventProvider.OnEnterPortalSpace { get => throw new NotSupportedException(); }
    IEventRegistrar IDdoEventProvider.OnExitPortalSpace { get => throw new NotSupportedException(); }
    IEventRegistrar<IAuctionListMessage> IDdoEventProvider.OnAuctionList { get => throw new NotSupportedException(); }
    IEventRegistrar<IBankSearchMessage> IDdoEventProvider.OnBankSearchRequest { get => throw new NotSupportedException(); }
    IEventRegistrar<IExplorerDiscovery> IDdoEventProvider.OnExplorerFound { get => throw new NotSupportedException(); }
    IEventRegistrar IDdoEventProvider.OnLogout { get => throw new NotSupportedException(); }
    IEventRegistrar<IAddAlert> IDdoEventProvider.OnAddAlert { get => throw new NotSupportedException(); }
    IEventRegistrar<IAuctionSearch> IDdoEventProvider.OnAuctionSearch { get => throw new NotSupportedException(); }
    IEventRegistrar<IReadOnlyCollection<IStoryQuestRecord>> IDdoEventProvider.OnAllStoryQuestRecords { get => throw new NotSupportedException(); }
    IEventRegistrar<IReadOnlyCollection<IPet>> IDdoEventProvider.OnPetListing { get => throw new NotSupportedException(); }
    IEventRegistrar<IQuestExperienceReport> IDdoEventProvider.OnQuestExperienceReport { get => throw new NotSupportedException(); }
    IEventRegistrar<IAdventureAreaExperienceReport> IDdoEventProvider.OnAdventureAreaExperienceReport { get => throw new NotSupportedException(); }
}

/*
 * Part of the game-client stand-in: the small game world it supplies in place of the client's memory, read from a
 * JSON file (character, server, login frame, area, location, camera, entities, inventory). It answers the game data
 * provider's reads from that file; a chat line a plugin prints goes into the host's own print queue. Party, guild,
 * friends, trade and quest are the host's own Ddo layer providers, which read the client's memory stand-in
 * (../game-client-memory). The rest that would act on the game (movement, selection, items, hotbar, UI events) is
 * the host's action layer over the client's memory, which is not part of this stand-in: those members say so.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using CalroZo.Sdk;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Exporters;
using CalroZo.Sdk.Properties;
using CalroZo.Sdk.Windows;

namespace GameClientStandIn
{
    internal sealed class FileWorld : IDdoGameDataProvider
    {
        public sealed class WorldFile
        {
            public string SubscriptionKey { get; set; }
            public string Server { get; set; }
            public int LoginFrame { get; set; }
            public uint AreaId { get; set; }
            public Thing Character { get; set; }
            public Place Location { get; set; }
            public Camera Camera { get; set; }
            public List<Thing> Entities { get; set; } = new();
            public List<Thing> Inventory { get; set; } = new();
        }

        public sealed class Thing
        {
            public ulong Id { get; set; }
            public string Name { get; set; }
            public int Quantity { get; set; }
        }

        public sealed class Place : ILocation
        {
            public byte Region { get; set; }
            public uint LandblockRaw { get; set; }
            [JsonIgnore] public byte LandblockX => (byte)(LandblockRaw >> 24);
            [JsonIgnore] public byte LandblockY => (byte)(LandblockRaw >> 16);
            public ushort CellId { get; set; }
            public bool Indoors { get; set; }
            public uint InstanceId { get; set; }
            [JsonPropertyName("position")] public float[] Xyz { get; set; }
            [JsonPropertyName("heading")] public float Yaw { get; set; }
            [JsonIgnore] public Vector3? Position => Xyz == null ? null : new Vector3(Xyz[0], Xyz[1], Xyz[2]);
            [JsonIgnore] public Vector3? Velocity => Vector3.Zero;
            [JsonIgnore] public Quaternion? Heading => Quaternion.CreateFromAxisAngle(Vector3.UnitZ, Yaw);
        }

        /// <summary>The client camera: where the eye stands from the character (world units) and its field of view.</summary>
        public sealed class Camera
        {
            public float[] Offset { get; set; }
            public float FovDegrees { get; set; }
        }

        /// <summary>The client's map state for the character's place (no map image in the stand-in).</summary>
        private sealed class MapInfo : IMapInfo
        {
            private readonly Place place;

            public MapInfo(uint areaDid, Place place)
            {
                AreaDid = areaDid;
                this.place = place;
            }

            public int PlayerMapOffsetPixelsX => 0;
            public int PlayerMapOffsetPixelsY => 0;
            public uint MapLandblockOffsetX => 0;
            public uint MapLandblockOffsetY => 0;
            public int MapPixelOffsetX => 0;
            public int MapPixelOffsetY => 0;
            public float MapScale => 1f;
            public byte Region => place.Region;
            public byte PlayerLandblockX => place.LandblockX;
            public byte PlayerLandblockY => place.LandblockY;
            public bool IsIndoors => place.Indoors;
            public Vector3 Position => place.Position ?? Vector3.Zero;
            public Quaternion Rotation => place.Heading ?? Quaternion.Identity;
            public uint MapImageId => 0;
            public uint AreaDid { get; }
            public uint? CurrentQuestDid => null;
            public uint? CurrentChapterDid => null;
            public float Heading => place.Yaw;
            public bool IsValid => true;
            public void Refresh() { }
        }

        private sealed class Entity : IEntity
        {
            private readonly Thing thing;
            private readonly ILocation location;

            public Entity(Thing thing, ILocation location)
            {
                this.thing = thing;
                this.location = location;
            }

            public ulong InstanceId => thing.Id;
            public ulong? OwnerId => null;
            public uint? WeenieId => null;
            public IPropertyCollection WeeniePropertyCollection => null;
            public ILocation Location => location;
            public EntityState EntityState => default;
            public IPropertyCollection InstanceProperties => null;
            public Task UpdateAsync() => Task.CompletedTask;
            public Task UpdateProperties(IEnumerable<uint> propertyIds) => Task.CompletedTask;
            public string Name => thing.Name;
            public IPropertyCollection GetCombinedPropertyCollection() => null;
            public IProperty GetProperty(uint propertyId) => null;
            public IPropertyCollection DetailedProperties => null;
            public int? HitPoints_Current => null;
            public int? HitPoints_Max => null;
            public int? HitPoints_Temp => null;
            public int? SpellPoints_Current => null;
            public int? SpellPoints_Max => null;
            public int? SpellPoints_Temp => null;
            public int? Ki_Current => null;
            public int? Ki_Max => null;
        }

        private readonly WorldFile file;

        private FileWorld(WorldFile file)
        {
            this.file = file;
        }

        public static FileWorld Load(string path)
        {
            var options = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
            return new FileWorld(JsonSerializer.Deserialize<WorldFile>(File.ReadAllText(path), options));
        }

        /// <summary>The client frame the stand-in is at; the character is logged in from LoginFrame on.</summary>
        public int Frame { get; set; }
        public int LoginFrame => file.LoginFrame;
        public string SubscriptionKey => file.SubscriptionKey;
        public bool LoggedIn => Frame >= file.LoginFrame;

        private IEnumerable<Thing> Things => file.Entities.Concat(file.Inventory);

        private static NotSupportedException Acting(string what) =>
            new NotSupportedException(what + " acts on the game through the host's action layer, which this stand-in world does not replace.");

        // Reads answered from the world file.
        public string ClientVersion => "stand-in";
        public string ClientFolder => AppContext.BaseDirectory;
        public ulong? GetCurrentCharacterId() => LoggedIn ? file.Character?.Id : null;
        public Task<string> GetCurrentCharacterNameAsync() => Task.FromResult(LoggedIn ? file.Character?.Name : null);
        public string GetServerName() => file.Server;
        public string GetCharacterNameFromId(ulong characterId) => Things.FirstOrDefault(each => each.Id == characterId)?.Name;
        public Task<IEntity> GetEntityAsync(ulong instanceId) =>
            Task.FromResult<IEntity>(Things.Where(each => each.Id == instanceId).Select(each => new Entity(each, file.Location)).FirstOrDefault());
        public Task<IEntity> GetCurrentCharacterAsync() => LoggedIn && file.Character != null ? GetEntityAsync(file.Character.Id) : Task.FromResult<IEntity>(null);
        public Task<IReadOnlyList<ulong>> GetAllEntityIdsAsync() => Task.FromResult<IReadOnlyList<ulong>>(file.Entities.Select(each => each.Id).ToList());
        public Task<IReadOnlyList<IEntity>> GetEntitiesAsync() =>
            Task.FromResult<IReadOnlyList<IEntity>>(file.Entities.Select(each => (IEntity)new Entity(each, file.Location)).ToList());
        public ILocation GetEntityLocation(ulong instanceId) => file.Entities.Any(each => each.Id == instanceId) ? file.Location : null;
        public ILocation GetEntityLocationInAnotherClient(ulong characterIdInOtherClient, ulong instanceId) => null;
        public ulong? GetSelectedObjectId() => null;
        public Task<IEntity> GetSelectedObjectAsync() => Task.FromResult<IEntity>(null);
        public double GetServerTimestamp() => Frame / 60.0;
        public Process GameProcess => Process.GetCurrentProcess();
        public nint GetGameWindowHandle() => IntPtr.Zero;

        public string GetSubscriptionKeyHash(IPlugin plugin) =>
            Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(file.SubscriptionKey + FenraVex.PluginExtensions.GetPluginId(plugin))));

        /// <summary>Into the host's chat print queue, which the bridge (this stand-in) drains each frame.</summary>
        public bool Print(string text, uint? chatTextType = null) => 죭.ChatPrintQueue.TryEnqueue(chatTextType ?? 4u, text);

        // Not part of the world file.
        public IKeymap Keymap => null;
        public IPropertyMaster PropertyMaster => null;
        public IImageExporter ImageExporter => null;
        public IPropertyCollection GetWeenieProperties(uint weenieId) => null;
        public float CameraPitchDegrees { get; set; }

        /// <summary>Eye at the file's offset from the character, looking at the character, both in world units.</summary>
        public CameraView GetCameraView()
        {
            Vector3? local = file.Location?.Position;
            if (!LoggedIn || local == null || file.Camera?.Offset == null) return CameraView.Invalid;
            // World units: 160 per landblock, as the host's own camera read uses.
            Vector3 target = new Vector3(160f * file.Location.LandblockX, 160f * file.Location.LandblockY, 0f) + local.Value;
            Vector3 eye = target + new Vector3(file.Camera.Offset[0], file.Camera.Offset[1], file.Camera.Offset[2]);
            Vector3 forward = Vector3.Normalize(target - eye);
            float yaw = MathF.Atan2(forward.Y, forward.X) * 180f / MathF.PI;
            float pitch = MathF.Asin(Math.Clamp(forward.Z, -1f, 1f)) * 180f / MathF.PI;
            return new CameraView(eye, target, file.Camera.FovDegrees, yaw, pitch, true);
        }

        public Task<IMapInfo> GetMapInfoAsync() =>
            Task.FromResult<IMapInfo>(LoggedIn && file.Location != null ? new MapInfo(file.AreaId, file.Location) : null);
        public Task<RECT?> GetUiElementLocationAsync(uint uiElementId) => Task.FromResult<RECT?>(null);
        public Task<IReadOnlyList<IDdoSocialEntity>> GetAllSocialEntitiesAsync() => Task.FromResult<IReadOnlyList<IDdoSocialEntity>>(Array.Empty<IDdoSocialEntity>());
        public Task<IDdoSocialEntity> GetPlayerSocialEntityAsync() => Task.FromResult<IDdoSocialEntity>(null);
        public Task<IDdoSocialEntity> GetSocialEntityAsync(ulong playerId) => Task.FromResult<IDdoSocialEntity>(null);
        public IReadOnlyList<IEnhancementTree> Enhancements => Array.Empty<IEnhancementTree>();
        public IEnhancementTree GetEnhancementTree(uint enhancementTreeDid) => null;
        public IReadOnlyList<IEnhancementTree> DestinyTrees => Array.Empty<IEnhancementTree>();
        public IEnhancementTree GetDestinyTree(uint enhancementTreeDid) => null;
        public IReadOnlyList<IEnhancementTree> ReaperTrees => Array.Empty<IEnhancementTree>();
        public IEnhancementTree GetReaperTree(uint enhancementTreeDid) => null;
        public DailyDiceState GetDailyDice() => default;
        public Task<IPropertyCollection> GetServerPropertiesAsync() => Task.FromResult<IPropertyCollection>(null);
        public Task<IPropertyCollection> GetSubscriptionPropertiesAsync() => Task.FromResult<IPropertyCollection>(null);
        public Task<IReadOnlyList<ICharacter>> GetAllCharactersAsync() => Task.FromResult<IReadOnlyList<ICharacter>>(Array.Empty<ICharacter>());
        public IReadOnlyList<ISpellbook> GetSpellbooks() => Array.Empty<ISpellbook>();
        public IHotbarSlot[] GetHotbarMap() => Array.Empty<IHotbarSlot>();
        public int? GetPrimaryHotbar() => null;
        public Task<IInventoryOptions> GetInventoryOptionsAsync() => Task.FromResult<IInventoryOptions>(null);
        public Task<uint?> GetCurrentQuestDidAsync() => Task.FromResult<uint?>(null);
        public Task<uint?> GetCurrentQuestObjectiveDidAsync() => Task.FromResult<uint?>(null);
        public Task<uint?> GetInstanceQuestDidAsync() => Task.FromResult<uint?>(null);
        public Task<bool?> InTownAsync() => Task.FromResult<bool?>(null);
        public IReadOnlyDictionary<int, IActiveEffect> GetActiveEffects() => new Dictionary<int, IActiveEffect>();
        public Task<ICharacter> GetCharacterBuildDataAsync(ulong characterId) => Task.FromResult<ICharacter>(null);
        public Task<uint?> GetServerIdAsync() => Task.FromResult<uint?>(null);
        public bool IsHeldAttack() => false;

        // The host's Ddo layer, over the client's memory stand-in.
        public IPartyProvider Party => FenraVex.Ddo.Services.PartyProvider.Instance;
        public IGuildProvider Guild => FenraVex.Ddo.Services.GuildProvider.Instance;
        public IFriendsProvider Friends => FenraVex.Ddo.Services.FriendsProvider.Instance;
        public ITradeProvider Trade => FenraVex.Ddo.Services.TradeProvider.Instance;
        public IQuestProvider Quest => FenraVex.Ddo.Services.QuestProvider.Instance;

        // The host's action layer.
        public bool RunningForward { get => false; set => throw Acting("Movement"); }
        public bool WalkingForward { get => false; set => throw Acting("Movement"); }
        public bool RunningBackward { get => false; set => throw Acting("Movement"); }
        public bool WalkingBackward { get => false; set => throw Acting("Movement"); }
        public bool TurnRight { get => false; set => throw Acting("Movement"); }
        public bool TurnLeft { get => false; set => throw Acting("Movement"); }
        public bool StrafeRight { get => false; set => throw Acting("Movement"); }
        public bool StrafeLeft { get => false; set => throw Acting("Movement"); }
        public void SendKey(HotKeyEventArgs key) => throw Acting("SendKey");
        public void MouseEvent(MouseEvent mouseEvent) => throw Acting("MouseEvent");
        public bool SetCharacterHeading(Quaternion quaternion) => throw Acting("SetCharacterHeading");
        public bool SetCharacterHeading(double radians) => throw Acting("SetCharacterHeading");
        public void SelectObject(ulong objectId) => throw Acting("SelectObject");
        public int ExamineObject(ulong objectId) => throw Acting("ExamineObject");
        public void SendInput(uint command) => throw Acting("SendInput");
        public void ReleaseInput(uint command) => throw Acting("ReleaseInput");
        public void UseSelectedObject() => throw Acting("UseSelectedObject");
        public void UseObject(ulong objectId) => throw Acting("UseObject");
        public void InvokeAction(uint did, ulong targetId) => throw Acting("InvokeAction");
        public bool InvokeItem(ulong itemId, ulong? targetId = null) => throw Acting("InvokeItem");
        public bool InvokeHotbar(uint bar, uint slot, ulong? targetId = null) => throw Acting("InvokeHotbar");
        public bool RequestLootReassignment(ulong itemId, ulong newLooterId) => throw Acting("RequestLootReassignment");
        public bool MoveItem(ulong itemId, uint slot, uint quantity = 0) => throw Acting("MoveItem");
        public bool StoreItem(ulong containerId, ulong itemId) => throw Acting("StoreItem");
        public bool ExtractItem(ulong containerId, uint itemDid, uint quantity, uint destinationSlot = 0x8000_0000) => throw Acting("ExtractItem");
        public bool GatherInto(ulong containerId) => throw Acting("GatherInto");
        public bool SetAutoGather(ulong containerId, bool enabled) => throw Acting("SetAutoGather");
        public bool SetItemSecured(ulong itemId, bool secured) => throw Acting("SetItemSecured");
        public bool SetItemMarkedToSell(ulong itemId, bool marked) => throw Acting("SetItemMarkedToSell");
        public bool SelectDialogOption(uint index) => throw Acting("SelectDialogOption");
        public bool RefreshDailyDice() => throw Acting("RefreshDailyDice");
        public bool RollDailyDice(uint table) => throw Acting("RollDailyDice");
        public void StartHeldAttack() => throw Acting("StartHeldAttack");
        public void StopHeldAttack() => throw Acting("StopHeldAttack");
        public bool SetHotbarItem(uint bar, uint slot, ulong itemIid, uint shortcutType = 2) => throw Acting("SetHotbarItem");
        public bool SetHotbarShortcut(uint bar, uint slot, uint shortcutType, uint did, ushort metamagicsOn, ushort metamagicsOff) => throw Acting("SetHotbarShortcut");
        public bool SetHotbarWeaponSet(uint bar, uint slot, uint weaponSet) => throw Acting("SetHotbarWeaponSet");
        public bool ClearHotbar(uint bar, uint slot) => throw Acting("ClearHotbar");
        public void SendUiEvent(uint uiElementId, MouseEvent mouseEvent) => throw Acting("SendUiEvent");
        public void SendUiEvent(uint uiElementWindow, uint uiElementControl, MouseEvent mouseEvent) => throw Acting("SendUiEvent");
    }
}

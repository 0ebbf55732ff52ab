/*
 * Defines the service through which plugins query the running game client and act on it: entities
 * and their properties, the current character and selection, camera and location, UI elements,
 * input and the game window. Entity lookups are asynchronous, while ids, server data and camera
 * state are returned directly. Default members let an implementation leave out UI property queries
 * and world drawing, which then report nothing and draw nothing.
 */
using System.Diagnostics;
using System.Numerics;
using CalroZo.Sdk.Common;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Exporters;
using CalroZo.Sdk.Properties;
using CalroZo.Sdk.Windows;

namespace CalroZo.Sdk
{
    public interface IGameDataProvider
    {
        string ClientVersion { get; }
        string ClientFolder { get; }
        IKeymap Keymap { get; }        

        void SendKey(HotKeyEventArgs key);
        void MouseEvent(MouseEvent mouseEvent);

        IPropertyMaster PropertyMaster { get; }
        Task<IEntity?> GetEntityAsync(ulong instanceId);
        Task<IEntity?> GetCurrentCharacterAsync();
        Task<IReadOnlyList<ulong>> GetAllEntityIdsAsync();
        Task<IReadOnlyList<IEntity>> GetEntitiesAsync();

        ulong? GetCurrentCharacterId();
        ulong? GetSelectedObjectId();
        Task<IEntity?> GetSelectedObjectAsync();
        Task<string?> GetCurrentCharacterNameAsync();
        string? GetServerName();
        string GetSubscriptionKeyHash(IPlugin plugin);
        double GetServerTimestamp();

        IPropertyCollection? GetWeenieProperties(uint weenieId);
        IImageExporter ImageExporter { get; }
        Process GameProcess { get; }
        bool SetCharacterHeading(Quaternion quaternion);
        bool SetCharacterHeading(double radians);
        float CameraPitchDegrees { get; set; }
        CameraView GetCameraView();
        ILocation GetEntityLocation(ulong instanceId);
        ILocation GetEntityLocationInAnotherClient(ulong characterIdInOtherClient, ulong instanceId);
        Task<IMapInfo?> GetMapInfoAsync();

        Task<RECT?> GetUiElementLocationAsync(uint uiElementId);

        nint GetGameWindowHandle();

        /// <summary>
        /// By default, returns the full entity list unchanged, viewed as simple entities.
        /// </summary>
        async Task<IReadOnlyList<ISimpleEntity>> GetSimpleEntitiesAsync()
        {
            var entities = await GetEntitiesAsync();
            return entities;
        }

        /// <summary>
        /// By default, fetches every entity and scans them one by one, returning the first with a
        /// matching id, or null when there is none.
        /// </summary>
        async Task<ISimpleEntity?> GetSimpleEntityAsync(ulong instanceId)
        {
            var entitites = await GetSimpleEntitiesAsync();
            return entitites.FirstOrDefault(e => e.InstanceId == instanceId);
        }

        /// <summary>
        /// The default UI property queries always complete with null, so callers must treat null as
        /// unavailable.
        /// </summary>
        public Task<IProperty?> GetUiWindowPropertyAsync(uint uiElementId, uint propertyId) => Task.FromResult<IProperty?>(default);


        public Task<IPropertyCollection?> GetUiWindowPropertiesAsync(uint uiElementId) => Task.FromResult<IPropertyCollection?>(default);

        public Task<IProperty?> GetUiControlPropertyAsync(uint uiElementWindow, uint uiElementControl, uint propertyId) => Task.FromResult<IProperty?>(default);
        public Task<IPropertyCollection?> GetUiControlPropertiesAsync(uint uiElementWindow, uint uiElementControl) => Task.FromResult<IPropertyCollection?>(default);

        public Task<IReadOnlyList<IPropertyCollection>?> GetUiElementsPropertiesAsync(uint uiElementWindow, uint uiElementId) => Task.FromResult<IReadOnlyList<IPropertyCollection>?>(default);

        public Task<bool?> IsUiElementVisibleAsync(uint uiElementWindow, uint uiElementId) => Task.FromResult<bool?>(default);


        /// <summary>
        /// False by default, and by default both Submit methods discard their input; an
        /// implementation that draws must override all three together.
        /// </summary>
        public bool IsWorldDrawAvailable => false;

        /// <summary>
        /// The vertex and index spans are only valid during the call, so an implementation must
        /// copy them before keeping them.
        /// </summary>
        public void SubmitColoredWorldTriangles(ReadOnlySpan<WorldDrawVertex> vertices, ReadOnlySpan<int> indices, WorldDrawDepthMode depthMode = WorldDrawDepthMode.Occluded)
        {
        }

        public void SubmitTexturedWorldTriangles(ReadOnlySpan<WorldDrawTexturedVertex> vertices, ReadOnlySpan<int> indices, nint texture, WorldDrawDepthMode depthMode = WorldDrawDepthMode.Occluded)
        {
        }
    }
}

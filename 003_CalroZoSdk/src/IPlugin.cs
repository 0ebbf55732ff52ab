/*
 * Defines the contract that every add-on implements: a toolbar image, per-frame rendering and
 * stepping, and Initialize, which hands over the game data and event providers and the plugin's
 * own folder.
 */
using CalroZo.Sdk.Ddo;

namespace CalroZo.Sdk
{
    public interface IPlugin
    {
        byte[] ToolbarImage { get; }
        void ImGui_Render();

        void ClientFrameStep();
        void Initialize(IDdoGameDataProvider gameDataProvider,
            IDdoEventProvider eventProvider,
            string pluginFolder);

        void Dispose();

        /// <summary>
        /// By default, always reports the window as visible and ignores assignments.
        /// </summary>
        bool WindowVisible { get => true; set { } }

        /// <summary>
        /// By default, reports that no reset happened.
        /// </summary>
        bool ResetUi() => false;
    }
}

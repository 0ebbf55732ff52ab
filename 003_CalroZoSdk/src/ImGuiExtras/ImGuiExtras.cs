/*
 * The extra ImGui calls that the host's ImGui build offers to plugins and that ImGui.NET 1.91.6.1
 * lacks: ToggleSwitch, LoadTexture/ReleaseTexture, ImTextureRef and AddFontDefaultVector. They sit
 * in the ImGuiNET namespace so that host and plugins call them as `ImGui.X(...)`.
 * The host's renderer can't be had here: LoadTexture is a plain stand-in that keeps the image bytes
 * under a new non-zero handle (the renderer would upload them), and AddFontDefaultVector adds
 * ImGui's default font.
 */
using System.Collections.Concurrent;
using System.Threading;

namespace ImGuiNET
{
    /// <summary>
    /// A texture handle as the host's ImGui build names it; converts to and from the native id.
    /// </summary>
    public readonly struct ImTextureRef
    {
        public ImTextureRef(nint id) => Id = id;

        public nint Id { get; }

        public static explicit operator ImTextureRef(nint id) => new ImTextureRef(id);

        public static implicit operator nint(ImTextureRef texture) => texture.Id;
    }

    public static class ImGuiExtras
    {
        private static readonly ConcurrentDictionary<nint, byte[]> textures = new ConcurrentDictionary<nint, byte[]>();
        private static long lastTexture;

        /// <summary>The bytes kept under a texture handle, or null once it is released.</summary>
        public static byte[] GetTextureData(nint texture) => textures.TryGetValue(texture, out byte[] data) ? data : null;

        extension(ImGui)
        {
            /// <summary>An on/off switch; returns true when it was clicked this frame.</summary>
            public static bool ToggleSwitch(string id, ref bool value) => ImGui.Checkbox(id, ref value);

            /// <summary>A switch followed by its label on the same line.</summary>
            public static bool ToggleSwitch(string id, string label, ref bool value)
            {
                bool changed = ImGui.Checkbox(id, ref value);
                ImGui.SameLine();
                ImGui.TextUnformatted(label);
                return changed;
            }

            /// <summary>Registers an encoded image (PNG) and returns its handle; zero for no data.</summary>
            public static nint LoadTexture(byte[] data)
            {
                if (data == null || data.Length == 0)
                    return IntPtr.Zero;
                nint handle = (nint)Interlocked.Increment(ref lastTexture);
                textures[handle] = data;
                return handle;
            }

            public static void ReleaseTexture(nint texture) => textures.TryRemove(texture, out _);
        }

        extension(ImFontAtlasPtr atlas)
        {
            public ImFontPtr AddFontDefaultVector() => atlas.AddFontDefault();
        }
    }
}

using System;
using System.Numerics;
using ImGuiNET;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace FenraVex.Tests
{
    /// <summary>A headless ImGui context as the game client's bridge would hand it over: no renderer, only draw data.</summary>
    internal sealed class HeadlessImGui : IDisposable
    {
        public IntPtr Context { get; }

        public HeadlessImGui()
        {
            Context = ImGui.CreateContext();
            ImGui.SetCurrentContext(Context);
            ImGuiIOPtr io = ImGui.GetIO();
            io.DisplaySize = new Vector2(1280, 720);
            io.DeltaTime = 1f / 60f;
            unsafe { io.NativePtr->IniFilename = null; }
            io.Fonts.GetTexDataAsRGBA32(out IntPtr _, out int _, out int _);
            io.Fonts.SetTexID(new IntPtr(1));
        }

        /// <summary>Runs one frame: input events first, then the drawing, then Render.</summary>
        public ImDrawDataPtr Frame(Action draw, Action input = null)
        {
            ImGui.SetCurrentContext(Context);
            input?.Invoke();
            ImGui.NewFrame();
            draw();
            ImGui.Render();
            return ImGui.GetDrawData();
        }

        public void Dispose() => ImGui.DestroyContext(Context);
    }
}

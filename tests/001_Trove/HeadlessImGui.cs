using System.Numerics;
using ImGuiNET;

namespace CalroZo.Trove.Tests;

/// <summary>A headless ImGui context as the game client's bridge would hand it over: no renderer, only draw data.</summary>
internal sealed class HeadlessImGui : IDisposable
{
    private readonly IntPtr _context;

    public HeadlessImGui()
    {
        _context = ImGui.CreateContext();
        ImGui.SetCurrentContext(_context);
        var io = ImGui.GetIO();
        io.DisplaySize = new Vector2(1280, 720);
        io.DeltaTime = 1f / 60f;
        unsafe { io.NativePtr->IniFilename = null; }
        io.Fonts.GetTexDataAsRGBA32(out IntPtr _, out int _, out int _);
        io.Fonts.SetTexID(new IntPtr(1));
    }

    public ImDrawDataPtr Frame(Action draw)
    {
        ImGui.SetCurrentContext(_context);
        ImGui.NewFrame();
        draw();
        ImGui.Render();
        return ImGui.GetDrawData();
    }

    public void Dispose() => ImGui.DestroyContext(_context);
}

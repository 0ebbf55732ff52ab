/*
 * The map window drawn in the host's ImGui frame. It offers the members of MapWindow (MapWindow.cs,
 * a Win32 window drawn with Direct2D through Vortice.Direct2D1, which no package source here
 * serves, so that file stays out of the build): the controller hands it the state and map image of
 * each update, and Draw shows the map around the player, with the player's heading, the markers
 * and the paths on the map's pixel grid. Clicking a marker queues its id for the controller to
 * select in the game.
 */
using System;
using System.Collections.Concurrent;
using System.Numerics;
using ImGuiNET;

namespace 챑;

internal sealed class ImGuiMapWindow : IDisposable
{
    private const float MarkerRadius = 4f;

    private readonly ConcurrentQueue<ulong> clickedMarkers = new ConcurrentQueue<ulong>();
    private volatile MapState state = new MapState();
    private volatile bool visible;
    private bool alwaysOnTop;
    private float zoom = 1f;
    private ulong imageId;
    private byte[] image;
    private ulong textureImageId;
    private nint texture;

    /// <param name="gameDir">Plugin folder; MapWindow keeps its log and view settings there.</param>
    public ImGuiMapWindow(string gameDir)
    {
    }

    public bool IsVisible() => visible;

    public void Show() => visible = true;

    public void Hide() => visible = false;

    public void Toggle() => visible = !visible;

    public void SetAlwaysOnTop(bool value) => alwaysOnTop = value;

    /// <summary>The map image (PNG) and its id; 0 for a blank map.</summary>
    public void SetHotspotAtlas(ulong imageId, byte[] png)
    {
        this.imageId = imageId;
        image = png;
    }

    public void SetMapState(MapState value) => state = value ?? new MapState();

    public bool TryDequeueClickedMarker(out ulong id) => clickedMarkers.TryDequeue(out id);

    public void Draw()
    {
        if (!visible)
            return;
        bool open = true;
        if (alwaysOnTop)
            ImGui.SetNextWindowFocus();
        ImGui.SetNextWindowSize(new Vector2(520f, 560f), ImGuiCond.FirstUseEver);
        if (!ImGui.Begin("Mapster Map###MapsterMap", ref open))
        {
            visible = open;
            ImGui.End();
            return;
        }
        visible = open;
        MapState current = state;
        if (!current.InWorld)
        {
            ImGui.TextDisabled("Not in the world.");
            ImGui.End();
            return;
        }

        ImGui.Text(current.AreaName ?? "");
        ImGui.SameLine();
        ImGui.SetNextItemWidth(120f);
        ImGui.SliderFloat("##zoom", ref zoom, 0.1f, 8f, "zoom %.1f");
        Vector2 origin = ImGui.GetCursorScreenPos();
        Vector2 size = ImGui.GetContentRegionAvail();
        ImDrawListPtr drawList = ImGui.GetWindowDrawList();
        drawList.AddRectFilled(origin, origin + size, 0xFF202020u);
        drawList.PushClipRect(origin, origin + size, true);

        // The player sits at the centre; everything else is placed by its map pixel relative to the player's.
        Vector2 player = current.ToMap(current.LandblockX, current.LandblockY, current.Position);
        Vector2 center = origin + size * 0.5f;
        Vector2 ToScreen(Vector2 mapPixel) => center + (mapPixel - player) * zoom;

        // The texture is made again only when the image changes.
        if (textureImageId != imageId)
        {
            if (texture != 0)
                ImGui.ReleaseTexture(texture);
            texture = imageId == 0ul ? 0 : ImGui.LoadTexture(image);
            textureImageId = imageId;
        }
        if (texture != 0 && current.HasMap && !current.IsBlank)
            drawList.AddImage(texture, ToScreen(Vector2.Zero), ToScreen(new Vector2(current.MapWidth, current.MapHeight)));

        foreach (PathSegment path in current.Paths)
        {
            uint color = 0xFF000000u | (path.Color & 0xFFu) << 16 | (path.Color & 0xFF00u) | (path.Color >> 16 & 0xFFu);
            for (int i = 1; i < path.PointCount; i++)
                drawList.AddLine(ToScreen(WorldToMap(current, path.Points[i - 1])), ToScreen(WorldToMap(current, path.Points[i])), color, 2f);
        }

        ulong hovered = 0ul;
        foreach (첂 marker in current.Markers)
        {
            Vector2 at = ToScreen(current.ToMap(marker.py, marker.첶, marker.pz));
            uint color = marker.챑 == EntityKind.PartyMember ? 0xFFFFC040u : marker.qb ? 0xFF808080u : 0xFF40C0FFu;
            drawList.AddCircleFilled(at, MarkerRadius, color);
            if (marker.pw != 0ul && Vector2.Distance(ImGui.GetMousePos(), at) <= MarkerRadius + 2f)
            {
                hovered = marker.pw;
                ImGui.SetTooltip(string.IsNullOrEmpty(marker.px) ? marker.챑.ToString() : marker.px);
            }
        }

        float heading = current.Heading * MathF.PI / 180f;
        Vector2 forward = new Vector2(MathF.Sin(heading), -MathF.Cos(heading));
        Vector2 right = new Vector2(-forward.Y, forward.X);
        drawList.AddTriangleFilled(center + forward * 9f, center - forward * 6f + right * 6f, center - forward * 6f - right * 6f, 0xFF3030FFu);
        drawList.PopClipRect();

        ImGui.InvisibleButton("##map", new Vector2(MathF.Max(size.X, 1f), MathF.Max(size.Y, 1f)));
        if (ImGui.IsItemClicked() && hovered != 0ul)
            clickedMarkers.Enqueue(hovered);
        if (ImGui.IsItemHovered() && ImGui.GetIO().MouseWheel != 0f)
            zoom = Math.Clamp(zoom * (ImGui.GetIO().MouseWheel > 0f ? 1.25f : 0.8f), 0.1f, 8f);
        ImGui.End();
    }

    /// <summary>Map pixel of a point in the controller's world space (160 units per landblock).</summary>
    private static Vector2 WorldToMap(MapState current, Vector3 world)
    {
        byte landblockX = (byte)Math.Clamp((int)MathF.Floor(world.X / 160f), 0, 255);
        byte landblockY = (byte)Math.Clamp((int)MathF.Floor(world.Y / 160f), 0, 255);
        return current.ToMap(landblockX, landblockY, new Vector3(world.X - 160f * landblockX, world.Y - 160f * landblockY, world.Z));
    }

    public void Dispose()
    {
        visible = false;
        if (texture != 0)
            ImGui.ReleaseTexture(texture);
        texture = 0;
    }
}

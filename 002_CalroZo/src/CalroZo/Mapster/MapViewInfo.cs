/*
 * Mutable holder for one map view: an enabled flag, position, size, scale, map id, offsets and a
 * byte buffer. Each value has a plain getter and setter with no checks.
 */
namespace CalroZo.Mapster;

using CalroZo.Sdk;
using CalroZo.Sdk.Ddo.Enums;

internal class MapViewInfo {
    public bool Enabled() => enabled;
    public void SetEnabled(bool value) { enabled = value; }
    private bool enabled;
    public int X() => x;
    public void SetX(int value) { x = value; }
    private int x;
    public int Y() => y;
    public void SetY(int value) { y = value; }
    private int y;
    public float Scale() => scale;
    public void SetScale(float value) { scale = value; }
    /// <summary>
    /// Starts at 1.0 so a view that was never set is unscaled. The numeric fields all start at
    /// zero.
    /// </summary>
    private float scale = 1.0f;
    public int Width() => width;
    public void SetWidth(int value) { width = value; }
    private int width;
    public int Height() => height;
    public void SetHeight(int value) { height = value; }
    private int height;
    public ulong MapId() => mapId;
    public void SetMapId(ulong value) { mapId = value; }
    private ulong mapId;
    public int OffsetX() => offsetX;
    public void SetOffsetX(int value) { offsetX = value; }
    private int offsetX;
    public int OffsetY() => offsetY;
    public void SetOffsetY(int value) { offsetY = value; }
    private int offsetY;
    public byte[] Data() => data;
    public void SetData(byte[] value) { data = value; }
    /// <summary>
    /// Data() returns null until SetData is called.
    /// </summary>
    private byte[] data = null!;
}

/*
 * Carries one snapshot of overlay state. It covers visibility, whether the map is open and the
 * player is in the world, the map name and id, the screen rectangle, the image size and bytes,
 * scale, opacity and style. It also holds the player's position and heading, notes, path segments,
 * display switches, the character name and a dirty flag. Every value is read and written through
 * plain get and set methods.
 */
namespace CalroZo.Mapster;

using Newtonsoft.Json;
using System;
using System.Collections.Generic;

internal sealed class OverlaySnapshot {
    public bool Visible() => visible;
    public void SetVisible(bool value) { visible = value; }
    private bool visible;
    public bool MapOpen() => mapOpen;
    public void SetMapOpen(bool value) { mapOpen = value; }
    private bool mapOpen;
    public bool InWorld() => inWorld;
    public void SetInWorld(bool value) { inWorld = value; }
    private bool inWorld;
    public string MapName() => mapName;
    public void SetMapName(string value) { mapName = value; }
    /// <summary>
    /// Null until SetMapName is called.
    /// </summary>
    private string mapName = null!;
    public ulong MapId() => mapId;
    public void SetMapId(ulong value) { mapId = value; }
    private ulong mapId;
    public int Left() => left;
    public void SetLeft(int value) { left = value; }
    private int left;
    public int Top() => top;
    public void SetTop(int value) { top = value; }
    private int top;
    public int Width() => width;
    public void SetWidth(int value) { width = value; }
    private int width;
    public int Height() => height;
    public void SetHeight(int value) { height = value; }
    private int height;
    public int ImageWidth() => imageWidth;
    public void SetImageWidth(int value) { imageWidth = value; }
    private int imageWidth;
    public int ImageHeight() => imageHeight;
    public void SetImageHeight(int value) { imageHeight = value; }
    private int imageHeight;
    public float Scale() => scale;
    public void SetScale(float value) { scale = value; }
    /// <summary>
    /// Starts at 1.0 so a new snapshot is unscaled.
    /// </summary>
    private float scale = 1.0f;
    public byte[] ImageData() => imageData;
    public void SetImageData(byte[] value) { imageData = value; }
    private byte[] imageData = null!;
    public byte Opacity() => opacity;
    public void SetOpacity(byte value) { opacity = value; }
    /// <summary>
    /// A byte, so the range is 0 to 255. It starts at 0.
    /// </summary>
    private byte opacity;
    public byte Style() => style;
    public void SetStyle(byte value) { style = value; }
    private byte style;
    public System.Numerics.Vector3 PlayerPosition() => playerPosition;
    public void SetPlayerPosition(System.Numerics.Vector3 value) { playerPosition = value; }
    private System.Numerics.Vector3 playerPosition;
    public float PlayerHeading() => playerHeading;
    public void SetPlayerHeading(float value) { playerHeading = value; }
    private float playerHeading;
    public bool ShowPlayer() => showPlayer;
    public void SetShowPlayer(bool value) { showPlayer = value; }
    private bool showPlayer;
    public MarkerRecord[] Notes() => notes;
    public void SetNotes(MarkerRecord[] value) { notes = value; }
    /// <summary>
    /// Starts as an empty array rather than null, so callers can loop over it without a check.
    /// </summary>
    private MarkerRecord[] notes = Array.Empty<MarkerRecord>();
    public IReadOnlyList<PathSegment> Paths() => paths;
    public void SetPaths(IReadOnlyList<PathSegment> value) { paths = value; }
    /// <summary>
    /// Also starts empty. SetPaths stores the list it is given as-is.
    /// </summary>
    private IReadOnlyList<PathSegment> paths = Array.Empty<PathSegment>();
    public bool ShowPaths() => showPaths;
    public void SetShowPaths(bool value) { showPaths = value; }
    private bool showPaths;
    public string CharacterName() => characterName;
    public void SetCharacterName(string value) { characterName = value; }
    /// <summary>
    /// Null until SetCharacterName is called.
    /// </summary>
    private string characterName = null!;
    public bool Dirty() => dirty;
    public void SetDirty(bool value) { dirty = value; }
    /// <summary>
    /// None of the setters change this flag, so callers must set it themselves.
    /// </summary>
    private bool dirty;
    /// <summary>
    /// A single shared instance. Its setters are public, so changing it changes it for every place
    /// that uses Empty.
    /// </summary>
    public static readonly OverlaySnapshot Empty = new();
}

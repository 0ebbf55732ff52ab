/*
 * Loads the add-on's interface images and a 58-frame spinner animation into native ImGui textures
 * and hands them out as handles. It also keeps a reference-counted cache of character portrait
 * textures, keyed by character id and portrait id. Load must run before any handle is read, and
 * Unload frees everything and zeros the handles; the loaded flag makes repeat calls of either do
 * nothing. Portrait textures dropped through ReleasePortrait or ReleaseCharacter are only queued,
 * and they stay valid until ReleasePending frees them.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;

using ImGuiNET;

using CalroZo.Sdk;

namespace AutoFollow;

internal static class UiTextures {
    private const int SpinnerFrameCount = 58;
    private const double SpinnerPeriodSeconds = 1.05;
    private static bool loaded = false;
    private static readonly nint[] spinnerFrames = new nint[SpinnerFrameCount];
    /// <summary>
    /// The outer key is the character id and the inner key is the portrait id, so one character can
    /// hold several portrait textures at once.
    /// </summary>
    private static Dictionary<ulong, Dictionary<ulong, PortraitTexture>> portraits = [];
    /// <summary>
    /// Holds handles already removed from the portrait cache but not yet freed; ReleasePending
    /// empties it.
    /// </summary>
    private static readonly List<nint> pendingReleases = [];

    public static nint Image01 { get; private set; }

    public static nint Image02 { get; private set; }

    public static nint Image03 { get; private set; }

    public static nint Image04 { get; private set; }

    public static nint Image05 { get; private set; }

    public static nint Image06 { get; private set; }

    public static nint Image07 { get; private set; }

    public static nint Image08 { get; private set; }

    public static nint PortraitPlaceholder { get; private set; }

    public static nint Play { get; private set; }

    public static nint PlayUp { get; private set; }

    public static nint PlayHover { get; private set; }

    public static nint PlayUpHover { get; private set; }

    public static nint CloseButton { get; private set; }

    public static nint CloseButtonHover { get; private set; }

    public static nint SettingsSmall { get; private set; }

    public static nint HotbarEmpty { get; private set; }

    public static nint RedBorder { get; private set; }

    public static nint Image10 { get; private set; }

    public static nint Image11 { get; private set; }

    public static nint Image12 { get; private set; }

    public static nint Image13 { get; private set; }

    public static nint HirelingCollapsedHorizontal { get; private set; }

    public static nint HirelingCollapsedVertical { get; private set; }

    public static nint Image14 { get; private set; }

    public static nint Image15 { get; private set; }

    public static nint Image16 { get; private set; }

    public static nint Image17 { get; private set; }

    public static nint EquippedOverlay { get; private set; }

    public static nint GetSpinnerFrame() {
        // Maps the ImGui clock onto one 1.05-second loop: at 0.525 s the fraction is 0.5, which
        // gives frame 29 of 58. The Min keeps float rounding from producing index 58, which would
        // run past the array.
        int frame = System.Math.Min((int)(ImGui.GetTime() % SpinnerPeriodSeconds
            / SpinnerPeriodSeconds * SpinnerFrameCount), SpinnerFrameCount - 1);
        return spinnerFrames[frame];
    }

    /// <summary>
    /// Releases every native texture queued for release.
    /// </summary>
    public static void ReleasePending() {
        if (pendingReleases.Count == 0)
            return;
        foreach (nint texture in pendingReleases)
            ImGui.ReleaseTexture(texture);
        // Clearing after the loop means each queued handle is freed once and only once.
        pendingReleases.Clear();
    }

    /// <summary>
    /// Zero handles, such as those from a failed decode, are never queued.
    /// </summary>
    private static void QueueRelease(nint texture) {
        if (texture != nint.Zero)
            pendingReleases.Add(texture);
    }

    public static void Load() {
        if (loaded)
            return;
        // Textures built from Bitmap objects go through LoadTexture, which yields zero instead of
        // throwing when the bitmap is null or cannot be encoded.
        Image01 = LoadTexture(HirelingBarImages.렢());
        Image02 = LoadTexture(HirelingBarImages.렼());
        Image03 = LoadTexture(HirelingBarImages.롭());
        Image04 = LoadTexture(HirelingBarImages.련());
        Image05 = LoadTexture(HirelingBarImages.렁());
        Image06 = LoadTexture(HirelingBarImages.렭());
        Image07 = LoadTexture(HirelingBarImages.롑());
        Image08 = LoadTexture(HirelingBarImages.롥());
        PortraitPlaceholder = LoadTexture(HirelingBarImages.롩());
        Image10 = LoadTexture(HirelingBarImages.렠());
        Image11 = LoadTexture(HirelingBarImages.렛());
        Image12 = LoadTexture(HirelingBarImages.롸());
        Image13 = LoadTexture(HirelingBarImages.렲());
        Image14 = LoadTexture(HirelingBarImages.렄());
        Image15 = LoadTexture(HirelingBarImages.렬());
        Image16 = LoadTexture(HirelingBarImages.렻());
        Image17 = LoadTexture(HirelingBarImages.럿());
        // The remaining images are PNG files embedded in the assembly, looked up by manifest
        // resource name.
        EquippedOverlay = ImGui.LoadTexture(Assembly.GetExecutingAssembly().GetResourceBytes("AutoFollow.images.equipped_overlay.png"));
        Play = ImGui.LoadTexture(Assembly.GetExecutingAssembly().GetResourceBytes("AutoFollow.images.play.png"));
        PlayUp = ImGui.LoadTexture(Assembly.GetExecutingAssembly().GetResourceBytes("AutoFollow.images.play_up.png"));
        PlayHover = ImGui.LoadTexture(Assembly.GetExecutingAssembly().GetResourceBytes("AutoFollow.images.play_hover.png"));
        PlayUpHover = ImGui.LoadTexture(Assembly.GetExecutingAssembly().GetResourceBytes("AutoFollow.images.play_up_hover.png"));
        CloseButton = ImGui.LoadTexture(Assembly.GetExecutingAssembly().GetResourceBytes("AutoFollow.images.button_close_normal.png"));
        CloseButtonHover = ImGui.LoadTexture(Assembly.GetExecutingAssembly().GetResourceBytes("AutoFollow.images.button_close_hover.png"));
        HirelingCollapsedHorizontal = ImGui.LoadTexture(Assembly.GetExecutingAssembly().GetResourceBytes("AutoFollow.images.aaf_hireling_collapsed_hori.png"));
        HirelingCollapsedVertical = ImGui.LoadTexture(Assembly.GetExecutingAssembly().GetResourceBytes("AutoFollow.images.aaf_hireling_collapsed_vert.png"));
        SettingsSmall = ImGui.LoadTexture(Assembly.GetExecutingAssembly().GetResourceBytes("AutoFollow.images.setting_small.png"));
        HotbarEmpty = ImGui.LoadTexture(Assembly.GetExecutingAssembly().GetResourceBytes("AutoFollow.images.hotbar_empty.png"));
        RedBorder = ImGui.LoadTexture(Assembly.GetExecutingAssembly().GetResourceBytes("AutoFollow.images.red_border.png"));
        Assembly executingAssembly = Assembly.GetExecutingAssembly();
        // Frames are named with a three-digit index, spinny.000 through spinny.057, matching the
        // slots that GetSpinnerFrame reads.
        for (int i = 0; i < SpinnerFrameCount; i++)
            spinnerFrames[i] = ImGui.LoadTexture(executingAssembly.GetResourceBytes(string.Format("AutoFollow.images.spinny.{0:D3}.png", i)));
        loaded = true;
    }

    public static void Unload() {
        if (!loaded)
            return;
        ReleaseTexture(Image01);
        ReleaseTexture(Image02);
        ReleaseTexture(Image03);
        ReleaseTexture(Image04);
        ReleaseTexture(Image05);
        ReleaseTexture(Image06);
        ReleaseTexture(Image07);
        ReleaseTexture(Image08);
        ReleaseTexture(PortraitPlaceholder);
        ReleaseTexture(Play);
        ReleaseTexture(PlayUp);
        ReleaseTexture(PlayHover);
        ReleaseTexture(PlayUpHover);
        ReleaseTexture(CloseButton);
        ReleaseTexture(CloseButtonHover);
        ReleaseTexture(SettingsSmall);
        ReleaseTexture(HotbarEmpty);
        ReleaseTexture(RedBorder);
        ReleaseTexture(Image10);
        ReleaseTexture(Image11);
        ReleaseTexture(Image12);
        ReleaseTexture(Image13);
        ReleaseTexture(HirelingCollapsedHorizontal);
        ReleaseTexture(HirelingCollapsedVertical);
        ReleaseTexture(Image14);
        ReleaseTexture(Image15);
        ReleaseTexture(Image16);
        ReleaseTexture(Image17);
        ReleaseTexture(EquippedOverlay);
        // Each slot is zeroed as it is freed, so a spinner frame read after Unload is zero and not
        // a freed handle.
        for (int i = 0; i < SpinnerFrameCount; i++) {
            ReleaseTexture(spinnerFrames[i]);
            spinnerFrames[i] = nint.Zero;
        }

        // Zeroing the properties means callers drawing after Unload get zero handles, not released
        // ones.
        Image01 = nint.Zero;
        Image02 = nint.Zero;
        Image03 = nint.Zero;
        Image04 = nint.Zero;
        Image05 = nint.Zero;
        Image06 = nint.Zero;
        Image07 = nint.Zero;
        Image08 = nint.Zero;
        PortraitPlaceholder = nint.Zero;
        Play = nint.Zero;
        PlayUp = nint.Zero;
        PlayHover = nint.Zero;
        PlayUpHover = nint.Zero;
        CloseButton = nint.Zero;
        CloseButtonHover = nint.Zero;
        SettingsSmall = nint.Zero;
        HotbarEmpty = nint.Zero;
        RedBorder = nint.Zero;
        Image10 = nint.Zero;
        Image11 = nint.Zero;
        Image12 = nint.Zero;
        Image13 = nint.Zero;
        HirelingCollapsedHorizontal = nint.Zero;
        HirelingCollapsedVertical = nint.Zero;
        Image14 = nint.Zero;
        Image15 = nint.Zero;
        Image16 = nint.Zero;
        Image17 = nint.Zero;
        EquippedOverlay = nint.Zero;
        // Cached portraits are freed directly here, whatever their reference counts.
        foreach (Dictionary<ulong, PortraitTexture> characterPortraits in portraits.Values)
        {
            foreach (PortraitTexture portrait in characterPortraits.Values)
                ReleaseTexture(portrait.Texture);
        }

        portraits.Clear();
        // Handles queued earlier are freed as well, so no texture outlives Unload.
        ReleasePending();
        loaded = false;
    }

    /// <summary>
    /// Returns the cached texture for a character's portrait, or decodes imageData into a new one.
    /// It returns null for a zero portrait id, null or empty data, or a failed decode. A cache hit
    /// returns the existing texture without reading imageData, so new bytes for the same ids are
    /// ignored.
    /// </summary>
    private static PortraitTexture GetOrCreatePortrait(ulong characterId,
        ulong portraitId, byte[] imageData) {
        if (portraitId == 0L || imageData == null || imageData.Length == 0)
            return null;
        if (!portraits.TryGetValue(characterId, out var characterPortraits))
            portraits[characterId] = characterPortraits = new Dictionary<ulong, PortraitTexture>();
        if (characterPortraits.TryGetValue(portraitId, out var existing))
            return existing;
        nint texture = ImGui.LoadTexture(imageData);
        if (texture == nint.Zero)
            return null;
        PortraitTexture portrait = new PortraitTexture
        {
            Texture = texture
        };
        characterPortraits[portraitId] = portrait;
        return portrait;
    }

    /// <summary>
    /// Looks up or creates a portrait without taking a reference, and falls back to the placeholder
    /// image when none can be made.
    /// </summary>
    public static nint GetPortrait(ulong characterId, ulong portraitId, byte[] imageData) {
        PortraitTexture portrait = GetOrCreatePortrait(characterId, portraitId, imageData);
        if (portrait == null)
            return PortraitPlaceholder;
        return portrait.Texture;
    }

    /// <summary>
    /// Works like GetPortrait but adds a reference, which a matching ReleasePortrait must drop; on
    /// failure it returns zero, not the placeholder.
    /// </summary>
    public static nint AcquirePortrait(ulong characterId, ulong portraitId, byte[] imageData) {
        PortraitTexture portrait = GetOrCreatePortrait(characterId, portraitId, imageData);
        if (portrait == null)
            return nint.Zero;
        portrait.RefCount++;
        return portrait.Texture;
    }

    public static void ReleasePortrait(ulong characterId, ulong portraitId) {
        if (!portraits.TryGetValue(characterId, out var characterPortraits))
            return;
        if (!characterPortraits.TryGetValue(portraitId, out var portrait))
            return;
        // When the count reaches zero or below, the entry is removed and its texture is queued
        // rather than freed, so it stays usable until ReleasePending runs. For example, two
        // acquires followed by two releases remove it on the second release.
        portrait.RefCount--;
        if (portrait.RefCount > 0)
            return;
        characterPortraits.Remove(portraitId);
        QueueRelease(portrait.Texture);
    }

    /// <summary>
    /// Drops every portrait of one character and queues each texture regardless of its reference
    /// count.
    /// </summary>
    public static void ReleaseCharacter(ulong characterId) {
        if (!portraits.TryGetValue(characterId, out var characterPortraits))
            return;
        foreach (PortraitTexture portrait in characterPortraits.Values)
            QueueRelease(portrait.Texture);
        portraits.Remove(characterId);
    }

    /// <summary>
    /// Re-encodes a Bitmap as PNG in memory so it can go through the same byte-based ImGui loader.
    /// Any exception is swallowed and reported as a zero handle.
    /// </summary>
    private static nint LoadTexture(Bitmap bitmap) {
        if (bitmap == null)
            return nint.Zero;
        try {
            using MemoryStream memoryStream = new MemoryStream();
            bitmap.Save(memoryStream, ImageFormat.Png);
            return ImGui.LoadTexture(memoryStream.ToArray());
        } catch {
            return nint.Zero;
        }
    }

    private static void ReleaseTexture(nint texture) {
        if (texture != nint.Zero)
            ImGui.ReleaseTexture(texture);
    }

    /// <summary>
    /// A cache entry that pairs a native handle with the number of outstanding AcquirePortrait
    /// calls.
    /// </summary>
    private sealed class PortraitTexture {
        public nint Texture;
        public int RefCount;
    }
}

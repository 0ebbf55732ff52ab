/*
 * The plugin's face of the map controller (MapsterMap.cs holds the rest of the class): the names
 * MapsterPlugin calls, the pause of a recording, the path batches drawn in the 3D world and the
 * crowdsourced markers shown there.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using CalroZo.Sdk.Ddo;

namespace 챑;

internal partial class MapController
{
    /// <summary>Points further apart than this within one path are drawn as separate pieces.</summary>
    private const float PathBreakDistance = 40f;

    private bool drawPathsInWorld;

    /// <summary>Why GetRenderBatches returned nothing.</summary>
    public enum PathSkip
    {
        None,
        NoPath,
        TooFewPoints,
        NoPlayer,
        TownSuppressed,
    }

    /// <summary>One path to draw: its points, colour, and the indices where a new piece starts.</summary>
    public sealed record RenderBatch(Vector3[] Points, Vector3 Color, int[] Breaks);

    public PathSkip LastPathSkip { get; private set; }

    public void OpenMap() => ShowMap();

    public bool IsTopmost => MapAlwaysOnTop;

    public void SetTopmost(bool value) => MapAlwaysOnTop = value;

    public string AddSelectedObject() => AddSelectedToCustomizations();

    public string RemoveSelectedObject() => RemoveSelectedFromCustomizations();

    public bool CrowdsourceEnabled => EnableCrowdsourceData;

    public void SetCrowdsourceEnabled(bool value) => EnableCrowdsourceData = value;

    public bool UseChineseNames => ChineseCrowdsourceNames;

    public void SetUseChineseNames(bool value) => ChineseCrowdsourceNames = value;

    public bool RecordInTown => AllowPathsInTown;

    public void SetRecordInTown(bool value) => AllowPathsInTown = value;

    public void RefreshSavedPaths() => ReloadPaths();

    public PathStore SavedPaths => pathStore;

    public bool IsPaused => pathRecorder.IsPaused;

    public void TogglePause()
    {
        if (pathRecorder.IsRecording)
            pathRecorder.IsPaused = !pathRecorder.IsPaused;
    }

    public void TogglePauseRecording() => TogglePause();

    public bool CanStartRecording(out string reason) => CanRecordPath(out reason);

    public bool StartRecording(string name) => StartPathRecording(name);

    public void StopRecording() => StopPathRecording();

    /// <summary>From a key handler: the toggle runs on the next Update.</summary>
    public void ToggleRecording(string name) => RequestPathToggle(name);

    public DateTime RecordingStartedUtc => RecordingStartedAt;

    public string PreviewSaveName(string name) => pathRecorder.PreviewName(name);

    public void SetDrawPathsInWorld(bool value) => drawPathsInWorld = value;

    public void SetCrowdMarkersEnabled(bool value) => CollectorPanelOpen = value;

    public void SetPartyTrailsEnabled(bool value) => ShowPartyTrail = value;

    public void SetPartyTrailDuration(float seconds) => PartyTrailLength = seconds;

    public IReadOnlyList<TrailRun> PartyTracks => PartyTrailEntries;

    public IReadOnlyList<IPartyMember> PartyRoster => partyMembers;

    public ulong PartyLeaderId => LeaderId;

    public ulong SelfId => characterId;

    public void OnAreaChanged(uint areaDid) => LoadArea(areaDid);

    /// <summary>The saved paths shown in the world and the one being recorded, in world units.</summary>
    public IReadOnlyList<RenderBatch> GetRenderBatches(out PathSkip skip)
    {
        var batches = new List<RenderBatch>();
        if (character?.Location?.Position == null)
            skip = PathSkip.NoPlayer;
        else if (HidePathsHere)
            skip = PathSkip.TownSuppressed;
        else
        {
            foreach (VisiblePath path in pathStore.WorldPaths)
                batches.Add(new RenderBatch(path.Points, path.Color, BreaksOf(path.Points, path.Count)));
            int recorded = pathRecorder.PointCount;
            if (pathRecorder.IsRecording && recorded >= 2)
            {
                var points = new Vector3[recorded];
                Array.Copy(pathRecorder.Points, points, recorded);
                batches.Add(new RenderBatch(points, PathStore.ToVector(MapSettings.DefaultPathColor), BreaksOf(points, recorded)));
            }
            skip = batches.Count > 0 ? PathSkip.None : pathRecorder.IsRecording ? PathSkip.TooFewPoints : PathSkip.NoPath;
        }
        LastPathSkip = skip;
        return batches;
    }

    private static int[] BreaksOf(Vector3[] points, int count)
    {
        List<int> breaks = null;
        for (int i = 1; i < count; i++)
        {
            if (Vector3.Distance(points[i - 1], points[i]) > PathBreakDistance)
                (breaks ??= new List<int>()).Add(i);
        }
        return breaks?.ToArray() ?? Array.Empty<int>();
    }

    /// <summary>Explorer and journal pins near the player, for the 3D markers.</summary>
    public CrowdMarker[] CrowdMarkers()
    {
        OverlayMarker[] overlay = GetCollectorOverlay();
        var markers = new CrowdMarker[overlay.Length];
        for (int i = 0; i < overlay.Length; i++)
            markers[i] = new CrowdMarker(overlay[i].Kind == EntityKind.Journal ? CrowdMarkerKind.Journal : CrowdMarkerKind.Explorer, overlay[i].Position);
        return markers;
    }
}

internal enum CrowdMarkerKind
{
    Explorer,
    Journal,
}

internal readonly record struct CrowdMarker(CrowdMarkerKind Kind, Vector3 Position);

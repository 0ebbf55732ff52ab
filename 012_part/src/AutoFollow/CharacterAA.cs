/*
 * Keeps two per-entity caches in step with the game. CharacterMetaCache holds the IEntity objects
 * for a given list of ids, fetching new ones and dropping ids no longer listed.
 * AAFFlightSpeedPredictor projects each entity's position a short way along its velocity between
 * position updates. Both collect keys in a reused list before removing them, because a dictionary
 * cannot change while it is being enumerated.
 */
using System.Collections.Generic;
using System.Numerics;

using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;

namespace AutoFollow;

internal static class CharacterMetaCache {
    private static readonly Dictionary<ulong, IEntity> entities = new Dictionary<ulong, IEntity>();

    private static readonly List<ulong> staleKeys = new List<ulong>();

    public static void Refresh(IDdoGameDataProvider? provider, IReadOnlyList<ulong> entityIds) {
        // A null provider leaves the cache as it was.
        if (provider == null)
            return;
        staleKeys.Clear();
        // Each cached id is checked against the list by a linear scan, so the cost grows with the
        // cached count times the list length.
        foreach (ulong key in entities.Keys) {
            bool found = false;
            for (int i = 0; i < entityIds.Count; i++)
                if (entityIds[i] == key) {
                    found = true;
                    break;
                }

            if (!found)
                staleKeys.Add(key);
        }

        for (int i = 0; i < staleKeys.Count; i++)
            entities.Remove(staleKeys[i]);

        for (int i = 0; i < entityIds.Count; i++) {
            ulong entityId = entityIds[i];
            // Zero ids and ids already cached are skipped. The fetch blocks on the async call, and
            // a null result is not stored, so that id is fetched again on the next Refresh.
            if (entityId == 0L || entities.ContainsKey(entityId))
                continue;
            IEntity entity = provider.GetEntityAsync(entityId).GetAwaiter().GetResult();
            if (entity != null)
                entities[entityId] = entity;
        }
    }

    public static void Clear() {
        entities.Clear();
    }

    public static int Count => entities.Count;
}

internal sealed class AAFFlightSpeedPredictor {
    public const float MaxExtrapolationSeconds = 0.15f;

    private const float StaleSeconds = 5f;
    private readonly Dictionary<ulong, Track> tracks = new Dictionary<ulong, Track>();

    private readonly List<ulong> staleKeys = new List<ulong>(8);

    /// <summary>
    /// ChangeTime records when LastPosition last changed, and LastSeen records when Predict last
    /// ran for the entity.
    /// </summary>
    private struct Track {
        public bool HasSample;
        public Vector3 LastPosition;
        public float ChangeTime;
        public float LastSeen;
    }

    /// <summary>
    /// Extrapolates from the moment the reported position last changed, capped at
    /// MaxExtrapolationSeconds. Example: position unchanged since 10.0, time now 10.1, velocity
    /// (2,0,0) gives X plus 0.2. At 10.3 the elapsed time is capped to 0.15, giving X plus 0.3.
    /// </summary>
    public Vector3 Predict(ulong entityId, Vector3 position, Vector3 velocity, float time) {
        tracks.TryGetValue(entityId, out var track);
        if (!track.HasSample || position != track.LastPosition) {
            track.HasSample = true;
            track.LastPosition = position;
            track.ChangeTime = time;
        }

        track.LastSeen = time;
        // Track is a struct that TryGetValue copies out, so it must be written back or the updates
        // are lost.
        tracks[entityId] = track;
        float elapsed = time - track.ChangeTime;
        if (elapsed > MaxExtrapolationSeconds)
            elapsed = MaxExtrapolationSeconds;
        // A new or just-changed position has zero elapsed time and is returned unchanged.
        if (elapsed <= 0f)
            return position;
        return position + velocity * elapsed;
    }

    /// <summary>
    /// Drops tracks that have not been passed to Predict for more than five seconds, measured on
    /// the same clock.
    /// </summary>
    public void Prune(float time) {
        if (tracks.Count == 0)
            return;
        staleKeys.Clear();
        foreach (KeyValuePair<ulong, Track> item in tracks) {
            if (time - item.Value.LastSeen > StaleSeconds)
                staleKeys.Add(item.Key);
        }

        for (int i = 0; i < staleKeys.Count; i++)
            tracks.Remove(staleKeys[i]);
    }

    public int TrackedCount => tracks.Count;
}

/*
 * Holds the overlay options as plain mutable state. Each private field carries its default through
 * its initializer, and each public property reads or writes that field directly, with no checks or
 * side effects. The empty constructor adds nothing, so a new instance starts with exactly the
 * initializer values. Fields without an initializer take their type's default, which is false, 0
 * or the Hotkey default. Callers handle all validation, since negative, zero or out-of-range
 * values are stored and returned unchanged.
 */
using CalroZo.Mapster;

namespace Mapster.Modding {
    internal class MapsterConfig {
        public MapsterConfig() {}
        /// <summary>
        /// None of the three hotkeys has an initializer, so each holds the Hotkey default until a
        /// caller assigns one.
        /// </summary>
        private Hotkey openMapHotkey;
        private Hotkey recordPathHotkey;
        private Hotkey pausePathHotkey;
        /// <summary>
        /// The world path toggle, the direction cue, the flow toggle and the effect index all start
        /// at false or 0.
        /// </summary>
        private bool drawPathInWorld;
        private int pathDirectionCue;
        private bool pathFlowEnabled;
        private int pathEffectIndex;
        /// <summary>
        /// Both scale factors start at 1f, the neutral value for a factor.
        /// </summary>
        private float pathLineScale = 1f;
        private float pathAlphaScale = 1f;
        /// <summary>
        /// Starts at 1 rather than the int default of 0, so a fresh instance does not hold style 0.
        /// </summary>
        private int pathStyle3D = 1;
        private float pathHeadingRotGate = 0.5f;
        private float pathHeadingTurnHold = 0.25f;
        private float pathTubeRadius = 0.15f;
        /// <summary>
        /// Unlike the drawing toggles, ghosting starts on (true) for both paths and traps.
        /// </summary>
        private bool pathGhostWhenOccluded = true;
        private float pathOutlineThickness = 1f;
        private float pathHeightOffset = 0.3f;
        /// <summary>
        /// Trap drawing and the through-walls outline both start false.
        /// </summary>
        private bool drawTrapsInWorld;
        private bool trapOutlineThroughWalls;
        private bool trapGhostWhenOccluded = true;
        private float trapOutlineThickness = 1f;
        /// <summary>
        /// Trap values are separate from the path values: trapAlphaScale starts at 0.9f while
        /// pathAlphaScale starts at 1f, and changing one leaves the other as it is.
        /// </summary>
        private float trapMaxDrawDistance = 60f;
        private float trapAlphaScale = 0.9f;
        private float trapMarkerSize = 0.55f;
        private float trapMarkerHeight = 1.6f;
        private float trapMarkerSpinRate = 0.715f;
        private float trapMarkerBob = 0.09f;
        /// <summary>
        /// Kept as a uint with no range check, so any 32-bit value is stored as given.
        /// </summary>
        private uint pathPulseColor = 16777215;
        private float pathPulseAlpha = 1f;
        private float pathTubeRingSpacing = 0.5f;
        /// <summary>
        /// Starts at 12, and because the setter has no check, 0 or a negative count would be stored
        /// unchanged.
        /// </summary>
        private int pathTubeSides = 12;

        public Hotkey OpenMapHotkey {
            get { return openMapHotkey; }
            set { openMapHotkey = value; }
        }
        public Hotkey RecordPathHotkey {
            get { return recordPathHotkey; }
            set { recordPathHotkey = value; }
        }
        public Hotkey PausePathHotkey {
            get { return pausePathHotkey; }
            set { pausePathHotkey = value; }
        }
        public bool DrawPathInWorld {
            get { return drawPathInWorld; }
            set { drawPathInWorld = value; }
        }
        /// <summary>
        /// Kept as a plain int; the setter does not limit it to any set of cue values.
        /// </summary>
        public int PathDirectionCue {
            get { return pathDirectionCue; }
            set { pathDirectionCue = value; }
        }
        public bool PathFlowEnabled {
            get { return pathFlowEnabled; }
            set { pathFlowEnabled = value; }
        }
        public int PathEffectIndex {
            get { return pathEffectIndex; }
            set { pathEffectIndex = value; }
        }
        public float PathLineScale {
            get { return pathLineScale; }
            set { pathLineScale = value; }
        }
        public float PathAlphaScale {
            get { return pathAlphaScale; }
            set { pathAlphaScale = value; }
        }
        /// <summary>
        /// The setter accepts any int, including 0, even though the default is 1.
        /// </summary>
        public int PathStyle3D {
            get { return pathStyle3D; }
            set { pathStyle3D = value; }
        }
        public float PathHeadingRotGate {
            get { return pathHeadingRotGate; }
            set { pathHeadingRotGate = value; }
        }
        public float PathHeadingTurnHold {
            get { return pathHeadingTurnHold; }
            set { pathHeadingTurnHold = value; }
        }
        public float PathTubeRadius {
            get { return pathTubeRadius; }
            set { pathTubeRadius = value; }
        }
        public bool PathGhostWhenOccluded {
            get { return pathGhostWhenOccluded; }
            set { pathGhostWhenOccluded = value; }
        }
        public float PathOutlineThickness {
            get { return pathOutlineThickness; }
            set { pathOutlineThickness = value; }
        }
        public float PathHeightOffset {
            get { return pathHeightOffset; }
            set { pathHeightOffset = value; }
        }
        public bool DrawTrapsInWorld {
            get { return drawTrapsInWorld; }
            set { drawTrapsInWorld = value; }
        }
        public bool TrapOutlineThroughWalls {
            get { return trapOutlineThroughWalls; }
            set { trapOutlineThroughWalls = value; }
        }
        public bool TrapGhostWhenOccluded {
            get { return trapGhostWhenOccluded; }
            set { trapGhostWhenOccluded = value; }
        }
        public float TrapOutlineThickness {
            get { return trapOutlineThickness; }
            set { trapOutlineThickness = value; }
        }
        /// <summary>
        /// No lower bound is enforced, so a negative or zero distance is kept as given.
        /// </summary>
        public float TrapMaxDrawDistance {
            get { return trapMaxDrawDistance; }
            set { trapMaxDrawDistance = value; }
        }
        public float TrapAlphaScale {
            get { return trapAlphaScale; }
            set { trapAlphaScale = value; }
        }
        public float TrapMarkerSize {
            get { return trapMarkerSize; }
            set { trapMarkerSize = value; }
        }
        public float TrapMarkerHeight {
            get { return trapMarkerHeight; }
            set { trapMarkerHeight = value; }
        }
        public float TrapMarkerSpinRate {
            get { return trapMarkerSpinRate; }
            set { trapMarkerSpinRate = value; }
        }
        public float TrapMarkerBob {
            get { return trapMarkerBob; }
            set { trapMarkerBob = value; }
        }
        public uint PathPulseColor {
            get { return pathPulseColor; }
            set { pathPulseColor = value; }
        }
        public float PathPulseAlpha {
            get { return pathPulseAlpha; }
            set { pathPulseAlpha = value; }
        }
        /// <summary>
        /// Accepts 0 or negative spacing unchanged, as the field has no guard.
        /// </summary>
        public float PathTubeRingSpacing {
            get { return pathTubeRingSpacing; }
            set { pathTubeRingSpacing = value; }
        }
        public int PathTubeSides {
            get { return pathTubeSides; }
            set { pathTubeSides = value; }
        }
    }
}

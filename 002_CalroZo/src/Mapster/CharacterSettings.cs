/*
 * Keeps one character's options for drawing the route, the party trail and traps in the 3D world,
 * and moves them between a JSON file, the PathLookSettings look and MapsterConfig. GetFilePath turns a
 * character name into a file path, Load and Save read and write that file with Newtonsoft.Json,
 * and FromSettings builds an instance from MapsterConfig values. GetPathLook and SetPathLook,
 * with their party-trail twins, copy one group of fields into or out of a PathLookSettings, and
 * SeedPartyTrailLook uses that pair once to start the trail with the route's look.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace Mapster
{
	/// <summary>
	/// Newtonsoft.Json reads and writes the public properties below, so property names are the JSON
	/// keys. A key missing from a file leaves that field at its initialiser, which is how a file
	/// without newer options still loads; renaming a property makes old files lose that value.
	/// </summary>
	internal sealed class CharacterSettings
	{
		private bool drawPathInWorld = false;

		/// <summary>
		/// Index into Overlays.All; any int may be stored, and only GetPathLook clamps it
		/// into range.
		/// </summary>
		private int pathEffectIndex = 0;

		private float pathLineScale = 1f;

		private float pathAlphaScale = 1f;

		private int pathStyle3D = 1;

		private float pathTubeRadius = 0.15f;

		private bool pathGhostWhenOccluded = true;

		private float pathOutlineThickness = 1f;

		private float pathHeightOffset = 0.3f;

		/// <summary>
		/// Stored as a uint; PathStore.ToVector turns it into PathLookSettings's colour type in
		/// GetPathLook, and SetPathLook converts it back.
		/// </summary>
		private uint pathPulseColor = 16777215u;

		private float pathPulseAlpha = 1f;

		private float pathTubeRingSpacing = 0.5f;

		private int pathTubeSides = 12;

		private int partyTrailMode = 0;

		private uint partyTrailColor = 3203248u;

		private float partyTrailDimAlpha = 0.35f;

		private bool partyTrailFadeEnabled = false;

		/// <summary>
		/// Clamped into PathEffects.Effects only by GetPartyTrailLook, like pathEffectIndex.
		/// </summary>
		private int partyTrailEffectIndex = 0;

		private int partyTrailDurationSec = 300;

		private uint partyTrailPulseColor = 16777215u;

		private float partyTrailPulseAlpha = 1f;

		private float partyTrailLineScale = 1f;

		private float partyTrailAlphaScale = 1f;

		private float partyTrailTubeRadius = 0.15f;

		private float partyTrailHeightOffset = 0.3f;

		private bool partyTrailGhostWhenOccluded = true;

		private float partyTrailOutlineThickness = 1f;

		/// <summary>
		/// Set once SeedPartyTrailLook has copied the route look onto the party trail; because it
		/// is saved with the rest, the copy is not repeated after a reload.
		/// </summary>
		private bool partyTrailLookSeeded = false;

		private bool drawTrapsInWorld = false;

		private bool trapOutlineThroughWalls = true;

		private float trapOutlineThickness = 1f;

		private float trapMaxDrawDistance = 60f;

		private float trapAlphaScale = 0.5f;

		private float trapMarkerSize = 0.6f;

		private float trapMarkerHeight = 1f;

		private float trapMarkerSpinRate = 0.64f;

		private float trapMarkerBob = 0.05f;

		private float trapMarkerSolidity = 0.4f;

		private float trapHullFaceAlpha = 0.05f;

		private bool drawExplorersInWorld = false;

		private bool drawJournalsInWorld = false;

		private bool trapGhostWhenOccluded = true;

		public bool DrawPathInWorld
		{
			get
			{
				return drawPathInWorld;
			}
			set
			{
				drawPathInWorld = value;
			}
		}

		public int PathEffectIndex
		{
			get
			{
				return pathEffectIndex;
			}
			set
			{
				pathEffectIndex = value;
			}
		}

		public float PathLineScale
		{
			get
			{
				return pathLineScale;
			}
			set
			{
				pathLineScale = value;
			}
		}

		public float PathAlphaScale
		{
			get
			{
				return pathAlphaScale;
			}
			set
			{
				pathAlphaScale = value;
			}
		}

		public int PathStyle3D
		{
			get
			{
				return pathStyle3D;
			}
			set
			{
				pathStyle3D = value;
			}
		}

		public float PathTubeRadius
		{
			get
			{
				return pathTubeRadius;
			}
			set
			{
				pathTubeRadius = value;
			}
		}

		public bool PathGhostWhenOccluded
		{
			get
			{
				return pathGhostWhenOccluded;
			}
			set
			{
				pathGhostWhenOccluded = value;
			}
		}

		public float PathOutlineThickness
		{
			get
			{
				return pathOutlineThickness;
			}
			set
			{
				pathOutlineThickness = value;
			}
		}

		public float PathHeightOffset
		{
			get
			{
				return pathHeightOffset;
			}
			set
			{
				pathHeightOffset = value;
			}
		}

		public uint PathPulseColor
		{
			get
			{
				return pathPulseColor;
			}
			set
			{
				pathPulseColor = value;
			}
		}

		public float PathPulseAlpha
		{
			get
			{
				return pathPulseAlpha;
			}
			set
			{
				pathPulseAlpha = value;
			}
		}

		public float PathTubeRingSpacing
		{
			get
			{
				return pathTubeRingSpacing;
			}
			set
			{
				pathTubeRingSpacing = value;
			}
		}

		public int PathTubeSides
		{
			get
			{
				return pathTubeSides;
			}
			set
			{
				pathTubeSides = value;
			}
		}

		public int PartyTrailMode
		{
			get
			{
				return partyTrailMode;
			}
			set
			{
				partyTrailMode = value;
			}
		}

		public uint PartyTrailColor
		{
			get
			{
				return partyTrailColor;
			}
			set
			{
				partyTrailColor = value;
			}
		}

		public float PartyTrailDimAlpha
		{
			get
			{
				return partyTrailDimAlpha;
			}
			set
			{
				partyTrailDimAlpha = value;
			}
		}

		public bool PartyTrailFadeEnabled
		{
			get
			{
				return partyTrailFadeEnabled;
			}
			set
			{
				partyTrailFadeEnabled = value;
			}
		}

		public int PartyTrailDurationSec
		{
			get
			{
				return partyTrailDurationSec;
			}
			set
			{
				partyTrailDurationSec = value;
			}
		}

		public int PartyTrailEffectIndex
		{
			get
			{
				return partyTrailEffectIndex;
			}
			set
			{
				partyTrailEffectIndex = value;
			}
		}

		public uint PartyTrailPulseColor
		{
			get
			{
				return partyTrailPulseColor;
			}
			set
			{
				partyTrailPulseColor = value;
			}
		}

		public float PartyTrailPulseAlpha
		{
			get
			{
				return partyTrailPulseAlpha;
			}
			set
			{
				partyTrailPulseAlpha = value;
			}
		}

		public float PartyTrailLineScale
		{
			get
			{
				return partyTrailLineScale;
			}
			set
			{
				partyTrailLineScale = value;
			}
		}

		public float PartyTrailAlphaScale
		{
			get
			{
				return partyTrailAlphaScale;
			}
			set
			{
				partyTrailAlphaScale = value;
			}
		}

		public float PartyTrailTubeRadius
		{
			get
			{
				return partyTrailTubeRadius;
			}
			set
			{
				partyTrailTubeRadius = value;
			}
		}

		public float PartyTrailHeightOffset
		{
			get
			{
				return partyTrailHeightOffset;
			}
			set
			{
				partyTrailHeightOffset = value;
			}
		}

		public bool PartyTrailGhostWhenOccluded
		{
			get
			{
				return partyTrailGhostWhenOccluded;
			}
			set
			{
				partyTrailGhostWhenOccluded = value;
			}
		}

		public float PartyTrailOutlineThickness
		{
			get
			{
				return partyTrailOutlineThickness;
			}
			set
			{
				partyTrailOutlineThickness = value;
			}
		}

		public bool PartyTrailLookSeeded
		{
			get
			{
				return partyTrailLookSeeded;
			}
			set
			{
				partyTrailLookSeeded = value;
			}
		}

		public bool DrawTrapsInWorld
		{
			get
			{
				return drawTrapsInWorld;
			}
			set
			{
				drawTrapsInWorld = value;
			}
		}

		public bool TrapOutlineThroughWalls
		{
			get
			{
				return trapOutlineThroughWalls;
			}
			set
			{
				trapOutlineThroughWalls = value;
			}
		}

		public bool TrapGhostWhenOccluded
		{
			get
			{
				return trapGhostWhenOccluded;
			}
			set
			{
				trapGhostWhenOccluded = value;
			}
		}

		public float TrapOutlineThickness
		{
			get
			{
				return trapOutlineThickness;
			}
			set
			{
				trapOutlineThickness = value;
			}
		}

		public float TrapMaxDrawDistance
		{
			get
			{
				return trapMaxDrawDistance;
			}
			set
			{
				trapMaxDrawDistance = value;
			}
		}

		public float TrapAlphaScale
		{
			get
			{
				return trapAlphaScale;
			}
			set
			{
				trapAlphaScale = value;
			}
		}

		public float TrapMarkerSize
		{
			get
			{
				return trapMarkerSize;
			}
			set
			{
				trapMarkerSize = value;
			}
		}

		public float TrapMarkerHeight
		{
			get
			{
				return trapMarkerHeight;
			}
			set
			{
				trapMarkerHeight = value;
			}
		}

		public float TrapMarkerSpinRate
		{
			get
			{
				return trapMarkerSpinRate;
			}
			set
			{
				trapMarkerSpinRate = value;
			}
		}

		public float TrapMarkerBob
		{
			get
			{
				return trapMarkerBob;
			}
			set
			{
				trapMarkerBob = value;
			}
		}

		public float TrapMarkerSolidity
		{
			get
			{
				return trapMarkerSolidity;
			}
			set
			{
				trapMarkerSolidity = value;
			}
		}

		public float TrapHullFaceAlpha
		{
			get
			{
				return trapHullFaceAlpha;
			}
			set
			{
				trapHullFaceAlpha = value;
			}
		}

		public bool DrawExplorersInWorld
		{
			get
			{
				return drawExplorersInWorld;
			}
			set
			{
				drawExplorersInWorld = value;
			}
		}

		public bool DrawJournalsInWorld
		{
			get
			{
				return drawJournalsInWorld;
			}
			set
			{
				drawJournalsInWorld = value;
			}
		}

		/// <summary>
		/// Example: directory "cfg" and name "Ann" give "cfg/Mapster.Ann.json", with Path.Combine
		/// using the platform separator; a null or empty name gives "Mapster.unknown.json". Only
		/// the name is sanitised, so directory must already be a valid path.
		/// </summary>
		public static string GetFilePath(string directory, string characterName)
		{
			return Path.Combine(directory, "Mapster." + SanitizeFileName(characterName) + ".json");
		}

		/// <summary>
		/// Replaces each character listed by Path.GetInvalidFileNameChars with '_' one for one, so
		/// the length is kept: "A/B" becomes "A_B". The list comes from the running platform, so
		/// the same name can map differently on different systems.
		/// </summary>
		private static string SanitizeFileName(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				return "unknown";
			}
			char[] invalidChars = Path.GetInvalidFileNameChars();
			char[] chars = name.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				if (Array.IndexOf(invalidChars, chars[i]) >= 0)
				{
					chars[i] = '_';
				}
			}
			return new string(chars);
		}

		/// <summary>
		/// Returns null both when no file exists and when reading or parsing throws, because the
		/// bare catch swallows every exception. It returns a fresh default instance only when the
		/// file parses to a null object, such as a JSON null literal, so callers must treat null as
		/// no usable file and pick their own fallback.
		/// </summary>
		public static CharacterSettings Load(string path)
		{
			try
			{
				if (File.Exists(path))
				{
					return JsonConvert.DeserializeObject<CharacterSettings>(File.ReadAllText(path)) ?? new CharacterSettings();
				}
			}
			catch
			{
			}
			return null;
		}

		/// <summary>
		/// Overwrites the whole file with indented JSON of every public property; nothing is
		/// caught, so IO errors reach the caller, and the target directory must already exist.
		/// </summary>
		public void Save(string path)
		{
			File.WriteAllText(path, JsonConvert.SerializeObject(this, Formatting.Indented));
		}

		/// <summary>
		/// The effect index is clamped: with four effects, a stored 7 becomes 3 and -2 becomes 0.
		/// PathEffects.Effects must hold at least one entry, because Math.Clamp throws when its
		/// maximum (Length - 1) is below its minimum. PathStyle3D, PathTubeRingSpacing and
		/// PathTubeSides are not part of the look.
		/// </summary>
		public PathLookSettings GetPathLook()
		{
			PathLookSettings result = new PathLookSettings();
			result.FlowEffect = Math.Clamp(PathEffectIndex, 0, Overlays.All.Length - 1);
			result.FlowColor = PathStore.ToVector(PathPulseColor);
			result.FlowAlpha = PathPulseAlpha;
			result.LineWidth = PathLineScale;
			result.LineAlpha = PathAlphaScale;
			result.TubeRadius = PathTubeRadius;
			result.Height = PathHeightOffset;
			result.WallOutline = PathGhostWhenOccluded;
			result.OutlineThickness = PathOutlineThickness;
			return result;
		}

		/// <summary>
		/// Inverse of GetPathLook. It writes the look back without clamping, so an out-of-range
		/// EffectIndex is stored as given and clamped again on the next read; route fields outside
		/// PathLookSettings are left unchanged.
		/// </summary>
		public void SetPathLook(PathLookSettings look)
		{
			PathEffectIndex = look.FlowEffect;
			PathPulseColor = PathStore.ToRgb(look.FlowColor);
			PathPulseAlpha = look.FlowAlpha;
			PathLineScale = look.LineWidth;
			PathAlphaScale = look.LineAlpha;
			PathTubeRadius = look.TubeRadius;
			PathHeightOffset = look.Height;
			PathGhostWhenOccluded = look.WallOutline;
			PathOutlineThickness = look.OutlineThickness;
		}

		/// <summary>
		/// Same mapping as GetPathLook over the PartyTrail fields; PartyTrailMode, PartyTrailColor,
		/// PartyTrailDimAlpha, PartyTrailFadeEnabled and PartyTrailDurationSec stay outside the
		/// look.
		/// </summary>
		public PathLookSettings GetPartyTrailLook()
		{
			PathLookSettings result = new PathLookSettings();
			result.FlowEffect = Math.Clamp(PartyTrailEffectIndex, 0, Overlays.All.Length - 1);
			result.FlowColor = PathStore.ToVector(PartyTrailPulseColor);
			result.FlowAlpha = PartyTrailPulseAlpha;
			result.LineWidth = PartyTrailLineScale;
			result.LineAlpha = PartyTrailAlphaScale;
			result.TubeRadius = PartyTrailTubeRadius;
			result.Height = PartyTrailHeightOffset;
			result.WallOutline = PartyTrailGhostWhenOccluded;
			result.OutlineThickness = PartyTrailOutlineThickness;
			return result;
		}

		/// <summary>
		/// Writes every PathLookSettings member to the matching PartyTrail property, unclamped, and leaves
		/// the other party trail options as they are.
		/// </summary>
		public void SetPartyTrailLook(PathLookSettings look)
		{
			PartyTrailEffectIndex = look.FlowEffect;
			PartyTrailPulseColor = PathStore.ToRgb(look.FlowColor);
			PartyTrailPulseAlpha = look.FlowAlpha;
			PartyTrailLineScale = look.LineWidth;
			PartyTrailAlphaScale = look.LineAlpha;
			PartyTrailTubeRadius = look.TubeRadius;
			PartyTrailHeightOffset = look.Height;
			PartyTrailGhostWhenOccluded = look.WallOutline;
			PartyTrailOutlineThickness = look.OutlineThickness;
		}

		/// <summary>
		/// Copies the current route look onto the party trail the first time it runs, then sets the
		/// flag. It returns true only for that call, so the caller knows the settings changed;
		/// later calls return false and leave the trail look as it is. The copy passes through
		/// GetPathLook, so the trail receives an already clamped effect index.
		/// </summary>
		/// <summary>
		/// Brings loaded or newly made settings to a usable state: the party trail starts with the
		/// route's look once.
		/// </summary>
		public void Normalize()
		{
			SeedPartyTrailLook();
		}

		public bool SeedPartyTrailLook()
		{
			if (PartyTrailLookSeeded)
			{
				return false;
			}
			SetPartyTrailLook(GetPathLook());
			PartyTrailLookSeeded = true;
			return true;
		}

		/// <summary>
		/// Copies only the route and trap options from MapsterConfig. Every party trail option,
		/// TrapMarkerSolidity, TrapHullFaceAlpha, DrawExplorersInWorld and DrawJournalsInWorld keep
		/// their initialisers. PartyTrailLookSeeded stays false, so a later SeedPartyTrailLook will
		/// copy the route look over.
		/// </summary>
		public static CharacterSettings FromSettings(MapsterConfig settings)
		{
			return new CharacterSettings
			{
				DrawPathInWorld = settings.DrawPathInWorld,
				PathEffectIndex = settings.PathEffectIndex,
				PathLineScale = settings.PathLineScale,
				PathAlphaScale = settings.PathAlphaScale,
				PathStyle3D = settings.PathStyle3D,
				PathTubeRadius = settings.PathTubeRadius,
				PathGhostWhenOccluded = settings.PathGhostWhenOccluded,
				PathOutlineThickness = settings.PathOutlineThickness,
				PathHeightOffset = settings.PathHeightOffset,
				PathPulseColor = settings.PathPulseColor,
				PathPulseAlpha = settings.PathPulseAlpha,
				PathTubeRingSpacing = settings.PathTubeRingSpacing,
				PathTubeSides = settings.PathTubeSides,
				DrawTrapsInWorld = settings.DrawTrapsInWorld,
				TrapOutlineThroughWalls = settings.TrapOutlineThroughWalls,
				TrapGhostWhenOccluded = settings.TrapGhostWhenOccluded,
				TrapOutlineThickness = settings.TrapOutlineThickness,
				TrapMaxDrawDistance = settings.TrapMaxDrawDistance,
				TrapAlphaScale = settings.TrapAlphaScale,
				TrapMarkerSize = settings.TrapMarkerSize,
				TrapMarkerHeight = settings.TrapMarkerHeight,
				TrapMarkerSpinRate = settings.TrapMarkerSpinRate,
				TrapMarkerBob = settings.TrapMarkerBob
			};
		}
	}
}

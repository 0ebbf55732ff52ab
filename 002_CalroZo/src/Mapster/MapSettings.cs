/*
 * Holds the map overlay's display options as a plain set of properties with no logic of its own.
 * Each property reads and writes one private field, and the field initialisers are the defaults a
 * new instance starts with. Nothing checks ranges, so any zoom, distance, opacity or colour value
 * is stored as given.
 */
using System.Collections.Generic;

namespace Mapster
{
	internal class MapSettings
	{
		/// <summary>
		/// Equal to pathColor's initialiser; if either is changed alone, the constant no longer
		/// matches the default a new instance gets.
		/// </summary>
		public const uint DefaultPathColor = 16728284u;

		/// <summary>
		/// All options are nullable, so code reading them must handle null even though every field
		/// starts with a value; nothing here puts a default back when null is assigned.
		/// </summary>
		private float? zoom = 1f;

		public float? Zoom
		{
			get
			{
				return zoom;
			}
			set
			{
				zoom = value;
			}
		}

		private bool? showLabels = false;

		public bool? ShowLabels
		{
			get
			{
				return showLabels;
			}
			set
			{
				showLabels = value;
			}
		}

		private bool? showHighMonsterLabels = true;

		public bool? ShowHighMonsterLabels
		{
			get
			{
				return showHighMonsterLabels;
			}
			set
			{
				showHighMonsterLabels = value;
			}
		}

		private bool? showNPCs = true;

		public bool? ShowNPCs
		{
			get
			{
				return showNPCs;
			}
			set
			{
				showNPCs = value;
			}
		}

		private bool? showMapNotes = true;

		public bool? ShowMapNotes
		{
			get
			{
				return showMapNotes;
			}
			set
			{
				showMapNotes = value;
			}
		}

		private bool? showMonsters = true;

		public bool? ShowMonsters
		{
			get
			{
				return showMonsters;
			}
			set
			{
				showMonsters = value;
			}
		}

		private bool? showOtherObjects = true;

		public bool? ShowOtherObjects
		{
			get
			{
				return showOtherObjects;
			}
			set
			{
				showOtherObjects = value;
			}
		}

		private bool? showBreakables = false;

		public bool? ShowBreakables
		{
			get
			{
				return showBreakables;
			}
			set
			{
				showBreakables = value;
			}
		}

		private bool? showSpoilers = false;

		public bool? ShowSpoilers
		{
			get
			{
				return showSpoilers;
			}
			set
			{
				showSpoilers = value;
			}
		}

		private bool? alwaysOnTop = true;

		public bool? AlwaysOnTop
		{
			get
			{
				return alwaysOnTop;
			}
			set
			{
				alwaysOnTop = value;
			}
		}

		/// <summary>
		/// The setter swaps the list reference without copying, so a caller that assigns a list
		/// shares it with this object, and null may be stored.
		/// </summary>
		private List<uint> customizations = new List<uint>();

		public List<uint> Customizations
		{
			get
			{
				return customizations;
			}
			set
			{
				customizations = value;
			}
		}

		private bool? transparencyEnabled = false;

		public bool? TransparencyEnabled
		{
			get
			{
				return transparencyEnabled;
			}
			set
			{
				transparencyEnabled = value;
			}
		}

		/// <summary>
		/// TransparencyDistance and TransparencyMinOpacity are plain numbers with no range or unit
		/// enforced here; 30 and 15 are only their starting values.
		/// </summary>
		private float? transparencyDistance = 30f;

		public float? TransparencyDistance
		{
			get
			{
				return transparencyDistance;
			}
			set
			{
				transparencyDistance = value;
			}
		}

		private float? transparencyMinOpacity = 15f;

		public float? TransparencyMinOpacity
		{
			get
			{
				return transparencyMinOpacity;
			}
			set
			{
				transparencyMinOpacity = value;
			}
		}

		private uint? pathColor = 16728284u;

		public uint? PathColor
		{
			get
			{
				return pathColor;
			}
			set
			{
				pathColor = value;
			}
		}

		private bool? allowPathsInTown = false;

		public bool? AllowPathsInTown
		{
			get
			{
				return allowPathsInTown;
			}
			set
			{
				allowPathsInTown = value;
			}
		}

		private bool? mapAlwaysOnTop = false;

		public bool? MapAlwaysOnTop
		{
			get
			{
				return mapAlwaysOnTop;
			}
			set
			{
				mapAlwaysOnTop = value;
			}
		}

		private bool? enableCrowdsourceData = true;

		public bool? EnableCrowdsourceData
		{
			get
			{
				return enableCrowdsourceData;
			}
			set
			{
				enableCrowdsourceData = value;
			}
		}

		private bool? chineseCrowdsourceNames = false;

		public bool? ChineseCrowdsourceNames
		{
			get
			{
				return chineseCrowdsourceNames;
			}
			set
			{
				chineseCrowdsourceNames = value;
			}
		}
	
		/// <summary>
		/// Address of the crowdsource data service; null uses the built-in one.
		/// </summary>
		private string crowdsourceUrl;

		public string CrowdsourceUrl
		{
			get
			{
				return crowdsourceUrl;
			}
			set
			{
				crowdsourceUrl = value;
			}
		}
}
}

/*
 * The values the clients on one computer share: the fixed-size follower beacon written into the
 * "AAF.FollowerState" array (status, vitals and a 10 x 10 hotbar snapshot), the hotbar icon sets
 * sent as JSON through each client's "AAF.FollowerStateData-{key}" object, the follow-state and
 * mode enums, the world ring structs, the virtual-key codes used by hotkey bindings and the
 * resource class for the hireling-bar images.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Reflection;
using System.Runtime.InteropServices;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo.Enums;

namespace AutoFollow
{
    /// <summary>Stopped is 0: any other value counts as following in FollowerStateMmf.</summary>
    public enum FollowState : uint
    {
        Stopped = 0,
        Following = 1,
        Paused = 2
    }

    /// <summary>
    /// Written by every client about itself once per state refresh; readers drop beacons older than
    /// ten seconds. Blittable, so that it can sit in a shared array.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    internal struct FollowerBeacon
    {
        private ulong id;
        private ulong leaderId;
        private long timeTicks;
        private FollowState state;
        private FollowMode mode;
        [MarshalAs(UnmanagedType.U1)] private bool valid;
        [MarshalAs(UnmanagedType.U1)] private bool stuck;
        [MarshalAs(UnmanagedType.U1)] private bool attacking;
        private int hitPoints;
        private int maxHitPoints;
        private int tempHitPoints;
        private int spellPoints;
        private int maxSpellPoints;
        private LifeState lifeState;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] private string name;
        public HotbarSnapshot Hotbar;

        public readonly ulong Id() => id;
        public readonly ulong LeaderId() => leaderId;
        public readonly DateTime Time() => new DateTime(timeTicks, DateTimeKind.Utc);
        public readonly FollowState State() => state;
        public readonly FollowMode Mode() => mode;
        /// <summary>True only for a following client, which publishes its full status.</summary>
        public readonly bool IsValid() => valid;
        public readonly bool IsStuck() => stuck;
        public readonly bool IsAttacking() => attacking;
        public readonly int HitPoints() => hitPoints;
        public readonly int MaxHitPoints() => maxHitPoints;
        public readonly int TempHitPoints() => tempHitPoints;
        public readonly int SpellPoints() => spellPoints;
        public readonly int MaxSpellPoints() => maxSpellPoints;
        public readonly LifeState LifeState() => lifeState;
        public readonly string Name() => name;

        public void SetId(ulong value) => id = value;
        public void SetLeaderId(ulong value) => leaderId = value;
        public void SetTime(DateTime value) => timeTicks = value.ToUniversalTime().Ticks;
        public void SetState(FollowState value) => state = value;
        public void SetMode(FollowMode value) => mode = value;
        public void SetValid(bool value) => valid = value;
        public void SetStuck(bool value) => stuck = value;
        public void SetAttacking(bool value) => attacking = value;
        public void SetHitPoints(int value) => hitPoints = value;
        public void SetMaxHitPoints(int value) => maxHitPoints = value;
        public void SetTempHitPoints(int value) => tempHitPoints = value;
        public void SetSpellPoints(int value) => spellPoints = value;
        public void SetMaxSpellPoints(int value) => maxSpellPoints = value;
        public void SetLifeState(LifeState value) => lifeState = value;
        public void SetName(string value) => name = value;
    }

    /// <summary>Ten bars of ten slots; a default value has no arrays until a bar is indexed.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct HotbarSnapshot
    {
        public const int Size = 10;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Size)]
        private HotbarBarState[] bars;

        public ref HotbarBarState this[int bar]
        {
            get
            {
                if (bars == null)
                {
                    bars = new HotbarBarState[Size];
                    for (int i = 0; i < Size; i++)
                        bars[i].Slots = new HotbarSlotState[Size];
                }
                return ref bars[bar];
            }
        }

        public readonly bool IsEmpty => bars == null;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct HotbarBarState
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = HotbarSnapshot.Size)]
        public HotbarSlotState[] Slots;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct HotbarSlotState
    {
        private long cooldownEndTicks;
        public int Quantity;
        public int Charges;
        public int MaxCharges;
        public float CooldownDuration;
        [MarshalAs(UnmanagedType.U1)] public bool Available;
        [MarshalAs(UnmanagedType.U1)] public bool Toggled;

        public DateTime CooldownEnd
        {
            readonly get => new DateTime(cooldownEndTicks, DateTimeKind.Utc);
            set => cooldownEndTicks = value.Ticks;
        }
    }

    /// <summary>One client's hotbar icons, keyed by bar then slot (both 0-based).</summary>
    public class HotbarIconSet
    {
        public ulong CharacterId { get; set; }
        public Dictionary<int, HotbarIcons> Bars { get; set; }
    }

    public class HotbarIcons
    {
        public Dictionary<int, HotbarIcon> Slots { get; set; }
    }

    public class HotbarIcon
    {
        public byte[] Png { get; set; }
        public string Name { get; set; }
    }

    /// <summary>Windows virtual-key codes, as the host reports them in HotKeyEventArgs.Key.</summary>
    public enum Keys
    {
        None = 0, Back = 8, Tab = 9, Return = 13, ShiftKey = 16, ControlKey = 17, Menu = 18, Pause = 19, CapsLock = 20,
        Escape = 27, Space = 32, PageUp = 33, PageDown = 34, End = 35, Home = 36, Left = 37, Up = 38, Right = 39, Down = 40,
        Insert = 45, Delete = 46,
        D0 = 48, D1, D2, D3, D4, D5, D6, D7, D8, D9,
        A = 65, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        NumPad0 = 96, NumPad1, NumPad2, NumPad3, NumPad4, NumPad5, NumPad6, NumPad7, NumPad8, NumPad9,
        Multiply = 106, Add, Separator, Subtract, Decimal, Divide,
        F1 = 112, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        LShiftKey = 160, RShiftKey, LControlKey, RControlKey, LMenu, RMenu,
        OemSemicolon = 186, Oemplus, Oemcomma, OemMinus, OemPeriod, OemQuestion, Oemtilde,
        OemOpenBrackets = 219, OemPipe, OemCloseBrackets, OemQuotes
    }

    /// <summary>UI windows whose clicks the leader looks at.</summary>
    internal enum UIElementID : uint
    {
        ShortcutsBar = 0x10000CDD
    }

    /// <summary>How a follower moves after its leader; only direct following exists.</summary>
    public enum FollowMode : uint
    {
        롄렵 = 0
    }

    /// <summary>Something to ring: entity id, colour and ring style.</summary>
    internal struct RingTarget
    {
        public ulong EntityId;
        public Vector3 Color;
        public AutoFollow.RingStyle Style;
    }

    /// <summary>One ring for RingMeshBuilder: world position, colour, alpha, style and the time for the pulse.</summary>
    internal struct RingRequest
    {
        public Vector3 Position;
        public Vector3 Color;
        public float Alpha;
        public AutoFollow.RingStyle Style;
        public float Time;
    }

    /// <summary>
    /// The hireling-bar images. Each accessor returns the embedded image named by its own key, or
    /// null when it is absent.
    /// </summary>
    internal static class HirelingBarImages
    {
        private static System.Drawing.Bitmap Get(string key)
        {
            using Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream($"AutoFollow.images.{key}.png");
            return stream == null ? null : new System.Drawing.Bitmap(stream);
        }

        public static System.Drawing.Bitmap 렢() => Get(nameof(렢));
        public static System.Drawing.Bitmap 렼() => Get(nameof(렼));
        public static System.Drawing.Bitmap 롭() => Get(nameof(롭));
        public static System.Drawing.Bitmap 련() => Get(nameof(련));
        public static System.Drawing.Bitmap 렁() => Get(nameof(렁));
        public static System.Drawing.Bitmap 렭() => Get(nameof(렭));
        public static System.Drawing.Bitmap 롑() => Get(nameof(롑));
        public static System.Drawing.Bitmap 롥() => Get(nameof(롥));
        public static System.Drawing.Bitmap 롩() => Get(nameof(롩));
        public static System.Drawing.Bitmap 렠() => Get(nameof(렠));
        public static System.Drawing.Bitmap 렛() => Get(nameof(렛));
        public static System.Drawing.Bitmap 롸() => Get(nameof(롸));
        public static System.Drawing.Bitmap 렲() => Get(nameof(렲));
        public static System.Drawing.Bitmap 렄() => Get(nameof(렄));
        public static System.Drawing.Bitmap 렬() => Get(nameof(렬));
        public static System.Drawing.Bitmap 렻() => Get(nameof(렻));
        public static System.Drawing.Bitmap 럿() => Get(nameof(럿));
    }
}

/*
 * Input between the client's window and the game side. Window messages the bridge passes on
 * (NativeProvider.OnWindowMessage) go to 좸, which keeps the modifier keys and raises the plugins'
 * KeyDown and KeyUp, and, for the mouse, to 죓, which hands them to the host's input listeners (the
 * hotbar handler) with the UI element under the pointer. The other way, what a plugin sends to the
 * game (a UI event, a mouse event in the game view, a key) is built into a 죛.죓 and queued on
 * NativeProvider's UI queue, which the bridge drains with GetInput. The UI windows are looked up in
 * the client's memory (DdoClient.Memory).
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Windows;
using FenraVex.Ddo.Game;
using FenraVex.Shortcuts;

namespace 죛
{
    /// <summary>What a 죓 asks of the game: a mouse event on a UI element, one in the game view, or a key.</summary>
    internal enum UiInputKind : uint
    {
        Element,
        Mouse,
        Key,
    }

    /// <summary>One input the game side takes from GetInput; the fields its kind does not use are zero.</summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct 죓
    {
        public UiInputKind Kind;
        public uint ElementId;
        public uint ControlId;
        public MouseEventType EventType;
        public short X;
        public short Y;
        public int WheelDistance;
        /// <summary>Control 1, Shift 2, Alt 4, Win 8.</summary>
        public uint Modifiers;
        public int Key;
        public uint ScanCode;
        /// <summary>1 when the key is pressed (KeyDown) and when it is released (KeyUp).</summary>
        public uint KeyDown;
        public uint KeyUp;

        public static uint ModifiersOf(ControlKeyArgs keys) =>
            keys == null ? 0u : (keys.Control ? 1u : 0u) | (keys.Shift ? 2u : 0u) | (keys.Alt ? 4u : 0u) | (keys.Win ? 8u : 0u);
    }
}

namespace 줅
{
    /// <summary>A UI element in the client's memory: its record and whether it shows.</summary>
    internal readonly unsafe struct 좫
    {
        private readonly global::죭.좙* record;

        public 좫(global::죭.좙* record)
        {
            this.record = record;
        }

        public global::죭.좙 줅() => *record;

        public bool 죗() => (record->dsw & 2u) != 0u;
    }

    /// <summary>UI input to and from the game, and the lookup of its UI windows and elements.</summary>
    internal static class 죓
    {
        private const uint WmLButtonDown = 513u;
        private const uint WmLButtonUp = 514u;

        private static readonly object sync = new();

        private static readonly List<IInputsListener> listeners = new();

        /// <summary>Adds an input listener (the hooks, 죯, install them).</summary>
        public static void Add(IInputsListener listener)
        {
            lock (sync)
                listeners.Add(listener);
        }

        public static void Clear()
        {
            lock (sync)
                listeners.Clear();
        }

        /// <summary>
        /// A mouse message on the client's window (lParam's point in hook.pt). Every listener that
        /// takes input globally gets the low-level update; for a button, each listener also gets the
        /// UI element under the pointer, with the point relative to the element.
        /// </summary>
        public static void 줅(uint message, int keys, MSLLHOOKSTRUCT_INPROC hook)
        {
            IInputsListener[] current;
            lock (sync)
                current = listeners.ToArray();
            foreach (IInputsListener listener in current)
            {
                if (listener.InputsIsGlobal)
                    listener.InputsUpdated(hook);
            }

            if (message != WmLButtonDown && message != WmLButtonUp)
                return;

            foreach (uint elementId in Enum.GetValues(typeof(UIElementID)))
            {
                global::죭.좙? window = 죛(elementId);
                if (!window.HasValue || (window.Value.dsw & 2u) == 0u)
                    continue;
                RECT rect = window.Value.dsy;
                if (hook.pt.X < rect.Left || hook.pt.X >= rect.Right || hook.pt.Y < rect.Top || hook.pt.Y >= rect.Bottom)
                    continue;
                UiElementChange element = new UiElementChange
                {
                    nAssetId = elementId,
                    nPositionX = rect.Left,
                    nPositionY = rect.Top,
                    nWidth = rect.Right - rect.Left,
                    nHeight = rect.Bottom - rect.Top,
                };
                POINT point = new POINT(hook.pt.X - rect.Left, hook.pt.Y - rect.Top);
                foreach (IInputsListener listener in current)
                    listener.InputsUpdated(ref element, message, point);
            }
        }

        /// <summary>A mouse event in the game view, at its point.</summary>
        public static void 줅(MouseEvent mouseEvent)
        {
            NativeProvider.QueueUiEvent(new global::죛.죓
            {
                Kind = global::죛.UiInputKind.Mouse,
                EventType = mouseEvent.EventType,
                X = mouseEvent.X,
                Y = mouseEvent.Y,
                WheelDistance = mouseEvent.WheelDistance,
                Modifiers = global::죛.죓.ModifiersOf(mouseEvent.ControlKeys),
            });
        }

        /// <summary>A key for the game, pressed and or released as the arguments say.</summary>
        public static void 줅(HotKeyEventArgs hotKey)
        {
            NativeProvider.QueueUiEvent(new global::죛.죓
            {
                Kind = global::죛.UiInputKind.Key,
                Key = hotKey.Key,
                ScanCode = hotKey.DirectInputKey,
                Modifiers = global::죛.죓.ModifiersOf(hotKey),
                KeyDown = hotKey.KeyDown ? 1u : 0u,
                KeyUp = hotKey.KeyUp ? 1u : 0u,
            });
        }

        /// <summary>A mouse event on a UI element; control 0 is the window itself.</summary>
        public static void 줅(uint elementId, uint controlId, MouseEvent mouseEvent)
        {
            NativeProvider.QueueUiEvent(new global::죛.죓
            {
                Kind = global::죛.UiInputKind.Element,
                ElementId = elementId,
                ControlId = controlId,
                EventType = mouseEvent.EventType,
                X = mouseEvent.X,
                Y = mouseEvent.Y,
                WheelDistance = mouseEvent.WheelDistance,
                Modifiers = global::죛.죓.ModifiersOf(mouseEvent.ControlKeys),
            });
        }

        /// <summary>The UI window with the element id, from the client's memory; null when it has none.</summary>
        public static global::죭.좙? 죛(uint elementId) => DdoClient.Memory?.ReadUiWindow(elementId);

        /// <summary>The window's elements with the id; no file holds how the client keeps them, so none are found.</summary>
        public static IEnumerable<좫> 죗(global::죭.좙 window, uint elementId) => Array.Empty<좫>();

        /// <summary>The window's first element with the id; null when it has none.</summary>
        public static 좫? 줅(global::죭.좙 window, uint controlId)
        {
            foreach (좫 element in 죗(window, controlId))
                return element;
            return null;
        }

        /// <summary>Whether the window shows.</summary>
        public static bool? 줅(global::죭.좙 window) => (window.dsw & 2u) != 0u;
    }

    /// <summary>
    /// The client's window messages other than the mouse path: the modifier keys held, and the keys
    /// that go down or up, raised to the plugins as KeyDown and KeyUp.
    /// </summary>
    internal static class 좸
    {
        private const uint WmKillFocus = 8u;
        private const uint WmKeyDown = 256u;
        private const uint WmKeyUp = 257u;
        private const uint WmSysKeyDown = 260u;
        private const uint WmSysKeyUp = 261u;
        private const ulong VkShift = 16ul;
        private const ulong VkControl = 17ul;
        private const ulong VkMenu = 18ul;

        private static volatile bool shift;
        private static volatile bool control;
        private static volatile bool alt;

        /// <summary>Every message first: a modifier key going down or up is remembered; losing the focus releases them all.</summary>
        public static void 줅(uint message, ulong wParam)
        {
            if (message == WmKillFocus)
            {
                shift = control = alt = false;
                return;
            }
            bool down = message == WmKeyDown || message == WmSysKeyDown;
            if (!down && message != WmKeyUp && message != WmSysKeyUp)
                return;
            if (wParam == VkShift)
                shift = down;
            else if (wParam == VkControl)
                control = down;
            else if (wParam == VkMenu)
                alt = down;
        }

        /// <summary>A key going down raises KeyDown, one coming up KeyUp, with the modifiers held.</summary>
        public static void 줅(uint message, ulong wParam, long lParam)
        {
            bool down = message == WmKeyDown || message == WmSysKeyDown;
            if (!down && message != WmKeyUp && message != WmSysKeyUp)
                return;
            HotKeyEventArgs args = HotKeyEventArgs.FromKeys((int)wParam, control, shift, alt, false, !down, down);
            if (down)
                EventHub.줅(args);
            else
                EventHub.죗(args);
        }
    }
}

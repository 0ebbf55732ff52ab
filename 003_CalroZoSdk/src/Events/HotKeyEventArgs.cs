using System;
using System.Runtime.InteropServices;

namespace CalroZo.Sdk.Events
{
    /// <summary>
    /// Represents a hot key event.
    /// </summary>
    public class HotKeyEventArgs : ControlKeyArgs, ICloneable
    {
        /// <summary>
        /// MAPVK_VK_TO_VSC is the mode used to turn a virtual-key code into a scan code.
        /// </summary>
        const uint MAPVK_VK_TO_VSC = 0x0;
        const uint MAPVK_VSC_TO_VK = 0x1;
        readonly int key;
        readonly uint directInputKey;

        [DllImport("user32.dll", EntryPoint = "MapVirtualKey", CharSet = CharSet.Unicode, SetLastError = true, CallingConvention = CallingConvention.StdCall, ThrowOnUnmappableChar = false)]
        static extern uint MapVirtualKeyNative(uint uCode, uint uMapType);

        // user32 exists only on Windows; elsewhere the common keys come from the scan-code table.
        static uint MapVirtualKey(uint uCode, uint uMapType) => OperatingSystem.IsWindows() ? MapVirtualKeyNative(uCode, uMapType) : ScanCodes.Map(uCode, uMapType);

        /// <summary>
        /// Create HotKeyEventArgs from the D3D scan code, as provided by the CTRLKEYOVERRIDE message.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public static HotKeyEventArgs FromKeys(int key)
        {
            // This overload treats the key as a scan code and reports win as true with both
            // key-up and key-down set.
            var vk = MapVirtualKey((uint)key, MAPVK_VSC_TO_VK);
            return new HotKeyEventArgs((int)vk, (uint)key, control: false, shift: false, alt: false, win: true, keyUp: true, keyDown: true);
        }

        /// <summary>
        /// Create HotKeyEventArgs from the WM_KEYDOWN message.
        /// </summary>
        /// <param name="key">The WM_KEYDOWN key code.</param>
        /// <param name="control">Whether control is pressed.</param>
        /// <param name="shift">Whether shift is pressed.</param>
        /// <param name="alt">Whether alt is pressed.</param>
        /// <returns></returns>
        public static HotKeyEventArgs FromKeys(int key, bool control = false, bool shift = false, bool alt = false)
        {
            // When named arguments leave the call ambiguous between the optional-parameter
            // overloads, overload resolution picks whichever has the fewest extra parameters.
            var dikey = MapVirtualKey((uint)key, MAPVK_VK_TO_VSC);
            return new HotKeyEventArgs(key, dikey, control, shift, alt, win: false, keyUp: true, keyDown: true);
        }

        /// <summary>
        /// Create HotKeyEventArgs from the WM_KEYDOWN or WM_KEYUP message.
        /// </summary>
        /// <param name="key">The WM_KEYDOWN or WM_KEYUP key code.</param>
        /// <param name="control">Whether control is pressed.</param>
        /// <param name="shift">Whether shift is pressed.</param>
        /// <param name="alt">Whether alt is pressed.</param>
        /// <param name="keyUp">true if the hot key is assigned to the WM_KEYUP message instead of WM_KEYDOWN.</param>
        /// <param name="keyDown">true if the hot key is assigned to the WM_KEYDOWN message instead of WM_KEYUP.</param>
        /// <returns></returns>
        public static HotKeyEventArgs FromKeys(int key, bool control = false, bool shift = false, bool alt = false, bool keyUp = true, bool keyDown = true)
        {
            // Win is always false for this overload.
            var dikey = MapVirtualKey((uint)key, MAPVK_VK_TO_VSC);
            return new HotKeyEventArgs(key, dikey, control, shift, alt, win: false, keyUp, keyDown);
        }

        /// <summary>
        /// Create HotKeyEventArgs from the WM_KEYDOWN or WM_KEYUP message.
        /// </summary>
        /// <param name="key">The WM_KEYDOWN or WM_KEYUP key code.</param>
        /// <param name="control">Whether control is pressed.</param>
        /// <param name="shift">Whether shift is pressed.</param>
        /// <param name="alt">Whether alt is pressed.</param>
        /// <param name="win">Whether win (windows) is pressed.</param>
        /// <param name="keyUp">true if the hot key is assigned to the WM_KEYUP message instead of WM_KEYDOWN.</param>
        /// <param name="keyDown">true if the hot key is assigned to the WM_KEYDOWN message instead of WM_KEYUP.</param>
        /// <returns></returns>
        public static HotKeyEventArgs FromKeys(int key, bool control = false, bool shift = false, bool alt = false, bool win = false, bool keyUp = true, bool keyDown = true)
        {
            var dikey = MapVirtualKey((uint)key, MAPVK_VK_TO_VSC);
            return new HotKeyEventArgs(key, dikey, control, shift, alt, win, keyUp, keyDown);
        }

        private bool keyUpOverride = true;
        private bool keyDownOverride = true;

        /// <summary>
        /// The scan code is supplied by the caller rather than looked up, so it can disagree with
        /// key.
        /// </summary>
        internal HotKeyEventArgs(int key, uint directInputKey,
            bool control = false,
            bool shift = false,
            bool alt = false,
            bool win = false,
            bool keyUp = true,
            bool keyDown = true) : base(control, shift, alt, win)
        {
            this.key = key;
            this.directInputKey = directInputKey;
            // These go through the setters, which write keyUpOverride and keyDownOverride, so the
            // field defaults above only apply to instances that skip this constructor.
            KeyUp = keyUp;
            KeyDown = keyDown;
        }
        /// <summary>
        /// The windows VM_KEYUP/VM_KEYDOWN key.
        /// </summary>
        public int Key
        {
            get => key;
        }
        /// <summary>
        /// The scan code of the key.
        /// </summary>
        public uint DirectInputKey
        {
            get => directInputKey;
        }
        /// <summary>
        /// True to override key up event.
        /// </summary>
        public bool KeyUp
        {
            get => keyUpOverride;
            set => keyUpOverride = value;
        }
        /// <summary>
        /// True to override key down event.
        /// </summary>
        public bool KeyDown
        {
            get => keyDownOverride;
            set => keyDownOverride = value;
        }

        /// <inheritdoc />
        public new object Clone()
        {
            // Hides the base Clone with new, so a call made through a ControlKeyArgs reference
            // runs the base version and loses Key, DirectInputKey, KeyUp and KeyDown.
            return new HotKeyEventArgs(Key, DirectInputKey, Control, Shift, Alt, Win, KeyUp, KeyDown);
        }
    }
}

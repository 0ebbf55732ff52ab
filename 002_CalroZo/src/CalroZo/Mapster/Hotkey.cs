/*
 * Holds one key combination. It is captured from a HotKeyEventArgs, stored as JSON under
 * one-letter names, compared against later key events, and turned into a readable label. ToString
 * gets the key's name from StringFromKeyCode and then puts the modifier prefixes in front.
 */
using Newtonsoft.Json;
using CalroZo.Sdk.Events;

namespace CalroZo.Mapster {
    class Hotkey {
        /// <summary>
        /// Newtonsoft.Json uses this constructor to create the object before it fills the
        /// properties.
        /// </summary>
        public Hotkey() {
        }

        public Hotkey(HotKeyEventArgs args) {
            Key = args.Key;
            Ctrl = args.Control;
            Shift = args.Shift;
            Alt = args.Alt;
            Win = args.Win;
        }

        /// <summary>
        /// The one-letter JSON names are the keys used in stored settings, so renaming them would
        /// stop saved hotkeys from loading.
        /// </summary>
        [JsonProperty("k")] public int Key { get; set; } = 0;
        [JsonProperty("a")] public bool Alt { get; set; } = false;
        [JsonProperty("c")] public bool Ctrl { get; set; } = false;
        [JsonProperty("s")] public bool Shift { get; set; } = false;
        [JsonProperty("w")] public bool Win { get; set; } = false;

        /// <summary>
        /// All five values must be equal, so a Ctrl+K hotkey does not fire for Ctrl+Shift+K.
        /// </summary>
        public bool IsKeyMatch(HotKeyEventArgs args) => args.Control == Ctrl && args.Alt == Alt && args.Shift == Shift && args.Win == Win && args.Key == Key;

        public override string ToString() {
            string result = StringFromKeyCode(Key);
            // Each prefix goes in front of the text built so far, so the label reads Win + Alt +
            // Ctrl + Shft + key. For example, Ctrl and Shift with 0x41 give "Ctrl + Shft + A".
            if ( Shift ) result = "Shft + " + result;
            if ( Ctrl ) result = "Ctrl + " + result;
            if ( Alt ) result = "Alt + " + result;
            if ( Win ) result = "Win + " + result;
            return result;
        }

        private static string StringFromKeyCode(int keyCode) {
            // Letter and digit key codes equal their ASCII characters, so a cast gives the label.
            if ( keyCode >= 0x41 && keyCode <= 0x5A )        // A-Z
                return ( (char) keyCode ).ToString();
            if ( keyCode >= 0x30 && keyCode <= 0x39 )        // 0-9
                return ( (char) keyCode ).ToString();
            // For example, 0x63 becomes "Num3".
            if ( keyCode >= 0x60 && keyCode <= 0x69 )        // Num0-Num9
                return "Num" + (char) ( '0' + ( keyCode - 0x60 ) );
            // 0x70 gives F1 and 0x87 gives F24.
            if ( keyCode >= 0x70 && keyCode <= 0x87 )        // F1-F24
                return "F" + ( keyCode - 0x70 + 1 ).ToString();

            switch ( keyCode ) {
                case 0x08: return "Back";
                case 0x09: return "Tab";
                case 0x0D: return "Enter";
                case 0x1B: return "Esc";
                case 0x20: return "Space";
                case 0x21: return "PageUp";
                case 0x22: return "PageDown";
                case 0x23: return "End";
                case 0x24: return "Home";
                case 0x25: return "Left";
                case 0x26: return "Up";
                case 0x27: return "Right";
                case 0x28: return "Down";
                case 0x2D: return "Insert";
                case 0x2E: return "Delete";
                case 0xBA: return ";";
                case 0xBB: return "=";
                case 0xBC: return ",";
                case 0xBD: return "-";
                case 0xBE: return ".";
                case 0xBF: return "/";
                case 0xC0: return "`";
                case 0xDB: return "[";
                case 0xDC: return "\\";
                case 0xDD: return "]";
                case 0xDE: return "'";
                // 0 is the default Key value, so a hotkey that was never set shows "(none)".
                case 0x00: return "(none)";
                // Any other code is shown in decimal, so 0x90 becomes "Key144".
                default: return "Key" + keyCode.ToString();
            }
        }
    }

    /// <summary>Which hotkey the next key press binds in the settings window.</summary>
    internal enum HotkeyCapture {
        None,
        OpenMap,
        PausePath,
        RecordPath,
    }
}

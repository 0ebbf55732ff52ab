using FenraVex.Ui;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Windows;
using Newtonsoft.Json;
using System.Reflection;
using log4net;

namespace FenraVex.Shortcuts
{
    // Watches mouse input over the game's hotbars, works out which bar and slot the pointer is on
    // and records the shortcut as a recent action when it is clicked. A left press followed by more
    // than 3px of movement before the release is a drag of the icon, not a use, and is skipped.
    internal class HotbarInputHandler : IInputsListener
    {
        /// <summary>
        /// Win32 mouse message codes; only the left press and release take part in click detection.
        /// </summary>
        private const uint WM_LBUTTONDOWN = 0x0201;
        private const uint WM_LBUTTONUP = 0x0202;

        private readonly ILog _log = LogManager.GetLogger(MethodBase.GetCurrentMethod()!.DeclaringType!);

        // Press-point tracking for drag-vs-click detection. A left press captures the pointer
        // position; if the pointer then moves more than 3px before the release, the gesture is
        // treated as a drag (skipped).
        private bool _wasLeftButtonPressed = false;
        private bool _didDetatch = false;
        private POINT _currentCursorLocation;

        public POINT CursorLocation
        {
            get { return new POINT(5, -1); }
        }

        public bool InputsIsGlobal
        {
            get { return true; }
        }

        public void InputsUpdated(MSLLHOOKSTRUCT_INPROC inputs)
        {
            // Runs on every low-level mouse update; a move of more than 3px on either axis after a
            // tracked press marks the gesture as a drag until the next press resets it.
            if (_wasLeftButtonPressed &&
                (Math.Abs(inputs.pt.X - _currentCursorLocation.X) > 3 ||
                 Math.Abs(inputs.pt.Y - _currentCursorLocation.Y) > 3))
            {
                _didDetatch = true;
                // Cleared so the drag is flagged once per press rather than on every later move.
                _wasLeftButtonPressed = false;
            }
        }

        public void InputsUpdated(ref UiElementChange control, uint mouseCode, POINT mouseLocation)
        {
            // The asset id must name a UIElementID member; the result is used unchecked.
            string elementId = Enum.GetName(typeof(UIElementID), control.nAssetId)!;
            int? barIndex = -1;

            if (elementId == "ShortcutsBar")
            {
                var smrtBarIndex = Hotbar.GetCurrentQuickBarSelectedIndex();
                if (!smrtBarIndex.HasValue)
                    return;
                barIndex = smrtBarIndex.Value;
            }
            else
            {
                // Other bars carry their index in the name, from character 16 up to the first
                // underscore; a name without that shape makes int.Parse or the slice throw.
                barIndex = int.Parse(elementId[16..elementId.IndexOf('_')]);
            }

            int? slotIndexNums = null;

            // Slots are 36px apart: vertical bars run down from y=20, horizontal ones right from x=21.
            if (elementId.Contains("Vertical"))
            {
                // Vertical slots span 36px each from y=20, so y=91 gives (91-20)/36 = slot 1;
                // points outside the column leave the slot null.
                if (mouseLocation.X > 10 && mouseLocation.X < 46 && mouseLocation.Y > 19 && mouseLocation.Y < 380)
                    slotIndexNums = (mouseLocation.Y - 20) / 36;
            }
            else if (mouseLocation.Y >= 5 && mouseLocation.Y <= 40 && mouseLocation.X >= 21 && mouseLocation.X <= 380)
            {
                // Horizontal slots start at x=21: x=100 gives (100-21)/36 = slot 2.
                slotIndexNums = (mouseLocation.X - 21) / 36;
            }

            // Diagnostic for a clicked hotbar icon: which window it arrived on, the bar and slot the
            // pointer resolves to, and the candidate action sources.
            if (mouseCode == WM_LBUTTONUP)
            {
                _log.Info($"Hotbar click: window {elementId} (bar {barIndex}) rect=({control.nPositionX},{control.nPositionY},{control.nWidth},{control.nHeight}) " +
                    $"at ({mouseLocation.X},{mouseLocation.Y}) -> slot {slotIndexNums?.ToString() ?? "none"}; candidates: {Hotbar.Debug.DescribeActionSources()}");
            }

            // Pointer on a bar's border or gap: nothing to record or track.
            if (slotIndexNums == null)
                return;

            IHotbarSlot[] map = Hotbar.Session.Slots;

            Console.WriteLine($"Map had {map.Length} records. Looking for bar {barIndex}, slot {slotIndexNums}");

            // Slots are stored ten per bar, so bar 2 slot 3 is entry 23; no bounds check is made
            // against map.Length.
            var quickBarItem = map[barIndex.Value * 10 + slotIndexNums.Value];

            if (quickBarItem != null)
            {
                Console.WriteLine($"Found action of type: {(Marker)(int)quickBarItem.ShortcutType}. mouseCode: {mouseCode}, detatched: {_didDetatch}");

                // A press only arms tracking when it lands on an occupied slot, so presses
                // elsewhere never start a drag.
                if (mouseCode == WM_LBUTTONDOWN)
                {
                    _wasLeftButtonPressed = true;
                    _didDetatch = false;
                    _currentCursorLocation = mouseLocation;
                }

                // If the mouse didn't detach, this was a hotbar usage.
                if (mouseCode == WM_LBUTTONUP && !_didDetatch)
                {
                    _log.Info($"Hotbar usage (0-based) - (bar {barIndex}, slot {slotIndexNums}).");
                    Console.WriteLine(JsonConvert.SerializeObject(quickBarItem, Newtonsoft.Json.Formatting.Indented));
                    global::줅.EventHub.줅(quickBarItem);
                }
            }

        }
    }
}

/*
 * Turns queued hotkey and UI-click requests into window messages for the game client, and turns
 * hooked mouse messages into UI events for listeners. Callers enqueue through SendEvent, and one
 * worker thread started by the static constructor drains the shared queue under inputEventLock.
 * Mouse requests are aimed at a window or control found in the UI tree; key requests are sent as
 * key-down and key-up messages with modifiers around them. UI lookups copy structs out of the
 * UiMaster and its translated master after validity checks. Incoming mouse hits are located in the
 * same tree, raised through UiEventDispatcher, then passed to any static redirect registered for
 * the element's hash.
 */
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using log4net;
using FenraVex.Common;
using FenraVex.Common.Controls;
using FenraVex.Common.Ui;
using FenraVexLite5.StaticUi;
using CalroZo.Sdk;
using CalroZo.Sdk.Ddo;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Sdk.Events;
using CalroZo.Sdk.Properties;
using CalroZo.Sdk.Windows;

namespace FenraVexLite5;

internal static class InputCoordinator
{
    private static readonly ILog Log = LogManager.GetLogger("InputCoordinator");
    private static DateTimeOffset lastDdoFocusTimestamp = DateTimeOffset.MinValue;
    private static TimeSpan DdoFocusCheckInterval = TimeSpan.FromSeconds(1);

    private static POINT windowOffset = new(0, 0);

    private static readonly POINT hideGameOffset = new(-1, -31);

    private static Dictionary<uint, IStaticUiElement> staticUiRedirects = new();

    /// <summary>
    /// Distinct handlers from staticUiRedirects whose MouseOver is set. Because of Distinct, a
    /// handler registered under many hashes still gets each mouse move once.
    /// </summary>
    private readonly static List<IStaticUiElement> observableStaticUiRedirects;

    /// <summary>
    /// Window handle that every posted or sent message targets. It is resolved once in the static
    /// constructor and never refreshed.
    /// </summary>
    private static nint ddoGameWindow;

    private static nint DdoGameWindow => ddoGameWindow;

    /// <summary>
    /// The single consumer of queuedInputEvents, so queued requests reach the game strictly in
    /// enqueue order.
    /// </summary>
    private static Thread sendInputThread;
    /// <summary>
    /// Auto-reset, so several Set calls before the worker wakes collapse into one wake-up; the
    /// worker then drains the whole queue, so no request is left waiting.
    /// </summary>
    private static AutoResetEvent inputAvailableEvent;

    // Lock guarding access to queue of input events
    private static object inputEventLock = new();
    /// <summary>
    /// Written by SendEvent and emptied by the worker thread, always under inputEventLock.
    /// </summary>
    private static Queue<InputCoordinatorEvent> queuedInputEvents = new();

    private const int NotFound = -1;
    private const int WM_KEYDOWN = 0x0100;
    private const int WM_KEYUP = 0x0101;
    private const int WM_CHAR = 0x0102;
    private const int WM_SETTEXT = 0x000C;
    private const int WM_SYSKEYDOWN = 0x0104;
    private const int WM_SYSKEYUP = 0x0105;
    private const int WM_ACTIVATE = 0x0006;
    private const int WM_ACTIVATEAPP = 0x001C;
    private const int WM_SETCURSOR = 0x0020;
    private const int WM_SETFOCUS = 0x0007;
    private const int WM_NCHITTEST = 0x0084;
    private const int WM_MOUSEMOVE = 0x0200;
    private const int WM_NCACTIVATE = 0x0086;
    private const int WM_CAPTURECHANGED = 0x0215;
    private const int HighWordBit2 = 0x40000;
    private const int HighWordBit1 = 0x20000;
    private const int HighWordBit0 = 0x10000;
    private const uint VK_MENU = 0x12;
    private const uint ScanCodeMenu = 0x38;
    private const uint VK_CONTROL = 0x11;
    private const uint ScanCodeControl = 0x1D;
    private const uint VK_SHIFT = 0x10;
    private const uint ScanCodeShift = 0x2A;
    private const uint VK_LWIN = 0x5B;
    private const uint ScanCodeLeftWin = 0xDB;
    private const long ExtendedKeyFlag = 0x1000000L;
    /// <summary>
    /// Bounds on the depth and on the total node count of the recursive tree walks over game
    /// memory, so a corrupt or cyclic link chain still ends.
    /// </summary>
    private const int MaxTreeDepth = 64;
    private const int MaxTreeNodes = 100000;

    /// <summary>
    /// Runs once, before first use. It binds the window, builds the redirect map and the observer
    /// list, then starts the worker. The event must exist before Start, because the thread waits on
    /// it immediately.
    /// </summary>
    static InputCoordinator()
    {
        // Looks for a window of the given class that belongs to this process, since the add-on
        // runs inside the client.
        ddoGameWindow = NativeMethods.FindDDOWindow(Process.GetCurrentProcess().Id, "Turbine Device Class");

        // Dictionary.Add throws on a repeated key, so a duplicate hash here would make the static
        // constructor, and so every use of this class, fail.
        staticUiRedirects.Add(0x1000_0BD9, new StaticWindowRedirect1());
        staticUiRedirects.Add(0x1000_05AF, new StaticWindowRedirect2());
        staticUiRedirects.Add(0x1000_1791, new StaticWindowRedirect3());

        // One shared instance answers for all of the following hashes. Its state is therefore
        // shared across them, and Distinct later counts it once.
        var ptsWindows = new ProximityToSpecificWindows();
        staticUiRedirects.Add(0x1000_0CDD, ptsWindows);
        staticUiRedirects.Add(0x1000_1347, ptsWindows);
        staticUiRedirects.Add(0x1000_133D, ptsWindows);
        staticUiRedirects.Add(0x1000_1348, ptsWindows);
        staticUiRedirects.Add(0x1000_133E, ptsWindows);
        staticUiRedirects.Add(0x1000_1349, ptsWindows);
        staticUiRedirects.Add(0x1000_133F, ptsWindows);
        staticUiRedirects.Add(0x1000_134A, ptsWindows);
        staticUiRedirects.Add(0x1000_1340, ptsWindows);
        staticUiRedirects.Add(0x1000_134B, ptsWindows);
        staticUiRedirects.Add(0x1000_1341, ptsWindows);
        staticUiRedirects.Add(0x1000_134C, ptsWindows);
        staticUiRedirects.Add(0x1000_1342, ptsWindows);
        staticUiRedirects.Add(0x1000_134D, ptsWindows);
        staticUiRedirects.Add(0x1000_1343, ptsWindows);
        staticUiRedirects.Add(0x1000_134E, ptsWindows);
        staticUiRedirects.Add(0x1000_1344, ptsWindows);
        staticUiRedirects.Add(0x1000_134F, ptsWindows);
        staticUiRedirects.Add(0x1000_1345, ptsWindows);
        staticUiRedirects.Add(0x1000_1350, ptsWindows);
        staticUiRedirects.Add(0x1000_1346, ptsWindows);
        staticUiRedirects.Add(0x1000_1E73, ptsWindows);
        staticUiRedirects.Add(0x1000_1E69, ptsWindows);
        staticUiRedirects.Add(0x1000_1E74, ptsWindows);
        staticUiRedirects.Add(0x1000_1E6A, ptsWindows);
        staticUiRedirects.Add(0x1000_1E75, ptsWindows);
        staticUiRedirects.Add(0x1000_1E6B, ptsWindows);
        staticUiRedirects.Add(0x1000_1E76, ptsWindows);
        staticUiRedirects.Add(0x1000_1E6C, ptsWindows);
        staticUiRedirects.Add(0x1000_1E77, ptsWindows);
        staticUiRedirects.Add(0x1000_1E6D, ptsWindows);
        staticUiRedirects.Add(0x1000_1E78, ptsWindows);
        staticUiRedirects.Add(0x1000_1E6E, ptsWindows);
        staticUiRedirects.Add(0x1000_1E79, ptsWindows);
        staticUiRedirects.Add(0x1000_1E6F, ptsWindows);
        staticUiRedirects.Add(0x1000_1E7A, ptsWindows);
        staticUiRedirects.Add(0x1000_1E70, ptsWindows);
        staticUiRedirects.Add(0x1000_1E7B, ptsWindows);
        staticUiRedirects.Add(0x1000_1E71, ptsWindows);
        staticUiRedirects.Add(0x1000_1E7C, ptsWindows);
        staticUiRedirects.Add(0x1000_1E72, ptsWindows);

        // Built after every Add, so it reflects the final map. Only handlers with MouseOver set
        // receive raw mouse moves.
        observableStaticUiRedirects = staticUiRedirects.Values.Where(n => n.MouseOver).Distinct().ToList();

        inputAvailableEvent = new AutoResetEvent(false);

        sendInputThread = new Thread(SendInputThreadMethod)
        {
            Name = "DH5 Automated Input Thread",
        };

        // The thread is started here, and nothing in this class stops it.
        sendInputThread.Start();
    }

    private static void SendInputThreadMethod()
    {
        // WaitOne blocks until SendEvent signals. The loop never exits on its own.
        while (inputAvailableEvent.WaitOne())
        {
            try
            {
                // The lock is held for the whole drain, including the sleeps inside the senders,
                // so a SendEvent caller blocks until the current batch has been sent.
                lock (inputEventLock)
                {
                    // Drains everything queued so far. A request enqueued after the drain sets the
                    // event again, so it triggers another pass.
                    while (queuedInputEvents.TryDequeue(out var inputEvent))
                    {
                        // A request carrying a MouseEvent is treated as a UI click; anything else
                        // is treated as a hotkey.
                        if (inputEvent.MouseEvent != null)
                        {
                            SendUIElementEvents(inputEvent.UIElementID, inputEvent.UIControlID, inputEvent.MouseEvent);
                        }
                        else
                        {
                            SendHotKeyEvent(inputEvent.HotKeys);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // One failing request ends this pass. The event is set again so requests still
                // queued behind it are drained on the next pass.
                Log.Error("Error in SendInputThread", e);
                inputAvailableEvent.Set();
            }
        }
    }

    /// <summary>
    /// Sends what is to Ddo a simple hotkey through the queue.
    /// </summary>
    /// <param name="hotKeys"></param>
    public static void SendEvent(HotKeyEventArgs hotKeys)
    {
        // Enqueue and Set happen under the same lock the worker drains with, so the worker can't
        // miss a request between its drain and its next wait.
        lock(inputEventLock)
        {
            queuedInputEvents.Enqueue(new()
            {
                HotKeys = hotKeys,
            });
            inputAvailableEvent.Set();
        }
    }

    /// <summary>
    /// Sends what is to Ddo a mouse event on the ui element / (control element)
    /// </summary>
    /// <param name="uiElementID"></param>
    /// <param name="uiControlId"></param>
    /// <param name="mouseEvent"></param>
    public static void SendEvent(uint uiElementID, uint uiControlId, MouseEvent mouseEvent)
    {
        lock (inputEventLock)
        {
            queuedInputEvents.Enqueue(new()
            {
                UIElementID = uiElementID,
                UIControlID = uiControlId,
                MouseEvent = mouseEvent
            });
            inputAvailableEvent.Set();
        }
    }

    /// <summary>
    /// Sends what is to Ddo a mouse event on the ui element / (control element).
    /// </summary>
    private static void SendUIElementEvents(uint uiElementID, uint uiControlId, MouseEvent mouseEvent)
    {
        // get the ui element this event is applicable to
        var uiElementToProcess = GetVisibleUiElement(uiElementID);
        // Only direct children of the UiMaster, or of the translated master, whose state has bit
        // 0x02 set are found here.
        if (uiElementToProcess == null)
        {
            Log.Warn($"Ui Element 0x{uiElementID:X8} not found");
            return;
        }

        // Checks the same state bit again on the found element; without it the request is dropped
        // with a warning.
        if ((uiElementToProcess.Value.WindowState & 0x02) != 0x02)
        {
            Log.Warn($"Ui Element 0x{uiElementID:X8} is not open");
            return;
        }
        var uiElementStruct = uiElementToProcess.Value;

        // With no control ID, the caller's X and Y are taken as already relative to the window.
        POINT pointInWindow = new POINT((int)mouseEvent!.X, (int)mouseEvent.Y);

        // With a control ID, the caller's coordinates are ignored and the click goes to the center
        // of that control.
        if (uiControlId != 0)
        {
            // Searches the window's control tree from offset (0,0), so pos comes back relative to
            // the window.
            if (!TryGetControlFromUIelement(uiElementStruct.UiControl, new(0, 0), uiControlId, out var controlParent, out var pos))
            {
                Log.Warn($"Ui Control 0x{uiControlId:X8} not found in window 0x{uiElementID:X8}");
                return;
            }

            // Example: the control is at (40,20) in the window and is 100 by 30, so the target is
            // (40+50, 20+15) = (90,35).
            pointInWindow = pos + new POINT(controlParent.UiControl.Width / 2, controlParent.UiControl.Height / 2);
        }

        // Example: with the window at (300,200), the window point (90,35) becomes (390,235) for
        // the move.
        POINT adjustedPointInWindow = GetUIControlPoint(ref uiElementStruct, pointInWindow);
        SendGameEvent(new MouseEvent
        {
            EventType = MouseEventType.MouseMove,
            X = (short)adjustedPointInWindow.X,
            Y = (short)adjustedPointInWindow.Y
        });

        // Gives the game a moment to register the hover before the button messages arrive.
        Thread.Sleep(10);

        // Mouse Down and Up MUST occur in the same element...
        var msg = (MouseEvent)mouseEvent.Clone();
        // The clone keeps the caller's type, keys and wheel distance but takes the window-relative
        // point. SendMouseClickOnUiWindow adds the window position itself, so the click lands on
        // the same spot as the move.
        msg.X = (short)pointInWindow.X;
        msg.Y = (short)pointInWindow.Y;
        // THIS one is irrelevant...we are not telling the game element to translate this point. But we must set the coordinates for within the window.
        SendMouseClickOnUiWindow(ref uiElementStruct, msg);
    }

    /// <summary>
    /// Depth-first, pre-order search by NameHash. The first match wins, and point is the sum of
    /// PositionInWindow along the path, which gives the control's top-left offset within the
    /// window.
    /// </summary>
    private static bool TryGetControlFromUIelement(ControlList controlList, POINT offsetInWindow, uint controlId, out ControlNode control, out POINT point)
    {
        foreach (var childControl in controlList.GetChildControls())
        {
            // Each child's position is relative to its parent container, so offsets add up on the
            // way down. Example: a parent at (10,10) and a child at (5,4) give (15,14).
            var offsetPoint = offsetInWindow + childControl.PositionInWindow;
            if (childControl.NameHash == controlId)
            {
                control = childControl;
                point = offsetPoint;
                return true;
            }

            // Recurses into the child's own control list using the accumulated offset before
            // trying the next sibling.
            if (TryGetControlFromUIelement(childControl.ChildWindowControl, offsetPoint,controlId, out control, out point))
            {
                return true;
            }
        }

        // On failure both out values are defaults; callers must check the return value.
        control = default;
        point = default;
        return false;
    }

    /// <summary>
    /// Sends what is to Ddo a mouse event on the game window.
    /// </summary>
    [SuppressMessage("ReSharper", "SwitchStatementHandlesSomeKnownEnumValuesWithDefault")]
    public static void SendGameEvent(MouseEvent mouseEvent)
    {
        // wParam carries the button-state flags MK_CONTROL (0x0008) and MK_SHIFT (0x0004) for the
        // non-wheel messages.
        var wParam = 0;
        if (mouseEvent.ControlKeys.Control)
        {
            wParam |= 0x0008;
        }

        if (mouseEvent.ControlKeys.Shift)
        {
            wParam |= 0x0004;
        }

        // X and Y are taken as client coordinates of the game window; every message below is
        // posted there.
        var point = MakeLpPoint((int)mouseEvent.X,(int)mouseEvent.Y);
        // An event type not listed here sends nothing.
        switch (mouseEvent.EventType)
        {
            case MouseEventType.Activate:
                SendInputEventViaEspServer(0x0021 /* WM_MOUSEACTIVATE */, (IntPtr)wParam, point);
                break;
            // A click is a down and an up at the same point, 1 ms apart. The double-click types
            // post only the double-click message.
            case MouseEventType.LeftClick:
                SendInputEventViaEspServer(0x0201 /* WM_LBUTTONDOWN */, (IntPtr)wParam, point);
                Thread.Sleep(1);
                SendInputEventViaEspServer(0x0202 /* WM_LBUTTONUP */, (IntPtr)wParam, point);
                break;
            case MouseEventType.LeftDoubleClick:
                SendInputEventViaEspServer(0x0203 /* WM_LBUTTONDBLCLK */, (IntPtr)wParam, point);
                break;
            case MouseEventType.LeftDown:
                SendInputEventViaEspServer(0x0201 /* WM_LBUTTONDOWN */, (IntPtr)wParam, point);
                break;
            case MouseEventType.LeftUp:
                SendInputEventViaEspServer(0x0202 /* WM_LBUTTONUP */, (IntPtr)wParam, point);
                break;
            case MouseEventType.MiddleClick:
                SendInputEventViaEspServer(0x0207 /* WM_MBUTTONDOWN */, (IntPtr)wParam, point);
                Thread.Sleep(1);
                SendInputEventViaEspServer(0x0208 /* WM_MBUTTONUP */, (IntPtr)wParam, point);
                break;
            case MouseEventType.MiddleDoubleClick:
                SendInputEventViaEspServer(0x0209 /* WM_MBUTTONDBLCLK */, (IntPtr)wParam, point);
                break;
            case MouseEventType.MiddleDown:
                SendInputEventViaEspServer(0x0207 /* WM_MBUTTONDOWN */, (IntPtr)wParam, point);
                break;
            case MouseEventType.MiddleUp:
                SendInputEventViaEspServer(0x0208 /* WM_MBUTTONUP */, (IntPtr)wParam, point);
                break;
            case MouseEventType.MouseHover:
                SendInputEventViaEspServer(0x02A1 /* WM_MOUSEHOVER */, (IntPtr)wParam, point);
                break;
            case MouseEventType.MouseLeave:
                SendInputEventViaEspServer(0x02A3 /* WM_MOUSELEAVE */, (IntPtr)wParam, point);
                break;
            case MouseEventType.MouseMove:
                SendInputEventViaEspServer(0x0200 /* WM_MOUSEMOVE */, (IntPtr)wParam, point);
                break;
            case MouseEventType.NcMouseHover:
                SendInputEventViaEspServer(0x02A0 /* WM_NCMOUSEHOVER */, (IntPtr)wParam, point);
                break;
            case MouseEventType.NcMouseLeave:
                SendInputEventViaEspServer(0x02A2 /* WM_NCMOUSELEAVE */, (IntPtr)wParam, point);
                break;
            case MouseEventType.NcMouseMove:
                SendInputEventViaEspServer(0x00A0 /* WM_NCMOUSEMOVE */, (IntPtr)wParam, point);
                break;
            case MouseEventType.RightClick:
                SendInputEventViaEspServer(0x0204 /* WM_RBUTTONDOWN */, (IntPtr)wParam, point);
                Thread.Sleep(1);
                SendInputEventViaEspServer(0x0205 /* WM_RBUTTONUP */, (IntPtr)wParam, point);
                break;
            case MouseEventType.RightDoubleClick:
                SendInputEventViaEspServer(0x0206 /* WM_RBUTTONDBLCLK */, (IntPtr)wParam, point);
                break;
            case MouseEventType.RightDown:
                SendInputEventViaEspServer(0x0204 /* WM_RBUTTONDOWN */, (IntPtr)wParam, point);
                break;
            case MouseEventType.RightUp:
                SendInputEventViaEspServer(0x0205 /* WM_RBUTTONUP */, (IntPtr)wParam, point);
                break;
            // For wheel events wParam is replaced by WheelDistance, so the Control and Shift flags
            // set above are not sent.
            case MouseEventType.VScroll:
                wParam = mouseEvent.WheelDistance << 16;
                SendInputEventViaEspServer(0x020A /* WM_MOUSEWHEEL */, (IntPtr)wParam, point);
                break;
            case MouseEventType.HScroll:
                wParam = mouseEvent.WheelDistance << 16;
                SendInputEventViaEspServer(0x020E /* WM_MOUSEHWHEEL */, (IntPtr)wParam, point);
                break;
        }
    }

    /// <summary>
    /// Tells the game window that it has been activated and focused.
    /// </summary>
    public static void ActivateDDOWindow()
    {
        // All four messages are posted, so this returns before the game has handled any of them.
        NativeMethods.PostMessage(ddoGameWindow, WM_ACTIVATEAPP, 1, IntPtr.Zero);
        NativeMethods.PostMessage(ddoGameWindow, WM_NCACTIVATE, 1, IntPtr.Zero);
        NativeMethods.PostMessage(ddoGameWindow, WM_SETFOCUS, 0, IntPtr.Zero);
        NativeMethods.PostMessage(ddoGameWindow, WM_CAPTURECHANGED, 1, IntPtr.Zero);
    }

    /// <summary>
    /// Lists the virtual keys for which the key messages get the extended-key bit 24 in lParam. The
    /// check runs on the key before MapLeftRightKeys, so 0xA3 (right Control) keeps the extended
    /// bit while being sent as 0x11.
    /// </summary>
    private static bool ModifierKeyVirtKeysAreExtendedKeysOnStandardKeyboards(uint vKey)
    {
        switch (vKey)
        {
            case 0x21: /* VK_PRIOR */
            case 0x22: /* VK_NEXT */
            case 0x23: /* VK_END */
            case 0x24: /* VK_HOME */
            case 0x25: /* VK_LEFT */
            case 0x26: /* VK_UP */
            case 0x27: /* VK_RIGHT */
            case 0x28: /* VK_DOWN */
            case 0x2D: /* VK_INSERT */
            case 0x2E: /* VK_DELETE */
            case 0x5B: /* VK_LWIN */
            case 0x5C: /* VK_RWIN */
            case 0x5D: /* VK_APPS */
            case 0x6F: /* VK_DIVIDE */
            case 0x90: /* VK_NUMLOCK */
            case 0xA3: /* VK_RCONTROL */
            case 0xA5: /* VK_RMENU */
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Folds left and right Shift, Control and Alt into the generic codes; any other key is
    /// returned unchanged. Example: 0xA4 becomes 0x12.
    /// </summary>
    private static uint MapLeftRightKeys(uint vKey)
    {
        switch (vKey)
        {
            case 0xA0: /* VK_LSHIFT */
            case 0xA1: /* VK_RSHIFT */
                return 0x10; /* VK_SHIFT */
            case 0xA2: /* VK_LCONTROL */
            case 0xA3: /* VK_RCONTROL */
                return 0x11; /* VK_CONTROL */
            case 0xA4: /* VK_LMENU */
            case 0xA5: /* VK_RMENU */
                return 0x12; /* VK_MENU */
            default:
                return vKey;
        }
    }

    /// <summary>
    /// Sends the key down up down...Do not call this directly. Use SendEvent so access can be queued.
    /// </summary>
    private static void SendHotKeyEvent(HotKeyEventArgs hotKeys)
    {
        // Must run on the worker thread. It sends, in order: modifiers down (Control, Shift, Alt,
        // Win), the key down, the key up, then modifiers up (Win, Control, Shift, Alt).
        uint wParam = (uint)hotKeys.Key;
        // Map type 0 converts the virtual key to a scan code. This uses the original,
        // left/right-specific key before it is folded.
        var scanCode = NativeMethods.MapVirtualKey(wParam, 0);
        var isExtendedKey = ModifierKeyVirtKeysAreExtendedKeysOnStandardKeyboards(wParam);
        wParam = MapLeftRightKeys(wParam);
        var handle = NativeMethods.GetForegroundWindow();

        // If another window is in the foreground, the game is first told it is active, so it
        // accepts the keys.
        if (DdoGameWindow != handle)
        {
            Log.Debug($"Activating DDO window. Game Handle: 0x{DdoGameWindow:X16}, active handle: 0x{handle:X16}");
            ActivateDDOWindow();
        }

        // Modifiers use fixed scan codes and are never marked extended.
        if (hotKeys.Control)
        {
            SendKeyDown(0x11 /* VK_CONTROL */, 0x1D, false);
        }

        if (hotKeys.Shift)
        {
            SendKeyDown(0x10 /* VK_SHIFT */, 0x2A, false);
        }

        if (hotKeys.Alt)
        {
            SendKeyDown(0x12 /* VK_MENU */, 0x38, false);
        }

        if (hotKeys.Win)
        {
            SendKeyDown(0x5B /* VK_LWIN */, 0xDB, false);
        }

        // KeyDown and KeyUp are independent, so a request can press or release the key alone while
        // the modifiers still wrap it.
        if (hotKeys.KeyDown)
        {
            SendKeyDown(wParam, scanCode, isExtendedKey);
        }

        // A full press waits 30 ms between down and up so the game registers it as held.
        if (hotKeys.KeyDown && hotKeys.KeyUp)
        {
            Thread.Sleep(30);
        }

        if (hotKeys.KeyUp)
        {
            SendKeyUp(wParam, scanCode, isExtendedKey);
        }

        // Win, Control and Shift are released in an order different from the press order; Alt is
        // released last.
        if (hotKeys.Win)
        {
            SendKeyUp(0x5B /* VK_LWIN */, 0xDB, false);
        }

        if (hotKeys.Control)
        {
            SendKeyUp(0x11 /* VK_CONTROL */, 0x1D, false);
        }

        if (hotKeys.Shift)
        {
            SendKeyUp(0x10 /* VK_SHIFT */, 0x2A, false);
        }

        if (hotKeys.Alt)
        {
            SendKeyUp(0x12 /* VK_MENU */, 0x38, false);
        }
    }

    /// <summary>
    /// Do not call this directly. Use SendEvent so access can be queued.
    /// Used by SendHotKeyEvent()
    /// </summary>
    private static void SendKeyDown(uint vKey, uint vkScan, bool isExtendedKey = false)
    {
        // Builds lParam with a repeat count of 1 in the low bits and the scan code in bits 16 to
        // 23. Example: scan code 0x1E gives 0x1_001E_0001.
        long l = 0x1_0000_0001L | (vkScan << 16);
        if (isExtendedKey)
        {
            // Bit 24 marks an extended key.
            l |= (1 << 24); /* enhanced key */
        }
        Log.Debug($"SendKeyDown W=0x{vKey:X8}, L=0x{l:X8}");
        NativeMethods.SendMessage(ddoGameWindow, 0x100 /* WM_KEYDOWN */, (nint)vKey, (nint)l);
    }

    /// <summary>
    /// Do not call this directly. Use SendEvent so access can be queued.
    /// Used by SendHotKeyEvent()
    /// </summary>
    private static void SendKeyUp(uint vKey, uint vkScan, bool isExtendedKey = false)
    {
        // Same layout as key-down, plus bits 30 and 31 (previous state down, transition up).
        // Example: scan code 0x1E gives 0x1_C01E_0001.
        long l = 0x1_C000_0001L | (vkScan << 16); /* WM_KEYUP */
        if (isExtendedKey)
        {
            l |= (1 << 24); /* enhanced key */
        }

        Log.Debug($"SendKeyUp W=0x{vKey:X8}, L=0x{l:X8}");
        NativeMethods.SendMessage(ddoGameWindow, 0x101 /* WM_KEYUP */, (nint)vKey, (nint)l);
    }

    /// <summary>
    /// Used for Mouse Event Parameters
    /// </summary>
    internal static nint MakeLpPoint(int x, int y)
    {
        // Packs y above bit 16 and x into the low 16 bits. Example: x=100, y=50 gives (50<<16)|100
        // = 0x0032_0064, which plus 0x1_0000_0000 makes 0x1_0032_0064; x=-1 masks to 0xFFFF.
        return (nint)(0x100000000 + (((y) << 16) | ((x) & 0xffff)));
    }

    /// <summary>
    /// Every mouse message goes out through PostMessage, so the sender doesn't wait for the game to
    /// handle it.
    /// </summary>
    private static void SendInputEventViaEspServer(uint uMsg, nint wParam, nint lParam)
    {
        Log.Debug($"Send(Mouse)Event: 0x{uMsg:X8}, W:0x{wParam:X16}, L:0x{lParam:X16}");
        NativeMethods.PostMessage(ddoGameWindow, uMsg, wParam, lParam);
    }

    /// <summary>
    /// Gets the mouse event type, given its Win32 event's uMsg
    /// </summary>
    public static MouseEventType? MouseEventTypeFromWin32(uint uMsg)
    {
        // The reverse of the SendGameEvent mapping, except that button messages map to
        // Down/Up/DoubleClick and never to the Click types. Unknown messages give null.
        return uMsg switch
        {
            0x0021 => MouseEventType.Activate,
            0x0200 => MouseEventType.MouseMove,
            0x00A0 => MouseEventType.NcMouseMove,
            0x0201 => MouseEventType.LeftDown,
            0x0202 => MouseEventType.LeftUp,
            0x0203 => MouseEventType.LeftDoubleClick,
            0x0204 => MouseEventType.RightDown,
            0x0205 => MouseEventType.RightUp,
            0x0206 => MouseEventType.RightDoubleClick,
            0x0207 => MouseEventType.MiddleDown,
            0x0208 => MouseEventType.MiddleUp,
            0x0209 => MouseEventType.MiddleDoubleClick,
            0x020A => MouseEventType.VScroll,
            0x020E => MouseEventType.HScroll,
            0x02A1 => MouseEventType.MouseHover,
            0x02A3 => MouseEventType.MouseLeave,
            0x02A0 => MouseEventType.NcMouseHover,
            0x02A2 => MouseEventType.NcMouseLeave,
            _ => null
        };
    }

    /// <summary>
    /// Handles one hooked mouse message. Unknown messages and the case with no UI master are
    /// dropped. Moves go only to the observing redirects. Any other message is located in the top
    /// action window, raised as a UIMouseEvent, then passed to a redirect registered for that
    /// window's hash.
    /// </summary>
    internal static void SendMouseEventViaEspServer(uint uMsg, int wParam, MSLLHOOKSTRUCT_INPROC lParam)
    {
        var mouseEventType = MouseEventTypeFromWin32(uMsg);
        if (mouseEventType == null)
        {
            Log.Warn($"Unhandled mouse event message 0x{uMsg:X4}");
            return;
        }

        // Only checks that the global UI master pointer is set; the master itself is read later.
        if (!HasUiMaster())
        {
            return;
        }

        // Mouse moves are not raised as UI events and skip the tree walk; the observers get the
        // raw hook data.
        if (uMsg == 0x0200) /* WM_MOUSEMOVE */
        {
            observableStaticUiRedirects.ForEach(s => s.MouseMove(lParam));
            return;
        }

        // With no open window of a known UIElementID, the click is not reported.
        var uiElement = GetUIElementForActions();
        if (uiElement is null)
        {
            return;
        }

        // Converts the hook point into window-relative coordinates. Example: a hit at (500,400) in
        // a window at (300,200) gives (200,200).
        POINT point = lParam.pt - uiElement.Value.WindowPosition;
        var rootUIElement = uiElement.Value;

        // Collects the hash of every control that contains the point, at every nesting level. The
        // set removes duplicates from overlapping branches.
        var ids = new HashSet<uint>();
        string? cursorType = null;
        // The first overload doesn't reassign uiElement, so rootUIElement is still the window from
        // GetUIElementForActions when the redirect lookup runs.
        GetCorrectUiElementAndSubElement(point, ref rootUIElement, ids, ref cursorType);

        var mouseEvent = new UIMouseEvent();
        mouseEvent.SetType(mouseEventType);
        mouseEvent.SetPoint((POINT)lParam.pt);
        mouseEvent.SetUiMaster(uiElement.Value.NameHash);
        mouseEvent.SetStaticIds(ids.ToArray());
        mouseEvent.SetRelativePoint(point);
        mouseEvent.SetMouseCursor(cursorType);

        // Listeners are notified before the static redirect gets the event.
        UiEventDispatcher.Raise(mouseEvent);

        // The redirect receives the window-relative point and the original message code.
        if (staticUiRedirects.TryGetValue(rootUIElement.NameHash, out var redirect))
        {
            redirect.Event(ref rootUIElement, uMsg, point);
        }
    }

    /// <summary>
    /// Top-level pass: tests each direct control of the window against the window-relative point,
    /// then descends into every control that contains it. All containing siblings are followed, not
    /// only the first.
    /// </summary>
    private static void GetCorrectUiElementAndSubElement(POINT adjustedMousePositionInWindow, ref WindowAttributes uiElement, HashSet<uint> ids, ref string? cursorControl)
    {
        foreach (var control in uiElement.UiControl.GetChildControls())
        {
            if (control.UiControl.Contains(adjustedMousePositionInWindow))
            {
                ids.Add(control.NameHash);
                GetCursorControlName(control, ref cursorControl);
                GetCorrectUiElementAndSubElement(adjustedMousePositionInWindow, control, ids, ref cursorControl);
            }
        }
    }

    /// <summary>
    /// Nested pass: tests each child of the control against the point after converting it into that
    /// control's frame.
    /// </summary>
    private static void GetCorrectUiElementAndSubElement(POINT adjustedMousePositionInWindow, ControlNode control, HashSet<uint> ids, ref string? cursorControl)
    {
        // Example: the point (200,200) inside a control at (150,180) becomes (50,20) for that
        // control's children.
        POINT positionInControl = adjustedMousePositionInWindow - control.PositionInWindow;
        foreach (var child in control.ChildWindowControl.GetChildControls())
        {
            if (child.UiControl.Contains(positionInControl))
            {
                ids.Add(child.NameHash);
                GetCursorControlName(child, ref cursorControl);
                GetCorrectUiElementAndSubElement(positionInControl, child, ids, ref cursorControl);
            }
        }
    }

    /// <summary>
    /// Overwrites cursorControl only when the control has a non-empty name in property 369. The
    /// last such control visited wins, which along one branch is the deepest.
    /// </summary>
    private static void GetCursorControlName(ControlNode control, ref string? cursorControl)
    {
        // Controls without properties are skipped without allocating a property collection.
        if (control.Properties.Count == 0)
        {
            return;
        }

        var properties = new StaticPropertyCollection(string.Empty, control.Properties);
        // The text is resolved in the current language setting; a missing property yields null,
        // which leaves cursorControl unchanged.
        var cursorName = properties.GetStringInfoProperty(369)?.GetText(LanguageSettings.GetLanguage(), null, null);
        if (!string.IsNullOrEmpty(cursorName))
        {
            cursorControl = cursorName;
        }
    }

    /// <summary>
    /// Adds the window's position to a window-relative point. Example: (90,35) in a window at
    /// (300,200) gives (390,235).
    /// </summary>
    public static POINT GetUIControlPoint(ref WindowAttributes uiElement, POINT point)
    {
        return point + uiElement.WindowPosition;
    }

    /// <summary>
    /// Sends what is to Ddo a mouse event on the ui element / (control element)
    /// </summary>
    public static bool SendMouseClickOnUiWindow(ref WindowAttributes uiElement, MouseEvent mouseEvent)
    {
        Console.WriteLine("Attempting to send UI MouseEvent.");

        // X and Y must be relative to the window; the translation is applied here.
        var adjustedPoint = GetUIControlPoint(ref uiElement, new POINT((int)mouseEvent.X, (int)mouseEvent.Y));

        Console.WriteLine($"UIC: Translated ({mouseEvent.X},{mouseEvent.Y}) to ({adjustedPoint.X},{adjustedPoint.Y})");

        // Copies the modifier keys, type and wheel distance so the posted message matches the
        // request, with only the coordinates translated.
        SendGameEvent(new MouseEvent
        {
            ControlKeys = mouseEvent.ControlKeys,
            EventType = mouseEvent.EventType,
            WheelDistance = mouseEvent.WheelDistance,
            X = (short)adjustedPoint.X,
            Y = (short)adjustedPoint.Y
        });

        // Always returns true; it has no way to know whether the game handled the message.
        return true;
    }

    /// <summary>
    /// Diagnostic method to print visible windows
    /// </summary>
    public static unsafe string GetVisibleWindows()
    {
        // Lists windows from both masters using the same rule as GetUIElementForActions.
        var uiMaster = GetUiMaster();
        if (!uiMaster.HasValue)
        {
            return "(no ui master)";
        }

        var names = new List<string>();
        foreach (var window in uiMaster.Value.Window.GetChildElements<WindowAttributes>())
        {
            AddVisibleWindowName(window, ref names);
        }

        // The translated master is optional. It is read only if its pointer is set and its memory
        // checks as readable for the full struct size.
        if (uiMaster.Value.StaticTranslatedUiMaster != nuint.Zero && NativeMethods.IsValid((nint)uiMaster.Value.StaticTranslatedUiMaster, sizeof(StaticTranslatedUiScreen)))
        {
            // Dereferencing copies the struct, so later changes in game memory don't affect this
            // snapshot.
            var translatedMaster = *(StaticTranslatedUiScreen*)uiMaster.Value.StaticTranslatedUiMaster;
            foreach (var window in translatedMaster.Window.GetChildElements<WindowAttributes>())
            {
                AddVisibleWindowName(window, ref names);
            }
        }

        if (names.Count != 0)
        {
            return string.Join("; ", names);
        }

        return "(none)";
    }

    /// <summary>
    /// Gets the rootmost ui element shown in a modal position
    /// </summary>
    public static unsafe WindowAttributes? GetUIElementForActions()
    {
        // Returns the first direct child, first of the UiMaster and then of the translated master,
        // whose state has both bits of 0x22 set and whose hash is a defined UIElementID.
        var uiMaster = GetUiMaster();
        if (!uiMaster.HasValue)
        {
            return null;
        }

        // The UiMaster is searched first, so a match there hides any match in the translated
        // master.
        foreach (var uiElement in (uiMaster.Value.Window.GetChildElements<WindowAttributes>()))
        {
            // Both bits are required, and a window whose hash is not in UIElementID is never
            // chosen, even if it is open.
            if ((uiElement.WindowState & 0x22) == 0x22 && Enum.IsDefined(typeof(UIElementID), uiElement.NameHash))
            {
                return uiElement;
            }
        }

        if (uiMaster.Value.StaticTranslatedUiMaster != nuint.Zero && NativeMethods.IsValid((nint)uiMaster.Value.StaticTranslatedUiMaster, sizeof(StaticTranslatedUiScreen)))
        {
            var translatedMaster = *(StaticTranslatedUiScreen*)uiMaster.Value.StaticTranslatedUiMaster;

            foreach (var uiElement in (translatedMaster.Window.GetChildElements<WindowAttributes>()))
            {
                if ((uiElement.WindowState & 0x22) == 0x22 && Enum.IsDefined(typeof(UIElementID), uiElement.NameHash))
                {
                    return uiElement;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Finds the first element with a given hash below the root element
    /// </summary>
    internal static UiElementMatch? FindChildElement(WindowAttributes root, uint nameHash)
    {
        // One node budget is shared by the whole search through a ref parameter, so at most
        // MaxTreeNodes elements are read in total.
        int remainingNodes = MaxTreeNodes;
        // The search starts at the root's first child, so the root itself is never matched. The
        // root counts as visible.
        return FindChildElement(root.FirstChild, nameHash, true, 0, ref remainingNodes);
    }

    /// <summary>
    /// Walks a sibling chain, checking each element before its subtree (pre-order), so the result
    /// is the first match in tree order together with its combined visibility.
    /// </summary>
    private static unsafe UiElementMatch? FindChildElement(nint elementLink, uint nameHash, bool parentVisible, int depth, ref int remainingNodes)
    {
        // Past MaxTreeDepth levels this branch is abandoned, and the caller continues with its
        // next sibling.
        if (depth >= MaxTreeDepth)
        {
            return null;
        }

        // The post-decrement consumes one unit per element read. Example: with 1 left, the test
        // passes and leaves 0; the next test fails and the walk stops.
        while (elementLink != IntPtr.Zero && remainingNodes-- > 0)
        {
            // The links point 72 bytes past the start of the element struct, so this recovers the
            // struct's address.
            nint elementPtr = elementLink - 72;
            // Unreadable memory ends only this sibling chain; a caller higher up still goes on
            // with its own siblings.
            if (!NativeMethods.IsValid(elementPtr, sizeof(WindowAttributes)))
            {
                return null;
            }

            var element = *(WindowAttributes*)elementPtr;
            // An element counts as visible only if it and every ancestor on the path are visible.
            bool visible = parentVisible && element.IsVisible();
            if (element.NameHash == nameHash)
            {
                return new UiElementMatch
                {
                    Element = element,
                    IsVisible = visible
                };
            }

            // A match in this element's subtree is returned before any later sibling is examined.
            var match = FindChildElement(element.FirstChild, nameHash, visible, depth + 1, ref remainingNodes);
            if (match.HasValue)
            {
                return match;
            }

            // Moves to the next sibling through the same 72-byte-offset link.
            elementLink = element.NextSibling;
        }

        return null;
    }

    /// <summary>
    /// Finds all elements with a given hash below the root element
    /// </summary>
    internal static List<UiElementMatch> FindChildElements(WindowAttributes root, uint nameHash)
    {
        // Collects every match in tree order, each with its combined visibility, sharing one node
        // budget across the walk.
        var matches = new List<UiElementMatch>();
        int remainingNodes = MaxTreeNodes;
        FindChildElements(root.FirstChild, nameHash, true, 0, ref remainingNodes, matches);
        return matches;
    }

    private static unsafe void FindChildElements(nint elementLink, uint nameHash, bool parentVisible, int depth, ref int remainingNodes, List<UiElementMatch> matches)
    {
        if (depth >= MaxTreeDepth)
        {
            return;
        }

        // Same budget, depth and pointer rules as the single-match search.
        while (elementLink != IntPtr.Zero && remainingNodes-- > 0)
        {
            nint elementPtr = elementLink - 72;
            if (!NativeMethods.IsValid(elementPtr, sizeof(WindowAttributes)))
            {
                return;
            }

            var element = *(WindowAttributes*)elementPtr;
            bool visible = parentVisible && element.IsVisible();
            // A matching element's own subtree is still searched, so nested elements with the same
            // hash are all returned.
            if (element.NameHash == nameHash)
            {
                matches.Add(new UiElementMatch
                {
                    Element = element,
                    IsVisible = visible
                });
            }

            FindChildElements(element.FirstChild, nameHash, visible, depth + 1, ref remainingNodes, matches);
            elementLink = element.NextSibling;
        }
    }

    /// <summary>
    /// Checks whether all parents of an element are visible; null if the chain can't be read
    /// </summary>
    internal static unsafe bool? AreParentsVisible(WindowAttributes element)
    {
        // Starts at the parent, so the element's own visibility is not checked. Parent pointers
        // are used as struct addresses with no offset.
        nint parentPtr = element.Parent;
        // When the depth limit is reached the walk stops and the result is true.
        for (int depth = 0; parentPtr != IntPtr.Zero && depth < MaxTreeDepth; depth++)
        {
            // An unreadable parent gives null, which lets callers tell an unknown answer from a
            // hidden parent.
            if (!NativeMethods.IsValid(parentPtr, sizeof(WindowAttributes)))
            {
                return null;
            }

            var parent = *(WindowAttributes*)parentPtr;
            // The first hidden ancestor decides the result.
            if (!parent.IsVisible())
            {
                return false;
            }

            parentPtr = parent.Parent;
        }

        // Reached when the chain ends at a zero pointer or at the depth limit.
        return true;
    }

    /// <summary>
    /// Gets the UI element with a given hash in the UiMaster if it's visible
    /// </summary>
    public static unsafe WindowAttributes? GetVisibleUiElement(uint uiElementHash)
    {
        // Checks only direct children of each master, not nested elements, and requires only bit
        // 0x02 of the state.
        var uiMaster = GetUiMaster();
        if (!uiMaster.HasValue)
        {
            return null;
        }

        // The UiMaster wins over the translated master when both hold the hash.
        foreach (var window in uiMaster.Value.Window.GetChildElements<WindowAttributes>())
        {
            if (window.NameHash == uiElementHash && (window.WindowState & 0x02) == 0x02)
            {
                return window;
            }
        }

        if (uiMaster.Value.StaticTranslatedUiMaster != nuint.Zero && NativeMethods.IsValid((nint)uiMaster.Value.StaticTranslatedUiMaster, sizeof(StaticTranslatedUiScreen)))
        {
            var translatedMaster = *(StaticTranslatedUiScreen*)uiMaster.Value.StaticTranslatedUiMaster;

            foreach (var window in translatedMaster.Window.GetChildElements<WindowAttributes>())
            {
                if (window.NameHash == uiElementHash && (window.WindowState & 0x02) == 0x02)
                {
                    return window;
                }
            }
        }

        return null;
    }


    /// <summary>
    /// Gets a pointer to the ui element with a given hash in the UiMaster if it's visible
    /// </summary>
    public static unsafe nint GetVisibleUiElementPtr(uint uiElementHash)
    {
        // Same search as GetVisibleUiElement, but it returns the element's address in game memory
        // rather than a copy, and zero if nothing is found.
        var uiMaster = GetUiMaster();
        if (!uiMaster.HasValue)
        {
            return nint.Zero;
        }

        foreach (var ptr in uiMaster.Value.Window.GetChildElementsPtr<WindowAttributes>())
        {
            // Copies the element only to test its hash and state; the pointer itself is what gets
            // returned.
            var window = *(WindowAttributes*)ptr;
            if (window.NameHash == uiElementHash && (window.WindowState & 0x02) == 0x02)
            {
                return ptr;
            }
        }

        if (uiMaster.Value.StaticTranslatedUiMaster != nuint.Zero && NativeMethods.IsValid((nint)uiMaster.Value.StaticTranslatedUiMaster, sizeof(StaticTranslatedUiScreen)))
        {
            var translatedMaster = *(StaticTranslatedUiScreen*)uiMaster.Value.StaticTranslatedUiMaster;

            foreach (var ptr in translatedMaster.Window.GetChildElementsPtr<WindowAttributes>())
            {
                var window = *(WindowAttributes*)ptr;
                if (window.NameHash == uiElementHash && (window.WindowState & 0x02) == 0x02)
                {
                    return ptr;
                }
            }
        }

        return nint.Zero;
    }

    /// <summary>
    /// Cheaper than GetUiMaster: it checks that the global slot holds a non-zero pointer but
    /// doesn't check the master's memory.
    /// </summary>
    private static unsafe bool HasUiMaster()
    {
        var globalsInstance = GameGlobals.GetInstance();
        if (globalsInstance == null || globalsInstance.UiMasterAddressPtr == nuint.Zero)
        {
            return false;
        }

        // The global address points to a slot holding the master pointer; zero means no UI has
        // been created yet.
        if (*(nint*)globalsInstance.UiMasterAddressPtr == 0)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Reads through two levels: globals, then the slot, then the master. It returns null at the
    /// first missing or unreadable step.
    /// </summary>
    private static unsafe UiMaster? GetUiMaster()
    {
        var globalsInstance = GameGlobals.GetInstance();
        if (globalsInstance == null || globalsInstance.UiMasterAddressPtr == nuint.Zero)
        {
            return null;
        }

        // The slot is read as a native-sized pointer and then treated as unsigned for the checks
        // below.
        nuint uiMasterPtr = (nuint)(*(nint*)globalsInstance.UiMasterAddressPtr);
        if (uiMasterPtr == nuint.Zero)
        {
            return null;
        }

        // The master is dereferenced only if the whole struct's memory is readable.
        if (!NativeMethods.IsValid((nint)uiMasterPtr, sizeof(UiMaster)))
        {
            return null;
        }

        // Returns a by-value copy. Pointers inside it, such as StaticTranslatedUiMaster, still
        // refer to live game memory.
        return *(UiMaster*)uiMasterPtr;
    }

    /// <summary>
    /// Adds a window to the list only under the same state and UIElementID rule used by
    /// GetUIElementForActions, formatted with its name, rectangle and state flags.
    /// </summary>
    private static void AddVisibleWindowName(WindowAttributes window, ref List<string> names)
    {
        if ((window.WindowState & 0x22) == 0x22 && Enum.IsDefined(typeof(UIElementID), window.NameHash))
        {
            names.Add($"{(UIElementID)window.NameHash} rect=({window.WindowX},{window.WindowY},{window.WindowWidth},{window.WindowHeight}) flags=0x{window.WindowState:X}");
        }
    }
}

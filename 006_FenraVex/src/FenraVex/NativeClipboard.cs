/*
 * Puts Unicode text on the Windows clipboard through user32 and kernel32 calls. The clipboard is
 * opened and emptied, then a movable global block is filled with the text and a terminating zero
 * character. The block is handed over as CF_UNICODETEXT. Every failure path returns false, and
 * CloseClipboard runs on every path once OpenClipboard has succeeded.
 */
using System;
using System.Runtime.InteropServices;

namespace FenraVex;

internal static class NativeClipboard
{
    private const uint CF_UNICODETEXT = 13;
    private const uint GMEM_MOVEABLE = 2;

    /// <summary>
    ///     Replaces the current clipboard contents with the given Unicode text in
    ///     <c>CF_UNICODETEXT</c> format.
    /// </summary>
    /// <param name="text">The text to place on the clipboard; <c>null</c> means an empty string.</param>
    /// <returns><c>true</c> if the text was copied; otherwise <c>false</c>.</returns>
    public static bool SetText(string text)
    {
        if (text == null)
        {
            text = string.Empty;
        }

        if (!OpenClipboard(IntPtr.Zero))
        {
            return false;
        }

        try
        {
            // Clears the formats already on the clipboard, so only the new text remains. Its
            // result is not checked.
            EmptyClipboard();

            // Each UTF-16 char takes two bytes, plus two for the terminator. For example, "abc"
            // needs (3 + 1) * 2 = 8 bytes.
            nuint byteCount = (uint)((text.Length + 1) * 2);
            IntPtr intPtr = GlobalAlloc(GMEM_MOVEABLE, byteCount);
            if (intPtr == IntPtr.Zero)
            {
                return false;
            }

            IntPtr intPtr2 = GlobalLock(intPtr);
            if (intPtr2 == IntPtr.Zero)
            {
                // The block was never handed to the clipboard, so it is still ours to free.
                GlobalFree(intPtr);
                return false;
            }

            try
            {
                Marshal.Copy(text.ToCharArray(), 0, intPtr2, text.Length);
                // Writes the zero terminator right after the last character, at byte offset Length
                // * 2.
                Marshal.WriteInt16(intPtr2, text.Length * 2, 0);
            }
            finally
            {
                GlobalUnlock(intPtr);
            }

            // Once the handover succeeds the system owns the block, so it is freed here only when
            // SetClipboardData fails.
            if (SetClipboardData(CF_UNICODETEXT, intPtr) == IntPtr.Zero)
            {
                GlobalFree(intPtr);
                return false;
            }

            return true;
        }
        finally
        {
            CloseClipboard();
        }
    }

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool OpenClipboard(IntPtr hWndNewOwner);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool CloseClipboard();

    [DllImport("user32.dll", SetLastError = true)]
    private static extern bool EmptyClipboard();

    [DllImport("user32.dll", SetLastError = true)]
    private static extern IntPtr SetClipboardData(uint uFormat, IntPtr hMem);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern IntPtr GlobalAlloc(uint uFlags, nuint dwBytes);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern IntPtr GlobalLock(IntPtr hMem);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern bool GlobalUnlock(IntPtr hMem);

    [DllImport("kernel32.dll", SetLastError = true)]
    private static extern IntPtr GlobalFree(IntPtr hMem);
}

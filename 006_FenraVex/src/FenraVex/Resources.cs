using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace FenraVex;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
[DebuggerNonUserCode]
internal class Resources
{
    private static ResourceManager resourceMan;

    internal Resources()
    {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static ResourceManager ResourceManager
    {
        get
        {
            if (ReferenceEquals(resourceMan, null))
            {
                resourceMan = new ResourceManager("줅.죲", typeof(Resources).Assembly);
            }
            return resourceMan;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    internal static CultureInfo Culture { get; set; }

    internal static Bitmap Background => (Bitmap)ResourceManager.GetObject("background", Culture);

    internal static Bitmap BodyBotOverlayed => (Bitmap)ResourceManager.GetObject("body_bot_overlayed", Culture);

    internal static Bitmap BodyBotLeftOverlayed => (Bitmap)ResourceManager.GetObject("body_botleft_overlayed", Culture);

    internal static Bitmap BodyBotRightOverlayed => (Bitmap)ResourceManager.GetObject("body_botright_overlayed", Culture);

    internal static Bitmap BodyLeftOverlayed => (Bitmap)ResourceManager.GetObject("body_left_overlayed", Culture);

    internal static Bitmap BodyRightOverlayed => (Bitmap)ResourceManager.GetObject("body_right_overlayed", Culture);

    internal static Bitmap BodyTopOverlayed => (Bitmap)ResourceManager.GetObject("body_top_overlayed", Culture);

    internal static Bitmap BodyTopLeftOverlayed => (Bitmap)ResourceManager.GetObject("body_topleft_overlayed", Culture);

    internal static Bitmap BodyTopRightOverlayed => (Bitmap)ResourceManager.GetObject("body_topright_overlayed", Culture);

    internal static Bitmap ButtonNormal => (Bitmap)ResourceManager.GetObject("button_normal", Culture);

    internal static Bitmap ButtonRollover => (Bitmap)ResourceManager.GetObject("button_rollover", Culture);

    internal static Icon FenraVex => (Icon)ResourceManager.GetObject("FenraVex", Culture);

    internal static Bitmap FenraVexDisabledIcon => (Bitmap)ResourceManager.GetObject("FenraVexDisabledIcon", Culture);

    internal static Bitmap FenraVexIcon => (Bitmap)ResourceManager.GetObject("FenraVexIcon", Culture);

    internal static Icon FenraVexTrayIcon => (Icon)ResourceManager.GetObject("FenraVexTrayIcon", Culture);

    internal static Bitmap FenraVexTrayPng => (Bitmap)ResourceManager.GetObject("FenraVexTrayPng", Culture);

    internal static Bitmap IconSelectedOverlay => (Bitmap)ResourceManager.GetObject("icon_selected_overlay", Culture);

    internal static Bitmap MainIcon2_16x16 => (Bitmap)ResourceManager.GetObject("MainIcon2_16x16", Culture);

    internal static Bitmap MainIcon2_32x32 => (Bitmap)ResourceManager.GetObject("MainIcon2_32x32", Culture);

    internal static Icon MainIcon2_32x321 => (Icon)ResourceManager.GetObject("MainIcon2_32x321", Culture);

    internal static Bitmap PluginUnderlay => (Bitmap)ResourceManager.GetObject("plugin_underlay", Culture);

    internal static Bitmap Rollover => (Bitmap)ResourceManager.GetObject("rollover", Culture);

    internal static Bitmap Toolbar => (Bitmap)ResourceManager.GetObject("toolbar", Culture);

    internal static Bitmap TrayIconLarge => (Bitmap)ResourceManager.GetObject("TrayIconLarge", Culture);
}

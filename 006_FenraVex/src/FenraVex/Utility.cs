/*
 * Mixed helpers used across the plugin. They turn text into lowercase hyphenated slugs, convert
 * between System.Drawing and System.Numerics shapes, and read strings or bytes straight from
 * unmanaged memory. They also render an SDK property's value as one ImGui text line and send JSON
 * by HTTP POST with an HMAC-SHA256 signature header. InputState is a plain mutable holder for an
 * input code, flags, a mouse event and a hot key, with no logic of its own.
 */
using ImGuiNET;
using System;
using System.Runtime.InteropServices;
using CalroZo.Sdk.Properties;
using Newtonsoft.Json;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Security.Cryptography;
using System.Numerics;

namespace FenraVex{
    internal static class PluginInfo
    {
        public const string Name = "FenraVex";


        /// <summary>
        /// Keeps letters and digits in lowercase and collapses each run of other characters into
        /// one hyphen. Leading and trailing runs are dropped, so "  Hello, World! " becomes
        /// "hello-world". Null, blank or punctuation-only text gives "unknown". Non-ASCII letters
        /// count as letters and are kept.
        /// </summary>
        public static string Slugify(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return "unknown";

            var builder = new System.Text.StringBuilder(text.Length);
            var pendingSeparator = false;

            foreach (var ch in text)
            {
                if (char.IsLetterOrDigit(ch))
                {
                    if (pendingSeparator && builder.Length > 0) builder.Append('-');
                    pendingSeparator = false;
                    builder.Append(char.ToLowerInvariant(ch));
                }
                else
                {
                    pendingSeparator = true;
                }
            }

            return builder.Length > 0 ? builder.ToString() : "unknown";
        }
    }
    #region Extensions
    [ComVisible(false)]
    internal static class UtilityExtensions
    {
        /// <summary>
        /// Draws source onto target with its top-left corner at the origin; the Graphics object is
        /// disposed afterwards.
        /// </summary>
        public static void Overlay(this System.Drawing.Image target, System.Drawing.Image source)
        {
            using (var graphics = System.Drawing.Graphics.FromImage(target))
            {
                graphics.DrawImage(source, 0, 0);
            }
        }
        /// <summary>
        /// The int casts truncate toward zero, so (1.9, -1.9) becomes (1, -1).
        /// </summary>
        public static System.Drawing.Point ToPoint(this Vector2 vector) => new System.Drawing.Point((int)vector.X, (int)vector.Y);
        public static Vector2 ToVector2(this System.Drawing.Point point) => new Vector2(point.X, point.Y);
        public static Vector2 ToVector2(this System.Drawing.Size size) => new Vector2(size.Width, size.Height);


        /// <summary>
        /// Expects a 32-bit count stored in the four bytes just before the pointer. It reads count
        /// minus one characters, so the stored count includes one trailing character that is left
        /// out: a stored 6 yields 5 characters. The pointer must point into memory laid out that
        /// way.
        /// </summary>
        public unsafe static string ReadAnsiString(this System.IntPtr pointer)
        {
            var length = *(int*)(pointer - 4);

            return Marshal.PtrToStringAnsi(pointer, length - 1);
        }


        /// <summary>
        /// Same layout as ReadAnsiString, but the count is in UTF-16 characters.
        /// </summary>
        public unsafe static string ReadUnicodeString(this System.IntPtr pointer)
        {
            var length = *(int*)(pointer - 4);
            return Marshal.PtrToStringUni(pointer, length - 1);
        }


        /// <summary>
        /// Copies count bytes one at a time from the pointer into a new managed array; the caller
        /// must ensure that many bytes are readable.
        /// </summary>
        public unsafe static byte[] ReadBytes(this System.IntPtr pointer, uint count)
        {
            var buffer = new byte[(int)count];
            var source = (byte*)pointer;
            for (var i = 0; i < count; i++)
            {
                buffer[i] = source[i];
            }
            return buffer;
        }

        /// <summary>
        /// Shows one read-only line and sets changed to false. Type tests run in order and the
        /// first match wins, so a property matching several interfaces is shown by the earliest
        /// branch. Arrays show only their entry count. Integers are shown as fixed-width hex, so an
        /// Int32 of -1 prints as 0xFFFFFFFF. Any unmatched type shows its type name.
        /// </summary>
        public static void DrawValue(this IProperty property, out bool changed)
        {
            changed = false;

            if (property == null)
            {
                return;
            }

            var text = "";

            if (property is IArrayProperty arrayProperty)
            {
                ImGui.Text($"{arrayProperty.Properties.Count} entries");
                return;
            }
            else if (property is IBitFieldProperty bitFieldProperty)
            {
                text = string.Join(", ", bitFieldProperty.Values ?? [])!;
            }
            else if (property is IEnumProperty enumProperty)
            {
                text = enumProperty.EnumString;

                // An enum with no name falls back to its raw value in hex, with a null value shown
                // as 0x00000000.
                if (string.IsNullOrWhiteSpace(text))
                {
                    text = $"0x{(enumProperty.UInt32Value ?? 0):X8}";
                }
            }
            else if (property is IByteProperty byteProperty)
            {
                text = $"0x{byteProperty.ByteValue:X2}";
            }
            else if (property is IInt32Property int32Property)
            {
                text = $"0x{int32Property.Int32Value:X8}";
            }
            else if (property is IUInt32Property uint32Property)
            {
                text = $"0x{uint32Property.UInt32Value:X8}";
            }
            else if (property is IInt64Property int64Property)
            {
                text = $"0x{int64Property.Int64Value:X16}";
            }
            else if (property is IFloatProperty floatProperty)
            {
                text = $"{floatProperty.FloatValue}";
            }
            else if (property is IDoubleProperty doubleProperty)
            {
                text = $"{doubleProperty.DoubleValue}";
            }
            else if (property is IVectorProperty vectorProperty)
            {
                text = $"Vec ({vectorProperty.VectorValue?.X}, {vectorProperty.VectorValue?.Y}, {vectorProperty.VectorValue?.Z})";
            }
            else if (property is IColorProperty colorProperty)
            {
                text = $"RGBA ({colorProperty.Red}, {colorProperty.Green}, {colorProperty.Blue}, {colorProperty.Alpha})";
            }
            else if (property is IPositionProperty positionProperty)
            {
                text = $"r{positionProperty.Region} lx{positionProperty.BlockX} ly{positionProperty.BlockY} i{positionProperty.Instance} c{positionProperty.Cell} ox{positionProperty.Offset?.X} oy{positionProperty.Offset?.Y} h{positionProperty.Heading}";
            }
            else if (property is IStringProperty stringProperty)
            {
                text = stringProperty.StringValue ?? "";
            }
            else if (property is IStringInfoProperty stringInfoProperty)
            {
                // String-info text is resolved against the current program's property master;
                // either may be null when no game data is loaded.
                text = stringInfoProperty.GetText(FenraVex.Core.Program.Current?.GameData?.PropertyMaster, null, null);
            }
            else
            {
                text = property.GetType().Name ?? "";
            }

            text ??= "";


            ImGui.Text(text);
        }
    }
    #endregion

    internal static class HttpPostExtensions
    {
        /// <summary>
        /// The default key for ComputeHmac when no key is passed.
        /// </summary>
        private static byte[] HmacKey = System.Text.Encoding.ASCII.GetBytes("HMAC_KEY_PLACEHOLDER");
        /// <summary>
        /// The logger is named after the declaring type, HttpPostExtensions.
        /// </summary>
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType!);

        /// <summary>
        /// Serializes the payload with Json.NET and hands the text to the string overload. Errors
        /// are logged, not thrown, so the caller cannot see a failure.
        /// </summary>
        public static async Task PostJsonAsync<T>(this HttpClient client, string url, T payload)
        {
            try
            {
                using var request = new HttpRequestMessage(HttpMethod.Post, url);
                var json = JsonConvert.SerializeObject(payload);
                await HttpPostExtensions.PostJsonAsync(client, url, json);
            }
            catch (Exception ex)
            {
                HttpPostExtensions.Log.Error($"Error sending data to {url}.", ex);
            }
        }


        /// <summary>
        /// The response status and any body are written to the console. A status of 400 or more
        /// logs a warning with only the body's first line, so "Bad token\nmore" logs "Bad token";
        /// lower codes log at Info. Exceptions, including network failures, are logged and
        /// swallowed.
        /// </summary>
        public static async Task PostJsonAsync(this HttpClient client, string url, string json)
        {
            try
            {
                using var request = new HttpRequestMessage(HttpMethod.Post, url);
                using var content = new StringContent(json, Encoding.UTF8, "application/json");
                request.Content = content;
                // The signature covers the UTF-8 bytes of the body being sent.
                var signature = Convert.ToBase64String(HttpPostExtensions.ComputeHmac(Encoding.UTF8.GetBytes(json)));
                request.Headers.Add("hmac", signature);
                var response = await client.SendAsync(request).ConfigureAwait(false);
                var body = response.Content.ReadAsStringAsync().Result;
                Console.WriteLine($"{url} endpoint returned HTTP status code {response.StatusCode}");
                if (!string.IsNullOrWhiteSpace(body))
                {
                    Console.WriteLine($"Response body: {body}");
                }

                if ((int)response.StatusCode >= 400)
                {
                    var newlineIndex = body.IndexOf("\n");
                    var message = newlineIndex >= 0 ? body.Substring(0, newlineIndex) : body;
                    HttpPostExtensions.Log.Warn($"{url} returned unexpected HTTP status code {response.StatusCode} with message: {message}");
                }
                else
                {
                    HttpPostExtensions.Log.Info($"{url} returned HTTP status code {response.StatusCode}");
                }
            }
            catch (Exception ex)
            {
                HttpPostExtensions.Log.Error($"Error sending data to {url}.", ex);
            }
        }


        /// <summary>
        /// Serializes the value and signs the bytes produced by Encoding.Default, returning the
        /// Base64 text.
        /// </summary>
        private static string ComputeSignature(object value)
        {
            var json = JsonConvert.SerializeObject(value);
            var bytes = System.Text.Encoding.Default.GetBytes(json);
            var signature = Convert.ToBase64String(HttpPostExtensions.ComputeHmac(bytes));
            return signature;
        }


        /// <summary>
        /// Uses HmacKey unless a key is given and creates and disposes a fresh HMACSHA256 per call.
        /// The 32-byte hash becomes a 44-character Base64 string in the callers.
        /// </summary>
        private static byte[] ComputeHmac(byte[] data, byte[] key = null)
        {
            key ??= HmacKey;

            using (var hmac = new HMACSHA256(key))
            {
                return hmac.ComputeHash(data);
            }
        }
    }

    internal class InputState
    {
        public uint Code { get => code; set => code = value; }

        private uint code;
        public uint Flags { get => flags; set => flags = value; }

        private uint flags;
        public CalroZo.Sdk.Events.MouseEvent MouseEvent { get => mouseEvent; set => mouseEvent = value; }

        private CalroZo.Sdk.Events.MouseEvent mouseEvent;
        public CalroZo.Sdk.Events.HotKeyEventArgs HotKey { get => hotKey; set => hotKey = value; }

        private CalroZo.Sdk.Events.HotKeyEventArgs hotKey;
    }
}

/*
 * Loads a game's key binding text file, parses its blocks of devices, meta keys and typed
 * bindings, and derives hotkeys so a key combination can be looked up as an action name and the
 * reverse. The constructors locate the file and can attach a watcher whose change events queue
 * reloads on the thread pool. The game-id constructor loads before it returns, while the path
 * constructor queues the first load. Each load fills local collections and publishes them only
 * after the loop over all lines succeeds, under a lock that keeps loads from overlapping. The
 * lookups read the published fields without taking that lock.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using CalroZo.Sdk.Events;

namespace CalroZo.Sdk.Common.Keymaps
{
    /// <summary>
    /// 从用户键位配置文件读取的键位映射
    /// </summary>
    internal class KeymapFromUserCfg : IKeymap
    {
        /// <summary>
        /// Full path of the keymap file, read again on every load.
        /// </summary>
        private readonly string _path;

        /// <summary>
        /// Set only when monitoring is requested; otherwise it stays null and the file is read just
        /// once.
        /// </summary>
        private readonly FileSystemWatcher _watcher;

        /// <summary>
        /// Serializes loads, because the initial load and every change-triggered reload run on
        /// thread-pool threads and may overlap.
        /// </summary>
        private readonly object _syncRoot = new object();

        /// <summary>
        /// Pairs each hotkey with its action name and is rebuilt at the end of each successful
        /// load. Because the list is replaced rather than changed in place, a lookup sees either
        /// the old list or the new one.
        /// </summary>
        private List<(HotKeyEventArgs, string)> _hotkeys = new List<(HotKeyEventArgs, string)>();

        /// <summary>
        /// 设备列表
        /// </summary>
        public List<(string, string)> Devices { get; set; } = new List<(string, string)>();

        /// <summary>
        /// 修饰键列表
        /// </summary>
        public List<MetaKey> MetaKeys { get; set; } = new List<MetaKey>();

        /// <summary>
        /// 按类型分组的键位绑定
        /// </summary>
        public Dictionary<KeyBindingType, List<KeyBinding>> Bindings { get; set; } = new Dictionary<KeyBindingType, List<KeyBinding>>();

        /// <summary>
        /// 按游戏加载键位配置
        /// </summary>
        /// <param name="gameId"></param>
        /// <param name="monitorForChanges"></param>
        public KeymapFromUserCfg(GameId gameId, bool monitorForChanges = false)
        {
            // Only DDO and LOTRO set these values. For any other game, Path.Combine below receives
            // null and throws ArgumentNullException.
            string folderName = null;
            string fileName = null;

            if (gameId == GameId.DDO)
            {
                fileName = Strings.DdoKeymapFileName();
                folderName = Strings.DdoDocumentsFolder();
            }
            else if (gameId == GameId.LOTRO)
            {
                fileName = Strings.LotroKeymapFileName();
                folderName = Strings.LotroDocumentsFolder();
            }

            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), folderName);
            _path = Path.Combine(folder, fileName);

            // A missing file fails before any watcher is created, and the exception carries the
            // path it looked for.
            if (!File.Exists(_path))
            {
                throw new FileNotFoundException(Strings.KeymapNotFoundPrefix() + _path, _path);
            }

            if (monitorForChanges)
            {
                // The filter matches only this one file name, and only Changed events are handled,
                // so creating or renaming the file does not trigger a reload.
                _watcher = new FileSystemWatcher(folder, fileName);
                _watcher.Changed += OnKeymapChanged;
                _watcher.EnableRaisingEvents = true;
            }

            // The load is synchronous here, so the properties are filled by the time the
            // constructor returns unless the read or parse failed.
            Load();
        }

        /// <summary>
        /// 按文件路径加载键位配置
        /// </summary>
        /// <param name="path"></param>
        /// <param name="monitorForChanges"></param>
        public KeymapFromUserCfg(string path, bool monitorForChanges = false)
        {
            if (!File.Exists(path))
            {
                throw new FileNotFoundException(Strings.KeymapFileNotFound(), path);
            }

            _path = path;

            if (monitorForChanges)
            {
                _watcher = new FileSystemWatcher(Path.GetDirectoryName(path), Path.GetFileName(path));
                _watcher.Changed += OnKeymapChanged;
                _watcher.EnableRaisingEvents = true;
            }

            // This constructor returns before the file is read. Until the queued load finishes,
            // the collections are empty and both lookups return null.
            ThreadPool.QueueUserWorkItem(OnInitialLoad);
        }

        private void OnKeymapChanged(object sender, FileSystemEventArgs e)
        {
            // The reload runs off the watcher's thread. One save can raise several Changed events,
            // and each queued load waits on the lock in turn.
            ThreadPool.QueueUserWorkItem(OnReload);
        }

        private void Load()
        {
            // Results are built in these locals and assigned to the properties together at the
            // end, so a failed parse never exposes a half-built keymap.
            var devices = new List<(string, string)>();
            var metaKeys = new List<MetaKey>();
            var bindings = new Dictionary<KeyBindingType, List<KeyBinding>>();
            // These track nesting: group is the open top-level block and bindingType the open type
            // block inside Bindings. Undefined means that no block is open.
            KeymapGroup group = KeymapGroup.Undefined;
            KeyBindingType bindingType = KeyBindingType.Undefined;
            string content = null;

            lock (_syncRoot)
            {
                // The game may still be writing the file. An in-use error is retried every 100 ms
                // with no limit, and any other error ends the loop. An empty file ends the loop
                // too; a later change event reloads it.
                while (string.IsNullOrWhiteSpace(content))
                {
                    try
                    {
                        content = File.ReadAllText(_path);
                        break;
                    }
                    catch (IOException ex)
                    {
                        // The sharing violation is detected by the Win32 error code in HResult
                        // or by matching text in the exception message.
                        int win32Error = ex.HResult & 0xFFFF;
                        if (win32Error == 32 || win32Error == 33 || ex.ToString().Contains(Strings.FileInUseText()))
                        {
                            Thread.Sleep(100);
                        }
                        else
                        {
                            Console.WriteLine(Strings.ReadErrorPrefix() + ex);
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(Strings.ReadErrorPrefix() + ex);
                        break;
                    }
                }

                // Content is still blank here when the file is empty or the read failed; the
                // published collections keep their earlier values.
                if (string.IsNullOrWhiteSpace(content))
                {
                    Console.WriteLine(Strings.EmptyKeymapMessage());
                    return;
                }

                try
                {
                    // Splitting on '\n' leaves '\r' at the end of Windows line endings. The Trim
                    // below removes it, and the whitespace check skips lines that hold only '\r'.
                    string[] lines = content.Split('\n', StringSplitOptions.RemoveEmptyEntries);

                    for (int i = 0; i < lines.Length; i++)
                    {
                        string line = lines[i];
                        if (string.IsNullOrWhiteSpace(line))
                        {
                            continue;
                        }

                        line = line.Trim();
                        if (line.StartsWith(Strings.CommentPrefix()) || line.StartsWith(Strings.AltCommentPrefix()))
                        {
                            continue;
                        }

                        // With no group open, the line must name a KeymapGroup and the next line
                        // must open a block; i++ consumes that second line. If the name is the
                        // last line, lines[i + 1] throws, and the catch below reports it as a
                        // parse error.
                        if (group == KeymapGroup.Undefined)
                        {
                            if (!Enum.TryParse(line, out group))
                            {
                                throw new ApplicationException(Strings.UnknownGroupPrefix() + line);
                            }

                            if (lines[i + 1].Trim() != Strings.BlockStart())
                            {
                                throw new ApplicationException(Strings.MissingBlockStartPrefix() + i);
                            }

                            i++;
                            continue;
                        }

                        // The end token closes the innermost open block. Inside Bindings with a
                        // type open, the first end token closes the type and the next one closes
                        // the group.
                        if (line == Strings.EndToken())
                        {
                            if (group == KeymapGroup.Bindings && bindingType != KeyBindingType.Undefined)
                            {
                                bindingType = KeyBindingType.Undefined;
                                continue;
                            }

                            if (group != KeymapGroup.Undefined)
                            {
                                group = KeymapGroup.Undefined;
                                continue;
                            }
                        }

                        switch (group)
                        {
                            case KeymapGroup.Devices:
                                {
                                    // Keeps the first and third space-separated fields, so "A x B"
                                    // becomes ("A", "B"). A line with fewer than three fields
                                    // throws and ends the whole load through the catch.
                                    string[] parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                                    devices.Add((parts[0], parts[2]));
                                    continue;
                                }
                            case KeymapGroup.MetaKeys:
                                {
                                    // Field 1 is skipped. Id must fit in a byte, and KeyName is
                                    // later matched against DirectInputKeys names in CreateHotkey.
                                    string[] parts = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                                    metaKeys.Add(new MetaKey
                                    {
                                        Id = byte.Parse(parts[0]),
                                        Value = uint.Parse(parts[2]),
                                        KeyName = parts[3]
                                    });
                                    continue;
                                }
                            case KeymapGroup.Bindings:
                                break;
                            // Lines in any other group are read but ignored.
                            default:
                                continue;
                        }

                        string[] fields = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);

                        // With no type open, the line must be one word naming a KeyBindingType.
                        // The next line is either the empty-block marker, which leaves the type
                        // with an empty list, or a block start. A repeated type header appends to
                        // the same list.
                        if (bindingType == KeyBindingType.Undefined)
                        {
                            if (fields.Length > 1)
                            {
                                throw new ApplicationException(Strings.UnknownBindingTypePrefix() + fields[1] + Strings.AtLineText() + i + Strings.MessageSuffix());
                            }

                            if (!Enum.TryParse(fields[0], out bindingType))
                            {
                                throw new ApplicationException(Strings.UnknownBindingTypePrefix() + fields[0] + Strings.AtLineText() + i + Strings.MessageSuffix());
                            }

                            if (!bindings.ContainsKey(bindingType))
                            {
                                bindings.Add(bindingType, new List<KeyBinding>());
                            }

                            if (lines[i + 1].Trim() == Strings.EmptyBlock())
                            {
                                bindingType = KeyBindingType.Undefined;
                            }
                            else if (lines[i + 1].Trim() != Strings.BlockStart())
                            {
                                throw new ApplicationException(Strings.MissingBlockStartPrefix() + i);
                            }

                            i++;
                        }
                        else
                        {
                            // Binding fields: 0 is the action, 2 the device, 4 the device index
                            // and 5 the key. Fields 1 and 3 are not read.
                            var binding = new KeyBinding
                            {
                                Action = fields[0],
                                Device = fields[2],
                                DeviceIndex = uint.Parse(fields[4]),
                                Key = fields[5]
                            };

                            // If field 6 is not the end token, it is the key qualifier; the
                            // index++ below then skips the end token. With no qualifier the mask
                            // is field 7, and with one it is field 8. A line that is too short
                            // throws and ends the load.
                            int index = 6;
                            if (fields[index] != Strings.EndToken())
                            {
                                binding.KeyQualifier = fields[index];
                                index++;
                            }
                            index++;

                            // When this field is the end token, the mask stays 0, meaning no
                            // modifiers. Masks that start with HexPrefix lose their first two
                            // characters and are parsed as hex; any other mask is parsed as
                            // decimal. The result is a bit set in which bit n-1 stands for meta
                            // key Id n.
                            if (fields[index] != Strings.EndToken())
                            {
                                string mask = fields[index];
                                if (mask.StartsWith(Strings.HexPrefix()))
                                {
                                    binding.MetaKeyMask = uint.Parse(mask.Substring(2), NumberStyles.HexNumber);
                                }
                                else
                                {
                                    binding.MetaKeyMask = uint.Parse(mask);
                                }

                                // The meta key qualifier is read only when a mask is present.
                                if (fields[index + 1] != Strings.EndToken())
                                {
                                    binding.MetaKeyQualifier = fields[index + 1];
                                }
                            }

                            bindings[bindingType].Add(binding);
                        }
                    }

                    Devices = devices;
                    MetaKeys = metaKeys;
                    Bindings = bindings;

                    // MetaKeys has to be assigned before this line, because CreateHotkey resolves
                    // mask bits against that property. Bindings that CreateHotkey rejects are
                    // dropped here, so GetAction cannot find them even though Bindings still lists
                    // them.
                    _hotkeys = Bindings.Values
                        .SelectMany(list => list)
                        .Select(binding => (CreateHotkey(binding), binding.Action))
                        .Where(entry => entry.Item1 != null)
                        .ToList();
                    return;
                }
                catch (Exception ex)
                {
                    // Any bad number, missing field or unknown name is logged and ends the load,
                    // and the properties keep their earlier values.
                    Console.WriteLine(Strings.ParseErrorPrefix() + ex);
                    return;
                }
            }
        }

        /// <summary>
        /// 获取热键对应的动作
        /// </summary>
        /// <param name="hotkey"></param>
        /// <returns></returns>
        public string GetAction(HotKeyEventArgs hotkey)
        {
            (HotKeyEventArgs, string) match = _hotkeys.FirstOrDefault(x =>
                x.Item1.Shift == hotkey.Shift &&
                x.Item1.Alt == hotkey.Alt &&
                x.Item1.Control == hotkey.Control &&
                x.Item1.Key == hotkey.Key);

            // Matching compares only Shift, Alt, Control and Key, so the Windows flag is ignored,
            // and the first entry in list order wins. With no match, FirstOrDefault gives a tuple
            // of two nulls, so null is returned.
            if (match.Item1 != null || match.Item2 != null)
            {
                return match.Item2;
            }

            return null;
        }

        /// <summary>
        /// 获取动作对应的热键
        /// </summary>
        /// <param name="inputAction"></param>
        /// <returns></returns>
        public HotKeyEventArgs GetHotkey(string inputAction)
        {
            // A blank action name gives null without searching.
            if (string.IsNullOrWhiteSpace(inputAction))
            {
                return null;
            }

            // Searches Bindings rather than _hotkeys and builds each hotkey on demand. It returns
            // the first binding for the action that converts, in dictionary enumeration order.
            foreach (KeyBinding binding in Bindings.SelectMany(pair => pair.Value.Where(b => b.Action == inputAction)).ToList())
            {
                HotKeyEventArgs hotkey = CreateHotkey(binding);
                if (hotkey != null)
                {
                    return hotkey;
                }
            }

            return null;
        }

        private HotKeyEventArgs CreateHotkey(KeyBinding binding)
        {
            // Only bindings with device index 0 become hotkeys.
            if (binding.DeviceIndex != 0)
            {
                return null;
            }

            // The key must be a DirectInputKeys name. Its numeric value is treated as a scan code,
            // and a virtual key result of 0 means there is no mapping.
            if (!Enum.TryParse(binding.Key, out DirectInputKeys key))
            {
                return null;
            }

            uint vkeyCode = KeymapLoader.ScanCodeToVkeyCode((uint)key);
            if (vkeyCode == 0)
            {
                return null;
            }

            bool shift = false;
            bool control = false;
            bool alt = false;
            bool windows = false;

            // Walks ids 1 to 32 with bit running from 1 up to bit 31. For example, mask 0x5 checks
            // ids 1 and 3. Each set bit must resolve to a meta key whose name is a left or right
            // Shift, Control, Alt or Windows key; otherwise the whole binding is rejected.
            if (binding.MetaKeyMask > 0)
            {
                uint bit = 1;
                for (int id = 1; id <= 32; id++)
                {
                    if ((binding.MetaKeyMask & bit) != 0)
                    {
                        MetaKey metaKey = MetaKeys.FirstOrDefault(m => m.Id == id);
                        if (metaKey == null || !Enum.TryParse(metaKey.KeyName, out DirectInputKeys modifier))
                        {
                            return null;
                        }

                        switch (modifier)
                        {
                            case DirectInputKeys.DIK_LSHIFT:
                            case DirectInputKeys.DIK_RSHIFT:
                                shift = true;
                                break;
                            case DirectInputKeys.DIK_LCONTROL:
                            case DirectInputKeys.DIK_RCONTROL:
                                control = true;
                                break;
                            case DirectInputKeys.DIK_LMENU:
                            case DirectInputKeys.DIK_RMENU:
                                alt = true;
                                break;
                            case DirectInputKeys.DIK_LWIN:
                            case DirectInputKeys.DIK_RWIN:
                                windows = true;
                                break;
                            default:
                                return null;
                        }
                    }

                    bit <<= 1;
                }
            }

            return new HotKeyEventArgs((int)vkeyCode, (uint)key, control, shift, alt, windows, true, true);
        }

        /// <summary>
        /// These are thread-pool callbacks whose state argument is ignored; both run Load under its
        /// lock.
        /// </summary>
        private void OnInitialLoad(object state)
        {
            Load();
        }

        private void OnReload(object state)
        {
            Load();
        }

        /// <summary>
        /// 修饰键
        /// </summary>
        internal class MetaKey
        {
            /// <summary>
            /// The mask walk checks only Ids 1 to 32, so a meta key with a higher Id is never
            /// matched.
            /// </summary>
            public byte Id;
            public uint Value;
            public string KeyName;
        }

        /// <summary>
        /// 键位绑定
        /// </summary>
        internal class KeyBinding
        {
            public string Action { get; set; }

            public string Device { get; set; }

            /// <summary>
            /// Only 0 produces a hotkey in CreateHotkey.
            /// </summary>
            public uint DeviceIndex { get; set; }

            public string Key { get; set; }

            public string KeyQualifier { get; set; }

            /// <summary>
            /// 0 means no modifiers, and CreateHotkey then skips the mask walk.
            /// </summary>
            public uint MetaKeyMask { get; set; }

            public string MetaKeyQualifier { get; set; }

            public override string ToString()
            {
                // Builds a single-line description of the binding, with the mask formatted using
                // BindingMaskFormat.
                return Action + Strings.BindingSeparator() + Device + Strings.BindingSeparator() + DeviceIndex
                    + Strings.BindingKeySeparator() + Key + Strings.BindingMaskSeparator()
                    + MetaKeyMask.ToString(Strings.BindingMaskFormat()) + Strings.BindingSuffix();
            }
        }
    }
}

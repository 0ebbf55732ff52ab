using CalroZo.Sdk.Common.Keymaps;

namespace CalroZo.Sdk.Common
{
    /// <summary>
    /// Keymap加载器
    /// </summary>
    public class KeymapLoader
    {
        /// <summary>
        /// 将按键扫描码编码转换为虚擬键代碼
        /// </summary>
        private const uint MAPVK_VSC_TO_VK = 0x01;

        /// <summary>
        /// 將虛擬鍵代碼值轉換為掃描碼值
        /// </summary>
        private const uint MAPVK_VK_TO_VSC = 0x00;

        /// <summary>
        /// 将扩展的 Scan 码转换为虚拟密钥码
        /// </summary>
        private const uint MAPVK_VSC_TO_VK_EX = 0x03;

        /// <summary>
        /// MapVirtualKey
        /// </summary>
        /// <param name="uCode"></param>
        /// <param name="uMapType"></param>
        /// <returns></returns>
        [System.Runtime.InteropServices.DllImport("user32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall, CharSet = System.Runtime.InteropServices.CharSet.Unicode, EntryPoint = "MapVirtualKey", SetLastError = true, ThrowOnUnmappableChar = false)]
        private static extern uint MapVirtualKeyNative(uint uCode, uint uMapType);

        // user32 exists only on Windows; elsewhere the common keys come from the scan-code table.
        private static uint MapVirtualKey(uint uCode, uint uMapType) => OperatingSystem.IsWindows() ? MapVirtualKeyNative(uCode, uMapType) : CalroZo.Sdk.Events.ScanCodes.Map(uCode, uMapType);

        /// <summary>
        /// 加载引擎可用键位配置
        /// </summary>
        /// <param name="gameId"></param>
        /// <param name="monitorForChanges"></param>
        /// <returns></returns>
        public static IKeymap LoadKeymap(GameId gameId, bool monitorForChanges = false)
        {
            // Throws FileNotFoundException when the game's keymap file does not exist. The file is
            // parsed synchronously before the method returns.
            return new KeymapFromUserCfg(gameId, monitorForChanges);
        }

        /// <summary>
        /// 扫描码转虚拟键代码（扫描码编码转键值）
        /// </summary>
        /// <param name="scanCode">按键扫描码编码</param>
        /// <returns></returns>
        public static uint ScanCodeToVkeyCode(uint scanCode)
        {
            uint vkeyCode = 0;

            // Extended keys share scan codes with numpad keys once the extended bit is dropped, so
            // MapVirtualKey would return the numpad key. The table pins these keys to their
            // dedicated virtual keys. For example, 0xCB maps to VK_LEFT rather than to numpad 4.
            switch (scanCode)
            {
                case 0xCB:/*DIK_LEFT*/ vkeyCode = 0x25; break;//VK_LEFT 0x25由键盘的左箭头键设置
                case 0xCD:/*DIK_RIGHT*/vkeyCode = 0x27; break;//VK_RIGHT 0x27右箭头键设置
                case 0xC8:/*DIK_UP*/   vkeyCode = 0x26; break;//VK_UP 0x26向上箭头键设置
                case 0xD0:/*DIK_DOWN*/ vkeyCode = 0x28; break;// VK_DOWN 0x28下箭头键设置
                case 0xD3:/*DIK_DELETE*/ vkeyCode = 0x2E; break;//VK_DELETE 0x2E删除键设置
                case 0xCF:/*DIK_END*/ vkeyCode = 0x23; break;// VK_END 0x23结束键设置
                case 0xC7:/*DIK_HOME*/ vkeyCode = 0x24; break;//VK_HOME 0x24原位键设置
                case 0xC9:/*DIK_PRIOR*/vkeyCode = 0x21; break;//VK_PRIOR 0x21PAGE UP密钥设置
                case 0xD1:/*DIK_NEXT*/ vkeyCode = 0x22; break;//VK_NEXT 0x22PAGE DOWN键设置
                case 0xD2:/*DIK_INSERT*/ vkeyCode = 0x2D; break;//VK_INSERT 0x2D插入密钥设置
                case 0xB8:/*DIK_RMENU*/ vkeyCode = 0xA5; break;//VK_RMENU 0xA5右ALT键设置
                case 0x9D:/*DIK_RCONTROL*/vkeyCode = 0xA3; break;// VK_RCONTROL 0xA3右Ctrl键设置
                case 0xDB:/*DIK_LWIN*/vkeyCode = 0x5B; break;// VK_LWIN 0x5B左Windows键设置
                case 0xDC:/*DIK_RWIN*/ vkeyCode = 0x5C; break;// VK_RWIN 0x5C右Windows键设置
                case 0x9C:/*DIK_NUMPADENTER*/ vkeyCode = 0x0D; break;//VK_RETURN 0x0D Enter键设置
                case 0xB5:/*DIK_DIVIDE*/vkeyCode = 0x6F; break;//VK_DIVIDE 0x6F除键设置
                case 0xDD:/*DIK_APPS*/ vkeyCode = 0x5D; break;//VK_APPS 0x5D选择键设置
                case 0xC5:/*DIK_PAUSE*/vkeyCode = 0x13; break;//VK_PAUSE 0x13 PAUSE键设置
                case 0xB7:/*DIK_SYSRQ*/ vkeyCode = 0x2C; break;//VK_SNAPSHOT 0x2C PRINT SCREEN按钮设置
                // Any other code goes through the OS mapping. It yields 0 when no key matches, and
                // callers treat 0 as "no key".
                default: vkeyCode = MapVirtualKey(scanCode, MAPVK_VSC_TO_VK); break;
            }

            return vkeyCode;
        }

        /// <summary>
        /// 虚拟键代码转扫描码编码
        /// </summary>
        /// <param name="scanCode">虚拟键代码</param>
        /// <returns></returns>
        public static uint VkeyCodeToScanCode(uint scanCode)
        {
            // The parameter holds a virtual key despite its name. This table is the inverse of the
            // one in ScanCodeToVkeyCode, so the two must be edited together; VK_RETURN, which both
            // Enter keys give there, maps back to the main Enter key.
            switch (scanCode)
            {
                case 0x25: return 0xCB;/*VK_LEFT 0x25Left arrow key setting*/
                case 0x27: return 0xCD;/*VK_RIGHT 0x27Right arrow key setting*/
                case 0x26: return 0xC8;/*VK_UP 0x26Up arrow key setting*/
                case 0x28: return 0xD0;/* VK_DOWN 0x28Down arrow key setting*/
                case 0x2E: return 0xD3;/*VK_DELETE 0x2EDelete key setup*/
                case 0x23: return 0xCF;/* VK_END 0x23End key setting*/
                case 0x24: return 0xC7;/*VK_HOME 0x24Home key setting*/
                case 0x21: return 0xC9;/*VK_PRIOR 0x21PAGE UP button setting*/
                case 0x22: return 0xD1;/*VK_NEXT 0x22PAGE DOWN button setting*/
                case 0x2D: return 0xD2;/*VK_INSERT 0x2DInsert button setting*/
                case 0xA5: return 0xB8;/*VK_RMENU 0xA5Right ALT key setting*/
                case 0xA3: return 0x9D;/* VK_RCONTROL 0xA3Right Ctrl key settings*/
                case 0x5B: return 0xDB;/* VK_LWIN 0x5BLeft Windows key setting*/
                case 0x5C: return 0xDC;/* VK_RWIN 0x5CRight Windows key setting*/
                case 0x0D: return 0x1C;/*VK_RETURN 0x0D Enter key setting*/
                case 0x6F: return 0xB5;/*VK_DIVIDE 0x6Fdivision key setting*/
                case 0x5D: return 0xDD;/* VK_APPS 0x5DSelect key setting*/
                case 0x13: return 0xC5;/*VK_PAUSE 0x13 PAUSE key setting*/
                case 0x2C: return 0xB7;/* VK_SNAPSHOT 0x2C PRINT SCREEN button setting*/
                // Unlisted keys use the OS mapping, which returns 0 when there is no translation.
                default: return MapVirtualKey(scanCode, MAPVK_VK_TO_VSC);
            }
        }
    }
}

/*
 * The client addresses the game-data code reads through (ClientAddressSet), built from the signature scan
 * (SignatureScanner, ClientAddressScanner.줅). Of the names the readers use, only 줐() (the one address the scan
 * keeps behind a method, GetAddress8) has a counterpart in ClientAddresses; which scanned address
 * each other name is, no file holds, so those stay zero and their readers find no data.
 */
using System.Diagnostics;

namespace 줅
{
    internal static class ClientAddressScanner
    {
        /// <summary>
        /// The addresses scanned from the client's executable; null when the process folder holds no client
        /// executable (the host runs in another program, as under the game-client stand-in, whose memory is
        /// handed in instead), so the readers find no data.
        /// </summary>
        internal static ClientAddressSet 줅(string executablePath, Process process) =>
            File.Exists(executablePath) ? new ClientAddressSet(SignatureScanner.Scan(executablePath, process)) : null;
    }

    internal sealed class ClientAddressSet
    {
        private readonly ClientAddresses scanned;

        public ClientAddressSet(ClientAddresses scanned)
        {
            this.scanned = scanned;
        }

        public nuint 줐() => scanned.GetAddress8();

        public nuint 좮 { get; }
        public nuint 죁 { get; }
        public nuint 죰 { get; }
        public nuint 죌 { get; }
        public nuint 죑 { get; }
        public nuint 좿 { get; }
        public nuint 죛 { get; }
        public nuint 죗 { get; }
        public nuint 죮 { get; }
        public nuint 좷 { get; }
        public nuint 죅 { get; }
        public nuint 줈 { get; }
    }
}

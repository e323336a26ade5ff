using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using SmartControllerA;

namespace RALVINIXGuardian
{
    /// <summary>
    /// Watches the smart-card reader through PC/SC (winscard.dll) and reads the MIFARE Classic 4K
    /// card in it. Card events are raised on the UI thread of the lock form.
    /// </summary>
    public class CardOperator
    {
        private const uint SCARD_SCOPE_USER = 0;
        private const uint SCARD_SHARE_SHARED = 2;
        private const uint SCARD_PROTOCOL_T0_T1 = 3;
        private const uint SCARD_LEAVE_CARD = 0;
        private const uint SCARD_STATE_UNAWARE = 0;
        private const uint SCARD_STATE_CHANGED = 0x2;
        private const uint SCARD_STATE_UNKNOWN = 0x4;
        private const uint SCARD_STATE_UNAVAILABLE = 0x8;
        private const uint SCARD_STATE_PRESENT = 0x20;
        private const int SCARD_E_TIMEOUT = unchecked((int)0x8010000A);

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct SCARD_READERSTATE
        {
            public string szReader;
            public IntPtr pvUserData;
            public uint dwCurrentState;
            public uint dwEventState;
            public uint cbAtr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
            public byte[] rgbAtr;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct SCARD_IO_REQUEST
        {
            public uint dwProtocol;
            public uint cbPciLength;
        }

        [DllImport("winscard.dll")]
        private static extern int SCardEstablishContext(uint dwScope, IntPtr pvReserved1, IntPtr pvReserved2, out IntPtr phContext);

        [DllImport("winscard.dll")]
        private static extern int SCardReleaseContext(IntPtr hContext);

        [DllImport("winscard.dll", CharSet = CharSet.Ansi)]
        private static extern int SCardListReaders(IntPtr hContext, byte[] mszGroups, byte[] mszReaders, ref uint pcchReaders);

        [DllImport("winscard.dll", CharSet = CharSet.Ansi)]
        private static extern int SCardGetStatusChange(IntPtr hContext, uint dwTimeout, [In, Out] SCARD_READERSTATE[] rgReaderStates, uint cReaders);

        [DllImport("winscard.dll", CharSet = CharSet.Ansi)]
        private static extern int SCardConnect(IntPtr hContext, string szReader, uint dwShareMode, uint dwPreferredProtocols, out IntPtr phCard, out uint pdwActiveProtocol);

        [DllImport("winscard.dll")]
        private static extern int SCardDisconnect(IntPtr hCard, uint dwDisposition);

        [DllImport("winscard.dll")]
        private static extern int SCardTransmit(IntPtr hCard, ref SCARD_IO_REQUEST pioSendPci, byte[] pbSendBuffer, int cbSendLength, IntPtr pioRecvPci, byte[] pbRecvBuffer, ref int pcbRecvLength);

        public event EventHandler CardInserted;
        public event EventHandler CardRemoved;
        public event EventHandler TerminalLost;

        public uint UID { get; }
        public string cardId = "";
        public bool isConnected;
        public Dictionary<string, string> paramList = new Dictionary<string, string>();

        private readonly Main mainForm;
        private string readerName;

        public CardOperator(Main mainForm)
        {
            this.mainForm = mainForm;
            // The computer ID: the same on every start on the same machine.
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + Environment.ProcessorCount));
                UID = BitConverter.ToUInt32(hash, 0);
            }
            Thread watcher = new Thread(watchReader);
            watcher.IsBackground = true;
            watcher.Start();
        }

        private void raise(Func<EventHandler> handler)
        {
            mainForm.BeginInvoke((Action)(() => handler()?.Invoke(this, EventArgs.Empty)));
        }

        private void watchReader()
        {
            IntPtr context = IntPtr.Zero;
            SCARD_READERSTATE[] states = new SCARD_READERSTATE[1];
            while (true)
            {
                if (readerName == null)
                {
                    if (context == IntPtr.Zero && SCardEstablishContext(SCARD_SCOPE_USER, IntPtr.Zero, IntPtr.Zero, out context) != 0)
                        context = IntPtr.Zero;
                    readerName = firstReader(context);
                    if (readerName == null)
                    {
                        Thread.Sleep(1000);
                        continue;
                    }
                    states[0] = new SCARD_READERSTATE { szReader = readerName, dwCurrentState = SCARD_STATE_UNAWARE, rgbAtr = new byte[36] };
                }

                int result = SCardGetStatusChange(context, 1000, states, 1);
                if (result == SCARD_E_TIMEOUT)
                    continue;
                if (result != 0 || (states[0].dwEventState & (SCARD_STATE_UNKNOWN | SCARD_STATE_UNAVAILABLE)) != 0)
                {
                    // The reader went away: the context is made anew for the next one.
                    readerName = null;
                    isConnected = false;
                    SCardReleaseContext(context);
                    context = IntPtr.Zero;
                    raise(() => TerminalLost);
                    continue;
                }

                states[0].dwCurrentState = states[0].dwEventState & ~SCARD_STATE_CHANGED;
                bool present = (states[0].dwCurrentState & SCARD_STATE_PRESENT) != 0;
                if (present != isConnected)
                {
                    isConnected = present;
                    if (present)
                        raise(() => CardInserted);
                    else
                        raise(() => CardRemoved);
                }
            }
        }

        private static string firstReader(IntPtr context)
        {
            uint length = 0;
            if (context == IntPtr.Zero || SCardListReaders(context, null, null, ref length) != 0)
                return null;
            byte[] readers = new byte[length];
            if (SCardListReaders(context, null, readers, ref length) != 0)
                return null;
            string first = Encoding.ASCII.GetString(readers).Split('\0')[0];
            return first == "" ? null : first;
        }

        /// <summary>
        /// Sends an APDU and gives the answer without its status word, or null unless it ends in 90 00.
        /// </summary>
        private static byte[] transmit(IntPtr card, params byte[] apdu)
        {
            SCARD_IO_REQUEST pci = new SCARD_IO_REQUEST { dwProtocol = 2, cbPciLength = 8 };
            byte[] answer = new byte[258];
            int length = answer.Length;
            if (SCardTransmit(card, ref pci, apdu, apdu.Length, IntPtr.Zero, answer, ref length) != 0
                || length < 2 || answer[length - 2] != 0x90 || answer[length - 1] != 0x00)
                return null;
            Array.Resize(ref answer, length - 2);
            return answer;
        }

        /// <summary>
        /// Reads the card into cardId (the chip serial in hex) and paramList (the name=value fields,
        /// separated by ';', that are written as UTF-8 text from sector 1 on).
        /// </summary>
        public void readUSerData_MF4_Education()
        {
            cardId = "";
            paramList.Clear();
            IntPtr context, card;
            uint protocol;
            if (SCardEstablishContext(SCARD_SCOPE_USER, IntPtr.Zero, IntPtr.Zero, out context) != 0)
                return;
            try
            {
                if (readerName == null || SCardConnect(context, readerName, SCARD_SHARE_SHARED, SCARD_PROTOCOL_T0_T1, out card, out protocol) != 0)
                    return;
                try
                {
                    byte[] serial = transmit(card, 0xFF, 0xCA, 0x00, 0x00, 0x00);
                    if (serial == null)
                        return;
                    cardId = BitConverter.ToString(serial).Replace("-", "");

                    List<byte> data = new List<byte>();
                    if (transmit(card, 0xFF, 0x82, 0x00, 0x00, 0x06, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF) != null)
                    {
                        // Sectors 0-31 have 4 blocks and sectors 32-39 have 16; the last one of each is the trailer.
                        for (int block = 4; block < 256 && !data.Contains(0); block++)
                        {
                            int inSector = block < 128 ? block % 4 : (block - 128) % 16;
                            if (inSector == (block < 128 ? 3 : 15))
                                continue;
                            if (inSector == 0 && transmit(card, 0xFF, 0x86, 0x00, 0x00, 0x05, 0x01, 0x00, (byte)block, 0x60, 0x00) == null)
                                break;
                            byte[] content = transmit(card, 0xFF, 0xB0, 0x00, (byte)block, 0x10);
                            if (content == null)
                                break;
                            data.AddRange(content);
                        }
                    }
                    int end = data.IndexOf(0);
                    string text = Encoding.UTF8.GetString(data.ToArray(), 0, end < 0 ? data.Count : end);
                    foreach (string field in text.Split(';'))
                    {
                        int equals = field.IndexOf('=');
                        if (equals > 0)
                            paramList[field.Substring(0, equals).Trim()] = field.Substring(equals + 1);
                    }
                }
                finally
                {
                    SCardDisconnect(card, SCARD_LEAVE_CARD);
                }
            }
            finally
            {
                SCardReleaseContext(context);
            }
        }

        /// <summary>
        /// 0: nothing read; 3: another activation code; 1: not for this computer; 4: an admin card;
        /// 2: a user card.
        /// </summary>
        public int checkUid(string aktivasyon)
        {
            if (!paramList.ContainsKey("kAktivasyon"))
                return 0;
            if (paramList["kAktivasyon"] != aktivasyon)
                return 3;
            string bilgisayarlar = paramList.ContainsKey("kBilgisayar") ? paramList["kBilgisayar"] : "";
            if (Array.IndexOf(bilgisayarlar.Split(','), UID.ToString()) < 0)
                return 1;
            return paramList.ContainsKey("kYonetici") && paramList["kYonetici"] == "1" ? 4 : 2;
        }

        /// <summary>
        /// The card holder's storage folder, Depo\name beside the program (Depo itself for an empty
        /// name): "Show" creates it and makes it visible, "Hide" makes it hidden and a system folder.
        /// </summary>
        public void folderOperations(string islem, string ad)
        {
            DirectoryInfo klasor = new DirectoryInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Depo", ad));
            if (islem == "Show")
            {
                klasor.Create();
                klasor.Attributes &= ~(FileAttributes.Hidden | FileAttributes.System);
            }
            else if (islem == "Hide" && klasor.Exists)
            {
                klasor.Attributes |= FileAttributes.Hidden | FileAttributes.System;
            }
        }
    }
}

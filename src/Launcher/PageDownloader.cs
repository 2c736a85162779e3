/*
 * Builds a hardware fingerprint when constructed and later checks the configured addresses over
 * UDP. Each check sends a datagram to port 1313 and reads the reply until it ends with "</menus>",
 * waiting at most two seconds for each datagram.
 * StartRetryTimer drives a 100 ms Windows Forms timer that counts ticks while AutoRetry is true.
 * After RetryLimit ticks it runs CheckForDuplicate on a worker thread. For result 0 or 1, that
 * method shows a message and has the parent form closed on its own thread. Starting a check clears
 * AutoRetry, so no second check starts while one runs, and DownloadPage clears it too; the caller
 * must set it again for each new check.
 */
using System;
using System.Text;
using System.IO;
using System.Net.Sockets;
using System.Net;
using System.Windows.Forms;
using System.Threading;
using System.Management;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace Launcher
{
    class PageDownloader
    {
        /// <summary>
        /// MD5 hex digest from GetMachineId, computed once in the constructor.
        /// </summary>
        public string MachineId;
        public bool AutoRetry;
        public string[] Urls;
        public string LastError;
        public string Status = "";
        public int RetryLimit;
        /// <summary>
        /// Ticks counted since the last check; reset to zero whenever it reaches RetryLimit.
        /// </summary>
        private int tickCount;
        private System.Windows.Forms.Form parentForm;

        public PageDownloader(System.Windows.Forms.Form parentForm, string primaryUrl, string secondaryUrl)
        {
            this.MachineId = GetMachineId();
            this.AutoRetry = false;
            string[] s2 = { primaryUrl, secondaryUrl };
            Urls = s2;
            this.parentForm = parentForm;
        }

        /// <summary>
        /// Returns 0 when a reply passes the marker test, 1 when an exchange finished without
        /// passing it, and 2 when no address answered: on any other socket error, or when every
        /// address fails with one of the two recognised messages. The outer while loop runs only
        /// once, because it always breaks at its end.
        /// </summary>
        public int DownloadPage()
        {
            int n1, n2, n3, n4, n9, n10, n11;
            while (true)
            {
                byte [] n12;
                string n13, n14, n15, n16;
                bool b1;
                n1 = 2;
                n2 = 0;
                n4 = 0;
                while (n4 < this.Urls.Length)
                {
                    // Splits at one character past the first dot, and a packed string is removed
                    // from the front part to form the host. Example: "ab.cdef" has its dot at 2,
                    // so n3 is 4, n13 is "ab.c" and n16 is "def". With no dot, n3 is 1.
                    n3 = this.Urls[n4].IndexOf(".") + 2;
                    n13 = this.Urls[n4].Substring((0), n3).Replace(PackedStringReader.ReadString(441), "");
                    n16 = this.Urls[n4].Substring(n3, this.Urls[n4].Length - n3);
                    n15 = PackedStringReader.ReadString(456) + n16 + n13;
                    Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                    s.EnableBroadcast = true;
                    s.ReceiveTimeout = 2000;
                    try
                    {
                        // On a UDP socket, Connect only fixes the default remote endpoint, so Send
                        // and Receive need no address.
                        s.Connect(n13, 1313);
                        n12 = Encoding.Unicode.GetBytes(n15);
                        n9 = s.Send(n12);
                        n14 = "";
                        // Sleeps, then receives the next datagram whole into a buffer of at least
                        // the Available count, and repeats until the accumulated UTF-16 text ends
                        // with the marker. A datagram that does not come in time ends the check
                        // with a socket error.
                        do
                        {
                            Thread.Sleep(PackedDataReader.ReadInt32(152));
                            n10 = s.Available;
                            byte[] b = new byte[Math.Max(n10, 65535)];
                            n11 = s.Receive(b, 0, b.Length, SocketFlags.None);
                            n14+=Encoding.Unicode.GetString(b, 0, n11);
                            b1=n14.EndsWith("</menus>");
                        } while (b1==false);
                        s.Close();
                        n9 = n14.IndexOf("</menus>");
                        // The loop only exits once the marker is present, so this test fails only
                        // when the marker starts at index 0 or 1.
                        if (n9>1)
                        {
                            this.AutoRetry = false;
                            return 0;
                        }
                        n1 = 1;
                    }
                    catch (SocketException e)
                    {if (e.Message.Contains("not accessible") || e.Message.Contains("not associated"))
                        {
                            s.Close();
                            n2+=1;
                            if (n2 == Urls.Length)
                            {
                                break;
                            }
                        }
                        else
                        {
                            s.Close();
                            n1 = 2;
                            break;
                        }
                    }
                    n4+=1;
                }
                break;
            }
            this.AutoRetry = false;
            return n1;
        }

        /// <summary>
        /// Concatenates OS MaxProcessMemorySize (skipped if that query throws), CPU0's ProcessorId,
        /// the MAC of each IP-enabled adapter and a registry integer. It then encodes the result as
        /// UTF-8, converts it to Base64 and hashes it with MD5.
        /// </summary>
        private string GetMachineId()
        {
            string szMem = "";
            ManagementObjectCollection moc = null;
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem");
                moc = searcher.Get();
                foreach (ManagementObject mo in moc)
                {
                    szMem += mo["MaxProcessMemorySize"].ToString();
                }
            }
            catch (Exception)
            {
            }

            ManagementObject oMgmt = new ManagementObject("Win32_Processor.DeviceID='CPU0'");
            oMgmt.Get();
            szMem += oMgmt["ProcessorId"].ToString();

            ManagementObjectSearcher win32_NetworkAdapter = new ManagementObjectSearcher("select * from Win32_NetworkAdapterConfiguration WHERE IPEnabled = true");
            ManagementObjectCollection nicCollection = win32_NetworkAdapter.Get();

            foreach (ManagementObject nicObject in nicCollection)
            {
                szMem += nicObject["MACAddress"];
            }
            // The value must be a DWORD; a missing value returns the "" default and the int cast
            // throws, failing the constructor.
            int nMax = (int)Registry.GetValue(PackedStringReader.ReadString(1038), PackedStringReader.ReadString(1165), "");
            szMem += nMax.ToString();
            szMem = this.ComputeMd5Hex(Convert.ToBase64String(Encoding.UTF8.GetBytes(szMem)));
                    
            string strHostName = "";
            strHostName = Dns.GetHostName();
            IPHostEntry ipEntry = Dns.GetHostEntry(strHostName);
            IPAddress[] addr = ipEntry.AddressList;
            string szIP = addr[addr.Length - 1].ToString();
            return szMem;
        }

        /// <summary>
        /// Hashes the UTF-16 bytes of the text and returns 32 lowercase hex characters.
        /// </summary>
        private string ComputeMd5Hex(string text)
        {
            MD5  ciph = MD5.Create();
            byte[]  cipherBytes = Encoding.Unicode.GetBytes(text);
            cipherBytes = ciph.ComputeHash(cipherBytes);
            StringBuilder  sb = new StringBuilder();
            for(int i=0;i<cipherBytes.Length;i+=1)
            {
                sb.Append(cipherBytes[i].ToString("x2"));
            }
            
            return sb.ToString();
        }

        /// <summary>
        /// The timer raises Tick on the UI thread, so this must be called from a thread with a
        /// message loop. Example: RetryLimit 50 gives one check roughly every 5 seconds while
        /// AutoRetry stays true.
        /// </summary>
        public void StartRetryTimer(int RetryLimit)
        {
            this.RetryLimit = RetryLimit;
            System.Windows.Forms.Timer retryTimer = new System.Windows.Forms.Timer();
            retryTimer.Interval = 100;
            retryTimer.Tick += new System.EventHandler(this.RetryTimer_Tick);
            retryTimer.Enabled = true;
        }

        private void RetryTimer_Tick(object sender, System.EventArgs e)
        {
            if (this.AutoRetry == true)
            {
                this.tickCount+=1;
                if (this.tickCount >= this.RetryLimit)
                {
                    this.tickCount = 0;
                    this.AutoRetry = false;
                    new Thread(new System.Threading.ThreadStart(this.CheckForDuplicate)).Start();
                }
            }
        }

    	/// <summary>
    	/// Runs on a worker thread; result 2 does nothing.
    	/// </summary>
    	private void CheckForDuplicate()
    	{
    	    int x1=this.DownloadPage();
    		if (x1 == 1)
    		{
                new Thread(new System.Threading.ThreadStart(this.CloseParentForm)).Start();
                DialogResult x2 = MessageBox.Show("A second copy of iQone2 is already running on the Network", (string)this.parentForm.Invoke(new Func<string>(() => this.parentForm.Text)));
                return;
            }
            if (x1 == 0)
            {
                new Thread(new System.Threading.ThreadStart(this.CloseParentForm)).Start();
                DialogResult x3 = MessageBox.Show("A second copy of iQone2 is already running on the Network.  Unable to connect to the other program.", (string)this.parentForm.Invoke(new Func<string>(() => this.parentForm.Text)));
            }
		}

    	private void CloseParentForm()
    	{
            // The half-second pause lets the message box, shown right after this thread starts,
            // appear before the form closes on the thread that created it.
            Thread.Sleep(500);
            this.parentForm.Invoke(new MethodInvoker(this.parentForm.Close));
    	}

    }
}

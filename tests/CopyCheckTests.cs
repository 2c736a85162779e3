using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Launcher.Tests
{
    /// <summary>
    /// The duplicate-copy check, taken past its constructor: the machine fingerprint cannot be
    /// taken on this machine. Nothing listens on UDP port 1313 at the address of the settings.
    /// </summary>
    public class CopyCheckTests
    {
        static PageDownloader Checker(Form parent)
        {
            PageDownloader checker = (PageDownloader)FormatterServices.GetUninitializedObject(typeof(PageDownloader));
            checker.Urls = new[] { System.Configuration.ConfigurationManager.AppSettings["CopyCheckPrimary"] };
            Parts.Set(checker, "parentForm", parent);
            return checker;
        }

        [Fact]
        public void NoAnswerAtAddressGivesSocketErrorResult()
        {
            PageDownloader checker = Checker(null);
            checker.AutoRetry = true;

            Assert.Equal(2, checker.DownloadPage());
            Assert.False(checker.AutoRetry);
        }

        [Fact]
        public void AnswerFromOtherCopyGivesDuplicateResult()
        {
            using (UdpClient otherCopy = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1313)))
            {
                otherCopy.Client.ReceiveTimeout = 5000;
                PageDownloader checker = Checker(null);
                int result = -1;
                Thread check = new Thread(() => result = checker.DownloadPage()) { IsBackground = true };
                check.Start();
                IPEndPoint asker = null;
                otherCopy.Receive(ref asker);
                // Answers once the check has looked for a reply and found none yet.
                Thread.Sleep(100);
                byte[] answer = Encoding.Unicode.GetBytes("<menus><menu/></menus>");
                otherCopy.Send(answer, answer.Length, asker);

                Assert.True(check.Join(5000));
                Assert.Equal(0, result);
            }
        }

        [Fact]
        public void DuplicateFoundClosesFormOnItsOwnThread()
        {
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                using (Form parent = new Form())
                {
                    parent.Show();
                    int closedOn = 0;
                    parent.FormClosed += (sender, e) => closedOn = Thread.CurrentThread.ManagedThreadId;
                    PageDownloader checker = Checker(parent);
                    Exception error = null;
                    Thread closer = new Thread(() =>
                    {
                        try
                        {
                            Parts.Call(checker, "CloseParentForm");
                        }
                        catch (Exception e)
                        {
                            error = e;
                        }
                    });

                    closer.Start();
                    while (closer.IsAlive)
                    {
                        Application.DoEvents();
                    }

                    Assert.Null(error);
                    Assert.Equal(Thread.CurrentThread.ManagedThreadId, closedOn);
                }
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        [Fact]
        public void TimerChecksOnceAfterRetryLimitTicksOnlyWhileAutoRetryIsSet()
        {
            using (Form parent = new Form())
            {
                PageDownloader checker = Checker(parent);
                checker.StartRetryTimer(3);
                EventArgs tick = EventArgs.Empty;

                Parts.Call(checker, "RetryTimer_Tick", null, tick);
                Parts.Call(checker, "RetryTimer_Tick", null, tick);
                Assert.Equal(0, Parts.Get<int>(checker, "tickCount"));

                checker.AutoRetry = true;
                Parts.Call(checker, "RetryTimer_Tick", null, tick);
                Parts.Call(checker, "RetryTimer_Tick", null, tick);
                Assert.Equal(2, Parts.Get<int>(checker, "tickCount"));
                Assert.True(checker.AutoRetry);

                Parts.Call(checker, "RetryTimer_Tick", null, tick);
                Assert.Equal(0, Parts.Get<int>(checker, "tickCount"));
                Stopwatch waited = Stopwatch.StartNew();
                while (checker.AutoRetry && waited.ElapsedMilliseconds < 5000)
                {
                    Thread.Sleep(20);
                }
                Assert.False(checker.AutoRetry);
            }
        }
    }
}

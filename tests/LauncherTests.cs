using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AALauncher.Tests
{
    // One class, so that the tests run one at a time: they share the stand-ins' log and the working folder.
    public class LauncherTests
    {
        /// <summary>
        /// Tied to the startup folder, not the current directory, which
        /// Form1OpensFromAnotherWorkingFolder changes while it runs.
        /// </summary>
        static readonly string Log = Path.Combine(Application.StartupPath, "standin.log");

        static Button Find(Form form, string name)
        {
            // Searches nested controls too; Single throws on no match or several.
            return (Button)form.Controls.Find(name, true).Single();
        }

        // Clicks a button of Form1 as Program starts it, while onDialog (if any) acts on the open NetworkIP dialog.
        static void Click(string buttonName, Action<NetworkIP> onDialog = null)
        {
            // Deleting first means any log line comes from this click alone.
            File.Delete(Log);
            using (Form1 form = new Form1())
            {
                form.Show();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (sender, e) =>
                {
                    // If the click shows the dialog modally, PerformClick returns only once it
                    // closes, so this polling is what reaches the open dialog.
                    NetworkIP dialog = Application.OpenForms.OfType<NetworkIP>().FirstOrDefault();
                    if (dialog != null)
                    {
                        timer.Stop();
                        onDialog(dialog);
                    }
                };
                // Without onDialog the timer never starts, so Tick never calls a null delegate.
                if (onDialog != null)
                {
                    timer.Start();
                }
                Find(form, buttonName).PerformClick();
                timer.Dispose();
            }
        }

        static string LogLine()
        {
            // Waits up to 300 × 100 ms, about 30 seconds; the extra half second lets any second
            // line land so Single rejects it.
            for (int i = 0; i < 300 && !File.Exists(Log); i++)
            {
                Thread.Sleep(100);
            }
            Thread.Sleep(500);
            return File.ReadAllLines(Log).Single();
        }

        [Fact]
        public void Form1OpensFromAnotherWorkingFolder()
        {
            string own = Environment.CurrentDirectory;
            // Moving away from the binaries checks the form still shows its icon and buttons;
            // finally restores the folder for later tests.
            Environment.CurrentDirectory = Path.GetTempPath();
            try
            {
                using (Form1 form = new Form1())
                {
                    form.Show();
                    Assert.NotNull(form.Icon);
                    Assert.Same(Find(form, "PlaySinglePlayer"), form.AcceptButton);
                    Assert.True(Find(form, "StartServerButton").Visible);
                    Assert.True(Find(form, "PlayNetworkGame").Visible);
                }
            }
            finally
            {
                Environment.CurrentDirectory = own;
            }
        }

        [Fact]
        public void ServerButtonStartsServerWithNoArgument()
        {
            Click("StartServerButton");
            Assert.Equal("AAServer.exe", LogLine());
        }

        [Fact]
        public void SinglePlayerButtonStartsGameWithNoArgument()
        {
            Click("PlaySinglePlayer");
            Assert.Equal("AA.exe", LogLine());
        }

        [Fact]
        public void NetworkGameStartsGameWithTypedAddressOnlyOnConnect()
        {
            Click("PlayNetworkGame", dialog => dialog.Close());
            // Gives a wrongly started game time to write before asserting no log exists.
            Thread.Sleep(3000);
            Assert.False(File.Exists(Log));

            Click("PlayNetworkGame", dialog =>
            {
                dialog.iIPNumberText.Text = "127.0.0.1";
                Find(dialog, "iConnectButton").PerformClick();
            });
            Assert.Equal("AA.exe 127.0.0.1", LogLine());
        }

        [Fact]
        public void ConnectIsEnabledOnlyOnceAnAddressIsTyped()
        {
            using (NetworkIP dialog = new NetworkIP())
            {
                Button connect = Find(dialog, "iConnectButton");
                Assert.False(connect.Enabled);
                dialog.iIPNumberText.Text = "127.0.0.1";
                Assert.True(connect.Enabled);
                dialog.iIPNumberText.Text = "   ";
                Assert.False(connect.Enabled);
                dialog.iIPNumberText.Text = "127.0.0.1";
                dialog.iIPNumberText.Text = "";
                Assert.False(connect.Enabled);
            }
        }
    }
}

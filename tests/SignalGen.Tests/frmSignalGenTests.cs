/*
 * Drives a shown form through clicks and slider scrolls, then checks the hex packets it reports,
 * which a Debug trace listener captures for each test. Each test object owns one form and one
 * listener. Dispose closes the form and detaches the listener, so captured packets never carry
 * over between tests. ShowStarted clears what the window sends on load, so later asserts cover
 * only the action under test. Environment and stderr changes are undone in finally blocks for the
 * same reason.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SignalGen;
using Xunit;

// Under Mono, forms laying out text on two threads at once crash the test host in pango.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SignalGen.Tests
{
    /// <summary>
    /// Each test shows a real frmSignalGen over the loopback driver stand-in and reads the packets
    /// it sends from the program's own Debug lines ("Sent ...: hex").
    /// </summary>
    public class frmSignalGenTests : IDisposable
    {
        /// <summary>
        /// Keeps the hex part of each "Sent " line, in send order; Write is ignored so only whole
        /// lines count.
        /// </summary>
        class PacketLog : TraceListener
        {
            public readonly List<string> Sent = new List<string>();
            public override void Write(string message) { }
            public override void WriteLine(string message)
            {
                // The text after the first ": " is stored, so "Sent x: 06 01 00" gives "06 01 00".
                if (message.StartsWith("Sent "))
                    Sent.Add(message.Substring(message.IndexOf(": ") + 2));
            }
        }

        /// <summary>
        /// Expected last packet both of loading on show and of a Start Gen click before any slider
        /// moves.
        /// </summary>
        const string StartGen = "05 07 01 40 10 05 00 00 00";
        readonly PacketLog log = new PacketLog();
        readonly frmSignalGen form = new frmSignalGen();

        public frmSignalGenTests()
        {
            // Debug.Listeners is process-wide, so this listener must be removed in Dispose or it
            // would keep collecting packets from later tests.
            Debug.Listeners.Add(log);
        }

        public void Dispose()
        {
            form.Close();
            Debug.Listeners.Remove(log);
        }

        T Find<T>(string name) where T : Control
        {
            // Searches nested containers too; Single throws if the name matches no control or
            // several.
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Shows the window, which loads the sine table, then forgets what that sent.</summary>
        void ShowStarted()
        {
            form.Show();
            log.Sent.Clear();
        }

        void Drag(string slider, int value)
        {
            TrackBar trb = Find<TrackBar>(slider);
            // Setting Value alone does not raise Scroll, so the protected OnScroll is invoked by
            // reflection to run the form's scroll handler as a user drag would.
            trb.Value = value;
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(trb, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void StartOpensDeviceAndLoadsSine()
        {
            form.Show();

            Assert.True(Find<RadioButton>("rbSine").Checked);
            // The 68 packets are three setup packets, 64 table packets and the start packet.
            Assert.Equal(68, log.Sent.Count);
            Assert.Equal(new[] { "03 02 FF FF", "07 02 01 00", "03 02 FF FF" }, log.Sent.Take(3));
            Assert.StartsWith("04 20 80 80 80 81 81 81 82 82 ", log.Sent[3]);
            Assert.All(log.Sent.Skip(3).Take(64), p => Assert.StartsWith("04 20 ", p));
            Assert.Equal(StartGen, log.Sent[67]);
        }

        [Theory]
        [InlineData("btnInitWrite", "03 02 FF FF")]
        [InlineData("btnStartGen", StartGen)]
        [InlineData("btnClk", "06 01 00")]
        public void ButtonSendsItsPacket(string button, string packet)
        {
            ShowStarted();
            Find<Button>(button).PerformClick();
            Assert.Equal(new[] { packet }, log.Sent);
        }

        [Fact]
        public void WriteRamSendsCheckedSquareTable()
        {
            ShowStarted();
            Find<RadioButton>("rbSquare").PerformClick();
            // Clearing after the radio click leaves only what Write RAM sends.
            log.Sent.Clear();

            Find<Button>("btnWriteRam").PerformClick();

            // Two setup packets come first, then 64 table packets: 32 filled with byte 05 followed
            // by 32 filled with byte FA, each carrying 32 bytes.
            Assert.Equal(66, log.Sent.Count);
            Assert.Equal(new[] { "07 02 01 00", "03 02 FF FF" }, log.Sent.Take(2));
            string low = "04 20" + string.Concat(Enumerable.Repeat(" 05", 32));
            string high = "04 20" + string.Concat(Enumerable.Repeat(" FA", 32));
            Assert.Equal(Enumerable.Repeat(low, 32).Concat(Enumerable.Repeat(high, 32)), log.Sent.Skip(2));
        }

        [Fact]
        public void ChoosingSawLoadsRampAndStarts()
        {
            ShowStarted();
            Find<RadioButton>("rbSaw").PerformClick();

            // Only the last 68 packets are checked, the same count as loading on show, so anything
            // the click sends before them is ignored.
            List<string> last = log.Sent.Skip(log.Sent.Count - 68).ToList();
            Assert.Equal(new[] { "03 02 FF FF", "07 02 01 00", "03 02 FF FF" }, last.Take(3));
            // Each ramp value repeats eight times across the packet's 32 bytes.
            Assert.Equal("04 20 00 00 00 00 00 00 00 00 01 01 01 01 01 01 01 01"
                + " 02 02 02 02 02 02 02 02 03 03 03 03 03 03 03 03", last[3]);
            Assert.StartsWith("04 20 FC FC ", last[66]);
            Assert.Equal(StartGen, last[67]);
        }

        [Fact]
        public void AmpSliderSetsDacHighByteFirst()
        {
            ShowStarted();
            // 4095 is 0x0FFF, so the packet ends 0F FF, high byte first.
            Drag("trbAmp", 4095);
            Assert.Equal(new[] { "08 03 01 0F FF" }, log.Sent);
        }

        [Fact]
        public void FreqSliderSendsFrequencyAndShowsIt()
        {
            ShowStarted();
            Drag("trbFine", 0);
            Drag("trbCoarse", 1);
            // Each drag sends one packet, and the second one reflects both slider values.
            Assert.Equal(new[] { "05 07 00 00 10 05 00 00 00", "05 07 00 00 01 00 00 00 00" }, log.Sent);
            Assert.Equal("Freq: 381.4697265625", Find<Label>("label5").Text);

            // Start Gen, which choosing a waveform also sends, keeps the sliders' frequency.
            log.Sent.Clear();
            Find<Button>("btnStartGen").PerformClick();
            Assert.Equal(new[] { "05 07 00 00 01 00 00 00 00" }, log.Sent);
        }

        [Fact]
        public void ClosingWindowClosesDevice()
        {
            ShowStarted();
            TextWriter stderr = Console.Error;
            StringWriter said = new StringWriter();
            // Console.Error is swapped for a StringWriter to catch the close message, and the
            // finally restores it even if Close throws.
            Console.SetError(said);
            try
            {
                form.Close();
            }
            finally
            {
                Console.SetError(stderr);
            }
            Assert.Contains("closed", said.ToString());
        }

        [Fact]
        public void UnpluggedDeviceFailsToOpen()
        {
            Exception thrown = null;
            // Records whatever exception reaches Application.ThreadException during Show instead
            // of letting it end the test.
            ThreadExceptionEventHandler onError = (s, e) => thrown = e.Exception;
            Application.ThreadException += onError;
            // Cleared in finally so later tests open the device normally.
            Environment.SetEnvironmentVariable("USBDRIVER_UNPLUGGED", "1");
            try
            {
                form.Show();
            }
            finally
            {
                Environment.SetEnvironmentVariable("USBDRIVER_UNPLUGGED", null);
                Application.ThreadException -= onError;
            }
            Assert.IsType<ApplicationException>(thrown);
            Assert.Equal("Could not open USB Device", thrown.Message);
            // Nothing is sent when opening fails.
            Assert.Empty(log.Sent);
        }
    }
}

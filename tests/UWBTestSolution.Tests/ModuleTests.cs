/*
 * Runs the measurement jobs through the window against modules reached as serial-port paths. Extra
 * modules come from socat pseudo-terminals (a scripted faulty one and a silent one), and a
 * dangling symlink stands for a port that cannot be opened. The constructor starts logging, opens
 * the window and fills the packet count, filter and cable-loss boxes that the expected results
 * depend on. Dispose stops any running job and disconnects before the next test. Results are read
 * from the text boxes, the chart's points and their colours, the commands in the log's hour file,
 * and a CSV written through the save dialog.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using TorvoRix;
using Xunit;

namespace UWBTestSolution.Tests
{
    /// <summary>
    /// The measurement jobs, through the window, against the module stand-in that run-tests.sh
    /// starts on $UWB_PORT (default /dev/ttyUSB0).
    /// </summary>
    public class ModuleTests : InTempFolder
    {
        /// <summary>
        /// Read once for all tests: UWB_PORT if it is set, otherwise /dev/ttyUSB0.
        /// </summary>
        private static readonly string Port = Environment.GetEnvironmentVariable("UWB_PORT") ?? "/dev/ttyUSB0";
        private readonly MainForm form;

        public ModuleTests()
        {
            new LogManager();
            form = Ui.Open();
            // The expected RSSI, SNR, PER and colours in the theories below are for these counts
            // and losses, so changing any of them changes those expectations.
            form.Get<TextBox>("txtRxPacketNumber").Text = "1000";
            form.Get<TextBox>("txtRxFilterNumber").Text = "4";
            form.Get<TextBox>("txtCh5CalLoss").Text = "1.5";
            form.Get<TextBox>("txtCh5FinalLoss").Text = "2";
            form.Get<TextBox>("txtCh9CalLoss").Text = "2.5";
            form.Get<TextBox>("txtCh9FinalLoss").Text = "3";
        }

        /// <summary>
        /// The order matters: stop the job and wait for Init to be enabled first, then disconnect,
        /// then let the base class clean up.
        /// </summary>
        public override void Dispose()
        {
            // A worker cut off mid-query would leave its reply in the port for the next test.
            if (!Idle())
            {
                form.Press("btnStop");
                Ui.WaitFor(Idle);
            }
            // Pressed only while connected, because the same button connects when the port is
            // closed.
            if (form.TextOf("btnConnect") == "Disconnect")
                form.Press("btnConnect");
            base.Dispose();
        }

        /// <summary>
        /// Refresh comes first so the list holds the current ports, including links that
        /// OtherModule has just made.
        /// </summary>
        private void Connect(string port)
        {
            form.Press("btnRefresh");
            form.Get<ComboBox>("cbDevice").SelectedItem = port;
            form.Press("btnConnect");
        }

        /// <summary>
        /// Links 'port' to a pseudo-terminal whose other end socat joins to 'command'.
        /// </summary>
        private static Process OtherModule(string port, string command)
        {
            // Removing any old link means the wait below only succeeds once this socat has made
            // its own.
            File.Delete(port);
            // raw and echo=0 keep the terminal from changing or echoing the application's
            // commands, so the command on the other end sees exactly what was written.
            Process socat = Process.Start("socat", "PTY,link=" + port + ",raw,echo=0 " + command);
            // Fails the test if the link has not appeared within the limit of 5 given to WaitFor.
            Assert.True(Ui.WaitFor(() => File.Exists(port), 5));
            return socat;
        }

        /// <summary>
        /// An enabled Init button is taken to mean no job is running.
        /// </summary>
        private bool Idle()
        {
            return form.Get<Button>("btnInit").Enabled;
        }

        /// <summary>
        /// Sets the boxes and choices in the same order as the notices in MainFormTests ask for
        /// them (port, channel, option) and then presses Init.
        /// </summary>
        private void Start(string option, string port, string channel, string atten)
        {
            form.Get<TextBox>("txtDigitalAtten").Text = atten;
            form.Press(port);
            form.Press(channel);
            form.Press(option);
            form.Press("btnInit");
        }

        private void MeasureOnce(string port, string channel, string atten)
        {
            Start("rbRxSingle", port, channel, atten);
            Assert.True(Ui.WaitFor(Idle));
        }

        private DataPointCollection Plotted()
        {
            return form.Get<Chart>("chart1").Series[0].Points;
        }

        /// <summary>
        /// Keeps the text after the first "] ", so a line ending "[Debug] UWB:TX" becomes "UWB:TX"
        /// and can be matched against bare commands.
        /// </summary>
        private static string[] Sent()
        {
            return File.ReadAllLines(HourFile())
                .Select(l => l.Substring(l.IndexOf("] ") + 2)).ToArray();
        }

        [Fact]
        public void Connect_reaches_the_module_and_Disconnect_closes_the_port()
        {
            form.Press("btnRefresh");
            Assert.Contains(Port, form.Get<ComboBox>("cbDevice").Items.Cast<string>());

            Connect(Port);
            // Once connected, the notice shows the module's identity reply and the port list is
            // hidden.
            Assert.Equal("UWB RF module stand-in,UWB-SIM,0001,1.0", form.TextOf("lblNotice"));
            Assert.Equal("Disconnect", form.TextOf("btnConnect"));
            Assert.False(form.Get<ComboBox>("cbDevice").Visible);

            form.Press("btnConnect");
            Assert.Equal("Connect", form.TextOf("btnConnect"));
            Assert.True(form.Get<ComboBox>("cbDevice").Visible);

            // Each Connect counts its progress from 0 again, however many came before.
            for (int i = 0; i < 100; i++)
            {
                Connect(Port);
                Assert.Equal("Disconnect", form.TextOf("btnConnect"));
                form.Press("btnConnect");
            }

            // With the port closed, Init starts nothing.
            Start("rbRxSingle", "rbRxPortCal", "rbCh5", "10");
            Assert.True(Idle());
            Assert.Empty(Plotted());
        }

        [Theory]
        [InlineData("rbRxPortCal", "rbCh5", "10", "-51.5", "43.5", "/0.00", "Green")]
        [InlineData("rbRxPortFinal", "rbCh9", "33", "-79.0", "16.0", "1000/4.70", "Orange")]
        public void Rx_single_shows_charts_and_keeps_one_result(string port, string channel, string atten,
            string rssi, string snr, string per, string colour)
        {
            Connect(Port);
            MeasureOnce(port, channel, atten);

            Assert.Equal(rssi, form.TextOf("txtRSSI"));
            Assert.Equal(snr, form.TextOf("txtSNR"));
            Assert.EndsWith(per, form.TextOf("txtPER"));
            // A single measurement adds exactly one point, and its colour tells which range the
            // result fell in.
            Assert.Equal(Color.FromName(colour), Plotted().Single().Color);
        }

        [Fact]
        public void Rx_single_frees_Init_when_a_loss_read_back_is_no_number()
        {
            // The bad value is in the Ch9 box although the run is on Ch5, so the job still fails
            // on it: Init must come free again and nothing may be plotted.
            form.Get<TextBox>("txtCh9CalLoss").Text = ".";
            Connect(Port);
            MeasureOnce("rbRxPortCal", "rbCh5", "10");
            Assert.Empty(Plotted());
        }

        [Fact]
        public void Rx_continuous_charts_until_Stop_and_widens_the_axes()
        {
            Connect(Port);
            Start("rbRxContinous", "rbRxPortFinal", "rbCh5", "40");
            ChartArea area = form.Get<Chart>("chart1").ChartAreas[0];
            // Waits with a limit of 40 until the X axis has grown past 10, which shows that
            // continuous points push its maximum out.
            Assert.True(Ui.WaitFor(() => area.AxisX.Maximum > 10, 40));

            form.Press("btnStop");
            Assert.True(Ui.WaitFor(Idle));
            // After Stop the count is taken, then a pause of 1 with a condition that never holds.
            // The equal count after it shows that no more points arrive once Stop has run.
            int count = Plotted().Count;
            Ui.WaitFor(() => false, 1);

            Assert.Equal(count, Plotted().Count);
            Assert.True(count > 10);
            Assert.Equal(0, area.AxisX.Minimum);
            // The Y range is checked at -92..20 after the run.
            Assert.Equal(-92, area.AxisY.Minimum);
            Assert.Equal(20, area.AxisY.Maximum);
            Assert.Equal(Color.Red, Plotted()[count - 1].Color);
        }

        [Fact]
        public void Disconnect_ends_Rx_continuous_and_frees_Init()
        {
            Connect(Port);
            Start("rbRxContinous", "rbRxPortCal", "rbCh5", "10");
            Assert.True(Ui.WaitFor(() => Plotted().Count > 0));

            // Pressing Connect while connected disconnects. The running job must end and free
            // Init, and connecting again must get the identity reply, which shows that the port
            // was let go.
            form.Press("btnConnect");
            Assert.True(Ui.WaitFor(Idle));
            Connect(Port);
            Assert.Equal("UWB RF module stand-in,UWB-SIM,0001,1.0", form.TextOf("lblNotice"));
        }

        [Fact]
        public void Tx_transmits_until_Stop_sends_the_RF_stop()
        {
            // Debug is added to the mask so that the commands the job sends reach the hour file
            // that Sent reads.
            Logger.Instance.SetLogLevel((int)LOG_LEVEL.DEBUG);
            Connect(Port);
            form.Get<TextBox>("txtTxOutputPower").Text = "-3.5";
            Start("rbTxStart", "rbRxPortCal", "rbCh9", "10");
            // The log is read only once the worker is done: ILog leaves a file that is open elsewhere.
            Ui.WaitFor(() => false, 2);
            // After the pause the job is still running, so Tx keeps going without a Stop.
            Assert.False(Idle());

            form.Press("btnStop");
            Assert.True(Ui.WaitFor(Idle));
            string[] sent = Sent();
            // UWB:TX must have been sent at least three times, and UWB:RFSTOP must come after the
            // last of them.
            Assert.True(sent.Count(l => l == "UWB:TX") >= 3);
            Assert.Contains("UWB:TX:TXPOWER -3.5", sent);
            Assert.Contains("UWB:TX:CHANNUM 9", sent);
            Assert.True(Array.LastIndexOf(sent, "UWB:RFSTOP") > Array.LastIndexOf(sent, "UWB:TX"));
        }

        [Fact]
        public void Self_test_runs_both_loopback_passes_and_shows_the_verdict()
        {
            Logger.Instance.SetLogLevel((int)LOG_LEVEL.DEBUG);
            Connect(Port);
            // Power 0 and five loopbacks per pass, so a run ends on its own and the test only has
            // to wait for the verdict.
            form.Get<TextBox>("txtTxOutputPower").Text = "0";
            form.Get<TextBox>("txtLoopbackCnt").Text = "5";
            Start("rbSelfTest", "rbRxPortFinal", "rbCh9", "10");
            Assert.True(Ui.WaitFor(() => form.TextOf("lblNotice").StartsWith("LoopBack Test >> ")));

            Assert.True(Ui.WaitFor(Idle));

            Assert.Equal("LoopBack Test >> PASS", form.TextOf("lblNotice"));
            Assert.Equal("PASS", form.TextOf("txtSelfTest"));
            // The second pass takes the first pass's average as its reference.
            string[] sent = Sent();
            // The first pass's reference is sent as -40 and the second as -43.0, so both passes
            // ran and their references differ.
            Assert.Contains("UWB:LOOPBACK:RX2CH9REFRSSI -40", sent);
            Assert.Contains("UWB:LOOPBACK:RX2CH9REFRSSI -43.0", sent);
        }

        [Theory]
        [InlineData("x", "[Error] Failed to set Atten")]
        [InlineData("0", "UWB State Error")]
        public void Self_test_ends_and_frees_Init_and_Stop_when_the_module_fails(string reply, string notice)
        {
            // A module that answers the state with Ready, and with Error once the loopback starts,
            // and every other query with the reply.
            string script = Path.Combine(Folder, "module.sh");
            // The script keeps the state in s and strips a trailing carriage return from each
            // line. UWB:LOOPBACK switches s from Ready to Error, UWB:STATE? is answered with s,
            // any other line ending in ? gets the script's first argument, and commands without ?
            // get no answer.
            File.WriteAllText(script, @"s=Ready
while IFS= read -r l; do
    case ""${l%$'\r'}"" in
        UWB:LOOPBACK) s=Error ;;
        'UWB:STATE?') printf 'UWB State %s\r\n' $s ;;
        *'?') printf '%s\r\n' ""$1"" ;;
    esac
done
");
            const string faulty = "/dev/ttyUSB7";
            // The row's reply becomes $1: with "x" setting the attenuation fails, and with "0" the
            // job goes on until the state turns to Error.
            Process socat = OtherModule(faulty, "EXEC:\"bash " + script + " " + reply + "\"");
            try
            {
                Connect(faulty);
                Start("rbSelfTest", "rbRxPortCal", "rbCh5", "0");
                // Init is enabled again before Stop.
                Assert.True(Ui.WaitFor(() => form.Get<Button>("btnStop").Enabled && Idle()));
                Assert.Equal(notice, form.TextOf("lblNotice"));
            }
            finally
            {
                // Ends socat and removes its link even when an assertion fails.
                socat.Kill();
                File.Delete(faulty);
            }
        }

        [Fact]
        public void Save_writes_the_kept_rows_as_csv_and_does_nothing_without_rows()
        {
            string file = Path.Combine(Folder, "results.csv");
            int dialogs = 0;
            // The save dialog is modal, so Menu blocks until it closes. The timer answers it from
            // the message loop: a second open form is taken to be the dialog.
            Timer answer = new Timer { Interval = 500 };
            answer.Tick += (s, e) =>
            {
                // Types the name into the dialog's File name box and presses Save.
                if (Application.OpenForms.Count > 1)
                {
                    dialogs++;
                    Form dialog = Application.OpenForms[Application.OpenForms.Count - 1];
                    // The exact-type check skips subclasses of ComboBox. Leaving out DropDownList
                    // skips the file-type list, so what remains is the editable File name box.
                    dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox)
                        && c.DropDownStyle != ComboBoxStyle.DropDownList).Text = file;
                    dialog.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                }
            };
            answer.Start();
            try
            {
                form.Menu("menuSave");
                // Without a measurement there are no rows, so Save must not open a dialog at all.
                Assert.Equal(0, dialogs);

                Connect(Port);
                MeasureOnce("rbRxPortCal", "rbCh5", "10");
                form.Menu("menuSave");
            }
            finally
            {
                answer.Dispose();
            }

            string[] lines = File.ReadAllLines(file);
            Assert.Equal(2, lines.Length);
            Assert.Equal("Time, RSSI, SNR, PER", lines[0]);
            // A timestamp of the form 2000-01-02 03:04:05, then RSSI and SNR, then a space and the
            // PER text, whose last part must be 0.00.
            Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d,-51\.5,43\.5, \d+/\d+/0\.00$", lines[1]);
        }

        [Fact]
        public void GraphReset_clears_the_chart()
        {
            Connect(Port);
            MeasureOnce("rbRxPortCal", "rbCh5", "10");
            Assert.Single(Plotted());

            form.Menu("menuGraphReset");
            // The GraphReset menu item must remove the point of the earlier single measurement.
            Assert.Empty(Plotted());
        }

        [Fact]
        public void Connect_fails_on_a_port_where_nothing_answers_or_that_cannot_be_opened()
        {
            const string silent = "/dev/ttyUSB8", missing = "/dev/ttyUSB9";
            // -sfn replaces any old link with one whose target does not exist, so the path is
            // listed but opening it fails.
            Process.Start("ln", "-sfn /nonexistent-uwb-port " + missing).WaitForExit();
            // cat swallows every command and never replies, so the port opens but the module never
            // answers.
            Process socat = OtherModule(silent, "SYSTEM:\"cat >/dev/null\"");
            try
            {
                Connect(silent);
                // The two failures give different notices: no answer gives "Failed to
                // initialize!", and a port that cannot be opened gives "Failed to open!".
                Assert.Equal("Failed to initialize!", form.TextOf("lblNotice"));
                Assert.Equal("Connect", form.TextOf("btnConnect"));

                Connect(missing);
                Assert.Equal("Failed to open!", form.TextOf("lblNotice"));
                Assert.Equal("Connect", form.TextOf("btnConnect"));

                // The failed attempts left the port closed: it opens again on the module.
                Connect(Port);
                Assert.Equal("Disconnect", form.TextOf("btnConnect"));
            }
            finally
            {
                socat.Kill();
                File.Delete(silent);
                File.Delete(missing);
            }
        }
    }
}

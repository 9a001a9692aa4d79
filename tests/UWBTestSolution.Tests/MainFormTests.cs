/*
 * Drives MainForm through its controls, each test in its own temporary folder and with a window
 * from Ui.Open. The tests cover loading the nine parameter boxes from UWBRf.xml and writing them
 * back on close, launching through Program.Main with "-console", which panels each measuring
 * option shows, the notices Init and Connect give when a choice is missing, and which keys each
 * number box refuses. The Parameters table links every XML element to its box and a sample value.
 * Both the XML tests and the loop below run in that table's order.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace UWBTestSolution.Tests
{
    public class MainFormTests : InTempFolder
    {
        // Each UWBRf.xml element and the box it fills.
        private static readonly string[][] Parameters =
        {
            new[] { "RxPacket", "txtRxPacketNumber", "1000" },
            new[] { "RxFilter", "txtRxFilterNumber", "8" },
            new[] { "DigitalAtten", "txtDigitalAtten", "10" },
            new[] { "TxOutputPower", "txtTxOutputPower", "-3.5" },
            new[] { "LoopbackCount", "txtLoopbackCnt", "20" },
            new[] { "Ch5CalLoss", "txtCh5CalLoss", "1.5" },
            new[] { "Ch5FinalLoss", "txtCh5FinalLoss", "2" },
            new[] { "Ch9CalLoss", "txtCh9CalLoss", "2.5" },
            new[] { "Ch9FinalLoss", "txtCh9FinalLoss", "3" },
        };

        [Fact]
        public void Window_fills_the_boxes_from_UWBRf_xml_and_closing_writes_them_back()
        {
            // Builds Root/Parameters with one element per table row (name p[0], text p[2]) and
            // saves it in the working folder before the window opens, so the form has it to read
            // at load.
            new XDocument(new XElement("Root", new XElement("Parameters",
                Parameters.Select(p => new XElement(p[0], p[2]))))).Save("UWBRf.xml");

            MainForm form = Ui.Open();
            // Sequences are compared in table order, so a value that lands in the wrong box fails
            // here even if all nine values appear somewhere.
            Assert.Equal(Parameters.Select(p => p[2]), Parameters.Select(p => form.TextOf(p[1])));

            // Only DigitalAtten is edited. The check below then expects all nine elements saved,
            // eight unchanged and this one as "12".
            form.Get<TextBox>("txtDigitalAtten").Text = "12";
            form.Close();

            XElement saved = XDocument.Load("UWBRf.xml").Root.Element("Parameters");
            Assert.Equal(Parameters.Select(p => p[0] == "DigitalAtten" ? "12" : p[2]),
                Parameters.Select(p => saved.Element(p[0]).Value));
        }

        [Fact]
        public void Without_UWBRf_xml_the_boxes_stay_empty()
        {
            // The temporary folder starts empty, so there is no UWBRf.xml to read.
            MainForm form = Ui.Open();
            Assert.All(Parameters, p => Assert.Equal("", form.TextOf(p[1])));
        }

        [Fact]
        public void Starts_with_console_through_the_console_stand_in_and_ends_when_closed()
        {
            // Main blocks in its own message loop, so the window can only be closed from a tick of
            // that loop. The timer polls every 300 ms until a form is open, stops itself so it
            // acts once, and closes that form, which lets Main return.
            Timer close = new Timer { Interval = 300 };
            close.Tick += (s, e) =>
            {
                if (Application.OpenForms.Count > 0)
                {
                    close.Stop();
                    Application.OpenForms[0].Close();
                }
            };
            close.Start();

            // Program and its Main are not public, so they are reached by reflection. The argument
            // array is wrapped in an object[] so that it arrives as the single string[] parameter.
            MethodInfo main = typeof(MainForm).Assembly.GetType("UWBTestSolution.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                main.Invoke(null, new object[] { new[] { "-console" } });
            }
            finally
            {
                // The timer is disposed even when Main throws, so it cannot fire into a later
                // test's window.
                close.Dispose();
            }

            // No UWBRf.xml existed before Main ran, so this file was written while the launched
            // window ran or closed.
            Assert.True(File.Exists("UWBRf.xml"));
        }

        [Fact]
        public void Measuring_options_switch_the_parameter_panels()
        {
            MainForm form = Ui.Open();
            // rbName, then whether panelRx and panelSelfTest show; panelCommon always shows.
            foreach (var option in new[] { new { Name = "rbSelfTest", Rx = false, SelfTest = true },
                                           new { Name = "rbRxSingle", Rx = true, SelfTest = false },
                                           new { Name = "rbTxStart", Rx = false, SelfTest = false },
                                           new { Name = "rbRxContinous", Rx = true, SelfTest = false } })
            {
                // Each option is pressed in turn without reopening the window, so every row also
                // checks that the previous option's panels are hidden again.
                form.Press(option.Name);
                Assert.Equal(new[] { true, option.Rx, option.SelfTest },
                    new[] { "panelCommon", "panelRx", "panelSelfTest" }.Select(p => form.Get<Panel>(p).Visible));
            }
        }

        [Fact]
        public void Init_and_Connect_ask_for_what_is_missing()
        {
            MainForm form = Ui.Open();
            // Neither port nor channel is chosen yet. Choosing only the port leaves the same
            // notice, and only after the channel is chosen does the notice turn to the measuring
            // option.
            form.Press("btnInit");
            Assert.Equal("Select Port and Channel, please.", form.TextOf("lblNotice"));

            form.Press("rbRxPortCal");
            form.Press("btnInit");
            Assert.Equal("Select Port and Channel, please.", form.TextOf("lblNotice"));

            form.Press("rbCh9");
            form.Press("btnInit");
            Assert.Equal("Choose Measuring option, please.", form.TextOf("lblNotice"));

            // SelectedIndex -1 leaves no device chosen, so Connect must stop at its notice and
            // keep its caption.
            form.Get<ComboBox>("cbDevice").SelectedIndex = -1;
            form.Press("btnConnect");
            Assert.Equal("통신 포트를 선택하십시오.", form.TextOf("lblNotice"));
            Assert.Equal("Connect", form.TextOf("btnConnect"));
        }

        [Fact]
        public void Count_boxes_take_digits_and_backspace_only()
        {
            MainForm form = Ui.Open();
            // These three hold counts, so a point or a minus is refused as well as a letter.
            foreach (string name in new[] { "txtRxPacketNumber", "txtRxFilterNumber", "txtDigitalAtten" })
            {
                TextBox box = form.Get<TextBox>(name);
                Assert.False(box.Refuses('7'), name);
                Assert.False(box.Refuses('\b'), name);
                Assert.True(box.Refuses('a'), name);
                Assert.True(box.Refuses('.'), name);
                Assert.True(box.Refuses('-'), name);
            }
        }

        [Fact]
        public void Power_box_takes_one_leading_minus_and_one_point()
        {
            MainForm form = Ui.Open();
            TextBox box = form.Get<TextBox>("txtTxOutputPower");
            // With "3" in the box, '-' is taken with the caret at 0 but refused at 1. A minus is
            // allowed only as the first character.
            box.Text = "3";
            box.SelectionStart = 0;
            Assert.False(box.Refuses('-'));
            box.SelectionStart = 1;
            Assert.True(box.Refuses('-'));
            Assert.False(box.Refuses('.'));
            Assert.True(box.Refuses('x'));

            // "-3.5" already has both, so a second minus is refused even at position 0, and a
            // second point is refused too.
            box.Text = "-3.5";
            box.SelectionStart = 0;
            Assert.True(box.Refuses('-'));
            Assert.True(box.Refuses('.'));
        }

        [Fact]
        public void Cable_loss_boxes_take_one_point_and_no_minus()
        {
            MainForm form = Ui.Open();
            foreach (string name in new[] { "txtCh5CalLoss", "txtCh5FinalLoss", "txtCh9CalLoss", "txtCh9FinalLoss" })
            {
                TextBox box = form.Get<TextBox>(name);
                // With "1" a point is accepted. Once "1.5" holds one, a second point is refused
                // while digits still go in.
                box.Text = "1";
                Assert.False(box.Refuses('.'), name);
                Assert.True(box.Refuses('-'), name);
                box.Text = "1.5";
                Assert.True(box.Refuses('.'), name);
                Assert.False(box.Refuses('2'), name);
            }
        }
    }
}

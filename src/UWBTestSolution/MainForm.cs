/*
 * Drives a UWB test device over a serial port from a WinForms window. The user picks a port,
 * connects, chooses an Rx port, a channel and a measuring mode, and Init starts one background
 * Task that sends text commands and polls "UWB:STATE?" until the device reports an end state.
 * Connecting sends "*IDN?" and then polls the state until it reads ready, resending "UWB:INIT 1"
 * while it reads none. Each Rx cycle goes through ProcessResults into a colored chart point and a
 * DataTable row, which Save writes to CSV; the self test runs two loopbacks, the first giving the
 * reference value for the second. Worker tasks share the bRunning flag with the UI thread, and
 * their control updates go through the Set/Display/Graph helpers, which marshal with Invoke.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Threading.Tasks;
using System.Linq;
using TorvoRix;

namespace UWBTestSolution
{
    public partial class MainForm : Form
    {
        private bool bConsoleMode;
        /// <summary>
        /// -1 until a port button is checked, then 0 for Cal or 1 for Final. btnInit_Click refuses
        /// to start while it is -1, and DoRxSingle and DoSelfTest pick path 1 or 2 of the RSSI, SNR
        /// and loopback commands from it.
        /// </summary>
        private int RxPort = -1;
        /// <summary>
        /// -1 until a channel button is checked, then 5 or 9; sent as the number in CHANNUM
        /// commands and built into the loopback command names.
        /// </summary>
        private int Channel = -1;

        /// <summary>
        /// Opened by SerialConnect at 115200 baud and used both from the UI thread and from the
        /// worker tasks.
        /// </summary>
        private SerialComm serialComm;
        /// <summary>
        /// Receive time of the first row since the table was last emptied; chart X values are
        /// seconds since this moment.
        /// </summary>
        private DateTime rx_start_time;
        /// <summary>
        /// String rows of time, RSSI, SNR and PER, one per Rx cycle. ClearGUI empties it on each
        /// Init and SaveToCsv writes it out.
        /// </summary>
        private DataTable resultTable;

        /// <summary>
        /// The "*IDN?" reply, shown in lblNotice once the device reports ready.
        /// </summary>
        private string BinaryInfo;

        /// <summary>
        /// Progress counter while connecting: reset to 0 by btnConnect_Click, raised once after the
        /// ID reply and once per poll in UWBInitialize.
        /// </summary>
        private int progressPos;

        /// <summary>
        /// Current Y axis range; ClearGUI resets it to -80..20, the same range InitChart sets, and
        /// ProcessResults only widens it.
        /// </summary>
        private double yMin;
        private double yMax;

        /// <summary>
        /// Copies of the text boxes taken by btnInit_Click before a task starts, with empty boxes
        /// turned into "0"; the worker tasks read these, not the controls.
        /// </summary>
        private string RxPacketNumber;
        private string RxFilterNumber;
        private string DigitalAtten;
        private string TxOutputPower;
        private string Ch5CalLoss;
        private string Ch5FinalLoss;
        private string Ch9CalLoss;
        private string Ch9FinalLoss;
        private string LoopbackCount;

        /// <summary>
        /// Set true by Init and false by Stop on the UI thread; the worker loops read it to know
        /// when to end.
        /// </summary>
        private bool bRunning;
        /// <summary>
        /// Handles of the started workers, kept so Stop can wait up to 500 ms for the one of the
        /// checked mode.
        /// </summary>
        private Task TxContinousTask;
        private Task RxContinousTask;
        private Task RxTask;
        private Task SelfTestTask;


        public MainForm(bool consoleMode)
        {
            bConsoleMode = consoleMode;
            InitializeComponent();

            // Only the baud rate is fixed here; the port name is given later to Connect.
            serialComm = new SerialComm(115200);
        }

        #region Windows Event

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Fills the port list first so a port can be picked as soon as the window shows.
            RefreshDeviceList();

            gbCableLoss.Visible = true;

            // Starts with the common parameters shown and the loopback count hidden until a mode
            // button is checked.
            panelCommon.Visible = true;
            panelSelfTest.Visible = false;

            // ReadConf fills the parameter boxes before anything reads them; InitChart then sets
            // the starting axes.
            ReadConf();
            InitChart();

            // Every column is text, so rows keep the device replies exactly as received and the
            // CSV repeats them unchanged.
            resultTable = new DataTable();
            resultTable.Columns.Add(new DataColumn("Time", typeof(string)));
            resultTable.Columns.Add(new DataColumn("RSSI", typeof(string)));
            resultTable.Columns.Add(new DataColumn("SNR", typeof(string)));
            resultTable.Columns.Add(new DataColumn("PER", typeof(string)));

            // Places the progress bar after the status label and sizes it to the strip; Resize
            // repeats this.
            StretchProgressBar();
        }

        /// <summary>
        /// Sets a point chart with a starting view of 0..10 seconds on X and -80..20 on Y with grid
        /// lines every 20; ProcessResults widens these ranges as points fall outside them.
        /// </summary>
        private void InitChart()
        {
            chart1.Series[0].Name = "RSSI";
            chart1.Series[0].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;

            chart1.ChartAreas[0].AxisX.Title = "t";
            chart1.ChartAreas[0].AxisX.TitleAlignment = StringAlignment.Far;
            chart1.ChartAreas[0].AxisY.Title = "Rx Power Level";
            chart1.ChartAreas[0].AxisY.TitleAlignment = StringAlignment.Far;

            chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Gray;
            chart1.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.Gray;
            chart1.ChartAreas[0].AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;

            chart1.ChartAreas[0].AxisX.Minimum = 0;
            chart1.ChartAreas[0].AxisX.Maximum = 10;

            chart1.ChartAreas[0].AxisY.Minimum = -80;
            chart1.ChartAreas[0].AxisY.Maximum = 20;

            chart1.ChartAreas[0].AxisY.Interval = 20;
            chart1.ChartAreas[0].AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.FixedCount;

            chart1.ChartAreas[0].AxisX.LabelStyle.Format = "{0.0,}";
            chart1.ChartAreas[0].AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.FixedCount;

            // X values are elapsed seconds held as doubles, not dates.
            chart1.Series[0].XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
        }

        /// <summary>
        /// Lists the port names the system reports; the selected text is what SerialConnect passes
        /// to serialComm.Connect.
        /// </summary>
        private void RefreshDeviceList()
        {
            cbDevice.Items.Clear();
            foreach (string port in System.IO.Ports.SerialPort.GetPortNames())
            {
                cbDevice.Items.Add(port);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshDeviceList();
        }

        /// <summary>
        /// The button text doubles as the connection state: "Connect" opens and initializes the
        /// device, "Disconnect" closes the port and brings back the port picker.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            lblNotice.Text = "";
            toolStripProgressBar1.Value = progressPos = 0;
            // With no port selected this stops with a notice, before either branch runs.
            if (cbDevice.Text == "")
            {
                lblNotice.Text = "통신 포트를 선택하십시오.";
                return;
            }

            switch (btnConnect.Text)
            {
                case "Connect":
                    // Skips a second open when the port is already open.
                    if (!serialComm.IsOpen())
                        SerialConnect();

                    break;
                case "Disconnect":
                    serialComm.Close();
                    ShowConnectButton(true);
                    break;
            }
        }

        /// <summary>
        /// bShow true is the disconnected view, with the button reading Connect and the port list
        /// and Refresh shown; false hides both while connected.
        /// </summary>
        private void ShowConnectButton(bool bShow)
        {
            if (bShow)
                btnConnect.Text = "Connect";
            else
                btnConnect.Text = "Disconnect";

            cbDevice.Visible = bShow;
            btnRefresh.Visible = bShow;
        }

        /// <summary>
        /// Opens the port, checks the device answers "*IDN?", then waits for the ready state
        /// through UWBInitialize. A failure after the port opened closes it and restores the
        /// Connect view, so the user can pick again.
        /// </summary>
        private void SerialConnect()
        {
            SERIAL_RETURN ret = SERIAL_RETURN.NO_ERROR;
            ret = serialComm.Connect(cbDevice.Text);

            switch (ret)
            {
                case SERIAL_RETURN.NO_ERROR:

                    SERIAL_RETURN res = SERIAL_RETURN.NO_ERROR;

                    string info = serialComm.SerialQuery("*IDN?", ref res);
                    if (res != SERIAL_RETURN.NO_ERROR)
                    {
                        serialComm.Close();
                        lblNotice.Text = "Failed to initialize!";
                        ShowConnectButton(true);
                        return;
                    }

                    // Progress reads 1 after the ID reply, rises by one per UWBInitialize poll,
                    // then jumps to 100 on success.
                    toolStripProgressBar1.Value = ++progressPos;

                    BinaryInfo = info;
                    bool bInitDone = UWBInitialize();
                    if (!bInitDone)
                    {
                        serialComm.Close();
                        lblNotice.Text = "Failed to initialize!";
                        ShowConnectButton(true);
                        return;
                    }

                    ShowConnectButton(false);
                    toolStripProgressBar1.Value = 100;
                    lblNotice.Text = BinaryInfo;

                    break;
                // An access error gets its own notice naming the port; every other failure to open
                // gets the generic one.
                case SERIAL_RETURN.ERR_ACCESS:
                    lblNotice.Text = cbDevice.Text + "이 사용중입니다.";
                    break;
                default:
                    lblNotice.Text = "Failed to open!";
                    break;
            }
        }

        /// <summary>
        /// Polls the state up to 100 times, 1 ms apart. Whenever the last reply is "UWB State None"
        /// it sends "UWB:INIT 1" before asking again. Returns true on "UWB State Ready", false on a
        /// failed query or when the 100 passes run out. The reply of the first query only decides
        /// whether INIT is sent on the first pass.
        /// </summary>
        private bool UWBInitialize()
        {
            SERIAL_RETURN ret = SERIAL_RETURN.NO_ERROR;
            string rsp;

            rsp = serialComm.SerialQuery("UWB:STATE?", ref ret);
            for (int i = 0; i < 100; i++)
            {
                if (rsp == "UWB State None")
                    serialComm.SerialSend("UWB:INIT 1");

                rsp = serialComm.SerialQuery("UWB:STATE?", ref ret);
                if (ret != SERIAL_RETURN.NO_ERROR)
                    return false;

                if (ret == SERIAL_RETURN.NO_ERROR && rsp == "UWB State Ready")
                    return true;

                Thread.Sleep(1);

                // Called on the UI thread here, so the bar is set directly; the post-increment
                // shows the value before the step, and values past 100 are clamped.
                SetProgressBarPos(progressPos++);
            }

            return false;
        }

        /// <summary>
        /// Empties chart and table and resets the Y range and result boxes, so a new run plots its
        /// first result at time 0.
        /// </summary>
        private void ClearGUI()
        {
            yMin = -80;
            yMax = 20;

            resultTable.Clear();
            chart1.Series[0].Points.Clear();

            SetNotifyText("");
            DisplayResult("", "", "", "");
        }

        /// <summary>
        /// Checks port, channel and mode, then that the port is open, before clearing old results
        /// and starting one worker Task for the checked mode.
        /// </summary>
        private void btnInit_Click(object sender, EventArgs e)
        {
            if (RxPort == -1 || Channel == -1)
            {
                SetNotifyText("Select Port and Channel, please.");
                return;
            }

            if (!rbRxSingle.Checked && !rbRxContinous.Checked && !rbTxStart.Checked && !rbSelfTest.Checked)
            {
                SetNotifyText("Choose Measuring option, please.");
                return;
            }

            // Returns without a notice when not connected.
            if (!serialComm.IsOpen())
                return;

            ClearGUI();

            // Empty boxes become "0"; any other text is passed on as it stands and parsed, where
            // needed, inside the worker.
            RxPacketNumber = (txtRxPacketNumber.Text == "" ? "0" : txtRxPacketNumber.Text);
            RxFilterNumber = (txtRxFilterNumber.Text == "" ? "0" : txtRxFilterNumber.Text);
            DigitalAtten = (txtDigitalAtten.Text == "" ? "0" : txtDigitalAtten.Text);
            TxOutputPower = (txtTxOutputPower.Text == "" ? "0" : txtTxOutputPower.Text);
            Ch5CalLoss = (txtCh5CalLoss.Text == "" ? "0" : txtCh5CalLoss.Text);
            Ch5FinalLoss = (txtCh5FinalLoss.Text == "" ? "0" : txtCh5FinalLoss.Text);
            Ch9CalLoss = (txtCh9CalLoss.Text == "" ? "0" : txtCh9CalLoss.Text);
            Ch9FinalLoss = (txtCh9FinalLoss.Text == "" ? "0" : txtCh9FinalLoss.Text);
            LoopbackCount = (txtLoopbackCnt.Text == "" ? "0" : txtLoopbackCnt.Text);

            try
            {
                // bRunning and the disabled Init button are set before the task starts, so the
                // worker's loops see true on their first check; the workers re-enable Init on
                // their way out.
                bRunning = true;
                SetInitButton(false);
                if (rbRxSingle.Checked)
                {
                    RxTask = new Task(this.RxProc);
                    RxTask.Start();
                }
                else if (rbRxContinous.Checked)
                {
                    RxContinousTask = new Task(this.ContinousRxProc);
                    RxContinousTask.Start();
                }
                else if (rbTxStart.Checked)
                {
                    TxContinousTask = new Task(this.ContinousTxProc);
                    TxContinousTask.Start();
                }
                else if (rbSelfTest.Checked)
                {
                    SelfTestTask = new Task(this.SelfTestProc);
                    SelfTestTask.Start();
                }
            }
            catch (TimeoutException ex)
            {
                // Only an exception raised while creating or starting the task lands here;
                // exceptions inside a running task stay with that task.
                Logger.Instance.Debug(ex.Message);
            }
        }

        /// <summary>
        /// Clears bRunning, then waits up to 500 ms for the task of the mode checked now and drops
        /// its handle. The wait runs on the UI thread.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            bRunning = false;
            if (rbRxSingle.Checked || rbRxContinous.Checked)
            {
                if (RxTask != null)
                {
                    RxTask.Wait(500);
                    RxTask = null;
                }
                if (RxContinousTask != null)
                {
                    RxContinousTask.Wait(500);
                    RxContinousTask = null;
                }
            }
            else if (rbTxStart.Checked)
            {
                if (TxContinousTask != null)
                {
                    TxContinousTask.Wait(500);
                    TxContinousTask = null;
                }
            }
            else if (rbSelfTest.Checked)
            {
                // SelfTestProc disables Stop while it runs, so this branch is reached once the
                // test has finished.
                if (SelfTestTask != null)
                {
                    SelfTestTask.Wait(500);
                    SelfTestTask = null;
                }
            }
        }

        #endregion

        #region Scanario
        /// <summary>
        /// Compares a read-back reply with the value just set and posts "[Error] Failed to set"
        /// plus the name on mismatch. For example a reply "X:9" checked against 9 returns true,
        /// "X:9.5" returns false.
        /// </summary>
        private bool CheckRecvParam(string strMsg, double toCompare, string paramName)
        {
            // Takes everything after the first ':' in the reply; if the reply has no ':' IndexOf
            // gives -1 and the whole string is compared. A value that is no number fails the check.
            string sCheck = strMsg.Substring(strMsg.IndexOf(':') + 1);
            double value;
            if (double.TryParse(sCheck, out value) && value == toCompare)
                return true;

            SetNotifyText("[Error] Failed to set " + paramName);
            return false;
        }

        /// <summary>
        /// Text version: exact match of the text after the first ':', so "3" and "3.0" differ here,
        /// though the numeric overload would accept both.
        /// </summary>
        private bool CheckRecvParam(string strMsg, string toCompare, string paramName)
        {
            string sCheck = strMsg.Substring(strMsg.IndexOf(':') + 1);
            if (sCheck == toCompare)
                return true;

            SetNotifyText("[Error] Failed to set " + paramName);
            return false;
        }

        /// <summary>
        /// Runs one Rx cycle: sets channel and attenuation, a port-specific setting, both channels'
        /// cable losses and the RSSI filter, starts Rx, polls until it ends, then reads PER, RSSI
        /// and SNR for the chosen path and passes them to ProcessResults. Returns false on a failed
        /// read-back or lost reply, which ends the continuous loop; returns true with no result
        /// recorded when bRunning clears mid-poll.
        /// </summary>
        private bool DoRxSingle()
        {
            string rsp = "";
            string rspState = "";
            SERIAL_RETURN ret = SERIAL_RETURN.NO_ERROR;

            // rx channel
            serialComm.SerialSend("UWB:RX:CHANNUM " + Channel + ";ATTEN " + DigitalAtten);
            // Both settings go in one line joined by ';' and are read back one at a time; a failed
            // query skips the comparison instead of failing the cycle.
            rsp = serialComm.SerialQuery("UWB:RX:CHANNUM?", ref ret);
            if (ret == SERIAL_RETURN.NO_ERROR && !CheckRecvParam(rsp, Channel, "Channel"))
                return false;
            rsp = serialComm.SerialQuery("UWB:RX:ATTEN?", ref ret);
            // double.Parse throws on attenuation text that is not a number; the exception goes up
            // to the worker's catch.
            if (ret == SERIAL_RETURN.NO_ERROR && !CheckRecvParam(rsp, double.Parse(DigitalAtten), "Atten"))
                return false;

            // Cal sets PPDUCFG to 3 and lets a mismatch pass with only a notice; Final sets the
            // packet count and ends the cycle on a mismatch.
            switch (RxPort)
            {
                case 0: //port: cal
                    serialComm.SerialSend("UWB:RX:PPDUCFG 3");
                    rsp = serialComm.SerialQuery("UWB:RX:PPDUCFG?", ref ret);
                    if (ret == SERIAL_RETURN.NO_ERROR)
                    {
                        CheckRecvParam(rsp, "3", "PPDUCFG");
                    }
                    break;
                case 1://port : final
                    serialComm.SerialSend("UWB:RX:NUMPACKETS " + RxPacketNumber);
                    rsp = serialComm.SerialQuery("UWB:RX:NUMPACKETS?", ref ret);
                    if (ret == SERIAL_RETURN.NO_ERROR && !CheckRecvParam(rsp, RxPacketNumber, "Rx Packet Number"))
                        return false;
                    break;
            }

            // cable loss
            serialComm.SerialSend("CALI:EXTERNPATHLOSSCH5 " + Ch5CalLoss + "," + Ch5FinalLoss);
            // Losses of both channels are sent every cycle whichever channel is chosen, as
            // "cal,final", and read back in the same form.
            rsp = serialComm.SerialQuery("CALI:EXTERNPATHLOSSCH5?", ref ret);
            if (ret != SERIAL_RETURN.NO_ERROR)
            {
                Logger.Instance.Debug("Failed to receive Extern path loss ch 5.");
                return false;
            }

            // Channel 5 needs two fields, each equal to the sent value as a number; e.g. sent 1.5
            // and 2 with reply "1.50,2.0" passes. Any difference returns false without a notice.
            string[] chanLoss = rsp.Split(',');
            if (chanLoss.Count() < 2 || double.Parse(Ch5CalLoss) != double.Parse(chanLoss[0]) || double.Parse(Ch5FinalLoss) != double.Parse(chanLoss[1]))
                return false;

            serialComm.SerialSend("CALI:EXTERNPATHLOSSCH9 " + Ch9CalLoss + "," + Ch9FinalLoss);
            rsp = serialComm.SerialQuery("CALI:EXTERNPATHLOSSCH9?", ref ret);
            if (ret != SERIAL_RETURN.NO_ERROR)
            {
                Logger.Instance.Debug("Failed to receive Extern path loss ch 9.");
                return false;
            }

            string[] chanLoss2 = rsp.Split(',');
            // For channel 9 a reply with fewer than two fields is accepted without comparison.
            if (chanLoss2.Count() > 1)
            {
                if(double.Parse(Ch9CalLoss) != double.Parse(chanLoss2[0]) || double.Parse(Ch9FinalLoss) != double.Parse(chanLoss2[1]))
                    return false;
            }

            // 필터 number 설정
            serialComm.SerialSend("UWB:RX:RSSIFILTER " + RxFilterNumber);
            // The filter reply is read but not compared.
            rsp = serialComm.SerialQuery("UWB:RX:RSSIFILTER?", ref ret);


            // start rx
            serialComm.SerialSend("UWB:RX");

            // Polls every 1 ms with no count limit. Rx Done, Error and Invalid end the wait; Ready
            // means the device went idle, so Rx is started again; any other state keeps polling.
            while (true)
            {
                if (!bRunning)
                {
                    Logger.Instance.Debug("rx stopped.");
                    return true;
                }

                Thread.Sleep(1);

                rsp = serialComm.SerialQuery("UWB:STATE?", ref ret);
                if (ret != SERIAL_RETURN.NO_ERROR)
                {
                    SetNotifyText("응답이 없습니다.");
                    return false;
                }

                if (rsp == "UWB State Rx Done" ||
                    rsp == "UWB State Error" ||
                    rsp == "UWB State Invalid")
                    break;
                else if (rsp == "UWB State Ready")
                    serialComm.SerialSend("UWB:RX");

            }

            // The end state decides the point color and whether RSSI is plotted; the timestamp is
            // taken before the result queries so it marks when Rx ended.
            rspState = rsp;
            DateTime saveTime = DateTime.Now;
            SetNotifyText("");
            if (rsp != "UWB State Rx Done")
                SetNotifyText(rsp);

            rsp = serialComm.SerialQuery("UWB:RX:PER?", ref ret);
            if (ret != SERIAL_RETURN.NO_ERROR)
                return false;
            // PER fields come comma-separated and are kept with '/' instead, e.g. "a,b,c" becomes
            // "a/b/c"; ProcessResults reads the third field as the value checked against its
            // limits.
            string sPer = rsp.Replace(',', '/');

            // rssi 
            if (RxPort == 0)
                rsp = serialComm.SerialQuery("UWB:RX:RSSIRX1?", ref ret);
            else
                rsp = serialComm.SerialQuery("UWB:RX:RSSIRX2?", ref ret);
            if (ret != SERIAL_RETURN.NO_ERROR)
                return false;

            // RSSI and SNR come from RSSIRX1 and SNR1 for port Cal, from RSSIRX2 and SNR2 for port
            // Final, and are kept as raw reply text.
            string sRssi = rsp;

            // snr
            if (RxPort == 0)
                rsp = serialComm.SerialQuery("UWB:RX:SNR1?", ref ret);
            else
                rsp = serialComm.SerialQuery("UWB:RX:SNR2?", ref ret);
            if (ret != SERIAL_RETURN.NO_ERROR)
                return false;

            string sSnr = rsp;

            // A reply other than "No Error" replaces the notice but does not fail the cycle.
            rsp = serialComm.SerialQuery("UWB:ERROR?", ref ret);
            if (rsp != "No Error")
                SetNotifyText(rsp);

            rsp = serialComm.SerialQuery("UWB:STATE?", ref ret);

            ProcessResults(sRssi, sSnr, sPer, saveTime, rspState);

            return true;
        }

        /// <summary>
        /// Shows the values, plots one point and appends one table row. X is seconds since the
        /// first row of the run, so the first result sits at 0 and one received 2.5 s later at 2.5.
        /// </summary>
        private void ProcessResults(string rssi, string snr, string per, DateTime recvTime, string result)
        {
            DisplayResult(rssi, snr, per, "");

            if (resultTable.Rows.Count <= 0)
                rx_start_time = recvTime;

            TimeSpan ts = recvTime - rx_start_time;
            double elapsed_time = ts.TotalSeconds;
            double dRssi = 0;
            // RSSI is plotted only for Rx Done and when it parses as a number; otherwise the point
            // is drawn at 0.
            if (result == "UWB State Rx Done")
            {
                if (double.TryParse(rssi, out dRssi))
                    dRssi = double.Parse(rssi);
                else
                    dRssi = 0;
            }
            else
            {
                dRssi = 0;
            }

            Color gColor;
            switch (result)
            {
                case "UWB State Rx Done":
                    {
                        // PER up to 1 is green, above 1 up to 10 orange, above 10 red; e.g.
                        // "100/97/3" gives 3, orange. A PER with fewer than three fields counts as
                        // 0, green. Every state other than Rx Done is red.
                        double pass_per = 1;
                        double nogood_per = 10;
                        double dPer = (per.Split('/').Count() > 2) ? double.Parse(per.Split('/')[2]) : 0;

                        if (dPer <= pass_per)
                            gColor = Color.Green;
                        else if (dPer > pass_per && dPer <= nogood_per)
                            gColor = Color.Orange;
                        else
                            gColor = Color.Red;
                    }
                    break;
                default:
                    {
                        gColor = Color.Red;
                    }
                    break;
            }

            AddGraphPoint(elapsed_time, dRssi, gColor);
            // The X axis stays 0..10 until a point passes 10 s, then runs from 0 to the newest
            // time.
            if (elapsed_time > 10)
                GraphSetXMinMax(0, elapsed_time);

            // A point outside the Y range moves that bound 10 past it, e.g. -85 with yMin -80 sets
            // yMin to -95; within a run the range only grows.
            if (dRssi < yMin || dRssi > yMax)
            {
                if (dRssi < yMin)
                    yMin = dRssi - 10;
                if (dRssi > yMax)
                    yMax = dRssi + 10;

                GraphSetYMinMax(yMin, yMax);
            }

            DataRow dr = resultTable.NewRow();
            // Time is stored as text to the second; the chart uses the exact DateTime.
            dr["Time"] = recvTime.ToString("yyyy-MM-dd HH:mm:ss");
            dr["RSSI"] = rssi;
            dr["SNR"] = snr;
            dr["PER"] = per;

            resultTable.Rows.Add(dr);
        }

        /// <summary>
        /// Each helper below re-calls itself through Invoke when called off the UI thread, so
        /// worker tasks can update controls; Invoke waits until the UI thread has run it.
        /// </summary>
        private delegate void DelDisplayResult(string rssi, string snr, string per, string selfresult);
        public void DisplayResult(string rssi, string snr, string per, string selfResult)
        {
            if (this.InvokeRequired)
                this.Invoke(new DelDisplayResult(DisplayResult), new object[] { rssi, snr, per, selfResult });
            else
            {
                txtRSSI.Text = rssi;
                txtSNR.Text = snr;
                txtPER.Text = per;
                txtSelfTest.Text = selfResult;
            }
        }

        private delegate void DelNotify(string msg);
        public void SetNotifyText(string msg)
        {
            if (this.InvokeRequired)
                this.Invoke(new DelNotify(SetNotifyText), new object[] { msg });
            else
                lblNotice.Text = msg;
        }
        private delegate void DelProgressBar(int pos);
        /// <summary>
        /// Clamps to 100 so callers may keep counting past the end of the bar.
        /// </summary>
        public void SetProgressBarPos(int pos)
        {
            if (this.InvokeRequired)
                this.Invoke(new DelProgressBar(SetProgressBarPos), new object[] { pos });
            else
            {
                if (pos > 100)
                    toolStripProgressBar1.Value = 100;
                else
                    toolStripProgressBar1.Value = pos;
            }
        }

        private delegate void DelInitButton(bool bEnable);
        public void SetInitButton(bool bEnable)
        {
            if (this.InvokeRequired)
                this.Invoke(new DelInitButton(SetInitButton), new object[] { bEnable });
            else
                btnInit.Enabled = bEnable;
        }

        private delegate void DelStopButton(bool bEnable);
        public void SetStopButton(bool bEnable)
        {
            if (this.InvokeRequired)
                this.Invoke(new DelStopButton(SetStopButton), new object[] { bEnable });
            else
                btnStop.Enabled = bEnable;
        }

        private delegate void DelProgressMarquee(bool bRun);
        /// <summary>
        /// Marquee at speed 30 while a worker runs; back to Continuous with speed 0 when it ends.
        /// </summary>
        public void SetProgressMarqueeRun(bool bRun)
        {
            if (this.InvokeRequired)
                this.Invoke(new DelProgressMarquee(SetProgressMarqueeRun), new object[] { bRun });
            else
            {
                if (this == null)
                    return;

                if (bRun)
                {
                    toolStripProgressBar1.Style = ProgressBarStyle.Marquee;
                    toolStripProgressBar1.MarqueeAnimationSpeed = 30;
                }
                else
                {
                    toolStripProgressBar1.Style = ProgressBarStyle.Continuous;
                    toolStripProgressBar1.MarqueeAnimationSpeed = 0;
                }
            }
        }

        private delegate void DelGraphPoint(double x, double y, Color color);
        /// <summary>
        /// Colors only the point just added, which is the last one in the series.
        /// </summary>
        public void AddGraphPoint(double x, double y, Color color)
        {
            if (this.InvokeRequired)
                this.Invoke(new DelGraphPoint(AddGraphPoint), new object[] { x, y, color });
            else
            {
                chart1.Series[0].Points.AddXY(x, y);
                chart1.Series[0].Points[chart1.Series[0].Points.Count - 1].Color = color;
            }
        }

        private delegate void DelGraphSetX(double min, double max);
        public void GraphSetXMinMax(double min, double max)
        {
            if (this.InvokeRequired)
                this.Invoke(new DelGraphSetX(GraphSetXMinMax), new object[] { min, max });
            else
            {
                chart1.ChartAreas[0].AxisX.Minimum = min;
                chart1.ChartAreas[0].AxisX.Maximum = max;
            }
        }

        private delegate void DelGraphSetY(double min, double max);
        public void GraphSetYMinMax(double min, double max)
        {
            if (this.InvokeRequired)
                this.Invoke(new DelGraphSetY(GraphSetYMinMax), new object[] { min, max });
            else
            {
                chart1.ChartAreas[0].AxisY.Minimum = min;
                chart1.ChartAreas[0].AxisY.Maximum = max;
            }
        }

        /// <summary>
        /// Single shot: one cycle, then always RF-stop and re-enable Init, even when the cycle
        /// failed or threw.
        /// </summary>
        private void RxProc()
        {
            try
            {
                SetProgressMarqueeRun(true);
                DoRxSingle();
            }
            catch (Exception e)
            {
                Logger.Instance.Debug("RxProc " + e.Message);
            }

            DoStop();
            SetProgressMarqueeRun(false);
            SetInitButton(true);
        }

        /// <summary>
        /// Repeats DoRxSingle with a 100 ms pause before each cycle while bRunning holds; a cycle
        /// returning false ends the loop early. Afterwards, as in RxProc, the RF stop runs and Init
        /// is enabled again, also after a caught exception.
        /// </summary>
        private void ContinousRxProc()
        {
            try
            {
                SetProgressMarqueeRun(true);

                while (bRunning)
                {
                    Thread.Sleep(100);

                    if (!DoRxSingle())
                        break;
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Debug("ContinousRxProc " + e.Message);
            }

            DoStop();
            SetProgressMarqueeRun(false);
            SetInitButton(true);
        }

        /// <summary>
        /// Repeats DoTx with a 200 ms pause until Stop clears bRunning or DoTx fails, then sends
        /// the RF stop and restores the progress bar and Init button.
        /// </summary>
        private void ContinousTxProc()
        {
            try
            {
                SetProgressMarqueeRun(true);

                while (bRunning)
                {
                    Thread.Sleep(200);

                    if (!DoTx())
                        break;
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Debug("ContinousTxProc " + e.Message);
            }

            DoStop();
            SetProgressMarqueeRun(false);
            SetInitButton(true);
        }

        /// <summary>
        /// Sends "UWB:RFSTOP" and polls up to 10000 times, 1 ms apart, until the state reads Rx
        /// Done or Ready or a query fails. A state still reading Rx Busy at the end is logged as an
        /// error.
        /// </summary>
        private void DoStop()
        {
            string rsp = "";
            SERIAL_RETURN ret = SERIAL_RETURN.NO_ERROR;

            rsp = serialComm.SerialQuery("UWB:STATE?", ref ret);
            serialComm.SerialSend("UWB:RFSTOP");

            for (int i = 0; i < 10000; i++)
            {
                Thread.Sleep(1);

                rsp = serialComm.SerialQuery("UWB:STATE?", ref ret);
                if (ret != SERIAL_RETURN.NO_ERROR)
                    break;
                // States other than Rx Busy, Rx Done and Ready also keep the loop polling.
                if (rsp != "UWB State Rx Busy")
                {
                    if (rsp == "UWB State Rx Done" || rsp == "UWB State Ready")
                        break;
                }
            }

            if (rsp == "UWB State Rx Busy")
                Logger.Instance.Error("Failed to RF-Stop!");
        }

        /// <summary>
        /// Sets channel and output power, switches the power table on, starts Tx and polls every 1
        /// ms for Tx Done; read-backs here are not compared with the sent values. Returns false on
        /// a lost reply or the Error state, true on Tx Done and also when bRunning clears during
        /// the wait.
        /// </summary>
        private bool DoTx()
        {
            string rsp = "";
            SERIAL_RETURN ret = SERIAL_RETURN.NO_ERROR;

            serialComm.SerialSend("UWB:TX:CHANNUM " + Channel);
            rsp = serialComm.SerialQuery("UWB:TX:CHANNUM?", ref ret);

            serialComm.SerialSend("UWB:TX:TXPOWER " + TxOutputPower);
            rsp = serialComm.SerialQuery("UWB:TX:TXPOWER?", ref ret);

            rsp = serialComm.SerialQuery("UWB:TX:TXPOWERPARA?", ref ret);

            serialComm.SerialSend("UWB:TX:POWERTABLEON 1");
            rsp = serialComm.SerialQuery("UWB:TX:POWERTABLEON?", ref ret);

            serialComm.SerialSend("UWB:TX");

            while (bRunning)
            {
                Thread.Sleep(1);

                rsp = serialComm.SerialQuery("UWB:STATE?", ref ret);
                if (ret != SERIAL_RETURN.NO_ERROR)
                {
                    SetNotifyText("응답이 없습니다.");
                    return false;
                }

                if (rsp == "UWB State Tx Done")
                    break;
                else if (rsp == "UWB State Error")
                {
                    SetNotifyText(rsp);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Runs two loopback passes: the first, averaging with a reference of "-40", returns an
        /// average reply; the second uses that reply as its reference and returns the loopback
        /// result, shown in the Self-Test box and the notice. Progress rises by 2 per setting and
        /// by 1 per poll, capped at 50 in the first pass and 90 in the second, then 100 on success.
        /// </summary>
        private void SelfTestProc()
        {
            int ppos = 0;
            SetProgressBarPos(ppos = 0);

            SetInitButton(false);
            SetStopButton(false);
            // The average reply is passed on unchanged as the second pass's reference value.
            string avg = DoSelfTest(true, "-40", ref ppos);

            // An empty reply means the pass failed; the notice DoSelfTest set stays, and only the
            // buttons are restored.
            if (avg == "")
            {
                SetInitButton(true);
                SetStopButton(true);
                return;
            }

            string lb = DoSelfTest(false, avg, ref ppos);
            if (lb == "")
            {
                SetInitButton(true);
                SetStopButton(true);
                return;
            }

            DisplayResult("", "", "", lb);
            SetNotifyText("LoopBack Test >> " + lb);

            SetProgressBarPos(ppos = 100);

            SetInitButton(true);
            SetStopButton(true);
        }

        /// <summary>
        /// Configures and runs one loopback. Command names carry the Rx path (1 for Cal, 2 for
        /// Final) and the channel, e.g. port Final on channel 9 gives "UWB:LOOPBACK:RX2CH9REFRSSI".
        /// Returns "" on timeout, failed atten read-back, no state reply, the Error state or a stop
        /// before Loopback Done.
        /// </summary>
        private string DoSelfTest(bool bAvg, string RefRSSI, ref int ppos)
        {
            string rsp = "";
            string command = "";
            SERIAL_RETURN ret = SERIAL_RETURN.ERR_NOTREADY;
            string sRx;
            if (RxPort == 0)
                sRx = "1";
            else
                sRx = "2";

            serialComm.SerialSend("UWB:RX:ATTEN " + DigitalAtten);
            rsp = serialComm.SerialQuery("UWB:RX:ATTEN?", ref ret);
            // As in DoRxSingle, the comparison runs only when the query succeeded.
            if (ret == SERIAL_RETURN.NO_ERROR && !CheckRecvParam(rsp, double.Parse(DigitalAtten), "Atten"))
                return "";

            SetProgressBarPos(ppos += 2);

            // loopback count
            serialComm.SerialSend("UWB:LOOPBACK:CNT " + LoopbackCount);
            // The count and channel/port read-backs are not checked; only the REFRSSI, POWER and
            // TXPOWERPARA queries are checked, and only for a timeout.
            rsp = serialComm.SerialQuery("UWB:LOOPBACK:CNT?", ref ret);

            SetProgressBarPos(ppos += 2);

            // loopback Tx, Rx set
            serialComm.SerialSend("UWB:LOOPBACK:CHANPORTSEL " + Channel.ToString() + "," + RxPort.ToString());
            // The selection goes as "channel,port", e.g. "9,1" for channel 9 on port Final.
            rsp = serialComm.SerialQuery("UWB:LOOPBACK:CHANPORTSEL?", ref ret);

            SetProgressBarPos(ppos += 2);

            command = "UWB:LOOPBACK:RX" + sRx + "CH" + Channel.ToString() + "REFRSSI";
            serialComm.SerialSend(command + " " + RefRSSI);
            rsp = serialComm.SerialQuery(command + "?", ref ret);
            if (ret == SERIAL_RETURN.ERR_TIMEOUT)
            {
                SetNotifyText("Timeout Error!");
                return "";
            }

            SetProgressBarPos(ppos += 2);

            // Uses the Tx output power box, e.g. "UWB:LOOPBACK:RX1CH5POWER -10" for port Cal,
            // channel 5 and power -10.
            command = "UWB:LOOPBACK:RX" + sRx + "CH" + Channel.ToString() + "POWER";
            serialComm.SerialSend(command + " " + TxOutputPower);
            rsp = serialComm.SerialQuery(command + "?", ref ret);
            if (ret == SERIAL_RETURN.ERR_TIMEOUT)
            {
                SetNotifyText("Timeout Error!");
                return "";
            }

            SetProgressBarPos(ppos += 2);

            rsp = serialComm.SerialQuery("UWB:TX:TXPOWERPARA?", ref ret);
            if (ret == SERIAL_RETURN.ERR_TIMEOUT)
            {
                SetNotifyText("Timeout Error!");
                return "";
            }

            SetProgressBarPos(ppos += 2);

            serialComm.SerialSend("UWB:TX:POWERTABLEON 1");
            rsp = serialComm.SerialQuery("UWB:TX:POWERTABLEON?", ref ret);

            SetProgressBarPos(ppos += 2);

            serialComm.SerialSend("UWB:LOOPBACK");

            // Waits until Loopback Done, the Error state, a failed state query or until bRunning is
            // cleared.
            while (bRunning)
            {
                rsp = serialComm.SerialQuery("UWB:STATE?", ref ret);
                if (ret != SERIAL_RETURN.NO_ERROR)
                {
                    SetNotifyText("응답이 없습니다.");
                    return "";
                }

                if (rsp == "UWB State Loopback Done")
                    break;
                else if (rsp == "UWB State Error")
                {
                    SetNotifyText(rsp);
                    return "";
                }

                Thread.Sleep(1);

                // Each poll adds 1 up to the cap of its pass, 50 for averaging and 90 for the
                // result, so the bar keeps moving without reaching the next stage.
                if (bAvg && (ppos < 50))
                    ++ppos;
                if (!bAvg && (ppos < 90))
                    ++ppos;
                SetProgressBarPos(ppos);
            }


            // rsp reads Loopback Done only when the loop broke on it; if bRunning was cleared the
            // last reply is something else and "" is returned.
            if (rsp == "UWB State Loopback Done")
            {
                if (bAvg)
                {
                    // The averaging pass reads, e.g., "UWB:LOOPBACK:RSSI2CH9AVG?" and the result
                    // pass "UWB:LOOPBACK:RX2CH9?"; the raw reply is logged and returned, and an
                    // empty reply counts as failure to SelfTestProc.
                    command = "UWB:LOOPBACK:RSSI" + sRx + "CH" + Channel.ToString() + "AVG?";
                    rsp = serialComm.SerialQuery(command, ref ret);
                }
                else
                {
                    command = "UWB:LOOPBACK:RX" + sRx + "CH" + Channel.ToString() + "?";
                    rsp = serialComm.SerialQuery(command, ref ret);
                }
                Logger.Instance.Debug(rsp);
                return rsp;
            }
            return "";
        }

        #endregion


        #region  Event
        /// <summary>
        /// Only the newly checked button sets the field and unchecking is ignored, so RxPort keeps
        /// the last choice; the channel handlers below work the same way.
        /// </summary>
        private void rbRxPortCal_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRxPortCal.Checked)
                RxPort = 0;
        }

        private void rbRxPortFinal_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRxPortFinal.Checked)
                RxPort = 1;
        }

        private void rbCh5_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCh5.Checked)
                Channel = 5;
        }

        private void rbCh9_CheckedChanged(object sender, EventArgs e)
        {
            if (rbCh9.Checked)
                Channel = 9;
        }


        /// <summary>
        /// Writes a header, then one line per row in table order, with values joined by ',' exactly
        /// as stored. PER was stored with '/' in place of ',', so it stays a single column.
        /// </summary>
        private void SaveToCsv(DataTable dataTable)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.DefaultExt = "csv";
            saveFileDialog.Filter = "csv Files(*.csv)|*.csv";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                using (var sw = new StreamWriter(saveFileDialog.FileName))
                {
                    sw.WriteLine("Time, RSSI, SNR, PER");
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        sw.WriteLine(dataTable.Rows[i][0] + "," + dataTable.Rows[i][1] + "," + dataTable.Rows[i][2] + ", " + dataTable.Rows[i][3]);
                    }
                }
            }
        }

        /// <summary>
        /// Blocks every non-digit key, then lets Backspace through again; the result matches the
        /// packet and filter filters below.
        /// </summary>
        private void TxPacketNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }

            if (e.KeyChar == Convert.ToChar(Keys.Back))
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// Digits and Backspace only, so typed input is an unsigned whole number.
        /// </summary>
        private void RxPacketNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
        }

        private void RxFilterNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
        }

        private void DigitalAtten_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts digits and Backspace, a '-' only at caret position 0 when the text has none, and
        /// one '.'; e.g. "-1.5" can be typed, a second '.' or a second '-' is refused.
        /// </summary>
        private void TxOutputPower_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox _txtCurrent = (TextBox)sender;

            // Backspace일 때 넘어간다.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }

            // 변화시키는 txtbox에 index 0이면 -를 붙일 수 있다.
            if (_txtCurrent.SelectionStart == 0 && e.KeyChar == '-' && _txtCurrent.Text.IndexOf('-') < 0)
                e.Handled = false;

            //원래 값에 .이 없으면 .붙일 수 있다
            if (_txtCurrent.Text.IndexOf('.') < 0 && e.KeyChar == '.')
                e.Handled = false;

        }

        /// <summary>
        /// The same as the output power filter without the sign: digits, Backspace and one '.'; the
        /// other three loss boxes use identical handlers.
        /// </summary>
        private void txtCh5CalLoss_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox _txtCurrent = (TextBox)sender;

            // Backspace일 때 넘어간다.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }

            //원래 값에 .이 없으면 .붙일 수 있다
            if (_txtCurrent.Text.IndexOf('.') < 0 && e.KeyChar == '.')
                e.Handled = false;
        }

        private void txtCh5FinalLoss_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox _txtCurrent = (TextBox)sender;

            // Backspace일 때 넘어간다.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }

            //원래 값에 .이 없으면 .붙일 수 있다
            if (_txtCurrent.Text.IndexOf('.') < 0 && e.KeyChar == '.')
                e.Handled = false;
        }

        private void txtCh9CalLoss_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox _txtCurrent = (TextBox)sender;

            // Backspace일 때 넘어간다.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }

            //원래 값에 .이 없으면 .붙일 수 있다
            if (_txtCurrent.Text.IndexOf('.') < 0 && e.KeyChar == '.')
                e.Handled = false;
        }

        private void txtCh9FinalLoss_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox _txtCurrent = (TextBox)sender;

            // Backspace일 때 넘어간다.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }

            //원래 값에 .이 없으면 .붙일 수 있다
            if (_txtCurrent.Text.IndexOf('.') < 0 && e.KeyChar == '.')
                e.Handled = false;
        }

        /// <summary>
        /// Same rules as TxOutputPower_KeyPress: digits, Backspace, a leading '-' and one '.'.
        /// </summary>
        private void selfTestTxPower_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox _txtCurrent = (TextBox)sender;

            // Backspace일 때 넘어간다.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }

            // 변화시키는 txtbox에 index 0이면 -를 붙일 수 있다.
            if (_txtCurrent.SelectionStart == 0 && e.KeyChar == '-' && _txtCurrent.Text.IndexOf('-') < 0)
                e.Handled = false;

            //원래 값에 .이 없으면 .붙일 수 있다
            if (_txtCurrent.Text.IndexOf('.') < 0 && e.KeyChar == '.')
                e.Handled = false;
        }

        /// <summary>
        /// Like the power filter, and also refuses keys other than Backspace typed more than two
        /// places past the '.'.
        /// The dot counts only when it is not the first character.
        /// </summary>
        private void selfTestRefPower_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox _txtCurrent = (TextBox)sender;

            // Backspace일 때 넘어간다.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != Convert.ToChar(Keys.Back))
            {
                e.Handled = true;
            }

            // 변화시키는 txtbox에 index 0이면 -를 붙일 수 있다.
            if (_txtCurrent.SelectionStart == 0 && e.KeyChar == '-' && _txtCurrent.Text.IndexOf('-') < 0)
                e.Handled = false;

            //원래 값에 .이 없으면 .붙일 수 있다
            if (_txtCurrent.Text.IndexOf('.') < 0 && e.KeyChar == '.')
                e.Handled = false;


            // dotIdx stays -1 when there is no dot or it is at index 0, which turns the limit off;
            // with "12.34" the dot is at 2, so a key at caret 5 is refused.
            int dotIdx = -1;
            if (_txtCurrent.Text.IndexOf('.') > 0)
                dotIdx = _txtCurrent.Text.IndexOf('.');


            if (dotIdx > 0 && _txtCurrent.SelectionStart > dotIdx + 2 && e.KeyChar != Convert.ToChar(Keys.Back))
                e.Handled = true;
        }

        /// <summary>
        /// Loads UWBRf.xml from the working directory into the parameter boxes; a missing element
        /// leaves its box empty and a missing Parameters node leaves all boxes as they were and
        /// still returns true. A missing or malformed file is logged and returns false, which
        /// MainForm_Load does not check.
        /// </summary>
        private bool ReadConf()
        {
            var doc = new XmlDocument();
            try
            {
                doc.Load("UWBRf.xml");

                XmlNode root = doc.SelectSingleNode("/Root/Parameters");
                if (root != null)
                {
                    txtRxPacketNumber.Text = (root["RxPacket"] != null ? root["RxPacket"].InnerText : "");
                    txtRxFilterNumber.Text = (root["RxFilter"] != null ? root["RxFilter"].InnerText : "");
                    txtDigitalAtten.Text = (root["DigitalAtten"] != null ? root["DigitalAtten"].InnerText : "");
                    txtTxOutputPower.Text = (root["TxOutputPower"] != null ? root["TxOutputPower"].InnerText : "");
                    txtLoopbackCnt.Text = (root["LoopbackCount"] != null ? root["LoopbackCount"].InnerText : "");
                    txtCh5CalLoss.Text = (root["Ch5CalLoss"] != null ? root["Ch5CalLoss"].InnerText : "");
                    txtCh5FinalLoss.Text = (root["Ch5FinalLoss"] != null ? root["Ch5FinalLoss"].InnerText : "");
                    txtCh9CalLoss.Text = (root["Ch9CalLoss"] != null ? root["Ch9CalLoss"].InnerText : "");
                    txtCh9FinalLoss.Text = (root["Ch9FinalLoss"] != null ? root["Ch9FinalLoss"].InnerText : "");
                }
            }
            catch (Exception e)
            {
                Logger.Instance.Debug("ReadConf : " + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the current box texts to UWBRf.xml under the same element names ReadConf reads,
        /// replacing the file; a failure is only logged and the form still closes.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                XDocument doc = new XDocument();

                XElement root = new XElement("Root");
                doc.Add(root);

                XElement node = new XElement("Parameters",
                    new XElement("RxPacket", txtRxPacketNumber.Text),
                    new XElement("RxFilter", txtRxFilterNumber.Text),
                    new XElement("DigitalAtten", txtDigitalAtten.Text),
                    new XElement("TxOutputPower", txtTxOutputPower.Text),
                    new XElement("LoopbackCount", txtLoopbackCnt.Text),
                    new XElement("Ch5CalLoss", txtCh5CalLoss.Text),
                    new XElement("Ch5FinalLoss", txtCh5FinalLoss.Text),
                    new XElement("Ch9CalLoss", txtCh9CalLoss.Text),
                    new XElement("Ch9FinalLoss", txtCh9FinalLoss.Text));

                root.Add(node);

                doc.Save("UWBRf.xml");
            }
            catch (Exception ex)
            {
                Logger.Instance.Debug("WriteConfigToXml: " + ex.Message);
            }
        }


        /// <summary>
        /// The mode handlers do not test Checked, so each also runs when its button is unchecked.
        /// Self test hides the cable-loss panel and shows the loopback count.
        /// </summary>
        private void rbSelfTest_CheckedChanged(object sender, EventArgs e)
        {           
            panelCommon.Visible = true;
            panelSelfTest.Visible = true;
            panelRx.Visible = false;
        }

        private void rbRxSingle_CheckedChanged(object sender, EventArgs e)
        {            
            panelSelfTest.Visible = false;

            panelCommon.Visible = true;
            panelRx.Visible = true;
        }

        private void rbRxContinous_CheckedChanged(object sender, EventArgs e)
        {            
            panelCommon.Visible = true;
            panelRx.Visible = true;
            panelSelfTest.Visible = false;
        }

        /// <summary>
        /// Tx shows only the common parameters, hiding both cable losses and the loopback count.
        /// </summary>
        private void rbTxStart_CheckedChanged(object sender, EventArgs e)
        {            
            panelCommon.Visible = true;
            panelRx.Visible = false;
            panelSelfTest.Visible = false;
        }

        /// <summary>
        /// With no result rows nothing happens, so no save dialog is shown for an empty table.
        /// </summary>
        private void menuSave_Click(object sender, EventArgs e)
        {
            if (resultTable.Rows.Count <= 0)
                return;

            SaveToCsv(resultTable);
        }

        /// <summary>
        /// Clears plotted points only; table rows, axis ranges and rx_start_time stay as they were.
        /// </summary>
        private void menuGraphReset_Click(object sender, EventArgs e)
        {
            chart1.Series[0].Points.Clear();
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            StretchProgressBar();
        }

        /// <summary>
        /// Puts the bar 1 px right of the status label and makes it the strip width less 30 px;
        /// called at load and on every resize.
        /// </summary>
        private void StretchProgressBar()
        {
            toolStripProgressBar1.ProgressBar.Left = (toolStripStatusLabel1.Bounds.Right) + 1;

            toolStripProgressBar1.Width = statusStrip1.Width - 30;
        }
        #endregion

    }
}

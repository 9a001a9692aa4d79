// Stand-in for the UWB RF module, which these machines don't have. socat joins its standard input
// and output to a pseudo-terminal that the program opens as its serial port. It reads commands that
// end in CR LF, keeps every value it is set to, and answers each query (a command ending in '?')
// with one line; set commands get no answer.
//
// The model:
// - Rx: a test signal of -40 dBm on channel 5 and -43 dBm on channel 9 reaches both ports. The RSSI
//   of a port is that level less the digital attenuation (UWB:RX:ATTEN) and the port's cable loss
//   on the channel set (UWB:RX:CHANNUM): RSSIRX1 reads the Cal port (the first value of
//   CALI:EXTERNPATHLOSSCHn), RSSIRX2 the Final port (the second).
// - SNR is the RSSI above a noise floor of -95 dBm.
// - A packet is lost with probability 1 / (1 + e^((RSSI + 85) / 2)), taken at the weaker port;
//   PER? answers "received,sent,percent" over the packet count set (UWB:RX:NUMPACKETS, 1000 unset).
// - TXPOWERPARA is the power-table index of the Tx power set: (UWB:TX:TXPOWER + 40) * 4, rounded.
// - Loopback RXnCHm: the average RSSI is its POWER less 30 dB of coupling, the attenuation and the
//   cable loss of port n on channel m; the verdict is PASS within 3 dB of its REFRSSI, else FAIL.
// - States: None until UWB:INIT 1, then Ready. UWB:RX, UWB:TX and UWB:LOOPBACK are busy for 300,
//   200 and 500 ms, then done; reading a done state clears it back to Ready. UWB:RFSTOP ends what
//   runs and returns to Ready.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace UWBModule
{
    class Program
    {
        private static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private static string state = "None";
        private static string doneState;
        private static DateTime busyUntil;

        static void Main()
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                string path = "";
                foreach (string part in line.Split(';'))
                {
                    string command = part.Trim();
                    if (command == "")
                        continue;

                    // A part with no path of its own takes the path of the part before it.
                    if (command.IndexOf(':') < 0 && !command.StartsWith("*"))
                        command = path + command;
                    int space = command.IndexOf(' ');
                    string header = space < 0 ? command : command.Substring(0, space);
                    path = header.Substring(0, header.LastIndexOf(':') + 1);

                    if (header.EndsWith("?"))
                    {
                        Console.Out.Write(Query(header.TrimEnd('?')) + "\r\n");
                        Console.Out.Flush();
                    }
                    else
                    {
                        Set(header, space < 0 ? "" : command.Substring(space + 1).Trim());
                    }
                }
            }
        }

        private static void Set(string header, string value)
        {
            switch (header)
            {
                case "UWB:INIT":
                    if (value == "1")
                        state = "Ready";
                    break;
                case "UWB:RX":
                    Start("Rx Busy", "Rx Done", 300);
                    break;
                case "UWB:TX":
                    Start("Tx Busy", "Tx Done", 200);
                    break;
                case "UWB:LOOPBACK":
                    Start("Loopback Busy", "Loopback Done", 500);
                    break;
                case "UWB:RFSTOP":
                    if (state != "None")
                        state = "Ready";
                    break;
                default:
                    values[header] = value;
                    break;
            }
        }

        private static void Start(string busy, string done, int milliseconds)
        {
            state = busy;
            doneState = done;
            busyUntil = DateTime.Now.AddMilliseconds(milliseconds);
        }

        private static string Query(string header)
        {
            Match loopback = Regex.Match(header, @"^UWB:LOOPBACK:(RSSI|RX)([12])CH(\d+)(AVG)?$");
            if (loopback.Success)
            {
                string name = "UWB:LOOPBACK:RX" + loopback.Groups[2].Value + "CH" + loopback.Groups[3].Value;
                double rssi = Received(Number(name + "POWER", 0) - 30, loopback.Groups[3].Value, int.Parse(loopback.Groups[2].Value) - 1);
                if (loopback.Groups[1].Value == "RSSI")
                    return Text(rssi);
                return Math.Abs(rssi - Number(name + "REFRSSI", 0)) <= 3 ? "PASS" : "FAIL";
            }

            switch (header)
            {
                case "*IDN":
                    return "UWB RF module stand-in,UWB-SIM,0001,1.0";
                case "UWB:STATE":
                    if (state.EndsWith("Busy") && DateTime.Now >= busyUntil)
                        state = doneState;
                    string reply = "UWB State " + state;
                    if (state.EndsWith("Done"))
                        state = "Ready";
                    return reply;
                case "UWB:ERROR":
                    return "No Error";
                case "UWB:RX:RSSIRX1":
                    return Text(Rssi(0));
                case "UWB:RX:RSSIRX2":
                    return Text(Rssi(1));
                case "UWB:RX:SNR1":
                    return Text(Rssi(0) + 95);
                case "UWB:RX:SNR2":
                    return Text(Rssi(1) + 95);
                case "UWB:RX:PER":
                    {
                        double loss = 1 / (1 + Math.Exp((Math.Min(Rssi(0), Rssi(1)) + 85) / 2));
                        int sent = values.ContainsKey("UWB:RX:NUMPACKETS") ? (int)Number("UWB:RX:NUMPACKETS", 0) : 1000;
                        int lost = (int)Math.Round(sent * loss);
                        double percent = sent > 0 ? 100.0 * lost / sent : 100 * loss;
                        return (sent - lost) + "," + sent + "," + percent.ToString("0.00", CultureInfo.InvariantCulture);
                    }
                case "UWB:TX:TXPOWERPARA":
                    return Math.Round((Number("UWB:TX:TXPOWER", 0) + 40) * 4).ToString(CultureInfo.InvariantCulture);
                default:
                    string value;
                    return values.TryGetValue(header, out value) && value != "" ? value : "0";
            }
        }

        /// <summary>
        /// The RSSI of port 0 (Cal) or 1 (Final) on the Rx channel set.
        /// </summary>
        private static double Rssi(int port)
        {
            string channel = values.ContainsKey("UWB:RX:CHANNUM") ? values["UWB:RX:CHANNUM"] : "5";
            return Received(channel == "9" ? -43 : -40, channel, port);
        }

        /// <summary>
        /// A signal of 'level' dBm on 'channel' as port 0 (Cal) or 1 (Final) receives it: less the
        /// digital attenuation and the port's cable loss on that channel.
        /// </summary>
        private static double Received(double level, string channel, int port)
        {
            return level - Number("UWB:RX:ATTEN", 0) - Number("CALI:EXTERNPATHLOSSCH" + channel, port);
        }

        /// <summary>
        /// Field number 'field' of the comma-separated value set under 'header'; 0 when unset.
        /// </summary>
        private static double Number(string header, int field)
        {
            string value;
            double number;
            if (!values.TryGetValue(header, out value))
                return 0;
            string[] fields = value.Split(',');
            return field < fields.Length && double.TryParse(fields[field], NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : 0;
        }

        private static string Text(double number)
        {
            return number.ToString("0.0", CultureInfo.InvariantCulture);
        }
    }
}

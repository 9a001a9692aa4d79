/*
 * Wraps a System.IO.Ports serial port for line-based command exchange with a device, reporting
 * outcomes as SERIAL_RETURN codes and logging traffic through the Logger singleton. The
 * constructor fixes the baud rate and 1000 ms timeouts, and Connect opens the port that SerialSend
 * and SerialQuery write to. SerialQuery sends one CR LF terminated command and reads back the
 * first non-empty CR LF terminated reply.
 */
using System;
using System.IO.Ports;
using System.Threading;

using TorvoRix;

namespace UWBTestSolution
{
    enum SERIAL_RETURN
    {
        ERR_TIMEOUT = -10,      // 응답 시간이 타임아웃안에 오지 않은 경우
        ERR_NOTREADY = -9,      // 응답이 retry 회수안에 없는 경우
        ERR_ACCESS = -8,        // 프로그램 다중 시동으로 open하지 못한 경우
        ERR_NOTCONNECT = -7,    // 시리얼 포트가  open하지 못한 경우
        NO_ERROR = 0
    }

    class SerialComm
    {
        private SerialPort serialPort;

        public SerialComm(int baudrate)
        {
            serialPort = new SerialPort();
            serialPort.BaudRate = baudrate;

            // ReadTimeout also bounds SerialQuery's retry count, so changing it changes both the
            // per-read wait in milliseconds and the number of loop passes.
            serialPort.ReadTimeout = 1000;
            serialPort.WriteTimeout = 1000;
        }

        public SERIAL_RETURN Connect(String PortName)
        {
            // An already open port returns NO_ERROR without applying the new PortName.
            if (!serialPort.IsOpen)
            {
                try
                {
                    serialPort.PortName = PortName;
                    serialPort.Open();
                    return serialPort.IsOpen ? SERIAL_RETURN.NO_ERROR : SERIAL_RETURN.ERR_NOTCONNECT;
                }
                catch (System.UnauthorizedAccessException)
                {
                    Logger.Instance.Debug("unauthorized access error.");
                    return SERIAL_RETURN.ERR_ACCESS;
                }
                catch (Exception e)
                {
                    Logger.Instance.Debug("SerialPort cannot open. : " + e.Message);
                    return SERIAL_RETURN.ERR_NOTCONNECT;
                }
            }
            else return SERIAL_RETURN.NO_ERROR;
        }

        public void Close()
        {
            serialPort.Close();
        }

        public bool IsOpen()
        {
            return serialPort.IsOpen;
        }

        public bool GetBreakState()
        {
            return serialPort.BreakState;
        }

        public bool GetCtsHoldingState()
        {
            return serialPort.CtsHolding;
        }

        public bool GetCDHoldingState()
        {
            return serialPort.CDHolding;
        }

        public bool GetDsrHoldingState()
        {
            return serialPort.DsrHolding;
        }

        public bool SerialSend(String message)
        {
            try
            {
                // Every message gets a CR LF terminator; an exception, such as a write to a closed
                // port or a write timeout, turns into false.
                serialPort.Write(message + "\r\n");
                Logger.Instance.Debug(message);
            }
            catch (Exception ex)
            {
                Logger.Instance.Debug("[SendError]" + ex.ToString());
                return false;
            }
            return true;
        }

        public String SerialQuery(String query, ref SERIAL_RETURN error)
        {
            int count = 0;
            String received = "" ;

            // A port closed by Disconnect ends the query as not connected.
            if (!SerialSend(query))
            {
                error = SERIAL_RETURN.ERR_NOTCONNECT;
                return "";
            }

            while (true)
            {
                // Each pass sleeps 1 ms and makes one blocking read, and only empty lines keep the
                // loop going, so ERR_NOTREADY needs more than 1000 empty replies in a row.
                if (count > serialPort.ReadTimeout)
                {
                    error = SERIAL_RETURN.ERR_NOTREADY;
                    break;
                }
                else
                {
                    Thread.Sleep(1);
                }

                try
                {
                    // ReadTo returns the text before the delimiter; for example, incoming
                    // "\r\nOK\r\n" yields "" on the first pass and "OK" on the second.
                    received = serialPort.ReadTo("\r\n");
                    if (received != "")
                    {
                        error = SERIAL_RETURN.NO_ERROR;
                        break;
                    }
                }
                catch (TimeoutException)
                {
                    // A read that waits past ReadTimeout ends the whole query at once instead of
                    // retrying.
                    error = SERIAL_RETURN.ERR_TIMEOUT;
                    return "";
                }
                finally
                {
                    count++;
                }
            }

            int index = 0;
            if (received != "")
            {
                // Keeps only the text before a CR LF found after the first character; an index of
                // -1 or 0 leaves the reply unchanged.
                index = received.IndexOf("\r\n");
                if (index > 0) received = received.Substring(0, index);
            }

            Logger.Instance.Debug(" >> " + received);
            return received;
        }
    }
}

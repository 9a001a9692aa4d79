using System.IO.Ports;
using System.Management;
using System.Runtime.Serialization.Formatters.Binary;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;

namespace UWBTestSolution
{
    /// <summary>
    /// Explicit values keep each code's number fixed if members are reordered.
    /// </summary>
    enum SERIAL_ERROR
    {
        NO_ERROR = 0,

        SYSTEM_TIMEOUT = 1,

        NOT_READY = 2,


    };
}

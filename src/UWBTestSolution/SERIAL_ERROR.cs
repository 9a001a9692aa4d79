/*
 * Enumerates three serial status codes, with zero meaning no error.
 */
namespace UWBTestSolution
{
    enum SERIAL_ERROR
    {
        NO_ERROR = 0,

        SYSTEM_TIMEOUT = 1,

        NOT_READY = 2,


    };
}

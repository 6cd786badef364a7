/*
 * Declares the callback type shared by every task event and the negative task error codes.
 */
namespace RENVALOR.AsyncTaskEvent
{
    public delegate void TaskEventHandler(TaskEvent t);

    public enum TaskErrorCode : int
    {
        ERR_CALC_MD5 = -1,
        ERR_CONNECT_SERVER = -2,
        ERR_DOWNFILE = -3,
        ERR_UPLOADFILE = -4
    }
}

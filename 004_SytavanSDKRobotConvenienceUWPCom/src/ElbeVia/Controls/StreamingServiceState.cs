/*
 * Lists streaming service states; Unknown is zero, so an unset value reads as Unknown.
 */
namespace ElbeVia.Controls
{
    public enum StreamingServiceState
    {
        Unknown = 0,
        Stop = 1,
        Start = 2,
        Restart = 3
    }
}

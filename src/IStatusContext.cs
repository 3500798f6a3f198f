/*
 * Declares two application status flags that callers can read and change.
 */
namespace DalleTo.Context
{
    public interface IStatusContext
    {
        bool IsAppDuringDetection { get; set; }

        bool IsApplicationReady { get; set; }
    }
}

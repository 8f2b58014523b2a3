/*
 * A frame time source; UnityTimeService reports a delta of zero until StartTime is called.
 */
namespace Code.Shared.Common.Time
{
    public interface ITimeService
    {
        float DeltaTime { get; }
        void StartTime();
    }
}

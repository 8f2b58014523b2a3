namespace Code.Shared.Common.Time
{
    /// <summary>
    /// The engine's frame time; zero until StartTime is called.
    /// </summary>
    public class UnityTimeService : ITimeService
    {
        private bool _started;

        public float DeltaTime => _started ? UnityEngine.Time.deltaTime : 0f;

        public void StartTime() =>
            _started = true;
    }
}

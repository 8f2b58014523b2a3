namespace Code.Shared.Infrastructure.States.Abstractions
{
    /// <summary>
    /// A state that the state machine updates every tick while it is active.
    /// </summary>
    public interface IUpdateable
    {
        void Update();
    }
}

/// <summary>
/// Holds the one shared Game context that the generated code, the entity helpers and the container
/// all work on.
/// </summary>
public sealed class Contexts
{
    private static Contexts _sharedInstance;

    /// <summary>
    /// Settable, so a fresh game can start from empty contexts.
    /// </summary>
    public static Contexts sharedInstance
    {
        get => _sharedInstance ??= new Contexts();
        set => _sharedInstance = value;
    }

    public GameContext game { get; } = new GameContext();
}

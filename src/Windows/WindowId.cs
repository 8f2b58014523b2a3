/*
 * Identifiers of the windows that can be opened, also used as keys for their prefabs.
 */
namespace Code.Gameplay.Windows
{
    public enum WindowId
    {
        Minigame,
        WillWindow,
    }
}

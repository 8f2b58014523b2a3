/*
 * Contract for opening and closing windows by id, or closing the last one.
 */
namespace Code.Gameplay.Windows.Services
{
    public interface IWindowService
    {
        void Open(WindowId windowId);

        void Close(WindowId windowId);

        void CloseLastWindow();
    }
}

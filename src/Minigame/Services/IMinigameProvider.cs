/*
 * Contract for tracking which quest's minigame is current and that quest's room name.
 */
using Code.Gameplay.Quests.Services;

namespace Code.Gameplay.Minigame.Services {
  public interface IMinigameProvider {
    void Initialize();
    void SetCurrentQuest(Quest questId);
    Quest GetCurrentQuest();
    string GetCurrentQuestRoomName();
  }
}

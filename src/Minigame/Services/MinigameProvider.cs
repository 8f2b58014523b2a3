/*
 * Remembers which quest's minigame is current and maps it to a room title for the window header.
 * Quests other than Wardroom and Navigation give an empty title. Initialize resets the current
 * quest to Unknown.
 */
using Code.Gameplay.Quests.Services;

namespace Code.Gameplay.Minigame.Services {
  public class MinigameProvider : IMinigameProvider {
    private Quest _currentQuest;

    public void Initialize() {
      _currentQuest = Quest.Unknown;
    }

    public void SetCurrentQuest(Quest questId) {
      _currentQuest = questId;
    }

    public Quest GetCurrentQuest() {
      return _currentQuest;
    }

    public string GetCurrentQuestRoomName() {
      switch (_currentQuest) {
        case Quest.Wardroom:
          return "КАЮТ-КОМПАНИЯ";
        case Quest.Navigation:
          return "НАВИГАЦИОННЫЙ ОТСЕК";
      }

      return string.Empty;
    }
  }
}

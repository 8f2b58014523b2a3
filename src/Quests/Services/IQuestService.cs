/*
 * Contract for quest progress: initialize, complete quests, query them and announce completions.
 */
using System;

namespace Code.Gameplay.Quests.Services
{
  public interface IQuestService
  {
    event Action OnQuestCompleted;
    
    void Initialize();

    void CompleteQuest(Quest questId);

    bool IsCompleted(Quest questId);
  }
}

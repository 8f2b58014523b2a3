/*
 * Tracks completion of each Quest value except None: the first completion spawns a random-event
 * entity with a 5-second delay, and completing all of them spawns a win-game entity. Initialize
 * must run first, because the dictionary is null until then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Code.Shared.Common.Entity;
using Code.Shared.Common.Extensions;

namespace Code.Gameplay.Quests.Services
{
  public class QuestService : IQuestService
  {
    private Dictionary<Quest, QuestData> _quests;
    public event Action OnQuestCompleted;

    public void Initialize() =>
      _quests = Enum.GetValues(typeof(Quest))
        .Cast<Quest>()
        .Except(new [] {Quest.None})
        .ToDictionary(x => x, _ => new QuestData { IsCompleted = false }); 

    public void CompleteQuest(Quest questId)
    {
      if(IsCompleted(questId))
        return;
      
      _quests[questId].IsCompleted = true;
      OnQuestCompleted?.Invoke();

      // The count is taken after marking, so only the first distinct completion sees 1; with a
      // single quest, both entities spawn in the same call.
      if (_quests.Count(x => x.Value.IsCompleted) == 1) 
        CreateEntity.GameEmpty()
          .AddRandomEventDelay(5f)
          .With(x => x.isRandomEvent = true);
      
     if(_quests.All(x => x.Value.IsCompleted))
       CreateEntity.GameEmpty()
         .With(x => x.isWinGame = true);
    }

    public bool IsCompleted(Quest questId) =>
      _quests[questId].IsCompleted;
  }

  public class QuestData
  {
    public bool IsCompleted { get; set; }
  }
}

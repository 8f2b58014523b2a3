namespace Code.Gameplay.Quests.Services
{
  /// <summary>
  /// Unknown is the same value as None: QuestService skips None when it lists the quests to win,
  /// and MinigameProvider uses Unknown for "no minigame running".
  /// </summary>
  public enum Quest
  {
    None = 0,
    Wardroom = 1,
    Navigation = 2,
    Unknown = None,
  }
}

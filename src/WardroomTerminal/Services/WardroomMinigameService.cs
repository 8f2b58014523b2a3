/*
 * Forwards minigame calls to the WardroomMinigame passed to Initialize, which must come first
 * because every forward dereferences it. Progress updates and Reset are dropped once the Wardroom
 * quest is completed, so the view stays as it was.
 */
using Code.Gameplay.Quests.Services;
using Code.Gameplay.WardroomTerminal.Behaviours;
using Zenject;

namespace Code.Gameplay.WardroomTerminal.Services
{
	public class WardroomMinigameService : IWardroomMinigameService
	{
		private WardroomMinigame _minigame;
		
		private IQuestService _questService;
		
		/// <summary>
		/// Zenject calls this injection method, which supplies the quest service that the guards
		/// read.
		/// </summary>
		[Inject]
		public void Construct(IQuestService questService)
		{
			_questService = questService;
		}
		
		public void Initialize(WardroomMinigame minigame)
		{
			_minigame = minigame;
		}

		public void LinkTerminal(int terminalId)
		{
			_minigame.LinkTerminal(terminalId);
		}
		
		public void SetOnline(int terminalId)
		{
			_minigame.SetOnline(terminalId);
		}

		public void SetOffline(int terminalId)
		{
			_minigame.SetOffline(terminalId);
		}

		public void EnableMessage()
		{
		}
		
		public void DisableMessage()
		{
			if (_questService.IsCompleted(Quest.Wardroom))
			{
				return;
			}
		}

		public void SetTransferProgress(float progress)
		{
			if (_questService.IsCompleted(Quest.Wardroom))
			{
				return;
			}
			
			_minigame.SetTransferProgress(progress);
		}

		public void Reset()
		{
			if (_questService.IsCompleted(Quest.Wardroom))
			{
				return;
			}
			
			DisableMessage();
			// Zero moves the message back to the start point and shows 0%, unless the view already
			// shows 0.
			SetTransferProgress(0f);
		}
	}
}

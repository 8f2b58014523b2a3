/*
 * Game-side facade for the wardroom minigame view: it takes the view in Initialize, then forwards
 * terminal status and transfer progress.
 */
using Code.Gameplay.WardroomTerminal.Behaviours;

namespace Code.Gameplay.WardroomTerminal.Services
{
	public interface IWardroomMinigameService
	{
		void Initialize(WardroomMinigame minigame);
		
		void LinkTerminal(int terminalId);

		void SetOnline(int terminalId);

		void SetOffline(int terminalId);

		void EnableMessage();

		void DisableMessage();

		void SetTransferProgress(float progress);

		void Reset();
	}
}

/*
 * Contract for recording wardroom terminals and their bot assignments, and for checking whether a
 * terminal may transfer.
 */
namespace Code.Gameplay.WardroomTerminal.Services
{
	public interface IWardroomQuestService
	{
		void Initialize();
		
		void AddTerminal(int terminalId);

		void AssignBot(int terminalId);

		void ReleaseBot(int terminalId);

		bool CheckReady(int terminalId);
	}
}

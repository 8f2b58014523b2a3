/*
 * Mutable record for one terminal; as a reference type, edits made through lookups stick in the
 * list.
 */
namespace Code.Gameplay.WardroomTerminal.Services
{
	public class WardroomQuestTerminal
	{
		public int TerminalId { get; set; }
		public bool IsBotAssigned { get; set; }
	}
}

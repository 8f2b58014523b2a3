/*
 * Holds one entry per distinct terminal id in a list that Initialize empties; bot state is changed
 * in place on the entry that a lookup finds.
 */
using System.Collections.Generic;
using System.Linq;

namespace Code.Gameplay.WardroomTerminal.Services
{
	/// <summary>
	/// Tracks which registered terminals have a bot. Ids never passed to AddTerminal are ignored by
	/// AssignBot and ReleaseBot.
	/// </summary>
	public class WardroomQuestService : IWardroomQuestService
	{
		private readonly List<WardroomQuestTerminal> _terminals = new();

		public void Initialize()
		{
			_terminals.Clear();
		}
		
		public void AddTerminal(int terminalId)
		{
			if (!_terminals.Exists(x => x.TerminalId == terminalId))
			{
				_terminals.Add(new WardroomQuestTerminal() { TerminalId = terminalId, IsBotAssigned = false });
			}
		}

		public void AssignBot(int terminalId)
		{
			var terminal = _terminals.FirstOrDefault(x => x.TerminalId == terminalId);
			if (terminal != null)
			{
				terminal.IsBotAssigned = true;
			}
		}

		public void ReleaseBot(int terminalId)
		{
			var terminal = _terminals.FirstOrDefault(x => x.TerminalId == terminalId);
			if (terminal != null)
			{
				terminal.IsBotAssigned = false;
			}
		}

		public bool CheckReady(int terminalId)
		{
			// True when every registered terminal except the given one has a bot; the given one is
			// exempt. For example, with 1 (bot), 2, 3 (bot), CheckReady(2) is true and
			// CheckReady(1) is false. An empty list gives true.
			return _terminals.All(x => x.IsBotAssigned || x.TerminalId == terminalId);
		}
	}
}

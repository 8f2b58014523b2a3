/*
 * Drives the wardroom minigame display. Two linked terminal ids map to a start status text and an
 * end status text. A transfer percentage updates a progress label and slides the message object
 * between two points.
 */
using TMPro;
using UnityEngine;

namespace Code.Gameplay.WardroomTerminal.Behaviours
{
	public class WardroomMinigame : MonoBehaviour
	{
		private const string Online = "ПОДКЛЮЧЕН";
		private const string Offline = "ОТКЛЮЧЕН";
		
		[SerializeField] private TextMeshPro _terminalStartText;
		[SerializeField] private TextMeshPro _terminalEndText;
		[SerializeField] private TextMeshPro _progressText;
		[SerializeField] private GameObject _messageStartPoint;
		[SerializeField] private GameObject _messageEndPoint;
		[SerializeField] private GameObject _message;

		private int? _terminalStartId;
		private int? _terminalEndId;
		private int _currentProgress;
		
		/// <summary>
		/// The first id becomes the start terminal and any other id replaces the end terminal, so
		/// linking 5, 5, 7, 9 leaves start 5 and end 9.
		/// </summary>
		public void LinkTerminal(int terminalId)
		{
			if (!_terminalStartId.HasValue)
			{
				_terminalStartId = terminalId;
			}
			else if (_terminalStartId != terminalId)
			{
				_terminalEndId = terminalId;
			}
		}
		
		public void SetOnline(int terminalId)
		{
			if (_terminalStartId == terminalId)
			{
				_terminalStartText.text = Online;
			}
			else if (_terminalEndId == terminalId)
			{
				_terminalEndText.text = Online;
			}
		}

		public void SetOffline(int terminalId)
		{
			if (_terminalStartId == terminalId)
			{
				_terminalStartText.text = Offline;
			}
			else if (_terminalEndId == terminalId)
			{
				_terminalEndText.text = Offline;
			}
		}

		public void SetTransferProgress(float progress)
		{
			var roundedProgress = Mathf.RoundToInt(progress);
			
			// Skips redraws when the rounded percent is unchanged; because the field starts at 0,
			// a first call that rounds to 0 changes nothing.
			if (_currentProgress == roundedProgress)
			{
				return;
			}
			
			_currentProgress = roundedProgress;
			
			_progressText.text = $"ПЕРЕДАЧА ДАННЫХ... {_currentProgress}%";
			
			// The vector is multiplied before dividing, so the math stays in float; at 43 the
			// message sits 43% of the way from start to end.
			var sideOffset =
				(_messageEndPoint.transform.position - _messageStartPoint.transform.position) * _currentProgress / 100;
			
			_message.transform.position = _messageStartPoint.transform.position + sideOffset;
		}
	}
}

/*
 * Set on the tutorial entity when a window close arrives after step one's interaction.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Tutorial
{
	[Game]
	public class Step1WindowClosed : IComponent
	{
	}
}

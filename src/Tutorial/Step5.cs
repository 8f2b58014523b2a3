/*
 * Data-less flag on the tutorial entity, set while step five is active.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Tutorial
{
	[Game]
	public class Step5 : IComponent
	{
	}
}

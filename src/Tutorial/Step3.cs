/*
 * Data-less flag on the tutorial entity, set while step three is active.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Tutorial
{
	[Game]
	public class Step3 : IComponent
	{
	}
}

/*
 * Data-less flag set on interacted wardroom terminals and then copied onto the tutorial entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Tutorial
{
	[Game]
	public class Step2Interaction : IComponent
	{
	}
}

/*
 * Marks the entity that carries the tutorial's step flags; holds no data.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Tutorial
{
	[Game]
	public class Tutorial : IComponent
	{
	}
}

/*
 * Set when step six begins; the entity is then destructed rather than cleared.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Tutorial
{
	[Game]
	public class Step6 : IComponent
	{
	}
}

/*
 * Game-context flag component with no data; its presence on an entity is the request.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Tutorial
{
	[Game]
	public class TutorialEndRequest : IComponent
	{
	}
}

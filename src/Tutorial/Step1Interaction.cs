/*
 * Data-less flag, read on WillTerminal entities and then copied onto the tutorial entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Code.Gameplay.Tutorial
{
	[Game]
	public class Step1Interaction : IComponent
	{
	}
}

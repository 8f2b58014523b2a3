/*
 * Adds SwitchTutorialStepSystem ahead of the six step systems, and Entitas runs them in the order
 * they were added. A step completed during one pass is therefore advanced on the next pass.
 */
using Code.Gameplay.Tutorial.Systems;
using Code.Shared.Infrastructure.Systems;

namespace Code.Gameplay.Tutorial
{
	public sealed class TutorialFeature : Feature
	{
		public TutorialFeature(ISystemFactory systems)
		{
			Add(systems.Create<SwitchTutorialStepSystem>());
			
			Add(systems.Create<TutorialStep1System>());
			Add(systems.Create<TutorialStep2System>());
			Add(systems.Create<TutorialStep3System>());
			Add(systems.Create<TutorialStep4System>());
			Add(systems.Create<TutorialStep5System>());
			Add(systems.Create<TutorialStep6System>());
		}
	}
}

namespace Code.Gameplay.Tutorial
{
	/// <summary>
	/// Steps run from 1 to 6 with no gaps: the HUD maps them onto its Step1..Step6 labels.
	/// </summary>
	public enum TutorialSteps
	{
		None = 0,
		Step1 = 1,
		Step2 = 2,
		Step3 = 3,
		Step4 = 4,
		Step5 = 5,
		Step6 = 6,
	}
}

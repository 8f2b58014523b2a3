/*
 * Gives every component type of the Game context a fixed integer index, and keeps that component's
 * display name and System.Type at the same index. GameContext passes TotalComponents and both
 * arrays to its base Context. As a result, the number of component slots on an entity, the names
 * shown for them and the type at each slot all come from this class. The constants, names and
 * types are positional: entry i of each must describe the same component, and each array holds
 * exactly TotalComponents entries.
 */
using Code.Gameplay.Bots;
using Code.Gameplay.EndGame;
using Code.Gameplay.Hero;
using Code.Gameplay.Input;
using Code.Gameplay.Interaction;
using Code.Gameplay.InteractionPointer;
using Code.Gameplay.Minigame;
using Code.Gameplay.Movement;
using Code.Gameplay.Navigation;
using Code.Gameplay.NavigationTerminal;
using Code.Gameplay.RandomEvents;
using Code.Gameplay.Reactor;
using Code.Gameplay.Requests;
using Code.Gameplay.Restart;
using Code.Gameplay.Tutorial;
using Code.Gameplay.WardroomTerminal;
using Code.Gameplay.WillTerminal;
using Code.Shared.Common;

/// <summary>
/// Holds only compile-time constants and two arrays filled once at type initialization, so lookups
/// need no instance.
/// </summary>
public static class GameComponentsLookup {

    /// <summary>
    /// Indices run from 0 to 70 with no gaps or repeats, grouped by the component's namespace, from
    /// Bots through Shared.Common. Each index names one slot on a GameEntity. Inserting a component
    /// in the middle shifts every later constant by one, and both arrays must shift with it in the
    /// same order.
    /// </summary>
    public const int Bot = 0;
    public const int BotAnimator = 1;
    public const int Idle = 2;
    public const int Interacting = 3;
    public const int MovementDelay = 4;
    public const int TargetMoving = 5;
    public const int TargetPosition = 6;
    public const int WinGame = 7;
    public const int Hero = 8;
    public const int HeroAnimator = 9;
    public const int AxisInput = 10;
    public const int BotCommand = 11;
    public const int ClearMarkers = 12;
    public const int Input = 13;
    /// <summary>
    /// This Interaction is the type in Code.Gameplay.Input, not the Code.Gameplay.Interaction
    /// namespace, whose components start at BotAssigned = 18.
    /// </summary>
    public const int Interaction = 14;
    public const int InteractionPressed = 15;
    public const int InteractionPressedThisFrame = 16;
    public const int MinigameInput = 17;
    public const int BotAssigned = 18;
    public const int BotRequested = 19;
    public const int Interactable = 20;
    public const int Interacted = 21;
    public const int InteractPosition = 22;
    public const int InteractionPointerAnimator = 23;
    public const int Selected = 24;
    public const int Minigame = 25;
    public const int MinigameCloseRequest = 26;
    public const int MinigameEnabled = 27;
    public const int MinigameWin = 28;
    public const int MinigameWinRequest = 29;
    public const int QuestId = 30;
    public const int Direction = 31;
    public const int Directional = 32;
    public const int Moving = 33;
    public const int Speed = 34;
    /// <summary>
    /// Worked example: Transform is 35, so componentNames[35] is "Transform" and componentTypes[35]
    /// is Code.Gameplay.Movement.TransformComponent. Where a type's name ends in Component, the
    /// display name drops that suffix. This also happens at 1, 9, 23, 37 and 45, so a name cannot
    /// be turned back into a type name by string matching alone.
    /// </summary>
    public const int Transform = 35;
    public const int WorldPosition = 36;
    public const int NavMeshAgent = 37;
    public const int NavigationTerminal = 38;
    public const int BrokenReactorEvent = 39;
    public const int RandomEvent = 40;
    public const int RandomEventDelay = 41;
    public const int RandomEventTimer = 42;
    public const int Broken = 43;
    public const int Reactor = 44;
    public const int ReactorAnimator = 45;
    public const int Processed = 46;
    public const int Request = 47;
    public const int RestartRequest = 48;
    /// <summary>
    /// The tutorial components take the run 49 to 59: Step1 through Step6, extra entries for steps
    /// 1 and 2, then Tutorial and TutorialEndRequest.
    /// </summary>
    public const int Step1 = 49;
    public const int Step1Interaction = 50;
    public const int Step1WindowClosed = 51;
    public const int Step2 = 52;
    public const int Step2Interaction = 53;
    public const int Step3 = 54;
    public const int Step4 = 55;
    public const int Step5 = 56;
    public const int Step6 = 57;
    public const int Tutorial = 58;
    public const int TutorialEndRequest = 59;
    public const int MessageTransferProgress = 60;
    public const int Online = 61;
    public const int WardroomTerminal = 62;
    public const int CloseWindowRequest = 63;
    public const int WillTerminal = 64;
    public const int Destructed = 65;
    public const int Id = 66;
    public const int SelfDestructTimer = 67;
    public const int View = 68;
    public const int ViewPath = 69;
    public const int ViewPrefab = 70;

    /// <summary>
    /// Must equal the highest index plus one (70 + 1 = 71) and the length of both arrays.
    /// GameContext uses this value as the number of component slots, so any index at or above 71
    /// has no slot.
    /// </summary>
    public const int TotalComponents = 71;

    /// <summary>
    /// Display names passed to ContextInfo in GameContext. Entry i is the name of the component
    /// whose constant equals i, from "Bot" at 0 to "ViewPrefab" at 70, making 71 strings in all.
    /// </summary>
    public static readonly string[] componentNames = {
        "Bot",
        "BotAnimator",
        "Idle",
        "Interacting",
        "MovementDelay",
        "TargetMoving",
        "TargetPosition",
        "WinGame",
        "Hero",
        "HeroAnimator",
        "AxisInput",
        "BotCommand",
        "ClearMarkers",
        "Input",
        "Interaction",
        "InteractionPressed",
        "InteractionPressedThisFrame",
        "MinigameInput",
        "BotAssigned",
        "BotRequested",
        "Interactable",
        "Interacted",
        "InteractPosition",
        "InteractionPointerAnimator",
        "Selected",
        "Minigame",
        "MinigameCloseRequest",
        "MinigameEnabled",
        "MinigameWin",
        "MinigameWinRequest",
        "QuestId",
        "Direction",
        "Directional",
        "Moving",
        "Speed",
        "Transform",
        "WorldPosition",
        "NavMeshAgent",
        "NavigationTerminal",
        "BrokenReactorEvent",
        "RandomEvent",
        "RandomEventDelay",
        "RandomEventTimer",
        "Broken",
        "Reactor",
        "ReactorAnimator",
        "Processed",
        "Request",
        "RestartRequest",
        "Step1",
        "Step1Interaction",
        "Step1WindowClosed",
        "Step2",
        "Step2Interaction",
        "Step3",
        "Step4",
        "Step5",
        "Step6",
        "Tutorial",
        "TutorialEndRequest",
        "MessageTransferProgress",
        "Online",
        "WardroomTerminal",
        "CloseWindowRequest",
        "WillTerminal",
        "Destructed",
        "Id",
        "SelfDestructTimer",
        "View",
        "ViewPath",
        "ViewPrefab"
    };

    /// <summary>
    /// The System.Type for each index, in the same order as componentNames and also handed to
    /// ContextInfo. Every entry is written with its full namespace. This keeps entries such as
    /// Code.Gameplay.Input.Interaction distinct from the Code.Gameplay.Interaction namespace.
    /// </summary>
    public static readonly System.Type[] componentTypes = {
        typeof(Code.Gameplay.Bots.Bot),
        typeof(Code.Gameplay.Bots.BotAnimatorComponent),
        typeof(Code.Gameplay.Bots.Idle),
        typeof(Code.Gameplay.Bots.Interacting),
        typeof(Code.Gameplay.Bots.MovementDelay),
        typeof(Code.Gameplay.Bots.TargetMoving),
        typeof(Code.Gameplay.Bots.TargetPosition),
        typeof(Code.Gameplay.EndGame.WinGame),
        typeof(Code.Gameplay.Hero.Hero),
        typeof(Code.Gameplay.Hero.HeroAnimatorComponent),
        typeof(Code.Gameplay.Input.AxisInput),
        typeof(Code.Gameplay.Input.BotCommand),
        typeof(Code.Gameplay.Input.ClearMarkers),
        typeof(Code.Gameplay.Input.Input),
        typeof(Code.Gameplay.Input.Interaction),
        typeof(Code.Gameplay.Input.InteractionPressed),
        typeof(Code.Gameplay.Input.InteractionPressedThisFrame),
        typeof(Code.Gameplay.Input.MinigameInput),
        typeof(Code.Gameplay.Interaction.BotAssigned),
        typeof(Code.Gameplay.Interaction.BotRequested),
        typeof(Code.Gameplay.Interaction.Interactable),
        typeof(Code.Gameplay.Interaction.Interacted),
        typeof(Code.Gameplay.Interaction.InteractPosition),
        typeof(Code.Gameplay.InteractionPointer.InteractionPointerAnimatorComponent),
        typeof(Code.Gameplay.InteractionPointer.Selected),
        typeof(Code.Gameplay.Minigame.Minigame),
        typeof(Code.Gameplay.Minigame.MinigameCloseRequest),
        typeof(Code.Gameplay.Minigame.MinigameEnabled),
        typeof(Code.Gameplay.Minigame.MinigameWin),
        typeof(Code.Gameplay.Minigame.MinigameWinRequest),
        typeof(Code.Gameplay.Minigame.QuestId),
        typeof(Code.Gameplay.Movement.Direction),
        typeof(Code.Gameplay.Movement.Directional),
        typeof(Code.Gameplay.Movement.Moving),
        typeof(Code.Gameplay.Movement.Speed),
        typeof(Code.Gameplay.Movement.TransformComponent),
        typeof(Code.Gameplay.Movement.WorldPosition),
        typeof(Code.Gameplay.Navigation.NavMeshAgentComponent),
        typeof(Code.Gameplay.NavigationTerminal.NavigationTerminal),
        typeof(Code.Gameplay.RandomEvents.BrokenReactorEvent),
        typeof(Code.Gameplay.RandomEvents.RandomEvent),
        typeof(Code.Gameplay.RandomEvents.RandomEventDelay),
        typeof(Code.Gameplay.RandomEvents.RandomEventTimer),
        typeof(Code.Gameplay.Reactor.Broken),
        typeof(Code.Gameplay.Reactor.Reactor),
        typeof(Code.Gameplay.Reactor.ReactorAnimatorComponent),
        typeof(Code.Gameplay.Requests.Processed),
        typeof(Code.Gameplay.Requests.Request),
        typeof(Code.Gameplay.Restart.RestartRequest),
        typeof(Code.Gameplay.Tutorial.Step1),
        typeof(Code.Gameplay.Tutorial.Step1Interaction),
        typeof(Code.Gameplay.Tutorial.Step1WindowClosed),
        typeof(Code.Gameplay.Tutorial.Step2),
        typeof(Code.Gameplay.Tutorial.Step2Interaction),
        typeof(Code.Gameplay.Tutorial.Step3),
        typeof(Code.Gameplay.Tutorial.Step4),
        typeof(Code.Gameplay.Tutorial.Step5),
        typeof(Code.Gameplay.Tutorial.Step6),
        typeof(Code.Gameplay.Tutorial.Tutorial),
        typeof(Code.Gameplay.Tutorial.TutorialEndRequest),
        typeof(Code.Gameplay.WardroomTerminal.MessageTransferProgress),
        typeof(Code.Gameplay.WardroomTerminal.Online),
        typeof(Code.Gameplay.WardroomTerminal.WardroomTerminal),
        typeof(Code.Gameplay.WillTerminal.CloseWindowRequest),
        typeof(Code.Gameplay.WillTerminal.WillTerminal),
        typeof(Code.Shared.Common.Destructed),
        typeof(Code.Shared.Common.Id),
        typeof(Code.Shared.Common.SelfDestructTimer),
        typeof(Code.Shared.Common.View),
        typeof(Code.Shared.Common.ViewPath),
        typeof(Code.Shared.Common.ViewPrefab)
    };
}

/// <summary>
/// Holds one cached matcher per component of the game context. Each matcher is built on first
/// access and then reused, so every caller gets the same instance back. Systems and groups that ask
/// for, say, Hero twice share one object and do no extra allocation. The integer passed to AllOf in
/// each getter is a component index, taken from that component's constant in
/// GameComponentsLookup. If a getter named another component's constant, the matcher would silently
/// select entities carrying a different component and no error would be raised.
/// </summary>
public sealed class GameMatcher {
    /// <summary>
    /// Backing field for the AxisInput getter, and null until that getter first runs. It has no
    /// access modifier, so it is private to GameMatcher. Only the getter below assigns it, so
    /// nothing in this class clears or replaces a matcher once it has been stored.
    /// </summary>
    static Entitas.IMatcher<GameEntity> _matcherAxisInput;
    /// <summary>
    /// The getter works in three steps. Matcher.AllOf builds a matcher over the single index
    /// GameComponentsLookup.AxisInput. The result is cast to the concrete
    /// Entitas.Matcher&lt;GameEntity&gt; so that componentNames can be assigned. Only after that is
    /// it stored in the field, so a later call that finds the field non-null gets a matcher whose
    /// names are already set. If AllOf returned some other implementation, the cast would throw
    /// InvalidCastException on that first access.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> AxisInput { get { if (_matcherAxisInput == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.AxisInput); matcher.componentNames = GameComponentsLookup.componentNames; _matcherAxisInput = matcher; } return _matcherAxisInput; } }
    static Entitas.IMatcher<GameEntity> _matcherBotAnimator;
    /// <summary>
    /// Matching here only tests whether the component is present. An entity qualifies for
    /// BotAnimator while it has that component, whatever values the component holds. BotAnimator,
    /// Bot, BotAssigned, BotCommand and BotRequested are five separate indices, so none of these
    /// matchers selects an entity that carries only one of the others.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BotAnimator { get { if (_matcherBotAnimator == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BotAnimator); matcher.componentNames = GameComponentsLookup.componentNames; _matcherBotAnimator = matcher; } return _matcherBotAnimator; } }
    static Entitas.IMatcher<GameEntity> _matcherBotAssigned;
    /// <summary>
    /// This matcher alone also accepts an entity that has BotAssigned but not Bot. To select only
    /// entities with both, combine the cached getters: GameMatcher.AllOf(GameMatcher.Bot,
    /// GameMatcher.BotAssigned).
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BotAssigned { get { if (_matcherBotAssigned == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BotAssigned); matcher.componentNames = GameComponentsLookup.componentNames; _matcherBotAssigned = matcher; } return _matcherBotAssigned; } }
    static Entitas.IMatcher<GameEntity> _matcherBotCommand;
    public static Entitas.IMatcher<GameEntity> BotCommand { get { if (_matcherBotCommand == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BotCommand); matcher.componentNames = GameComponentsLookup.componentNames; _matcherBotCommand = matcher; } return _matcherBotCommand; } }
    static Entitas.IMatcher<GameEntity> _matcherBot;
    /// <summary>
    /// The componentNames assigned here is GameComponentsLookup.componentNames, the same array read
    /// by every getter in this class. Entitas uses these names when it prints a matcher, so the
    /// text shows the component name rather than its bare number. The AllOf and AnyOf helpers at
    /// the end of the class do not assign it.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Bot { get { if (_matcherBot == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Bot); matcher.componentNames = GameComponentsLookup.componentNames; _matcherBot = matcher; } return _matcherBot; } }
    static Entitas.IMatcher<GameEntity> _matcherBotRequested;
    /// <summary>
    /// Reading this property touches no context or entity. It only yields the filter, and entities
    /// are tested against it later, when a group or system applies it.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> BotRequested { get { if (_matcherBotRequested == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BotRequested); matcher.componentNames = GameComponentsLookup.componentNames; _matcherBotRequested = matcher; } return _matcherBotRequested; } }
    static Entitas.IMatcher<GameEntity> _matcherBroken;
    /// <summary>
    /// Broken and BrokenReactorEvent are different indices. An entity that carries only
    /// BrokenReactorEvent is not matched by Broken, and the reverse is also true.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Broken { get { if (_matcherBroken == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Broken); matcher.componentNames = GameComponentsLookup.componentNames; _matcherBroken = matcher; } return _matcherBroken; } }
    static Entitas.IMatcher<GameEntity> _matcherBrokenReactorEvent;
    public static Entitas.IMatcher<GameEntity> BrokenReactorEvent { get { if (_matcherBrokenReactorEvent == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.BrokenReactorEvent); matcher.componentNames = GameComponentsLookup.componentNames; _matcherBrokenReactorEvent = matcher; } return _matcherBrokenReactorEvent; } }
    static Entitas.IMatcher<GameEntity> _matcherClearMarkers;
    /// <summary>
    /// A null field is the only marker for "not built yet"; there is no separate flag. The null
    /// test and the build happen together on the first read, and every read after that only does
    /// the null comparison and returns the field.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> ClearMarkers { get { if (_matcherClearMarkers == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ClearMarkers); matcher.componentNames = GameComponentsLookup.componentNames; _matcherClearMarkers = matcher; } return _matcherClearMarkers; } }
    static Entitas.IMatcher<GameEntity> _matcherCloseWindowRequest;
    /// <summary>
    /// A context's GetGroup keeps its groups keyed by matcher. Handing it this same cached instance
    /// from several systems therefore resolves to one shared group for CloseWindowRequest entities.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> CloseWindowRequest { get { if (_matcherCloseWindowRequest == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.CloseWindowRequest); matcher.componentNames = GameComponentsLookup.componentNames; _matcherCloseWindowRequest = matcher; } return _matcherCloseWindowRequest; } }
    static Entitas.IMatcher<GameEntity> _matcherDestructed;
    /// <summary>
    /// Destructed is matched independently of SelfDestructTimer. An entity carrying only the timer
    /// component is not selected here.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Destructed { get { if (_matcherDestructed == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Destructed); matcher.componentNames = GameComponentsLookup.componentNames; _matcherDestructed = matcher; } return _matcherDestructed; } }
    static Entitas.IMatcher<GameEntity> _matcherDirectional;
    /// <summary>
    /// Directional and Direction, in the next getter, use two different lookup constants. Swapping
    /// them would still compile and run, but each matcher would select the other component's
    /// entities.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Directional { get { if (_matcherDirectional == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Directional); matcher.componentNames = GameComponentsLookup.componentNames; _matcherDirectional = matcher; } return _matcherDirectional; } }
    static Entitas.IMatcher<GameEntity> _matcherDirection;
    public static Entitas.IMatcher<GameEntity> Direction { get { if (_matcherDirection == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Direction); matcher.componentNames = GameComponentsLookup.componentNames; _matcherDirection = matcher; } return _matcherDirection; } }
    static Entitas.IMatcher<GameEntity> _matcherHeroAnimator;
    /// <summary>
    /// HeroAnimator is its own index. To require both hero and animator components on one entity,
    /// use GameMatcher.AllOf(GameMatcher.Hero, GameMatcher.HeroAnimator).
    /// </summary>
    public static Entitas.IMatcher<GameEntity> HeroAnimator { get { if (_matcherHeroAnimator == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.HeroAnimator); matcher.componentNames = GameComponentsLookup.componentNames; _matcherHeroAnimator = matcher; } return _matcherHeroAnimator; } }
    static Entitas.IMatcher<GameEntity> _matcherHero;
    /// <summary>
    /// Hero matches any entity that has the Hero component, however many such entities exist. This
    /// class does nothing to keep that count at one.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Hero { get { if (_matcherHero == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Hero); matcher.componentNames = GameComponentsLookup.componentNames; _matcherHero = matcher; } return _matcherHero; } }
    static Entitas.IMatcher<GameEntity> _matcherId;
    /// <summary>
    /// Id matches every entity that has an Id component, regardless of its value. Finding the
    /// entity with one particular id means inspecting the values of the matched entities; this
    /// matcher cannot do that.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Id { get { if (_matcherId == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Id); matcher.componentNames = GameComponentsLookup.componentNames; _matcherId = matcher; } return _matcherId; } }
    static Entitas.IMatcher<GameEntity> _matcherIdle;
    /// <summary>
    /// Idle does not exclude Moving. An entity that has both components is matched by both getters.
    /// To exclude one, chain the result of AllOf:
    /// GameMatcher.AllOf(GameMatcher.Idle).NoneOf(GameMatcher.Moving).
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Idle { get { if (_matcherIdle == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Idle); matcher.componentNames = GameComponentsLookup.componentNames; _matcherIdle = matcher; } return _matcherIdle; } }
    static Entitas.IMatcher<GameEntity> _matcherInput;
    /// <summary>
    /// Input, AxisInput and MinigameInput are three separate constants in GameComponentsLookup. A
    /// system filtering on Input sees none of the entities that carry only AxisInput or only
    /// MinigameInput.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Input { get { if (_matcherInput == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Input); matcher.componentNames = GameComponentsLookup.componentNames; _matcherInput = matcher; } return _matcherInput; } }
    static Entitas.IMatcher<GameEntity> _matcherInteractable;
    /// <summary>
    /// Interactable, Interacted, Interacting and Interaction each name their own component. An
    /// entity can match any number of these four matchers at the same time, depending on which
    /// components it has.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Interactable { get { if (_matcherInteractable == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Interactable); matcher.componentNames = GameComponentsLookup.componentNames; _matcherInteractable = matcher; } return _matcherInteractable; } }
    static Entitas.IMatcher<GameEntity> _matcherInteracted;
    public static Entitas.IMatcher<GameEntity> Interacted { get { if (_matcherInteracted == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Interacted); matcher.componentNames = GameComponentsLookup.componentNames; _matcherInteracted = matcher; } return _matcherInteracted; } }
    static Entitas.IMatcher<GameEntity> _matcherInteracting;
    /// <summary>
    /// Interacting is built the same way as every getter here. Only the field name, the property
    /// name and the lookup constant change, and all three must name the same component.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Interacting { get { if (_matcherInteracting == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Interacting); matcher.componentNames = GameComponentsLookup.componentNames; _matcherInteracting = matcher; } return _matcherInteracting; } }
    static Entitas.IMatcher<GameEntity> _matcherInteraction;
    /// <summary>
    /// Interaction is a separate index from InteractionPointerAnimator, InteractionPressed and
    /// InteractionPressedThisFrame, even though all four share a name prefix.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Interaction { get { if (_matcherInteraction == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Interaction); matcher.componentNames = GameComponentsLookup.componentNames; _matcherInteraction = matcher; } return _matcherInteraction; } }
    static Entitas.IMatcher<GameEntity> _matcherInteractionPointerAnimator;
    public static Entitas.IMatcher<GameEntity> InteractionPointerAnimator { get { if (_matcherInteractionPointerAnimator == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.InteractionPointerAnimator); matcher.componentNames = GameComponentsLookup.componentNames; _matcherInteractionPointerAnimator = matcher; } return _matcherInteractionPointerAnimator; } }
    static Entitas.IMatcher<GameEntity> _matcherInteractionPressed;
    public static Entitas.IMatcher<GameEntity> InteractionPressed { get { if (_matcherInteractionPressed == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.InteractionPressed); matcher.componentNames = GameComponentsLookup.componentNames; _matcherInteractionPressed = matcher; } return _matcherInteractionPressed; } }
    static Entitas.IMatcher<GameEntity> _matcherInteractionPressedThisFrame;
    /// <summary>
    /// InteractionPressedThisFrame and InteractionPressed are separate components, so the matchers
    /// track them independently. This matcher keeps selecting an entity for as long as the
    /// component stays on it, and the matcher itself removes nothing.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> InteractionPressedThisFrame { get { if (_matcherInteractionPressedThisFrame == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.InteractionPressedThisFrame); matcher.componentNames = GameComponentsLookup.componentNames; _matcherInteractionPressedThisFrame = matcher; } return _matcherInteractionPressedThisFrame; } }
    static Entitas.IMatcher<GameEntity> _matcherInteractPosition;
    /// <summary>
    /// InteractPosition matches entities that carry that component, whatever position value is
    /// stored in it.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> InteractPosition { get { if (_matcherInteractPosition == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.InteractPosition); matcher.componentNames = GameComponentsLookup.componentNames; _matcherInteractPosition = matcher; } return _matcherInteractPosition; } }
    static Entitas.IMatcher<GameEntity> _matcherMessageTransferProgress;
    /// <summary>
    /// MessageTransferProgress is matched by presence only. An entity at any progress value,
    /// including zero, qualifies as long as the component is attached.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MessageTransferProgress { get { if (_matcherMessageTransferProgress == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.MessageTransferProgress); matcher.componentNames = GameComponentsLookup.componentNames; _matcherMessageTransferProgress = matcher; } return _matcherMessageTransferProgress; } }
    static Entitas.IMatcher<GameEntity> _matcherMinigameCloseRequest;
    /// <summary>
    /// MinigameCloseRequest and CloseWindowRequest use different constants, so a system filtering
    /// on one never receives entities that carry only the other.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MinigameCloseRequest { get { if (_matcherMinigameCloseRequest == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.MinigameCloseRequest); matcher.componentNames = GameComponentsLookup.componentNames; _matcherMinigameCloseRequest = matcher; } return _matcherMinigameCloseRequest; } }
    static Entitas.IMatcher<GameEntity> _matcherMinigame;
    /// <summary>
    /// Minigame, MinigameEnabled, MinigameInput, MinigameWin and MinigameWinRequest are five
    /// separate indices. Use AllOf with several of these getters when a system needs an entity that
    /// has more than one of them.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Minigame { get { if (_matcherMinigame == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Minigame); matcher.componentNames = GameComponentsLookup.componentNames; _matcherMinigame = matcher; } return _matcherMinigame; } }
    static Entitas.IMatcher<GameEntity> _matcherMinigameEnabled;
    public static Entitas.IMatcher<GameEntity> MinigameEnabled { get { if (_matcherMinigameEnabled == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.MinigameEnabled); matcher.componentNames = GameComponentsLookup.componentNames; _matcherMinigameEnabled = matcher; } return _matcherMinigameEnabled; } }
    static Entitas.IMatcher<GameEntity> _matcherMinigameInput;
    public static Entitas.IMatcher<GameEntity> MinigameInput { get { if (_matcherMinigameInput == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.MinigameInput); matcher.componentNames = GameComponentsLookup.componentNames; _matcherMinigameInput = matcher; } return _matcherMinigameInput; } }
    static Entitas.IMatcher<GameEntity> _matcherMinigameWin;
    /// <summary>
    /// MinigameWin, MinigameWinRequest and WinGame are three different components. None of these
    /// matchers selects entities carrying only one of the others.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MinigameWin { get { if (_matcherMinigameWin == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.MinigameWin); matcher.componentNames = GameComponentsLookup.componentNames; _matcherMinigameWin = matcher; } return _matcherMinigameWin; } }
    static Entitas.IMatcher<GameEntity> _matcherMinigameWinRequest;
    public static Entitas.IMatcher<GameEntity> MinigameWinRequest { get { if (_matcherMinigameWinRequest == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.MinigameWinRequest); matcher.componentNames = GameComponentsLookup.componentNames; _matcherMinigameWinRequest = matcher; } return _matcherMinigameWinRequest; } }
    static Entitas.IMatcher<GameEntity> _matcherMovementDelay;
    /// <summary>
    /// MovementDelay is matched whether or not the entity also has Moving or Speed. Combine the
    /// getters to require more than one of these components.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> MovementDelay { get { if (_matcherMovementDelay == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.MovementDelay); matcher.componentNames = GameComponentsLookup.componentNames; _matcherMovementDelay = matcher; } return _matcherMovementDelay; } }
    static Entitas.IMatcher<GameEntity> _matcherMoving;
    public static Entitas.IMatcher<GameEntity> Moving { get { if (_matcherMoving == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Moving); matcher.componentNames = GameComponentsLookup.componentNames; _matcherMoving = matcher; } return _matcherMoving; } }
    static Entitas.IMatcher<GameEntity> _matcherNavigationTerminal;
    /// <summary>
    /// NavigationTerminal, WardroomTerminal and WillTerminal are separate indices. To take entities
    /// with any one of them, use GameMatcher.AnyOf(GameMatcher.NavigationTerminal,
    /// GameMatcher.WardroomTerminal, GameMatcher.WillTerminal).
    /// </summary>
    public static Entitas.IMatcher<GameEntity> NavigationTerminal { get { if (_matcherNavigationTerminal == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.NavigationTerminal); matcher.componentNames = GameComponentsLookup.componentNames; _matcherNavigationTerminal = matcher; } return _matcherNavigationTerminal; } }
    static Entitas.IMatcher<GameEntity> _matcherNavMeshAgent;
    /// <summary>
    /// NavMeshAgent is a component index like any other here. The matcher only tests that the
    /// component is attached and never reads what it holds.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> NavMeshAgent { get { if (_matcherNavMeshAgent == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.NavMeshAgent); matcher.componentNames = GameComponentsLookup.componentNames; _matcherNavMeshAgent = matcher; } return _matcherNavMeshAgent; } }
    static Entitas.IMatcher<GameEntity> _matcherOnline;
    public static Entitas.IMatcher<GameEntity> Online { get { if (_matcherOnline == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Online); matcher.componentNames = GameComponentsLookup.componentNames; _matcherOnline = matcher; } return _matcherOnline; } }
    static Entitas.IMatcher<GameEntity> _matcherProcessed;
    /// <summary>
    /// Processed matches entities that carry the component. To select the entities that do not yet
    /// have it, chain the result of AllOf with NoneOf(GameMatcher.Processed).
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Processed { get { if (_matcherProcessed == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Processed); matcher.componentNames = GameComponentsLookup.componentNames; _matcherProcessed = matcher; } return _matcherProcessed; } }
    static Entitas.IMatcher<GameEntity> _matcherQuestId;
    /// <summary>
    /// QuestId, like Id, matches on presence alone, regardless of which quest value the component
    /// holds.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> QuestId { get { if (_matcherQuestId == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.QuestId); matcher.componentNames = GameComponentsLookup.componentNames; _matcherQuestId = matcher; } return _matcherQuestId; } }
    static Entitas.IMatcher<GameEntity> _matcherRandomEvent;
    /// <summary>
    /// RandomEvent, RandomEventDelay and RandomEventTimer are three separate components. Filtering
    /// on RandomEvent alone does not select entities that hold only a delay or only a timer.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> RandomEvent { get { if (_matcherRandomEvent == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.RandomEvent); matcher.componentNames = GameComponentsLookup.componentNames; _matcherRandomEvent = matcher; } return _matcherRandomEvent; } }
    static Entitas.IMatcher<GameEntity> _matcherRandomEventDelay;
    public static Entitas.IMatcher<GameEntity> RandomEventDelay { get { if (_matcherRandomEventDelay == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.RandomEventDelay); matcher.componentNames = GameComponentsLookup.componentNames; _matcherRandomEventDelay = matcher; } return _matcherRandomEventDelay; } }
    static Entitas.IMatcher<GameEntity> _matcherRandomEventTimer;
    public static Entitas.IMatcher<GameEntity> RandomEventTimer { get { if (_matcherRandomEventTimer == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.RandomEventTimer); matcher.componentNames = GameComponentsLookup.componentNames; _matcherRandomEventTimer = matcher; } return _matcherRandomEventTimer; } }
    static Entitas.IMatcher<GameEntity> _matcherReactorAnimator;
    public static Entitas.IMatcher<GameEntity> ReactorAnimator { get { if (_matcherReactorAnimator == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ReactorAnimator); matcher.componentNames = GameComponentsLookup.componentNames; _matcherReactorAnimator = matcher; } return _matcherReactorAnimator; } }
    static Entitas.IMatcher<GameEntity> _matcherReactor;
    /// <summary>
    /// Reactor and ReactorAnimator use different lookup constants. The same entity can be found
    /// through either matcher only if both components are attached to it.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Reactor { get { if (_matcherReactor == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Reactor); matcher.componentNames = GameComponentsLookup.componentNames; _matcherReactor = matcher; } return _matcherReactor; } }
    static Entitas.IMatcher<GameEntity> _matcherRequest;
    /// <summary>
    /// Request and RestartRequest are unrelated indices, although the names overlap. Request does
    /// not select entities that carry only RestartRequest.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Request { get { if (_matcherRequest == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Request); matcher.componentNames = GameComponentsLookup.componentNames; _matcherRequest = matcher; } return _matcherRequest; } }
    static Entitas.IMatcher<GameEntity> _matcherRestartRequest;
    public static Entitas.IMatcher<GameEntity> RestartRequest { get { if (_matcherRestartRequest == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.RestartRequest); matcher.componentNames = GameComponentsLookup.componentNames; _matcherRestartRequest = matcher; } return _matcherRestartRequest; } }
    static Entitas.IMatcher<GameEntity> _matcherSelected;
    /// <summary>
    /// Selected matches every entity with that component. Nothing here limits how many entities can
    /// carry it at once.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Selected { get { if (_matcherSelected == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Selected); matcher.componentNames = GameComponentsLookup.componentNames; _matcherSelected = matcher; } return _matcherSelected; } }
    static Entitas.IMatcher<GameEntity> _matcherSelfDestructTimer;
    /// <summary>
    /// SelfDestructTimer is matched by presence, so an entity is selected whatever value its timer
    /// holds.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> SelfDestructTimer { get { if (_matcherSelfDestructTimer == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.SelfDestructTimer); matcher.componentNames = GameComponentsLookup.componentNames; _matcherSelfDestructTimer = matcher; } return _matcherSelfDestructTimer; } }
    static Entitas.IMatcher<GameEntity> _matcherSpeed;
    /// <summary>
    /// Speed is independent of Moving and MovementDelay. An entity with a Speed component is
    /// matched even while it carries neither of the other two.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Speed { get { if (_matcherSpeed == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Speed); matcher.componentNames = GameComponentsLookup.componentNames; _matcherSpeed = matcher; } return _matcherSpeed; } }
    /// <summary>
    /// Backing field for Step1. It follows the same lazy pattern as every other field and getter
    /// pair in this class.
    /// </summary>
    static Entitas.IMatcher<GameEntity> _matcherStep1;
    /// <summary>
    /// The tutorial step filters use indices 49 to 57 one after another, while Step1Interaction,
    /// Step1WindowClosed and Step2Interaction sit between them. A new step component added to the
    /// lookup would shift every later index, and the constants in GameComponentsLookup with it.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Step1 { get { if (_matcherStep1 == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Step1); matcher.componentNames = GameComponentsLookup.componentNames; _matcherStep1 = matcher; } return _matcherStep1; } }
    static Entitas.IMatcher<GameEntity> _matcherStep1Interaction;
    /// <summary>
    /// Step1Interaction is its own component, so this matcher does not select entities that carry
    /// only Step1, and Step1 does not select these.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Step1Interaction { get { if (_matcherStep1Interaction == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Step1Interaction); matcher.componentNames = GameComponentsLookup.componentNames; _matcherStep1Interaction = matcher; } return _matcherStep1Interaction; } }
    static Entitas.IMatcher<GameEntity> _matcherStep1WindowClosed;
    /// <summary>
    /// Step1WindowClosed reads GameComponentsLookup.Step1WindowClosed. The constant must match the
    /// property name, or this matcher silently filters a different tutorial component.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Step1WindowClosed { get { if (_matcherStep1WindowClosed == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Step1WindowClosed); matcher.componentNames = GameComponentsLookup.componentNames; _matcherStep1WindowClosed = matcher; } return _matcherStep1WindowClosed; } }
    static Entitas.IMatcher<GameEntity> _matcherStep2;
    public static Entitas.IMatcher<GameEntity> Step2 { get { if (_matcherStep2 == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Step2); matcher.componentNames = GameComponentsLookup.componentNames; _matcherStep2 = matcher; } return _matcherStep2; } }
    static Entitas.IMatcher<GameEntity> _matcherStep2Interaction;
    public static Entitas.IMatcher<GameEntity> Step2Interaction { get { if (_matcherStep2Interaction == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Step2Interaction); matcher.componentNames = GameComponentsLookup.componentNames; _matcherStep2Interaction = matcher; } return _matcherStep2Interaction; } }
    static Entitas.IMatcher<GameEntity> _matcherStep3;
    /// <summary>
    /// Step3 through Step6 follow the same pattern, with one field and one constant per step. A
    /// system waiting for two steps at once needs AllOf over both getters.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Step3 { get { if (_matcherStep3 == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Step3); matcher.componentNames = GameComponentsLookup.componentNames; _matcherStep3 = matcher; } return _matcherStep3; } }
    static Entitas.IMatcher<GameEntity> _matcherStep4;
    public static Entitas.IMatcher<GameEntity> Step4 { get { if (_matcherStep4 == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Step4); matcher.componentNames = GameComponentsLookup.componentNames; _matcherStep4 = matcher; } return _matcherStep4; } }
    static Entitas.IMatcher<GameEntity> _matcherStep5;
    public static Entitas.IMatcher<GameEntity> Step5 { get { if (_matcherStep5 == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Step5); matcher.componentNames = GameComponentsLookup.componentNames; _matcherStep5 = matcher; } return _matcherStep5; } }
    static Entitas.IMatcher<GameEntity> _matcherStep6;
    public static Entitas.IMatcher<GameEntity> Step6 { get { if (_matcherStep6 == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Step6); matcher.componentNames = GameComponentsLookup.componentNames; _matcherStep6 = matcher; } return _matcherStep6; } }
    static Entitas.IMatcher<GameEntity> _matcherTargetMoving;
    /// <summary>
    /// TargetMoving is a separate index from Moving. Moving does not select entities that carry
    /// only TargetMoving.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TargetMoving { get { if (_matcherTargetMoving == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TargetMoving); matcher.componentNames = GameComponentsLookup.componentNames; _matcherTargetMoving = matcher; } return _matcherTargetMoving; } }
    static Entitas.IMatcher<GameEntity> _matcherTargetPosition;
    /// <summary>
    /// TargetPosition and WorldPosition are separate components. An entity is matched here only
    /// when it has TargetPosition, regardless of whether it has a WorldPosition.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> TargetPosition { get { if (_matcherTargetPosition == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TargetPosition); matcher.componentNames = GameComponentsLookup.componentNames; _matcherTargetPosition = matcher; } return _matcherTargetPosition; } }
    static Entitas.IMatcher<GameEntity> _matcherTransform;
    /// <summary>
    /// Transform is a static property of GameMatcher backed by GameComponentsLookup.Transform.
    /// Callers reach it as GameMatcher.Transform.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Transform { get { if (_matcherTransform == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Transform); matcher.componentNames = GameComponentsLookup.componentNames; _matcherTransform = matcher; } return _matcherTransform; } }
    static Entitas.IMatcher<GameEntity> _matcherTutorial;
    /// <summary>
    /// Tutorial and TutorialEndRequest are different indices. Filtering on Tutorial does not pick
    /// up entities that carry only the end request.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> Tutorial { get { if (_matcherTutorial == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.Tutorial); matcher.componentNames = GameComponentsLookup.componentNames; _matcherTutorial = matcher; } return _matcherTutorial; } }
    static Entitas.IMatcher<GameEntity> _matcherTutorialEndRequest;
    public static Entitas.IMatcher<GameEntity> TutorialEndRequest { get { if (_matcherTutorialEndRequest == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.TutorialEndRequest); matcher.componentNames = GameComponentsLookup.componentNames; _matcherTutorialEndRequest = matcher; } return _matcherTutorialEndRequest; } }
    static Entitas.IMatcher<GameEntity> _matcherView;
    /// <summary>
    /// View, ViewPath and ViewPrefab are three separate components. Use AllOf over these getters
    /// when an entity must carry several of them at once.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> View { get { if (_matcherView == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.View); matcher.componentNames = GameComponentsLookup.componentNames; _matcherView = matcher; } return _matcherView; } }
    static Entitas.IMatcher<GameEntity> _matcherViewPath;
    public static Entitas.IMatcher<GameEntity> ViewPath { get { if (_matcherViewPath == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ViewPath); matcher.componentNames = GameComponentsLookup.componentNames; _matcherViewPath = matcher; } return _matcherViewPath; } }
    static Entitas.IMatcher<GameEntity> _matcherViewPrefab;
    public static Entitas.IMatcher<GameEntity> ViewPrefab { get { if (_matcherViewPrefab == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.ViewPrefab); matcher.componentNames = GameComponentsLookup.componentNames; _matcherViewPrefab = matcher; } return _matcherViewPrefab; } }
    static Entitas.IMatcher<GameEntity> _matcherWardroomTerminal;
    public static Entitas.IMatcher<GameEntity> WardroomTerminal { get { if (_matcherWardroomTerminal == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.WardroomTerminal); matcher.componentNames = GameComponentsLookup.componentNames; _matcherWardroomTerminal = matcher; } return _matcherWardroomTerminal; } }
    static Entitas.IMatcher<GameEntity> _matcherWillTerminal;
    public static Entitas.IMatcher<GameEntity> WillTerminal { get { if (_matcherWillTerminal == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.WillTerminal); matcher.componentNames = GameComponentsLookup.componentNames; _matcherWillTerminal = matcher; } return _matcherWillTerminal; } }
    static Entitas.IMatcher<GameEntity> _matcherWinGame;
    /// <summary>
    /// WinGame is matched by presence alone, like every getter in this class. Its matcher is
    /// created only when something first reads this property.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> WinGame { get { if (_matcherWinGame == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.WinGame); matcher.componentNames = GameComponentsLookup.componentNames; _matcherWinGame = matcher; } return _matcherWinGame; } }
    static Entitas.IMatcher<GameEntity> _matcherWorldPosition;
    /// <summary>
    /// WorldPosition is the last cached getter. Every property above follows the same field, null
    /// test, build, name and store order.
    /// </summary>
    public static Entitas.IMatcher<GameEntity> WorldPosition { get { if (_matcherWorldPosition == null) { var matcher = (Entitas.Matcher<GameEntity>)Entitas.Matcher<GameEntity>.AllOf(GameComponentsLookup.WorldPosition); matcher.componentNames = GameComponentsLookup.componentNames; _matcherWorldPosition = matcher; } return _matcherWorldPosition; } }

    /// <summary>
    /// Unlike the named getters, this passes the indices straight to Entitas. It caches nothing and
    /// sets no componentNames, so each call returns a newly built matcher. For example, with
    /// indices 3 and 7, AllOf(3, 7) matches an entity that holds both components 3 and 7, and
    /// rejects one that holds only 3.
    /// </summary>
    public static Entitas.IAllOfMatcher<GameEntity> AllOf(params int[] indices) {
        return Entitas.Matcher<GameEntity>.AllOf(indices);
    }

    /// <summary>
    /// Builds one matcher that requires every component named by the given matchers.
    /// GameMatcher.AllOf(GameMatcher.Hero, GameMatcher.Moving) matches an entity only while it
    /// carries both Hero and Moving. The result can be narrowed further with AnyOf or NoneOf.
    /// </summary>
    public static Entitas.IAllOfMatcher<GameEntity> AllOf(params Entitas.IMatcher<GameEntity>[] matchers) {
        return Entitas.Matcher<GameEntity>.AllOf(matchers);
    }

    /// <summary>
    /// AnyOf needs at least one of the listed components. With indices 3 and 7, AnyOf(3, 7) accepts
    /// an entity that holds only 7 and rejects one that holds neither. The returned IAnyOfMatcher
    /// can still be narrowed with NoneOf.
    /// </summary>
    public static Entitas.IAnyOfMatcher<GameEntity> AnyOf(params int[] indices) {
        return Entitas.Matcher<GameEntity>.AnyOf(indices);
    }

    /// <summary>
    /// GameMatcher.AnyOf(GameMatcher.Bot, GameMatcher.Hero) matches an entity carrying either
    /// component or both. As with the other helpers, nothing is cached here, so a caller that
    /// rebuilds this matcher every frame gets a new matcher every time.
    /// </summary>
    public static Entitas.IAnyOfMatcher<GameEntity> AnyOf(params Entitas.IMatcher<GameEntity>[] matchers) {
        return Entitas.Matcher<GameEntity>.AnyOf(matchers);
    }
}

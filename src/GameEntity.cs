using System;
using System.Linq;
using System.Text;
using Code.Common.Entity.ToStrings;
using Code.Gameplay.Bots;
using Code.Gameplay.Bots.Behaviours;
using Code.Gameplay.EndGame;
using Code.Gameplay.Hero;
using Code.Gameplay.Hero.Behaviours;
using Code.Gameplay.Input;
using Code.Gameplay.Interaction;
using Code.Gameplay.InteractionPointer;
using Code.Gameplay.InteractionPointer.Behaviours;
using Code.Gameplay.Minigame;
using Code.Gameplay.Movement;
using Code.Gameplay.Navigation;
using Code.Gameplay.NavigationTerminal;
using Code.Gameplay.Quests.Services;
using Code.Gameplay.RandomEvents;
using Code.Gameplay.Reactor;
using Code.Gameplay.Reactor.Behaviours;
using Code.Gameplay.Requests;
using Code.Gameplay.Restart;
using Code.Gameplay.Tutorial;
using Code.Gameplay.WardroomTerminal;
using Code.Gameplay.WillTerminal;
using Code.Shared.Common;
using Code.Shared.Common.Extensions;
using Code.Shared.Infrastructure.View;
using Entitas;
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Entity type for this game's context. Each component sits at a fixed integer index, and every
/// accessor below hard-codes that index. The get, has, add, replace and remove members of one
/// component must all use the same number, or they will read or write another component's slot.
/// </summary>
public sealed class GameEntity : Entity, INamedEntity {
    /// <summary>
    /// One shared instance per data-less flag component. SetFlag attaches this instance when the
    /// component pool is empty, so many entities can hold the same object at once. These types must
    /// therefore stay free of per-entity state.
    /// </summary>
    static readonly BotAssigned botAssignedComponent = new BotAssigned();
    static readonly Code.Gameplay.Input.BotCommand botCommandComponent = new Code.Gameplay.Input.BotCommand();
    static readonly Bot botComponent = new Bot();
    static readonly BotRequested botRequestedComponent = new BotRequested();
    static readonly Broken brokenComponent = new Broken();
    static readonly BrokenReactorEvent brokenReactorEventComponent = new BrokenReactorEvent();
    static readonly ClearMarkers clearMarkersComponent = new ClearMarkers();
    static readonly CloseWindowRequest closeWindowRequestComponent = new CloseWindowRequest();
    static readonly Destructed destructedComponent = new Destructed();
    static readonly Directional directionalComponent = new Directional();
    static readonly Hero heroComponent = new Hero();
    static readonly Idle idleComponent = new Idle();
    static readonly Code.Gameplay.Input.Input inputComponent = new Code.Gameplay.Input.Input();
    static readonly Interactable interactableComponent = new Interactable();
    static readonly Interacted interactedComponent = new Interacted();
    static readonly Interacting interactingComponent = new Interacting();
    static readonly Code.Gameplay.Input.Interaction interactionComponent = new Code.Gameplay.Input.Interaction();
    static readonly InteractionPressed interactionPressedComponent = new InteractionPressed();
    static readonly InteractionPressedThisFrame interactionPressedThisFrameComponent = new InteractionPressedThisFrame();
    static readonly MinigameCloseRequest minigameCloseRequestComponent = new MinigameCloseRequest();
    static readonly Minigame minigameComponent = new Minigame();
    static readonly MinigameEnabled minigameEnabledComponent = new MinigameEnabled();
    static readonly MinigameInput minigameInputComponent = new MinigameInput();
    static readonly MinigameWin minigameWinComponent = new MinigameWin();
    static readonly MinigameWinRequest minigameWinRequestComponent = new MinigameWinRequest();
    static readonly Moving movingComponent = new Moving();
    static readonly NavigationTerminal navigationTerminalComponent = new NavigationTerminal();
    static readonly Online onlineComponent = new Online();
    static readonly Processed processedComponent = new Processed();
    static readonly RandomEvent randomEventComponent = new RandomEvent();
    static readonly Reactor reactorComponent = new Reactor();
    static readonly Request requestComponent = new Request();
    static readonly RestartRequest restartRequestComponent = new RestartRequest();
    static readonly Selected selectedComponent = new Selected();
    static readonly Step1 step1Component = new Step1();
    static readonly Step1Interaction step1InteractionComponent = new Step1Interaction();
    static readonly Step1WindowClosed step1WindowClosedComponent = new Step1WindowClosed();
    static readonly Step2 step2Component = new Step2();
    static readonly Step2Interaction step2InteractionComponent = new Step2Interaction();
    static readonly Step3 step3Component = new Step3();
    static readonly Step4 step4Component = new Step4();
    static readonly Step5 step5Component = new Step5();
    static readonly Step6 step6Component = new Step6();
    static readonly TargetMoving targetMovingComponent = new TargetMoving();
    static readonly Tutorial tutorialComponent = new Tutorial();
    static readonly TutorialEndRequest tutorialEndRequestComponent = new TutorialEndRequest();
    static readonly WardroomTerminal wardroomTerminalComponent = new WardroomTerminal();
    static readonly WillTerminal willTerminalComponent = new WillTerminal();
    static readonly WinGame winGameComponent = new WinGame();

    private EntityPrinter _printer;

    /// <summary>
    /// Builds the debug string through one printer that is created on first use and then kept for
    /// the entity's lifetime.
    /// </summary>
    public override string ToString()
    {
        if (_printer == null)
            _printer = new EntityPrinter(this);

        // The cache is cleared on every call, so components added or removed since the last call
        // still show up. Dropping this would print a stale component list.
        _printer.InvalidateCache();
        
        return _printer.BuildToString();
    }

    /// <summary>
    /// Returns a short readable label for an entity from its component array. A single component
    /// gives that component's type name. Otherwise the first Hero, Bot, WillTerminal or
    /// WardroomTerminal found in array order wins. If none of those is present, the generic label
    /// "Entity" is used.
    /// </summary>
    public string EntityName(IComponent[] components)
    {
        try
        {
            // With exactly one component the entity is labelled by that type alone, with no Id
            // suffix. For example, an entity holding only Id prints as "Id".
            if (components.Length == 1)
                return components[0].GetType().Name;

            // Array order decides the label when an entity holds more than one of the listed
            // types, for example both Hero and Bot.
            foreach (var component in components)
            {
                var compName = component.GetType().Name;
                // Compared by simple type name, so a component in another namespace with one of
                // these names also matches.
                if (compName is nameof(Hero) or nameof(Bot) or nameof(WillTerminal) or nameof(WardroomTerminal))
                    return PrintNamed(compName);
            }
        
            // Fallback label for entities with none of the listed types. This gives "Entity Id:7"
            // with an Id, and "Entity " with a trailing space without one.
            return PrintNamed(nameof(Entity));
        }
        catch (Exception e)
        {
            Debug.LogError(e.Message);
        }

        return components.First().GetType().Name;
    }
    
    /// <summary>
    /// Appends the Id only when the entity has one. For example, "Bot" with Id 3 becomes "Bot
    /// Id:3", and without an Id it stays "Bot " with the trailing space from the format.
    /// </summary>
    string PrintNamed(string name) =>
        new StringBuilder($"{name} ")
            .With(s => s.Append($"Id:{Id}"), when: hasId)
            .ToString();
    
    /// <summary>
    /// Exposes the library's own entity string, which the override above hides. This lets the
    /// printer or a caller fall back to it.
    /// </summary>
    public string BaseToString() => base.ToString();

    /// <summary>
    /// Adds or removes a data-less flag component. This is called only from the flag setters, after
    /// they have checked that the state actually changes. The library rejects adding an index that
    /// is already present and removing one that is absent, so callers must keep that check.
    /// </summary>
    void SetFlag(int index, bool value, IComponent sharedComponent)
    {
        if (value)
        {
            // A pooled instance is reused when one is available. Otherwise the shared static
            // instance is attached. Both are interchangeable because flag components hold no data.
            var componentPool = GetComponentPool(index);
            var component = componentPool.Count > 0 ? componentPool.Pop() : sharedComponent;
            AddComponent(index, component);
        }
        else
        {
            // Removing hands the component back to the library, which may push it into the pool.
            // Pooled instances come back out through the branch above.
            RemoveComponent(index);
        }
    }

    /// <summary>
    /// Typed view of the component at index 10. Read it only after checking hasAxisInput, because
    /// the library does not return a usable value for a missing index.
    /// </summary>
    public Code.Gameplay.Input.AxisInput axisInput => (Code.Gameplay.Input.AxisInput)GetComponent(10);
    public Vector2 AxisInput => axisInput.Value;
    public bool hasAxisInput => HasComponent(10);

    /// <summary>
    /// Add fails if the entity already has AxisInput. Use ReplaceAxisInput when the component may
    /// already be there.
    /// </summary>
    public GameEntity AddAxisInput(Vector2 newValue)
    {
        const int index = 10;
        // CreateComponent takes a pooled instance when one exists, so every field must be set
        // before the component is attached.
        var component = (Code.Gameplay.Input.AxisInput)CreateComponent(index, typeof(Code.Gameplay.Input.AxisInput));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    /// <summary>
    /// Replace works whether or not the component is present. A fresh instance is created on every
    /// change rather than editing the old one in place, so groups and listeners see a replacement.
    /// Writing Value directly on the current component would skip those notifications.
    /// </summary>
    public GameEntity ReplaceAxisInput(Vector2 newValue)
    {
        const int index = 10;
        var component = (Code.Gameplay.Input.AxisInput)CreateComponent(index, typeof(Code.Gameplay.Input.AxisInput));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveAxisInput()
    {
        RemoveComponent(10);
        return this;
    }

    /// <summary>
    /// Index 1 holds the bot animator reference. Read it only after checking hasBotAnimator.
    /// </summary>
    public Code.Gameplay.Bots.BotAnimatorComponent botAnimator => (Code.Gameplay.Bots.BotAnimatorComponent)GetComponent(1);
    public Code.Gameplay.Bots.Behaviours.BotAnimator BotAnimator => botAnimator.Value;
    public bool hasBotAnimator => HasComponent(1);

    /// <summary>
    /// Add fails if the entity already has a bot animator. Replace is the variant that tolerates an
    /// existing one.
    /// </summary>
    public GameEntity AddBotAnimator(Code.Gameplay.Bots.Behaviours.BotAnimator newValue)
    {
        const int index = 1;
        var component = (Code.Gameplay.Bots.BotAnimatorComponent)CreateComponent(index, typeof(Code.Gameplay.Bots.BotAnimatorComponent));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceBotAnimator(Code.Gameplay.Bots.Behaviours.BotAnimator newValue)
    {
        const int index = 1;
        var component = (Code.Gameplay.Bots.BotAnimatorComponent)CreateComponent(index, typeof(Code.Gameplay.Bots.BotAnimatorComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveBotAnimator()
    {
        RemoveComponent(1);
        return this;
    }

    /// <summary>
    /// Flag setters change the entity only when the requested state differs from the current one.
    /// Setting true twice, or false on an entity without the flag, therefore does nothing instead
    /// of tripping the library's duplicate or missing-component checks.
    /// </summary>
    public bool isBotAssigned
    {
        get => HasComponent(18);
        set
        {
            if (value != isBotAssigned)
                SetFlag(18, value, botAssignedComponent);
        }
    }

    public bool isBotCommand
    {
        get => HasComponent(11);
        set
        {
            if (value != isBotCommand)
                SetFlag(11, value, botCommandComponent);
        }
    }

    public bool isBot
    {
        get => HasComponent(0);
        set
        {
            if (value != isBot)
                SetFlag(0, value, botComponent);
        }
    }

    public bool isBotRequested
    {
        get => HasComponent(19);
        set
        {
            if (value != isBotRequested)
                SetFlag(19, value, botRequestedComponent);
        }
    }

    public bool isBroken
    {
        get => HasComponent(43);
        set
        {
            if (value != isBroken)
                SetFlag(43, value, brokenComponent);
        }
    }

    public bool isBrokenReactorEvent
    {
        get => HasComponent(39);
        set
        {
            if (value != isBrokenReactorEvent)
                SetFlag(39, value, brokenReactorEventComponent);
        }
    }

    public bool isClearMarkers
    {
        get => HasComponent(12);
        set
        {
            if (value != isClearMarkers)
                SetFlag(12, value, clearMarkersComponent);
        }
    }

    public bool isCloseWindowRequest
    {
        get => HasComponent(63);
        set
        {
            if (value != isCloseWindowRequest)
                SetFlag(63, value, closeWindowRequestComponent);
        }
    }

    public bool isDestructed
    {
        get => HasComponent(65);
        set
        {
            if (value != isDestructed)
                SetFlag(65, value, destructedComponent);
        }
    }

    public bool isDirectional
    {
        get => HasComponent(32);
        set
        {
            if (value != isDirectional)
                SetFlag(32, value, directionalComponent);
        }
    }

    /// <summary>
    /// Index 31 holds the direction vector. Read it only after checking hasDirection.
    /// </summary>
    public Code.Gameplay.Movement.Direction direction => (Code.Gameplay.Movement.Direction)GetComponent(31);
    public Vector2 Direction => direction.Value;
    public bool hasDirection => HasComponent(31);

    /// <summary>
    /// Add fails if Direction is already present. Per-frame updates should go through
    /// ReplaceDirection.
    /// </summary>
    public GameEntity AddDirection(Vector2 newValue)
    {
        const int index = 31;
        var component = (Code.Gameplay.Movement.Direction)CreateComponent(index, typeof(Code.Gameplay.Movement.Direction));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    /// <summary>
    /// Replacing with a new instance, rather than editing the old value, is what lets groups and
    /// listeners observe the change.
    /// </summary>
    public GameEntity ReplaceDirection(Vector2 newValue)
    {
        const int index = 31;
        var component = (Code.Gameplay.Movement.Direction)CreateComponent(index, typeof(Code.Gameplay.Movement.Direction));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveDirection()
    {
        RemoveComponent(31);
        return this;
    }

    /// <summary>
    /// Index 9 holds the hero animator reference. Read it only after checking hasHeroAnimator.
    /// </summary>
    public Code.Gameplay.Hero.HeroAnimatorComponent heroAnimator => (Code.Gameplay.Hero.HeroAnimatorComponent)GetComponent(9);
    public Code.Gameplay.Hero.Behaviours.HeroAnimator HeroAnimator => heroAnimator.Value;
    public bool hasHeroAnimator => HasComponent(9);

    public GameEntity AddHeroAnimator(Code.Gameplay.Hero.Behaviours.HeroAnimator newValue)
    {
        const int index = 9;
        var component = (Code.Gameplay.Hero.HeroAnimatorComponent)CreateComponent(index, typeof(Code.Gameplay.Hero.HeroAnimatorComponent));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceHeroAnimator(Code.Gameplay.Hero.Behaviours.HeroAnimator newValue)
    {
        const int index = 9;
        var component = (Code.Gameplay.Hero.HeroAnimatorComponent)CreateComponent(index, typeof(Code.Gameplay.Hero.HeroAnimatorComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveHeroAnimator()
    {
        RemoveComponent(9);
        return this;
    }

    public bool isHero
    {
        get => HasComponent(8);
        set
        {
            if (value != isHero)
                SetFlag(8, value, heroComponent);
        }
    }

    /// <summary>
    /// Index 66 holds the numeric Id. EntityName uses it for the "Id:" suffix only when hasId is
    /// true.
    /// </summary>
    public Code.Shared.Common.Id id => (Code.Shared.Common.Id)GetComponent(66);
    public int Id => id.Value;
    public bool hasId => HasComponent(66);

    /// <summary>
    /// Add fails if an Id is already set. Use ReplaceId to change an existing one.
    /// </summary>
    public GameEntity AddId(int newValue)
    {
        const int index = 66;
        var component = (Code.Shared.Common.Id)CreateComponent(index, typeof(Code.Shared.Common.Id));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceId(int newValue)
    {
        const int index = 66;
        var component = (Code.Shared.Common.Id)CreateComponent(index, typeof(Code.Shared.Common.Id));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveId()
    {
        RemoveComponent(66);
        return this;
    }

    public bool isIdle
    {
        get => HasComponent(2);
        set
        {
            if (value != isIdle)
                SetFlag(2, value, idleComponent);
        }
    }

    public bool isInput
    {
        get => HasComponent(13);
        set
        {
            if (value != isInput)
                SetFlag(13, value, inputComponent);
        }
    }

    public bool isInteractable
    {
        get => HasComponent(20);
        set
        {
            if (value != isInteractable)
                SetFlag(20, value, interactableComponent);
        }
    }

    public bool isInteracted
    {
        get => HasComponent(21);
        set
        {
            if (value != isInteracted)
                SetFlag(21, value, interactedComponent);
        }
    }

    public bool isInteracting
    {
        get => HasComponent(3);
        set
        {
            if (value != isInteracting)
                SetFlag(3, value, interactingComponent);
        }
    }

    public bool isInteraction
    {
        get => HasComponent(14);
        set
        {
            if (value != isInteraction)
                SetFlag(14, value, interactionComponent);
        }
    }

    /// <summary>
    /// Index 23 holds the interaction pointer animator. Read it only after checking
    /// hasInteractionPointerAnimator.
    /// </summary>
    public Code.Gameplay.InteractionPointer.InteractionPointerAnimatorComponent interactionPointerAnimator => (Code.Gameplay.InteractionPointer.InteractionPointerAnimatorComponent)GetComponent(23);
    public Code.Gameplay.InteractionPointer.Behaviours.InteractionPointerAnimator InteractionPointerAnimator => interactionPointerAnimator.Value;
    public bool hasInteractionPointerAnimator => HasComponent(23);

    public GameEntity AddInteractionPointerAnimator(Code.Gameplay.InteractionPointer.Behaviours.InteractionPointerAnimator newValue)
    {
        const int index = 23;
        var component = (Code.Gameplay.InteractionPointer.InteractionPointerAnimatorComponent)CreateComponent(index, typeof(Code.Gameplay.InteractionPointer.InteractionPointerAnimatorComponent));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceInteractionPointerAnimator(Code.Gameplay.InteractionPointer.Behaviours.InteractionPointerAnimator newValue)
    {
        const int index = 23;
        var component = (Code.Gameplay.InteractionPointer.InteractionPointerAnimatorComponent)CreateComponent(index, typeof(Code.Gameplay.InteractionPointer.InteractionPointerAnimatorComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveInteractionPointerAnimator()
    {
        RemoveComponent(23);
        return this;
    }

    public bool isInteractionPressed
    {
        get => HasComponent(15);
        set
        {
            if (value != isInteractionPressed)
                SetFlag(15, value, interactionPressedComponent);
        }
    }

    /// <summary>
    /// A separate flag from InteractionPressed at index 15. The two are kept independently, and
    /// setting one does not touch the other.
    /// </summary>
    public bool isInteractionPressedThisFrame
    {
        get => HasComponent(16);
        set
        {
            if (value != isInteractionPressedThisFrame)
                SetFlag(16, value, interactionPressedThisFrameComponent);
        }
    }

    /// <summary>
    /// Index 22 holds the interaction position as a 2D vector. Read it only after checking
    /// hasInteractPosition.
    /// </summary>
    public Code.Gameplay.Interaction.InteractPosition interactPosition => (Code.Gameplay.Interaction.InteractPosition)GetComponent(22);
    public Vector2 InteractPosition => interactPosition.Value;
    public bool hasInteractPosition => HasComponent(22);

    public GameEntity AddInteractPosition(Vector2 newValue)
    {
        const int index = 22;
        var component = (Code.Gameplay.Interaction.InteractPosition)CreateComponent(index, typeof(Code.Gameplay.Interaction.InteractPosition));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceInteractPosition(Vector2 newValue)
    {
        const int index = 22;
        var component = (Code.Gameplay.Interaction.InteractPosition)CreateComponent(index, typeof(Code.Gameplay.Interaction.InteractPosition));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveInteractPosition()
    {
        RemoveComponent(22);
        return this;
    }

    /// <summary>
    /// Index 60 holds a float progress value. Nothing here clamps it to any range, so the writers
    /// must keep it within whatever range its readers expect.
    /// </summary>
    public Code.Gameplay.WardroomTerminal.MessageTransferProgress messageTransferProgress => (Code.Gameplay.WardroomTerminal.MessageTransferProgress)GetComponent(60);
    public float MessageTransferProgress => messageTransferProgress.Value;
    public bool hasMessageTransferProgress => HasComponent(60);

    /// <summary>
    /// Add fails if progress is already present. Updates during a transfer should use
    /// ReplaceMessageTransferProgress.
    /// </summary>
    public GameEntity AddMessageTransferProgress(float newValue)
    {
        const int index = 60;
        var component = (Code.Gameplay.WardroomTerminal.MessageTransferProgress)CreateComponent(index, typeof(Code.Gameplay.WardroomTerminal.MessageTransferProgress));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceMessageTransferProgress(float newValue)
    {
        const int index = 60;
        var component = (Code.Gameplay.WardroomTerminal.MessageTransferProgress)CreateComponent(index, typeof(Code.Gameplay.WardroomTerminal.MessageTransferProgress));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveMessageTransferProgress()
    {
        RemoveComponent(60);
        return this;
    }

    public bool isMinigameCloseRequest
    {
        get => HasComponent(26);
        set
        {
            if (value != isMinigameCloseRequest)
                SetFlag(26, value, minigameCloseRequestComponent);
        }
    }

    public bool isMinigame
    {
        get => HasComponent(25);
        set
        {
            if (value != isMinigame)
                SetFlag(25, value, minigameComponent);
        }
    }

    public bool isMinigameEnabled
    {
        get => HasComponent(27);
        set
        {
            if (value != isMinigameEnabled)
                SetFlag(27, value, minigameEnabledComponent);
        }
    }

    public bool isMinigameInput
    {
        get => HasComponent(17);
        set
        {
            if (value != isMinigameInput)
                SetFlag(17, value, minigameInputComponent);
        }
    }

    public bool isMinigameWin
    {
        get => HasComponent(28);
        set
        {
            if (value != isMinigameWin)
                SetFlag(28, value, minigameWinComponent);
        }
    }

    public bool isMinigameWinRequest
    {
        get => HasComponent(29);
        set
        {
            if (value != isMinigameWinRequest)
                SetFlag(29, value, minigameWinRequestComponent);
        }
    }

    /// <summary>
    /// Index 4 holds a float delay. Nothing here validates it, so zero or negative values pass
    /// through unchanged.
    /// </summary>
    public Code.Gameplay.Bots.MovementDelay movementDelay => (Code.Gameplay.Bots.MovementDelay)GetComponent(4);
    public float MovementDelay => movementDelay.Value;
    public bool hasMovementDelay => HasComponent(4);

    public GameEntity AddMovementDelay(float newValue)
    {
        const int index = 4;
        var component = (Code.Gameplay.Bots.MovementDelay)CreateComponent(index, typeof(Code.Gameplay.Bots.MovementDelay));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceMovementDelay(float newValue)
    {
        const int index = 4;
        var component = (Code.Gameplay.Bots.MovementDelay)CreateComponent(index, typeof(Code.Gameplay.Bots.MovementDelay));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveMovementDelay()
    {
        RemoveComponent(4);
        return this;
    }

    public bool isMoving
    {
        get => HasComponent(33);
        set
        {
            if (value != isMoving)
                SetFlag(33, value, movingComponent);
        }
    }

    public bool isNavigationTerminal
    {
        get => HasComponent(38);
        set
        {
            if (value != isNavigationTerminal)
                SetFlag(38, value, navigationTerminalComponent);
        }
    }

    /// <summary>
    /// Index 37 holds a Unity NavMeshAgent reference. The component only stores the reference;
    /// destroying the agent's GameObject does not remove it.
    /// </summary>
    public Code.Gameplay.Navigation.NavMeshAgentComponent navMeshAgent => (Code.Gameplay.Navigation.NavMeshAgentComponent)GetComponent(37);
    public UnityEngine.AI.NavMeshAgent NavMeshAgent => navMeshAgent.Value;
    public bool hasNavMeshAgent => HasComponent(37);

    /// <summary>
    /// Add fails if an agent is already attached. Use Replace to swap agents.
    /// </summary>
    public GameEntity AddNavMeshAgent(UnityEngine.AI.NavMeshAgent newValue)
    {
        const int index = 37;
        var component = (Code.Gameplay.Navigation.NavMeshAgentComponent)CreateComponent(index, typeof(Code.Gameplay.Navigation.NavMeshAgentComponent));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceNavMeshAgent(UnityEngine.AI.NavMeshAgent newValue)
    {
        const int index = 37;
        var component = (Code.Gameplay.Navigation.NavMeshAgentComponent)CreateComponent(index, typeof(Code.Gameplay.Navigation.NavMeshAgentComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveNavMeshAgent()
    {
        RemoveComponent(37);
        return this;
    }

    public bool isOnline
    {
        get => HasComponent(61);
        set
        {
            if (value != isOnline)
                SetFlag(61, value, onlineComponent);
        }
    }

    public bool isProcessed
    {
        get => HasComponent(46);
        set
        {
            if (value != isProcessed)
                SetFlag(46, value, processedComponent);
        }
    }

    /// <summary>
    /// Index 30 holds a Quest value. The component type is named QuestId, but the stored type is
    /// Quest.
    /// </summary>
    public Code.Gameplay.Minigame.QuestId questId => (Code.Gameplay.Minigame.QuestId)GetComponent(30);
    public Code.Gameplay.Quests.Services.Quest QuestId => questId.Value;
    public bool hasQuestId => HasComponent(30);

    public GameEntity AddQuestId(Code.Gameplay.Quests.Services.Quest newValue)
    {
        const int index = 30;
        var component = (Code.Gameplay.Minigame.QuestId)CreateComponent(index, typeof(Code.Gameplay.Minigame.QuestId));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceQuestId(Code.Gameplay.Quests.Services.Quest newValue)
    {
        const int index = 30;
        var component = (Code.Gameplay.Minigame.QuestId)CreateComponent(index, typeof(Code.Gameplay.Minigame.QuestId));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveQuestId()
    {
        RemoveComponent(30);
        return this;
    }

    public bool isRandomEvent
    {
        get => HasComponent(40);
        set
        {
            if (value != isRandomEvent)
                SetFlag(40, value, randomEventComponent);
        }
    }

    /// <summary>
    /// Index 41 holds a float delay, and index 42 below holds a separate float timer. The two are
    /// independent components and are changed separately.
    /// </summary>
    public Code.Gameplay.RandomEvents.RandomEventDelay randomEventDelay => (Code.Gameplay.RandomEvents.RandomEventDelay)GetComponent(41);
    public float RandomEventDelay => randomEventDelay.Value;
    public bool hasRandomEventDelay => HasComponent(41);

    public GameEntity AddRandomEventDelay(float newValue)
    {
        const int index = 41;
        var component = (Code.Gameplay.RandomEvents.RandomEventDelay)CreateComponent(index, typeof(Code.Gameplay.RandomEvents.RandomEventDelay));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceRandomEventDelay(float newValue)
    {
        const int index = 41;
        var component = (Code.Gameplay.RandomEvents.RandomEventDelay)CreateComponent(index, typeof(Code.Gameplay.RandomEvents.RandomEventDelay));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveRandomEventDelay()
    {
        RemoveComponent(41);
        return this;
    }

    /// <summary>
    /// Index 42 holds a float timer. Changing it each frame through Replace triggers a replace
    /// notification on every call.
    /// </summary>
    public Code.Gameplay.RandomEvents.RandomEventTimer randomEventTimer => (Code.Gameplay.RandomEvents.RandomEventTimer)GetComponent(42);
    public float RandomEventTimer => randomEventTimer.Value;
    public bool hasRandomEventTimer => HasComponent(42);

    public GameEntity AddRandomEventTimer(float newValue)
    {
        const int index = 42;
        var component = (Code.Gameplay.RandomEvents.RandomEventTimer)CreateComponent(index, typeof(Code.Gameplay.RandomEvents.RandomEventTimer));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceRandomEventTimer(float newValue)
    {
        const int index = 42;
        var component = (Code.Gameplay.RandomEvents.RandomEventTimer)CreateComponent(index, typeof(Code.Gameplay.RandomEvents.RandomEventTimer));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveRandomEventTimer()
    {
        RemoveComponent(42);
        return this;
    }

    /// <summary>
    /// Index 45 holds the reactor animator reference. Read it only after checking
    /// hasReactorAnimator.
    /// </summary>
    public Code.Gameplay.Reactor.ReactorAnimatorComponent reactorAnimator => (Code.Gameplay.Reactor.ReactorAnimatorComponent)GetComponent(45);
    public Code.Gameplay.Reactor.Behaviours.ReactorAnimator ReactorAnimator => reactorAnimator.Value;
    public bool hasReactorAnimator => HasComponent(45);

    public GameEntity AddReactorAnimator(Code.Gameplay.Reactor.Behaviours.ReactorAnimator newValue)
    {
        const int index = 45;
        var component = (Code.Gameplay.Reactor.ReactorAnimatorComponent)CreateComponent(index, typeof(Code.Gameplay.Reactor.ReactorAnimatorComponent));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceReactorAnimator(Code.Gameplay.Reactor.Behaviours.ReactorAnimator newValue)
    {
        const int index = 45;
        var component = (Code.Gameplay.Reactor.ReactorAnimatorComponent)CreateComponent(index, typeof(Code.Gameplay.Reactor.ReactorAnimatorComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveReactorAnimator()
    {
        RemoveComponent(45);
        return this;
    }

    public bool isReactor
    {
        get => HasComponent(44);
        set
        {
            if (value != isReactor)
                SetFlag(44, value, reactorComponent);
        }
    }

    public bool isRequest
    {
        get => HasComponent(47);
        set
        {
            if (value != isRequest)
                SetFlag(47, value, requestComponent);
        }
    }

    public bool isRestartRequest
    {
        get => HasComponent(48);
        set
        {
            if (value != isRestartRequest)
                SetFlag(48, value, restartRequestComponent);
        }
    }

    public bool isSelected
    {
        get => HasComponent(24);
        set
        {
            if (value != isSelected)
                SetFlag(24, value, selectedComponent);
        }
    }

    /// <summary>
    /// Index 67 holds a float timer value. Nothing here changes it over time or removes the entity
    /// when it runs out.
    /// </summary>
    public Code.Shared.Common.SelfDestructTimer selfDestructTimer => (Code.Shared.Common.SelfDestructTimer)GetComponent(67);
    public float SelfDestructTimer => selfDestructTimer.Value;
    public bool hasSelfDestructTimer => HasComponent(67);

    public GameEntity AddSelfDestructTimer(float newValue)
    {
        const int index = 67;
        var component = (Code.Shared.Common.SelfDestructTimer)CreateComponent(index, typeof(Code.Shared.Common.SelfDestructTimer));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceSelfDestructTimer(float newValue)
    {
        const int index = 67;
        var component = (Code.Shared.Common.SelfDestructTimer)CreateComponent(index, typeof(Code.Shared.Common.SelfDestructTimer));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveSelfDestructTimer()
    {
        RemoveComponent(67);
        return this;
    }

    /// <summary>
    /// Index 34 holds a float speed. Nothing here validates it, so zero or negative values are
    /// stored as given.
    /// </summary>
    public Code.Gameplay.Movement.Speed speed => (Code.Gameplay.Movement.Speed)GetComponent(34);
    public float Speed => speed.Value;
    public bool hasSpeed => HasComponent(34);

    public GameEntity AddSpeed(float newValue)
    {
        const int index = 34;
        var component = (Code.Gameplay.Movement.Speed)CreateComponent(index, typeof(Code.Gameplay.Movement.Speed));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceSpeed(float newValue)
    {
        const int index = 34;
        var component = (Code.Gameplay.Movement.Speed)CreateComponent(index, typeof(Code.Gameplay.Movement.Speed));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveSpeed()
    {
        RemoveComponent(34);
        return this;
    }

    /// <summary>
    /// Tutorial step flags occupy indices 49 to 57. Each step is a separate flag, so an entity can
    /// hold several at once unless the callers clear the previous one.
    /// </summary>
    public bool isStep1
    {
        get => HasComponent(49);
        set
        {
            if (value != isStep1)
                SetFlag(49, value, step1Component);
        }
    }

    public bool isStep1Interaction
    {
        get => HasComponent(50);
        set
        {
            if (value != isStep1Interaction)
                SetFlag(50, value, step1InteractionComponent);
        }
    }

    public bool isStep1WindowClosed
    {
        get => HasComponent(51);
        set
        {
            if (value != isStep1WindowClosed)
                SetFlag(51, value, step1WindowClosedComponent);
        }
    }

    public bool isStep2
    {
        get => HasComponent(52);
        set
        {
            if (value != isStep2)
                SetFlag(52, value, step2Component);
        }
    }

    public bool isStep2Interaction
    {
        get => HasComponent(53);
        set
        {
            if (value != isStep2Interaction)
                SetFlag(53, value, step2InteractionComponent);
        }
    }

    public bool isStep3
    {
        get => HasComponent(54);
        set
        {
            if (value != isStep3)
                SetFlag(54, value, step3Component);
        }
    }

    public bool isStep4
    {
        get => HasComponent(55);
        set
        {
            if (value != isStep4)
                SetFlag(55, value, step4Component);
        }
    }

    public bool isStep5
    {
        get => HasComponent(56);
        set
        {
            if (value != isStep5)
                SetFlag(56, value, step5Component);
        }
    }

    public bool isStep6
    {
        get => HasComponent(57);
        set
        {
            if (value != isStep6)
                SetFlag(57, value, step6Component);
        }
    }

    public bool isTargetMoving
    {
        get => HasComponent(5);
        set
        {
            if (value != isTargetMoving)
                SetFlag(5, value, targetMovingComponent);
        }
    }

    /// <summary>
    /// Index 6 holds a 2D target position. It is independent of the TargetMoving flag at index 5,
    /// so either can be present without the other.
    /// </summary>
    public Code.Gameplay.Bots.TargetPosition targetPosition => (Code.Gameplay.Bots.TargetPosition)GetComponent(6);
    public Vector2 TargetPosition => targetPosition.Value;
    public bool hasTargetPosition => HasComponent(6);

    public GameEntity AddTargetPosition(Vector2 newValue)
    {
        const int index = 6;
        var component = (Code.Gameplay.Bots.TargetPosition)CreateComponent(index, typeof(Code.Gameplay.Bots.TargetPosition));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceTargetPosition(Vector2 newValue)
    {
        const int index = 6;
        var component = (Code.Gameplay.Bots.TargetPosition)CreateComponent(index, typeof(Code.Gameplay.Bots.TargetPosition));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveTargetPosition()
    {
        RemoveComponent(6);
        return this;
    }

    /// <summary>
    /// Index 35 holds a Unity Transform reference. It is kept separately from WorldPosition at
    /// index 36, and nothing here keeps the two in sync.
    /// </summary>
    public Code.Gameplay.Movement.TransformComponent transform => (Code.Gameplay.Movement.TransformComponent)GetComponent(35);
    public UnityEngine.Transform Transform => transform.Value;
    public bool hasTransform => HasComponent(35);

    public GameEntity AddTransform(UnityEngine.Transform newValue)
    {
        const int index = 35;
        var component = (Code.Gameplay.Movement.TransformComponent)CreateComponent(index, typeof(Code.Gameplay.Movement.TransformComponent));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceTransform(UnityEngine.Transform newValue)
    {
        const int index = 35;
        var component = (Code.Gameplay.Movement.TransformComponent)CreateComponent(index, typeof(Code.Gameplay.Movement.TransformComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveTransform()
    {
        RemoveComponent(35);
        return this;
    }

    public bool isTutorial
    {
        get => HasComponent(58);
        set
        {
            if (value != isTutorial)
                SetFlag(58, value, tutorialComponent);
        }
    }

    public bool isTutorialEndRequest
    {
        get => HasComponent(59);
        set
        {
            if (value != isTutorialEndRequest)
                SetFlag(59, value, tutorialEndRequestComponent);
        }
    }

    /// <summary>
    /// Index 68 holds the bound view, index 69 a path string and index 70 a prefab. Each is a
    /// separate component, so having one does not imply having the others.
    /// </summary>
    public Code.Shared.Common.View view => (Code.Shared.Common.View)GetComponent(68);
    public Code.Shared.Infrastructure.View.IEntityView View => view.Value;
    public bool hasView => HasComponent(68);

    public GameEntity AddView(Code.Shared.Infrastructure.View.IEntityView newValue)
    {
        const int index = 68;
        var component = (Code.Shared.Common.View)CreateComponent(index, typeof(Code.Shared.Common.View));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceView(Code.Shared.Infrastructure.View.IEntityView newValue)
    {
        const int index = 68;
        var component = (Code.Shared.Common.View)CreateComponent(index, typeof(Code.Shared.Common.View));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveView()
    {
        RemoveComponent(68);
        return this;
    }

    public Code.Shared.Common.ViewPath viewPath => (Code.Shared.Common.ViewPath)GetComponent(69);
    public string ViewPath => viewPath.Value;
    public bool hasViewPath => HasComponent(69);

    /// <summary>
    /// The path string is stored as given. Null or empty values are not rejected here.
    /// </summary>
    public GameEntity AddViewPath(string newValue)
    {
        const int index = 69;
        var component = (Code.Shared.Common.ViewPath)CreateComponent(index, typeof(Code.Shared.Common.ViewPath));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceViewPath(string newValue)
    {
        const int index = 69;
        var component = (Code.Shared.Common.ViewPath)CreateComponent(index, typeof(Code.Shared.Common.ViewPath));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveViewPath()
    {
        RemoveComponent(69);
        return this;
    }

    public Code.Shared.Common.ViewPrefab viewPrefab => (Code.Shared.Common.ViewPrefab)GetComponent(70);
    public Code.Shared.Infrastructure.View.EntityView ViewPrefab => viewPrefab.Value;
    public bool hasViewPrefab => HasComponent(70);

    public GameEntity AddViewPrefab(Code.Shared.Infrastructure.View.EntityView newValue)
    {
        const int index = 70;
        var component = (Code.Shared.Common.ViewPrefab)CreateComponent(index, typeof(Code.Shared.Common.ViewPrefab));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceViewPrefab(Code.Shared.Infrastructure.View.EntityView newValue)
    {
        const int index = 70;
        var component = (Code.Shared.Common.ViewPrefab)CreateComponent(index, typeof(Code.Shared.Common.ViewPrefab));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveViewPrefab()
    {
        RemoveComponent(70);
        return this;
    }

    public bool isWardroomTerminal
    {
        get => HasComponent(62);
        set
        {
            if (value != isWardroomTerminal)
                SetFlag(62, value, wardroomTerminalComponent);
        }
    }

    public bool isWillTerminal
    {
        get => HasComponent(64);
        set
        {
            if (value != isWillTerminal)
                SetFlag(64, value, willTerminalComponent);
        }
    }

    public bool isWinGame
    {
        get => HasComponent(7);
        set
        {
            if (value != isWinGame)
                SetFlag(7, value, winGameComponent);
        }
    }

    /// <summary>
    /// Index 36 holds a 2D world position. Changing it through Replace sends one notification per
    /// call, which matters if it is updated every frame.
    /// </summary>
    public Code.Gameplay.Movement.WorldPosition worldPosition => (Code.Gameplay.Movement.WorldPosition)GetComponent(36);
    public Vector2 WorldPosition => worldPosition.Value;
    public bool hasWorldPosition => HasComponent(36);

    /// <summary>
    /// Add fails if a position already exists. Movement updates should use ReplaceWorldPosition.
    /// </summary>
    public GameEntity AddWorldPosition(Vector2 newValue)
    {
        const int index = 36;
        var component = (Code.Gameplay.Movement.WorldPosition)CreateComponent(index, typeof(Code.Gameplay.Movement.WorldPosition));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceWorldPosition(Vector2 newValue)
    {
        const int index = 36;
        var component = (Code.Gameplay.Movement.WorldPosition)CreateComponent(index, typeof(Code.Gameplay.Movement.WorldPosition));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveWorldPosition()
    {
        RemoveComponent(36);
        return this;
    }
}

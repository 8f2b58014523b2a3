/*
 * Gives each entity of the game's Entitas context typed access to its component slots, plus
 * readable names for logs and debugging. Each data component holds one Value. It is reached
 * through a pair of getters (the component object and its Value), a has check, and Add, Replace
 * and Remove methods that return the entity so calls can be chained. Flag components act as plain
 * booleans. Their setters go through SetFlag, which reuses a pooled instance or falls back to one
 * shared static instance. ToString goes through a lazily built EntityPrinter, while EntityName
 * picks a label from a component list, preferring four named kinds and appending the Id when one
 * is present.
 */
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
/// accessor below takes that index from GameComponentsLookup. The get, has, add, replace and remove
/// members of one component must all use the same constant, or they will read or write another
/// component's slot.
/// </summary>
public sealed class GameEntity : Entity, INamedEntity {
    /// <summary>
    /// One instance per flag type, shared by every GameEntity. SetFlag hands it out only when that
    /// slot's component pool is empty, so a single object can sit on many entities at the same
    /// time, and anything stored on it would be seen by all of them.
    /// </summary>
    static readonly BotAssigned botAssignedComponent = new BotAssigned();
    /// <summary>
    /// Written with its namespace so the name binds to the type in Code.Gameplay.Input. The Input
    /// and Interaction fields below are written the same way.
    /// </summary>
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
    /// <summary>
    /// A bare Input here could also mean UnityEngine.Input, which is in scope through the using for
    /// UnityEngine, so the full name picks the gameplay type.
    /// </summary>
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

    /// <summary>
    /// Stays null until the first ToString call, then is kept and reused for the life of the
    /// entity. Entities that are never printed never allocate one.
    /// </summary>
    private EntityPrinter _printer;

    public override string ToString()
    {
        // A field initializer can't pass this, so the printer is created here on first use.
        if (_printer == null)
            _printer = new EntityPrinter(this);

        // Called before every build, so whatever the printer has cached from an earlier call is
        // dropped first. The text is therefore rebuilt on each ToString.
        _printer.InvalidateCache();
        
        // The printer produces the text. BaseToString below gives the plain Entitas form instead.
        return _printer.BuildToString();
    }

    /// <summary>
    /// Chooses a display name from the given components. A single component wins outright.
    /// Otherwise the name comes from the first component, in array order, whose type is named Hero,
    /// Bot, WillTerminal or WardroomTerminal. Otherwise the generic Entity label is used. Example:
    /// [WorldPosition, Bot, Id] on an entity with Id 7 gives "Bot Id:7". [Speed, Moving] with no Id
    /// gives "Entity " with a trailing space.
    /// </summary>
    public string EntityName(IComponent[] components)
    {
        try
        {
            // With one component the result is its bare type name, and no Id is added. An entity
            // holding only its Id component is named "Id".
            if (components.Length == 1)
                return components[0].GetType().Name;

            // Array order decides ties. If both Hero and Bot are present, whichever comes first in
            // components names the entity.
            foreach (var component in components)
            {
                // The comparison uses the short type name, so a type with one of these names from
                // any namespace matches too.
                var compName = component.GetType().Name;
                // nameof only yields the identifier text, so these four checks compare against the
                // plain strings Hero, Bot, WillTerminal and WardroomTerminal.
                if (compName is nameof(Hero) or nameof(Bot) or nameof(WillTerminal) or nameof(WardroomTerminal))
                    return PrintNamed(compName);
            }
        
            // Fallback for several components none of which is one of the four kinds. It also
            // covers an empty array, which skips both the single-component branch and the loop and
            // is labelled Entity, plus the Id if the entity has one.
            return PrintNamed(nameof(Entity));
        }
        catch (Exception e)
        {
            // Only the message is logged; the stack trace is not. Execution then falls through to
            // the last return.
            Debug.LogError(e.Message);
        }

        // Reached only when something inside the try threw. The label is then the first
        // component's type name, with no Id.
        return components.First().GetType().Name;
    }
    
    /// <summary>
    /// Starts with the name and a space, then appends Id:N when hasId is true. Example: name Hero
    /// with Id 3 gives "Hero Id:3". With no Id it gives "Hero " and the trailing space stays.
    /// </summary>
    string PrintNamed(string name) =>
        new StringBuilder($"{name} ")
            .With(s => s.Append($"Id:{Id}"), when: hasId)
            .ToString();
    
    /// <summary>
    /// Calls the Entitas base ToString directly. Calling ToString here would go through the
    /// override above and the EntityPrinter instead.
    /// </summary>
    public string BaseToString() => base.ToString();

    /// <summary>
    /// Adds or removes the flag component at index. Call it only when the state really changes:
    /// Entitas AddComponent throws if the slot is already filled, and RemoveComponent throws if it
    /// is empty. That is why every flag setter below compares with its own getter first.
    /// </summary>
    void SetFlag(int index, bool value, IComponent sharedComponent)
    {
        if (value)
        {
            // Pool kept by Entitas for this index. Components removed from entities of the context
            // end up here.
            var componentPool = GetComponentPool(index);
            // A pooled instance is preferred, and the shared static one is used only when the pool
            // is empty. Removed flag components go back into this pool, so the shared instance
            // itself can later come out of it.
            var component = componentPool.Count > 0 ? componentPool.Pop() : sharedComponent;
            AddComponent(index, component);
        }
        else
        {
            // Removal hands the instance back to the pool for the next SetFlag or CreateComponent
            // on this index.
            RemoveComponent(index);
        }
    }

    /// <summary>
    /// The lower-case member returns the component object. Entitas GetComponent throws when the
    /// slot is empty, so check hasAxisInput before reading either getter.
    /// </summary>
    public Code.Gameplay.Input.AxisInput axisInput => (Code.Gameplay.Input.AxisInput)GetComponent(GameComponentsLookup.AxisInput);
    /// <summary>
    /// Shortcut to the stored Vector2. It fails the same way as axisInput when the component is
    /// absent.
    /// </summary>
    public Vector2 AxisInput => axisInput.Value;
    public bool hasAxisInput => HasComponent(GameComponentsLookup.AxisInput);

    /// <summary>
    /// Fails in Entitas if AxisInput is already on the entity. Use ReplaceAxisInput to set a value
    /// whether or not the component exists.
    /// </summary>
    public GameEntity AddAxisInput(Vector2 newValue)
    {
        const int index = GameComponentsLookup.AxisInput;
        // CreateComponent pops a pooled instance for this index or constructs a new one of the
        // given type. A pooled object may still hold a value from its earlier owner.
        var component = (Code.Gameplay.Input.AxisInput)CreateComponent(index, typeof(Code.Gameplay.Input.AxisInput));
        // The value is written before attaching because AddComponent raises the entity's added
        // event at once. Groups and listeners reacting to that event must see the new value, not a
        // stale pooled one.
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    /// <summary>
    /// Works whether or not AxisInput is present. Entitas adds it when it is absent, and otherwise
    /// swaps in this new instance and sends the old one to the pool.
    /// </summary>
    public GameEntity ReplaceAxisInput(Vector2 newValue)
    {
        const int index = GameComponentsLookup.AxisInput;
        var component = (Code.Gameplay.Input.AxisInput)CreateComponent(index, typeof(Code.Gameplay.Input.AxisInput));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    /// <summary>
    /// Throws in Entitas if AxisInput is absent. The removed instance returns to the pool with its
    /// old value still set, and the next Add or Replace overwrites it.
    /// </summary>
    public GameEntity RemoveAxisInput()
    {
        RemoveComponent(GameComponentsLookup.AxisInput);
        return this;
    }

    /// <summary>
    /// Holds a reference to a BotAnimator object. Removing the component detaches that reference
    /// from this entity only.
    /// </summary>
    public Code.Gameplay.Bots.BotAnimatorComponent botAnimator => (Code.Gameplay.Bots.BotAnimatorComponent)GetComponent(GameComponentsLookup.BotAnimator);
    public Code.Gameplay.Bots.Behaviours.BotAnimator BotAnimator => botAnimator.Value;
    public bool hasBotAnimator => HasComponent(GameComponentsLookup.BotAnimator);

    /// <summary>
    /// Same steps as AddAxisInput but with a reference value. A null newValue is stored as given,
    /// and BotAnimator then returns null.
    /// </summary>
    public GameEntity AddBotAnimator(Code.Gameplay.Bots.Behaviours.BotAnimator newValue)
    {
        const int index = GameComponentsLookup.BotAnimator;
        var component = (Code.Gameplay.Bots.BotAnimatorComponent)CreateComponent(index, typeof(Code.Gameplay.Bots.BotAnimatorComponent));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    /// <summary>
    /// Builds a new or pooled component instead of editing the current one in place, so the change
    /// goes through ReplaceComponent and raises its replaced event.
    /// </summary>
    public GameEntity ReplaceBotAnimator(Code.Gameplay.Bots.Behaviours.BotAnimator newValue)
    {
        const int index = GameComponentsLookup.BotAnimator;
        var component = (Code.Gameplay.Bots.BotAnimatorComponent)CreateComponent(index, typeof(Code.Gameplay.Bots.BotAnimatorComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveBotAnimator()
    {
        RemoveComponent(GameComponentsLookup.BotAnimator);
        return this;
    }

    /// <summary>
    /// Reading is a has check. Writing true adds the flag, and writing false removes it. The
    /// comparison makes repeated writes do nothing: setting true twice adds once, and setting false
    /// on an entity without the flag removes nothing.
    /// </summary>
    public bool isBotAssigned
    {
        get => HasComponent(GameComponentsLookup.BotAssigned);
        set
        {
            if (value != isBotAssigned)
                SetFlag(GameComponentsLookup.BotAssigned, value, botAssignedComponent);
        }
    }

    /// <summary>
    /// The lookup constant is BotCommand and the shared instance is Code.Gameplay.Input.BotCommand.
    /// Both must refer to the same slot and type, so the pool at that index only ever holds this
    /// type.
    /// </summary>
    public bool isBotCommand
    {
        get => HasComponent(GameComponentsLookup.BotCommand);
        set
        {
            if (value != isBotCommand)
                SetFlag(GameComponentsLookup.BotCommand, value, botCommandComponent);
        }
    }

    /// <summary>
    /// EntityName also looks for a component type named Bot. An entity with this flag among several
    /// components is labelled Bot, plus its Id when present.
    /// </summary>
    public bool isBot
    {
        get => HasComponent(GameComponentsLookup.Bot);
        set
        {
            if (value != isBot)
                SetFlag(GameComponentsLookup.Bot, value, botComponent);
        }
    }

    /// <summary>
    /// Flag only: presence is the whole information, and the shared instance carries nothing per
    /// entity.
    /// </summary>
    public bool isBotRequested
    {
        get => HasComponent(GameComponentsLookup.BotRequested);
        set
        {
            if (value != isBotRequested)
                SetFlag(GameComponentsLookup.BotRequested, value, botRequestedComponent);
        }
    }

    /// <summary>
    /// A separate slot from isBrokenReactorEvent below. Setting one has no effect on the other.
    /// </summary>
    public bool isBroken
    {
        get => HasComponent(GameComponentsLookup.Broken);
        set
        {
            if (value != isBroken)
                SetFlag(GameComponentsLookup.Broken, value, brokenComponent);
        }
    }

    public bool isBrokenReactorEvent
    {
        get => HasComponent(GameComponentsLookup.BrokenReactorEvent);
        set
        {
            if (value != isBrokenReactorEvent)
                SetFlag(GameComponentsLookup.BrokenReactorEvent, value, brokenReactorEventComponent);
        }
    }

    /// <summary>
    /// Toggled like every other flag here. The same guard keeps a second true or false from
    /// reaching SetFlag.
    /// </summary>
    public bool isClearMarkers
    {
        get => HasComponent(GameComponentsLookup.ClearMarkers);
        set
        {
            if (value != isClearMarkers)
                SetFlag(GameComponentsLookup.ClearMarkers, value, clearMarkersComponent);
        }
    }

    public bool isCloseWindowRequest
    {
        get => HasComponent(GameComponentsLookup.CloseWindowRequest);
        set
        {
            if (value != isCloseWindowRequest)
                SetFlag(GameComponentsLookup.CloseWindowRequest, value, closeWindowRequestComponent);
        }
    }

    public bool isDestructed
    {
        get => HasComponent(GameComponentsLookup.Destructed);
        set
        {
            if (value != isDestructed)
                SetFlag(GameComponentsLookup.Destructed, value, destructedComponent);
        }
    }

    /// <summary>
    /// Flag slot only. The direction vector lives in the separate Direction component below, and
    /// adding or removing one does not change the other.
    /// </summary>
    public bool isDirectional
    {
        get => HasComponent(GameComponentsLookup.Directional);
        set
        {
            if (value != isDirectional)
                SetFlag(GameComponentsLookup.Directional, value, directionalComponent);
        }
    }

    /// <summary>
    /// Direction and AxisInput are separate Vector2 slots. Nothing in this class copies one into
    /// the other.
    /// </summary>
    public Code.Gameplay.Movement.Direction direction => (Code.Gameplay.Movement.Direction)GetComponent(GameComponentsLookup.Direction);
    public Vector2 Direction => direction.Value;
    public bool hasDirection => HasComponent(GameComponentsLookup.Direction);

    /// <summary>
    /// Vector2 is a struct, so the component keeps its own copy. Changing the caller's vector
    /// afterwards does not alter the stored value.
    /// </summary>
    public GameEntity AddDirection(Vector2 newValue)
    {
        const int index = GameComponentsLookup.Direction;
        var component = (Code.Gameplay.Movement.Direction)CreateComponent(index, typeof(Code.Gameplay.Movement.Direction));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceDirection(Vector2 newValue)
    {
        const int index = GameComponentsLookup.Direction;
        var component = (Code.Gameplay.Movement.Direction)CreateComponent(index, typeof(Code.Gameplay.Movement.Direction));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveDirection()
    {
        RemoveComponent(GameComponentsLookup.Direction);
        return this;
    }

    /// <summary>
    /// Same reference pattern as botAnimator, for a HeroAnimator. Check hasHeroAnimator before
    /// reading.
    /// </summary>
    public Code.Gameplay.Hero.HeroAnimatorComponent heroAnimator => (Code.Gameplay.Hero.HeroAnimatorComponent)GetComponent(GameComponentsLookup.HeroAnimator);
    public Code.Gameplay.Hero.Behaviours.HeroAnimator HeroAnimator => heroAnimator.Value;
    public bool hasHeroAnimator => HasComponent(GameComponentsLookup.HeroAnimator);

    public GameEntity AddHeroAnimator(Code.Gameplay.Hero.Behaviours.HeroAnimator newValue)
    {
        const int index = GameComponentsLookup.HeroAnimator;
        var component = (Code.Gameplay.Hero.HeroAnimatorComponent)CreateComponent(index, typeof(Code.Gameplay.Hero.HeroAnimatorComponent));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceHeroAnimator(Code.Gameplay.Hero.Behaviours.HeroAnimator newValue)
    {
        const int index = GameComponentsLookup.HeroAnimator;
        var component = (Code.Gameplay.Hero.HeroAnimatorComponent)CreateComponent(index, typeof(Code.Gameplay.Hero.HeroAnimatorComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveHeroAnimator()
    {
        RemoveComponent(GameComponentsLookup.HeroAnimator);
        return this;
    }

    /// <summary>
    /// Hero is one of the four type names EntityName looks for, so an entity with this flag is
    /// labelled Hero when it has more than one component.
    /// </summary>
    public bool isHero
    {
        get => HasComponent(GameComponentsLookup.Hero);
        set
        {
            if (value != isHero)
                SetFlag(GameComponentsLookup.Hero, value, heroComponent);
        }
    }

    /// <summary>
    /// The Id component's value as an int. PrintNamed reads it to append Id:N, and only when hasId
    /// is true.
    /// </summary>
    public Code.Shared.Common.Id id => (Code.Shared.Common.Id)GetComponent(GameComponentsLookup.Id);
    public int Id => id.Value;
    public bool hasId => HasComponent(GameComponentsLookup.Id);

    /// <summary>
    /// Nothing here checks for duplicates, so two entities can carry the same Id value.
    /// </summary>
    public GameEntity AddId(int newValue)
    {
        const int index = GameComponentsLookup.Id;
        var component = (Code.Shared.Common.Id)CreateComponent(index, typeof(Code.Shared.Common.Id));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    /// <summary>
    /// PrintNamed reads the Id on every call, so changing it here changes the label EntityName
    /// produces next time.
    /// </summary>
    public GameEntity ReplaceId(int newValue)
    {
        const int index = GameComponentsLookup.Id;
        var component = (Code.Shared.Common.Id)CreateComponent(index, typeof(Code.Shared.Common.Id));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveId()
    {
        RemoveComponent(GameComponentsLookup.Id);
        return this;
    }

    /// <summary>
    /// Idle and Moving are independent slots. Nothing in this class clears one when the other is
    /// set, so both can be true at once.
    /// </summary>
    public bool isIdle
    {
        get => HasComponent(GameComponentsLookup.Idle);
        set
        {
            if (value != isIdle)
                SetFlag(GameComponentsLookup.Idle, value, idleComponent);
        }
    }

    public bool isInput
    {
        get => HasComponent(GameComponentsLookup.Input);
        set
        {
            if (value != isInput)
                SetFlag(GameComponentsLookup.Input, value, inputComponent);
        }
    }

    /// <summary>
    /// Interactable, Interacted, Interacting and Interaction are four distinct slots, each with its
    /// own shared instance and its own guard.
    /// </summary>
    public bool isInteractable
    {
        get => HasComponent(GameComponentsLookup.Interactable);
        set
        {
            if (value != isInteractable)
                SetFlag(GameComponentsLookup.Interactable, value, interactableComponent);
        }
    }

    public bool isInteracted
    {
        get => HasComponent(GameComponentsLookup.Interacted);
        set
        {
            if (value != isInteracted)
                SetFlag(GameComponentsLookup.Interacted, value, interactedComponent);
        }
    }

    public bool isInteracting
    {
        get => HasComponent(GameComponentsLookup.Interacting);
        set
        {
            if (value != isInteracting)
                SetFlag(GameComponentsLookup.Interacting, value, interactingComponent);
        }
    }

    /// <summary>
    /// Uses the shared Code.Gameplay.Input.Interaction instance, not a type from the
    /// Code.Gameplay.Interaction namespace imported above.
    /// </summary>
    public bool isInteraction
    {
        get => HasComponent(GameComponentsLookup.Interaction);
        set
        {
            if (value != isInteraction)
                SetFlag(GameComponentsLookup.Interaction, value, interactionComponent);
        }
    }

    /// <summary>
    /// Reference to an InteractionPointerAnimator. As with the other animator slots, Add fails if
    /// one is already attached, so use Replace to swap it.
    /// </summary>
    public Code.Gameplay.InteractionPointer.InteractionPointerAnimatorComponent interactionPointerAnimator => (Code.Gameplay.InteractionPointer.InteractionPointerAnimatorComponent)GetComponent(GameComponentsLookup.InteractionPointerAnimator);
    public Code.Gameplay.InteractionPointer.Behaviours.InteractionPointerAnimator InteractionPointerAnimator => interactionPointerAnimator.Value;
    public bool hasInteractionPointerAnimator => HasComponent(GameComponentsLookup.InteractionPointerAnimator);

    public GameEntity AddInteractionPointerAnimator(Code.Gameplay.InteractionPointer.Behaviours.InteractionPointerAnimator newValue)
    {
        const int index = GameComponentsLookup.InteractionPointerAnimator;
        var component = (Code.Gameplay.InteractionPointer.InteractionPointerAnimatorComponent)CreateComponent(index, typeof(Code.Gameplay.InteractionPointer.InteractionPointerAnimatorComponent));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceInteractionPointerAnimator(Code.Gameplay.InteractionPointer.Behaviours.InteractionPointerAnimator newValue)
    {
        const int index = GameComponentsLookup.InteractionPointerAnimator;
        var component = (Code.Gameplay.InteractionPointer.InteractionPointerAnimatorComponent)CreateComponent(index, typeof(Code.Gameplay.InteractionPointer.InteractionPointerAnimatorComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveInteractionPointerAnimator()
    {
        RemoveComponent(GameComponentsLookup.InteractionPointerAnimator);
        return this;
    }

    /// <summary>
    /// Stays set until something writes false. Nothing in this class clears it on its own.
    /// </summary>
    public bool isInteractionPressed
    {
        get => HasComponent(GameComponentsLookup.InteractionPressed);
        set
        {
            if (value != isInteractionPressed)
                SetFlag(GameComponentsLookup.InteractionPressed, value, interactionPressedComponent);
        }
    }

    /// <summary>
    /// A separate slot from isInteractionPressed. Nothing here removes it each frame; it stays
    /// until a setter writes false.
    /// </summary>
    public bool isInteractionPressedThisFrame
    {
        get => HasComponent(GameComponentsLookup.InteractionPressedThisFrame);
        set
        {
            if (value != isInteractionPressedThisFrame)
                SetFlag(GameComponentsLookup.InteractionPressedThisFrame, value, interactionPressedThisFrameComponent);
        }
    }

    /// <summary>
    /// A Vector2 position kept in its own slot, unrelated to WorldPosition and TargetPosition
    /// further down.
    /// </summary>
    public Code.Gameplay.Interaction.InteractPosition interactPosition => (Code.Gameplay.Interaction.InteractPosition)GetComponent(GameComponentsLookup.InteractPosition);
    public Vector2 InteractPosition => interactPosition.Value;
    public bool hasInteractPosition => HasComponent(GameComponentsLookup.InteractPosition);

    /// <summary>
    /// Fails if InteractPosition is already present. ReplaceInteractPosition works in both cases.
    /// </summary>
    public GameEntity AddInteractPosition(Vector2 newValue)
    {
        const int index = GameComponentsLookup.InteractPosition;
        var component = (Code.Gameplay.Interaction.InteractPosition)CreateComponent(index, typeof(Code.Gameplay.Interaction.InteractPosition));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceInteractPosition(Vector2 newValue)
    {
        const int index = GameComponentsLookup.InteractPosition;
        var component = (Code.Gameplay.Interaction.InteractPosition)CreateComponent(index, typeof(Code.Gameplay.Interaction.InteractPosition));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveInteractPosition()
    {
        RemoveComponent(GameComponentsLookup.InteractPosition);
        return this;
    }

    /// <summary>
    /// A float with no range enforced here. Any float, including negatives, values above one or
    /// NaN, is stored as given.
    /// </summary>
    public Code.Gameplay.WardroomTerminal.MessageTransferProgress messageTransferProgress => (Code.Gameplay.WardroomTerminal.MessageTransferProgress)GetComponent(GameComponentsLookup.MessageTransferProgress);
    public float MessageTransferProgress => messageTransferProgress.Value;
    public bool hasMessageTransferProgress => HasComponent(GameComponentsLookup.MessageTransferProgress);

    /// <summary>
    /// Adding requires the slot to be empty. A repeated update should go through
    /// ReplaceMessageTransferProgress, which also raises the replaced event for listeners.
    /// </summary>
    public GameEntity AddMessageTransferProgress(float newValue)
    {
        const int index = GameComponentsLookup.MessageTransferProgress;
        var component = (Code.Gameplay.WardroomTerminal.MessageTransferProgress)CreateComponent(index, typeof(Code.Gameplay.WardroomTerminal.MessageTransferProgress));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceMessageTransferProgress(float newValue)
    {
        const int index = GameComponentsLookup.MessageTransferProgress;
        var component = (Code.Gameplay.WardroomTerminal.MessageTransferProgress)CreateComponent(index, typeof(Code.Gameplay.WardroomTerminal.MessageTransferProgress));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveMessageTransferProgress()
    {
        RemoveComponent(GameComponentsLookup.MessageTransferProgress);
        return this;
    }

    public bool isMinigameCloseRequest
    {
        get => HasComponent(GameComponentsLookup.MinigameCloseRequest);
        set
        {
            if (value != isMinigameCloseRequest)
                SetFlag(GameComponentsLookup.MinigameCloseRequest, value, minigameCloseRequestComponent);
        }
    }

    /// <summary>
    /// Minigame is a different slot from MinigameEnabled, MinigameInput, MinigameWin and the two
    /// request flags. Each is toggled on its own.
    /// </summary>
    public bool isMinigame
    {
        get => HasComponent(GameComponentsLookup.Minigame);
        set
        {
            if (value != isMinigame)
                SetFlag(GameComponentsLookup.Minigame, value, minigameComponent);
        }
    }

    public bool isMinigameEnabled
    {
        get => HasComponent(GameComponentsLookup.MinigameEnabled);
        set
        {
            if (value != isMinigameEnabled)
                SetFlag(GameComponentsLookup.MinigameEnabled, value, minigameEnabledComponent);
        }
    }

    public bool isMinigameInput
    {
        get => HasComponent(GameComponentsLookup.MinigameInput);
        set
        {
            if (value != isMinigameInput)
                SetFlag(GameComponentsLookup.MinigameInput, value, minigameInputComponent);
        }
    }

    public bool isMinigameWin
    {
        get => HasComponent(GameComponentsLookup.MinigameWin);
        set
        {
            if (value != isMinigameWin)
                SetFlag(GameComponentsLookup.MinigameWin, value, minigameWinComponent);
        }
    }

    /// <summary>
    /// Independent of isMinigameWin. Setting the request does not set the win flag.
    /// </summary>
    public bool isMinigameWinRequest
    {
        get => HasComponent(GameComponentsLookup.MinigameWinRequest);
        set
        {
            if (value != isMinigameWinRequest)
                SetFlag(GameComponentsLookup.MinigameWinRequest, value, minigameWinRequestComponent);
        }
    }

    /// <summary>
    /// A float stored as given. This class neither counts it down nor checks its sign.
    /// </summary>
    public Code.Gameplay.Bots.MovementDelay movementDelay => (Code.Gameplay.Bots.MovementDelay)GetComponent(GameComponentsLookup.MovementDelay);
    public float MovementDelay => movementDelay.Value;
    public bool hasMovementDelay => HasComponent(GameComponentsLookup.MovementDelay);

    public GameEntity AddMovementDelay(float newValue)
    {
        const int index = GameComponentsLookup.MovementDelay;
        var component = (Code.Gameplay.Bots.MovementDelay)CreateComponent(index, typeof(Code.Gameplay.Bots.MovementDelay));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceMovementDelay(float newValue)
    {
        const int index = GameComponentsLookup.MovementDelay;
        var component = (Code.Gameplay.Bots.MovementDelay)CreateComponent(index, typeof(Code.Gameplay.Bots.MovementDelay));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveMovementDelay()
    {
        RemoveComponent(GameComponentsLookup.MovementDelay);
        return this;
    }

    /// <summary>
    /// Guarded like the other flags, so writing true while already moving leaves the existing
    /// component in place.
    /// </summary>
    public bool isMoving
    {
        get => HasComponent(GameComponentsLookup.Moving);
        set
        {
            if (value != isMoving)
                SetFlag(GameComponentsLookup.Moving, value, movingComponent);
        }
    }

    /// <summary>
    /// Flag only. It is unrelated to the NavMeshAgent slot below.
    /// </summary>
    public bool isNavigationTerminal
    {
        get => HasComponent(GameComponentsLookup.NavigationTerminal);
        set
        {
            if (value != isNavigationTerminal)
                SetFlag(GameComponentsLookup.NavigationTerminal, value, navigationTerminalComponent);
        }
    }

    /// <summary>
    /// Holds a UnityEngine.AI.NavMeshAgent reference. Unity objects compare equal to null once
    /// destroyed, so a stored agent can read as null while the component is still present.
    /// </summary>
    public Code.Gameplay.Navigation.NavMeshAgentComponent navMeshAgent => (Code.Gameplay.Navigation.NavMeshAgentComponent)GetComponent(GameComponentsLookup.NavMeshAgent);
    public UnityEngine.AI.NavMeshAgent NavMeshAgent => navMeshAgent.Value;
    public bool hasNavMeshAgent => HasComponent(GameComponentsLookup.NavMeshAgent);

    /// <summary>
    /// The entity keeps only the reference. Moving the agent between entities means adding it to
    /// one and removing or replacing it on the other.
    /// </summary>
    public GameEntity AddNavMeshAgent(UnityEngine.AI.NavMeshAgent newValue)
    {
        const int index = GameComponentsLookup.NavMeshAgent;
        var component = (Code.Gameplay.Navigation.NavMeshAgentComponent)CreateComponent(index, typeof(Code.Gameplay.Navigation.NavMeshAgentComponent));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceNavMeshAgent(UnityEngine.AI.NavMeshAgent newValue)
    {
        const int index = GameComponentsLookup.NavMeshAgent;
        var component = (Code.Gameplay.Navigation.NavMeshAgentComponent)CreateComponent(index, typeof(Code.Gameplay.Navigation.NavMeshAgentComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveNavMeshAgent()
    {
        RemoveComponent(GameComponentsLookup.NavMeshAgent);
        return this;
    }

    public bool isOnline
    {
        get => HasComponent(GameComponentsLookup.Online);
        set
        {
            if (value != isOnline)
                SetFlag(GameComponentsLookup.Online, value, onlineComponent);
        }
    }

    /// <summary>
    /// A flag like the rest. Read it through isProcessed; there is no separate has member.
    /// </summary>
    public bool isProcessed
    {
        get => HasComponent(GameComponentsLookup.Processed);
        set
        {
            if (value != isProcessed)
                SetFlag(GameComponentsLookup.Processed, value, processedComponent);
        }
    }

    /// <summary>
    /// The component type is QuestId from the Minigame namespace, but its value is a Quest from
    /// Quests.Services. The QuestId property returns that Quest, not a number.
    /// </summary>
    public Code.Gameplay.Minigame.QuestId questId => (Code.Gameplay.Minigame.QuestId)GetComponent(GameComponentsLookup.QuestId);
    public Code.Gameplay.Quests.Services.Quest QuestId => questId.Value;
    public bool hasQuestId => HasComponent(GameComponentsLookup.QuestId);

    public GameEntity AddQuestId(Code.Gameplay.Quests.Services.Quest newValue)
    {
        const int index = GameComponentsLookup.QuestId;
        var component = (Code.Gameplay.Minigame.QuestId)CreateComponent(index, typeof(Code.Gameplay.Minigame.QuestId));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceQuestId(Code.Gameplay.Quests.Services.Quest newValue)
    {
        const int index = GameComponentsLookup.QuestId;
        var component = (Code.Gameplay.Minigame.QuestId)CreateComponent(index, typeof(Code.Gameplay.Minigame.QuestId));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveQuestId()
    {
        RemoveComponent(GameComponentsLookup.QuestId);
        return this;
    }

    /// <summary>
    /// A flag slot. It is separate from the RandomEventDelay and RandomEventTimer value slots
    /// below.
    /// </summary>
    public bool isRandomEvent
    {
        get => HasComponent(GameComponentsLookup.RandomEvent);
        set
        {
            if (value != isRandomEvent)
                SetFlag(GameComponentsLookup.RandomEvent, value, randomEventComponent);
        }
    }

    /// <summary>
    /// Delay and Timer are separate float slots. Nothing in this class moves one toward the other.
    /// </summary>
    public Code.Gameplay.RandomEvents.RandomEventDelay randomEventDelay => (Code.Gameplay.RandomEvents.RandomEventDelay)GetComponent(GameComponentsLookup.RandomEventDelay);
    public float RandomEventDelay => randomEventDelay.Value;
    public bool hasRandomEventDelay => HasComponent(GameComponentsLookup.RandomEventDelay);

    public GameEntity AddRandomEventDelay(float newValue)
    {
        const int index = GameComponentsLookup.RandomEventDelay;
        var component = (Code.Gameplay.RandomEvents.RandomEventDelay)CreateComponent(index, typeof(Code.Gameplay.RandomEvents.RandomEventDelay));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceRandomEventDelay(float newValue)
    {
        const int index = GameComponentsLookup.RandomEventDelay;
        var component = (Code.Gameplay.RandomEvents.RandomEventDelay)CreateComponent(index, typeof(Code.Gameplay.RandomEvents.RandomEventDelay));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveRandomEventDelay()
    {
        RemoveComponent(GameComponentsLookup.RandomEventDelay);
        return this;
    }

    public Code.Gameplay.RandomEvents.RandomEventTimer randomEventTimer => (Code.Gameplay.RandomEvents.RandomEventTimer)GetComponent(GameComponentsLookup.RandomEventTimer);
    public float RandomEventTimer => randomEventTimer.Value;
    public bool hasRandomEventTimer => HasComponent(GameComponentsLookup.RandomEventTimer);

    /// <summary>
    /// Adding fails if a timer is already attached. Per-frame updates of the value should use
    /// ReplaceRandomEventTimer.
    /// </summary>
    public GameEntity AddRandomEventTimer(float newValue)
    {
        const int index = GameComponentsLookup.RandomEventTimer;
        var component = (Code.Gameplay.RandomEvents.RandomEventTimer)CreateComponent(index, typeof(Code.Gameplay.RandomEvents.RandomEventTimer));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceRandomEventTimer(float newValue)
    {
        const int index = GameComponentsLookup.RandomEventTimer;
        var component = (Code.Gameplay.RandomEvents.RandomEventTimer)CreateComponent(index, typeof(Code.Gameplay.RandomEvents.RandomEventTimer));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveRandomEventTimer()
    {
        RemoveComponent(GameComponentsLookup.RandomEventTimer);
        return this;
    }

    /// <summary>
    /// Reference to a ReactorAnimator. Read it only after hasReactorAnimator is true.
    /// </summary>
    public Code.Gameplay.Reactor.ReactorAnimatorComponent reactorAnimator => (Code.Gameplay.Reactor.ReactorAnimatorComponent)GetComponent(GameComponentsLookup.ReactorAnimator);
    public Code.Gameplay.Reactor.Behaviours.ReactorAnimator ReactorAnimator => reactorAnimator.Value;
    public bool hasReactorAnimator => HasComponent(GameComponentsLookup.ReactorAnimator);

    public GameEntity AddReactorAnimator(Code.Gameplay.Reactor.Behaviours.ReactorAnimator newValue)
    {
        const int index = GameComponentsLookup.ReactorAnimator;
        var component = (Code.Gameplay.Reactor.ReactorAnimatorComponent)CreateComponent(index, typeof(Code.Gameplay.Reactor.ReactorAnimatorComponent));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceReactorAnimator(Code.Gameplay.Reactor.Behaviours.ReactorAnimator newValue)
    {
        const int index = GameComponentsLookup.ReactorAnimator;
        var component = (Code.Gameplay.Reactor.ReactorAnimatorComponent)CreateComponent(index, typeof(Code.Gameplay.Reactor.ReactorAnimatorComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveReactorAnimator()
    {
        RemoveComponent(GameComponentsLookup.ReactorAnimator);
        return this;
    }

    /// <summary>
    /// Toggles the Reactor flag with its shared instance. Unrelated to the ReactorAnimator slot
    /// above.
    /// </summary>
    public bool isReactor
    {
        get => HasComponent(GameComponentsLookup.Reactor);
        set
        {
            if (value != isReactor)
                SetFlag(GameComponentsLookup.Reactor, value, reactorComponent);
        }
    }

    public bool isRequest
    {
        get => HasComponent(GameComponentsLookup.Request);
        set
        {
            if (value != isRequest)
                SetFlag(GameComponentsLookup.Request, value, requestComponent);
        }
    }

    /// <summary>
    /// Independent of isRequest. Each flag has its own slot and its own shared instance.
    /// </summary>
    public bool isRestartRequest
    {
        get => HasComponent(GameComponentsLookup.RestartRequest);
        set
        {
            if (value != isRestartRequest)
                SetFlag(GameComponentsLookup.RestartRequest, value, restartRequestComponent);
        }
    }

    /// <summary>
    /// Plain flag with the usual guard. Setting it on many entities adds one component to each.
    /// </summary>
    public bool isSelected
    {
        get => HasComponent(GameComponentsLookup.Selected);
        set
        {
            if (value != isSelected)
                SetFlag(GameComponentsLookup.Selected, value, selectedComponent);
        }
    }

    /// <summary>
    /// The class only stores this float. Counting down and destroying the entity are not done here.
    /// </summary>
    public Code.Shared.Common.SelfDestructTimer selfDestructTimer => (Code.Shared.Common.SelfDestructTimer)GetComponent(GameComponentsLookup.SelfDestructTimer);
    public float SelfDestructTimer => selfDestructTimer.Value;
    public bool hasSelfDestructTimer => HasComponent(GameComponentsLookup.SelfDestructTimer);

    public GameEntity AddSelfDestructTimer(float newValue)
    {
        const int index = GameComponentsLookup.SelfDestructTimer;
        var component = (Code.Shared.Common.SelfDestructTimer)CreateComponent(index, typeof(Code.Shared.Common.SelfDestructTimer));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceSelfDestructTimer(float newValue)
    {
        const int index = GameComponentsLookup.SelfDestructTimer;
        var component = (Code.Shared.Common.SelfDestructTimer)CreateComponent(index, typeof(Code.Shared.Common.SelfDestructTimer));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveSelfDestructTimer()
    {
        RemoveComponent(GameComponentsLookup.SelfDestructTimer);
        return this;
    }

    /// <summary>
    /// Speed as a float, stored as given. Zero or negative values are accepted.
    /// </summary>
    public Code.Gameplay.Movement.Speed speed => (Code.Gameplay.Movement.Speed)GetComponent(GameComponentsLookup.Speed);
    public float Speed => speed.Value;
    public bool hasSpeed => HasComponent(GameComponentsLookup.Speed);

    public GameEntity AddSpeed(float newValue)
    {
        const int index = GameComponentsLookup.Speed;
        var component = (Code.Gameplay.Movement.Speed)CreateComponent(index, typeof(Code.Gameplay.Movement.Speed));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceSpeed(float newValue)
    {
        const int index = GameComponentsLookup.Speed;
        var component = (Code.Gameplay.Movement.Speed)CreateComponent(index, typeof(Code.Gameplay.Movement.Speed));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveSpeed()
    {
        RemoveComponent(GameComponentsLookup.Speed);
        return this;
    }

    /// <summary>
    /// The Step flags are independent slots. Setting isStep2 does not clear isStep1, so any mix of
    /// them can be present at once.
    /// </summary>
    public bool isStep1
    {
        get => HasComponent(GameComponentsLookup.Step1);
        set
        {
            if (value != isStep1)
                SetFlag(GameComponentsLookup.Step1, value, step1Component);
        }
    }

    public bool isStep1Interaction
    {
        get => HasComponent(GameComponentsLookup.Step1Interaction);
        set
        {
            if (value != isStep1Interaction)
                SetFlag(GameComponentsLookup.Step1Interaction, value, step1InteractionComponent);
        }
    }

    public bool isStep1WindowClosed
    {
        get => HasComponent(GameComponentsLookup.Step1WindowClosed);
        set
        {
            if (value != isStep1WindowClosed)
                SetFlag(GameComponentsLookup.Step1WindowClosed, value, step1WindowClosedComponent);
        }
    }

    public bool isStep2
    {
        get => HasComponent(GameComponentsLookup.Step2);
        set
        {
            if (value != isStep2)
                SetFlag(GameComponentsLookup.Step2, value, step2Component);
        }
    }

    public bool isStep2Interaction
    {
        get => HasComponent(GameComponentsLookup.Step2Interaction);
        set
        {
            if (value != isStep2Interaction)
                SetFlag(GameComponentsLookup.Step2Interaction, value, step2InteractionComponent);
        }
    }

    public bool isStep3
    {
        get => HasComponent(GameComponentsLookup.Step3);
        set
        {
            if (value != isStep3)
                SetFlag(GameComponentsLookup.Step3, value, step3Component);
        }
    }

    public bool isStep4
    {
        get => HasComponent(GameComponentsLookup.Step4);
        set
        {
            if (value != isStep4)
                SetFlag(GameComponentsLookup.Step4, value, step4Component);
        }
    }

    public bool isStep5
    {
        get => HasComponent(GameComponentsLookup.Step5);
        set
        {
            if (value != isStep5)
                SetFlag(GameComponentsLookup.Step5, value, step5Component);
        }
    }

    public bool isStep6
    {
        get => HasComponent(GameComponentsLookup.Step6);
        set
        {
            if (value != isStep6)
                SetFlag(GameComponentsLookup.Step6, value, step6Component);
        }
    }

    /// <summary>
    /// A flag separate from the TargetPosition vector below. Setting it neither requires nor
    /// creates a position.
    /// </summary>
    public bool isTargetMoving
    {
        get => HasComponent(GameComponentsLookup.TargetMoving);
        set
        {
            if (value != isTargetMoving)
                SetFlag(GameComponentsLookup.TargetMoving, value, targetMovingComponent);
        }
    }

    /// <summary>
    /// Vector2 target in its own slot. Check hasTargetPosition before reading TargetPosition.
    /// </summary>
    public Code.Gameplay.Bots.TargetPosition targetPosition => (Code.Gameplay.Bots.TargetPosition)GetComponent(GameComponentsLookup.TargetPosition);
    public Vector2 TargetPosition => targetPosition.Value;
    public bool hasTargetPosition => HasComponent(GameComponentsLookup.TargetPosition);

    public GameEntity AddTargetPosition(Vector2 newValue)
    {
        const int index = GameComponentsLookup.TargetPosition;
        var component = (Code.Gameplay.Bots.TargetPosition)CreateComponent(index, typeof(Code.Gameplay.Bots.TargetPosition));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceTargetPosition(Vector2 newValue)
    {
        const int index = GameComponentsLookup.TargetPosition;
        var component = (Code.Gameplay.Bots.TargetPosition)CreateComponent(index, typeof(Code.Gameplay.Bots.TargetPosition));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveTargetPosition()
    {
        RemoveComponent(GameComponentsLookup.TargetPosition);
        return this;
    }

    /// <summary>
    /// The lower-case transform returns the component wrapper, while Transform returns the
    /// UnityEngine.Transform. Unity's destroyed-object null rule applies to it as it does to
    /// NavMeshAgent.
    /// </summary>
    public Code.Gameplay.Movement.TransformComponent transform => (Code.Gameplay.Movement.TransformComponent)GetComponent(GameComponentsLookup.Transform);
    public UnityEngine.Transform Transform => transform.Value;
    public bool hasTransform => HasComponent(GameComponentsLookup.Transform);

    /// <summary>
    /// Stores the reference only. The entity does not follow or own the Transform's GameObject
    /// through this call.
    /// </summary>
    public GameEntity AddTransform(UnityEngine.Transform newValue)
    {
        const int index = GameComponentsLookup.Transform;
        var component = (Code.Gameplay.Movement.TransformComponent)CreateComponent(index, typeof(Code.Gameplay.Movement.TransformComponent));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceTransform(UnityEngine.Transform newValue)
    {
        const int index = GameComponentsLookup.Transform;
        var component = (Code.Gameplay.Movement.TransformComponent)CreateComponent(index, typeof(Code.Gameplay.Movement.TransformComponent));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveTransform()
    {
        RemoveComponent(GameComponentsLookup.Transform);
        return this;
    }

    /// <summary>
    /// Flag with its own shared instance. It is separate from isTutorialEndRequest and from the
    /// Step flags.
    /// </summary>
    public bool isTutorial
    {
        get => HasComponent(GameComponentsLookup.Tutorial);
        set
        {
            if (value != isTutorial)
                SetFlag(GameComponentsLookup.Tutorial, value, tutorialComponent);
        }
    }

    public bool isTutorialEndRequest
    {
        get => HasComponent(GameComponentsLookup.TutorialEndRequest);
        set
        {
            if (value != isTutorialEndRequest)
                SetFlag(GameComponentsLookup.TutorialEndRequest, value, tutorialEndRequestComponent);
        }
    }

    /// <summary>
    /// Holds the view through the IEntityView interface, while ViewPrefab below holds a concrete
    /// EntityView. The two slots are filled separately.
    /// </summary>
    public Code.Shared.Common.View view => (Code.Shared.Common.View)GetComponent(GameComponentsLookup.View);
    public Code.Shared.Infrastructure.View.IEntityView View => view.Value;
    public bool hasView => HasComponent(GameComponentsLookup.View);

    public GameEntity AddView(Code.Shared.Infrastructure.View.IEntityView newValue)
    {
        const int index = GameComponentsLookup.View;
        var component = (Code.Shared.Common.View)CreateComponent(index, typeof(Code.Shared.Common.View));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceView(Code.Shared.Infrastructure.View.IEntityView newValue)
    {
        const int index = GameComponentsLookup.View;
        var component = (Code.Shared.Common.View)CreateComponent(index, typeof(Code.Shared.Common.View));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveView()
    {
        RemoveComponent(GameComponentsLookup.View);
        return this;
    }

    /// <summary>
    /// A string value stored as given. Null or empty strings are accepted, and nothing here checks
    /// them.
    /// </summary>
    public Code.Shared.Common.ViewPath viewPath => (Code.Shared.Common.ViewPath)GetComponent(GameComponentsLookup.ViewPath);
    public string ViewPath => viewPath.Value;
    public bool hasViewPath => HasComponent(GameComponentsLookup.ViewPath);

    public GameEntity AddViewPath(string newValue)
    {
        const int index = GameComponentsLookup.ViewPath;
        var component = (Code.Shared.Common.ViewPath)CreateComponent(index, typeof(Code.Shared.Common.ViewPath));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceViewPath(string newValue)
    {
        const int index = GameComponentsLookup.ViewPath;
        var component = (Code.Shared.Common.ViewPath)CreateComponent(index, typeof(Code.Shared.Common.ViewPath));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveViewPath()
    {
        RemoveComponent(GameComponentsLookup.ViewPath);
        return this;
    }

    /// <summary>
    /// A concrete EntityView reference in its own slot. Setting it does not fill the View slot
    /// above.
    /// </summary>
    public Code.Shared.Common.ViewPrefab viewPrefab => (Code.Shared.Common.ViewPrefab)GetComponent(GameComponentsLookup.ViewPrefab);
    public Code.Shared.Infrastructure.View.EntityView ViewPrefab => viewPrefab.Value;
    public bool hasViewPrefab => HasComponent(GameComponentsLookup.ViewPrefab);

    public GameEntity AddViewPrefab(Code.Shared.Infrastructure.View.EntityView newValue)
    {
        const int index = GameComponentsLookup.ViewPrefab;
        var component = (Code.Shared.Common.ViewPrefab)CreateComponent(index, typeof(Code.Shared.Common.ViewPrefab));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceViewPrefab(Code.Shared.Infrastructure.View.EntityView newValue)
    {
        const int index = GameComponentsLookup.ViewPrefab;
        var component = (Code.Shared.Common.ViewPrefab)CreateComponent(index, typeof(Code.Shared.Common.ViewPrefab));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    public GameEntity RemoveViewPrefab()
    {
        RemoveComponent(GameComponentsLookup.ViewPrefab);
        return this;
    }

    /// <summary>
    /// WardroomTerminal is one of the four type names EntityName prefers when labelling an entity.
    /// </summary>
    public bool isWardroomTerminal
    {
        get => HasComponent(GameComponentsLookup.WardroomTerminal);
        set
        {
            if (value != isWardroomTerminal)
                SetFlag(GameComponentsLookup.WardroomTerminal, value, wardroomTerminalComponent);
        }
    }

    /// <summary>
    /// Also one of EntityName's four preferred names. If several of those kinds are present, the
    /// order of the components array picks the label.
    /// </summary>
    public bool isWillTerminal
    {
        get => HasComponent(GameComponentsLookup.WillTerminal);
        set
        {
            if (value != isWillTerminal)
                SetFlag(GameComponentsLookup.WillTerminal, value, willTerminalComponent);
        }
    }

    /// <summary>
    /// Flag like the others. Writing false on an entity without it does nothing because of the
    /// guard.
    /// </summary>
    public bool isWinGame
    {
        get => HasComponent(GameComponentsLookup.WinGame);
        set
        {
            if (value != isWinGame)
                SetFlag(GameComponentsLookup.WinGame, value, winGameComponent);
        }
    }

    /// <summary>
    /// Stored as a Vector2. A Vector3 passed in is converted by Unity's implicit conversion, which
    /// drops z.
    /// </summary>
    public Code.Gameplay.Movement.WorldPosition worldPosition => (Code.Gameplay.Movement.WorldPosition)GetComponent(GameComponentsLookup.WorldPosition);
    public Vector2 WorldPosition => worldPosition.Value;
    public bool hasWorldPosition => HasComponent(GameComponentsLookup.WorldPosition);

    /// <summary>
    /// Fails if WorldPosition is already present. Frequent updates should use ReplaceWorldPosition.
    /// </summary>
    public GameEntity AddWorldPosition(Vector2 newValue)
    {
        const int index = GameComponentsLookup.WorldPosition;
        var component = (Code.Gameplay.Movement.WorldPosition)CreateComponent(index, typeof(Code.Gameplay.Movement.WorldPosition));
        component.Value = newValue;
        AddComponent(index, component);
        return this;
    }

    public GameEntity ReplaceWorldPosition(Vector2 newValue)
    {
        const int index = GameComponentsLookup.WorldPosition;
        var component = (Code.Gameplay.Movement.WorldPosition)CreateComponent(index, typeof(Code.Gameplay.Movement.WorldPosition));
        component.Value = newValue;
        ReplaceComponent(index, component);
        return this;
    }

    /// <summary>
    /// Throws in Entitas if WorldPosition is absent. The old value stays on the pooled instance
    /// until it is reused.
    /// </summary>
    public GameEntity RemoveWorldPosition()
    {
        RemoveComponent(GameComponentsLookup.WorldPosition);
        return this;
    }
}

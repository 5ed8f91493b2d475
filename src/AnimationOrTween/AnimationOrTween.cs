namespace AnimationOrTween
{
    /// <summary>
    /// Direction that the tweener is currently playing in.
    /// </summary>

    public enum Direction
    {
        /// <summary>
        /// Reverse and Forward are negatives of each other and Toggle is zero; DisableCondition
        /// reuses 1 and -1 for forward and reverse.
        /// </summary>
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }

    /// <summary>
    /// What to do with the collider in the disabled state.
    /// </summary>

    public enum DisableCondition
    {
        /// <summary>
        /// Do not disable the target game object.
        /// </summary>

        DoNotDisable = 0,

        /// <summary>
        /// Disable the game object if tweening forwards.
        /// </summary>

        DisableAfterForward = 1,

        /// <summary>
        /// Disable the game object if tweening reverse.
        /// </summary>

        DisableAfterReverse = -1,
    }

    /// <summary>
    /// What to do with a tweener when it's enabled.
    /// </summary>

    public enum EnableCondition
    {
        /// <summary>
        /// Do nothing -- respect the state before enabling.
        /// </summary>

        DoNothing = 0,

        /// <summary>
        /// Enable and play forward, even if disabled before (doesn't play if already playing).
        /// </summary>

        EnableThenPlay = 1,

        /// <summary>
        /// The opposite of Disable After Forward: when the game object is enabled, it starts playing if it's already in the "disabled" forward position.
        /// </summary>

        IgnoreDisabledState = 2,
    }

    /// <summary>
    /// Type of the animation activation trigger.
    /// </summary>

    public enum Trigger
    {
        /// <summary>
        /// Values count up from 0 in this order; Unity stores enum fields as integers, so inserting
        /// a member shifts every later one.
        /// </summary>
        OnClick,
        OnHover,
        OnPress,
        OnHoverTrue,
        OnHoverFalse,
        OnPressTrue,
        OnPressFalse,
        OnActivate,
        OnActivateTrue,
        OnActivateFalse,
        OnDoubleClick,
        OnSelect,
        OnSelectTrue,
        OnSelectFalse,
    }
}

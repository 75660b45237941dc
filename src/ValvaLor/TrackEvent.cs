namespace ValvaLor
{
    /// <summary>
    /// Sequencer track events. No value implied by the code; None, the default of a track, is 0
    /// and the others follow in the order of first use.
    /// </summary>
    public enum TrackEvent
    {
        None,
        ShowDialog,
        VisibleSelf,
        InvisibleSelf,
        VisibleCNpc,
        InvisibleCNpc,
        VisibleNpcDummy,
        InvisibleNpcDummy,
        VisibleNpcEnemy,
        InvisibleNpcEnemy,
        ShowMainUI,
        HideMainUI,
        SetNameboard,
        SetWing,
        SetFaBao,
        VisibleEffectLayer,
        InvisibleEffectLayer,
        EnableHUDText,
        DisableHUDText,
        Show
    }
}

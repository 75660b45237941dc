/// <summary>
/// RewardToggle sets the seven-day panel to 1 and the level-up panel to 3
/// (RewardChildPanel.SetType).
/// </summary>
public enum rewardType
{
    sevenDay = 1,
    levelUp = 3
}

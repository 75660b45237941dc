using SHJXCORE;

/// <summary>
/// The client's game-statistics reports (money changes, quest steps) to the data-reporting SDK.
/// That SDK is not part of this build, so the reports go nowhere.
/// </summary>
public class GS : Singleton<GS>
{
    public void OnMoneyChange(int delta, string text, int level)
    {
    }

    public void OnGameQuest(string text)
    {
    }
}

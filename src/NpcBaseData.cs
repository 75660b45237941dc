/// <summary>
/// Holds an id, a name and a model string. SceneNpcData.InitDataIfNotExistNpcId copies id and
/// npcName from the first entry of a list of these.
/// </summary>
public class NpcBaseData
{
    private int _id;
    public int id
    {
        get { return this._id; }
        set { this._id = value; }
    }
    private string _npcName;
    public string npcName
    {
        get { return this._npcName; }
        set { this._npcName = value; }
    }
    private string _charModel;
    public string charModel
    {
        get { return this._charModel; }
        set { this._charModel = value; }
    }
}

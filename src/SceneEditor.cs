/*
 * Draws one on-screen button. When it is pressed, the component writes the loaded level index, the
 * terrain size and the positions of the direct children under the friend and enemy NPC roots to
 * npc.json. The scene part and the NPC part are serialized separately and joined with a comma, so
 * the file holds a JSON object followed by a JSON array rather than a single JSON document.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
public class SceneEditor : MonoBehaviour
{
    private struct NpcData
    {
        public Vector3 _pos;
        public int _npcId;
        public int _side;
        public int _character;
    }
    /// <summary>
    /// Holds the values gathered in SaveSceneInfo before they are copied into a JObject.
    /// </summary>
    private struct SceneHead
    {
        public int _sceneId;
        public int _width;//单位：米
        public int _height;
    }

    /// <summary>
    /// A leading slash makes GameObject.Find search from the hierarchy root, so these paths resolve
    /// only to a top-level _6_NPC object and its named children.
    /// </summary>
    private const string npcPath = "/_6_NPC";
    private const string frindNpcPath = npcPath + "/NPC_Friend";
    private const string enemyNpcPath = npcPath + "/NPC_Enemy";
	// Use this for initialization
	void Start()
    {
        
	}

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnGUI()
    {
        // The button label comes from dictionary entry 3039. The terrain and both NPC roots must
        // exist when the button is pressed, because the lookups are dereferenced without null
        // checks.
        if (GUI.Button(new Rect(Screen.width/2 - 50, 10, 100, 40), Config.GetDictionary(3039)._CN))
        {
            string worldJson = SaveSceneInfo() + ", " + SaveNpcInfo();
            Save("npc.json", worldJson);
        }
    }

    private void Save(string filePath, string strInfo)
    {
        // A relative path resolves against the process working directory; any existing file is
        // deleted first so the new text replaces it entirely.
        System.IO.FileInfo t = new System.IO.FileInfo(filePath);
        if (t.Exists)
        {
            t.Delete();
        }
        System.IO.StreamWriter sw = t.CreateText();
        sw.WriteLine(strInfo);
        sw.Close();
        sw.Dispose();
    }

    private string SaveSceneInfo()
    {
        Debug.Log("------------SaveSceneInfo---------------");
        SceneHead head;
        // Application.loadedLevel is the build index of the loaded level.
        head._sceneId = Application.loadedLevel;
        Terrain t = GameObject.Find(GameDefines.Terrain + "/Terrain").GetComponent(typeof(Terrain)) as Terrain;
        // Convert.ToInt32 rounds the terrain size to whole meters, with halves going to even; for
        // example, 512.5 becomes 512.
        head._width = System.Convert.ToInt32(t.terrainData.size.x);
        head._height = System.Convert.ToInt32(t.terrainData.size.z);

        JObject worldInfo = new JObject();
        worldInfo["SceneID"] = head._sceneId;
        worldInfo["Width"] = head._width;
        worldInfo["Height"] = head._height;
        string strWorldJson = JsonConvert.SerializeObject(worldInfo);
        Debug.Log(strWorldJson);
        return strWorldJson;
    }

    private string SaveNpcInfo()
    {
        Debug.Log("------------SaveNpcInfo---------------");
        // Friend entries come first and enemy entries after them, all in one array, each with ID
        // set to 1 and its world position. Only direct children are read, and the side is not
        // recorded.
        JArray npcInfo = new JArray();
        GameObject friendRoot = GameObject.Find(frindNpcPath);
        for (int i = 0; i < friendRoot.transform.childCount; ++i)
        {
            Transform tran = friendRoot.transform.GetChild(i);
            JObject npcData = new JObject();
            npcData["ID"] = 1;
            JObject npcPos = new JObject();
            npcPos["x"] = tran.position.x;
            npcPos["y"] = tran.position.y;
            npcPos["z"] = tran.position.z;
            npcData["Pos"] = npcPos;
            npcInfo.Add(npcData);
        }

        GameObject enemyRoot = GameObject.Find(enemyNpcPath);
        for (int i = 0; i < enemyRoot.transform.childCount; ++i)
        {
            Transform tran = enemyRoot.transform.GetChild(i);
            JObject npcData = new JObject();
            npcData["ID"] = 1;
            JObject npcPos = new JObject();
            npcPos["x"] = tran.position.x;
            npcPos["y"] = tran.position.y;
            npcPos["z"] = tran.position.z;
            npcData["Pos"] = npcPos;
            npcInfo.Add(npcData);
        }

        string strNpcJson = JsonConvert.SerializeObject(npcInfo);
        Debug.Log(strNpcJson);
        return strNpcJson;
    }
}

// The scenes of the player's build, as the Unity player holds them: build indices 0-2 (LaunchScene,
// GJ_Scene_login, LoadingScene; GameManager.OnLevelWasLoaded counts only a level above 2 as a game
// scene) and the objects each places. Scripts are named as a scene file names them. The game scenes
// are loaded by name from their bundles; their art is missing, so they hold only their ground. The
// prefabs registered here are those that carry scripts beyond what their name tells (the camera rig, the
// world map's town icons, a transfer point's trigger, MainPanel's clock) or children that code counts (the name board).
using System.Reflection;
using UnityEngine;

namespace Host
{
    public static class Scenes
    {
        public const string Launch = "LaunchScene";
        public const string Login = "GJ_Scene_login";
        public const string Loading = "LoadingScene";

        /// <summary>Registers the three scenes; the game's scripts are looked up by name in its assembly.</summary>
        public static void Register()
        {
            Assembly.Load("Game");
            EngineHost.AddScene(0, Launch, BuildLaunch);
            EngineHost.AddScene(1, Login, BuildLogin);
            EngineHost.AddScene(2, Loading, BuildLoading);
            EngineHost.AddOtherScenes(BuildGameScene);
            EngineHost.AddPrefab("Scene/CameraRoot", FillCameraRoot);
            EngineHost.AddPrefab("Scene/CameraRoot_City", FillCameraRoot);
            EngineHost.AddPrefab("UI/Main/NameBoard/NameBoardPanel", FillNameBoard);
            EngineHost.AddPrefab("UI/Main/Map/WorldMapPanel", FillWorldMap);
            EngineHost.AddPrefab("TransformPointPrefab/TransformPoint", FillTransferPoint);
            EngineHost.AddPrefab("UI/Main/MainPanel", main => Child(main, "AnchorTop/MiscModule/TimeLabel", "UILabel", "CheckCurrentTime"));
        }

        // A transfer point takes the hero who walks into it (SceneTrigger): a trigger around it.
        static void FillTransferPoint(GameObject point)
        {
            point.AddComponent("SceneTrigger");
            BoxCollider trigger = point.AddComponent<BoxCollider>();
            trigger.isTrigger = true;
            trigger.size = new Vector3(2f, 2f, 2f);
            trigger.center = Vector3.up;
        }

        // The world map's towns: an icon named after each scene the map shows (SceneBase ifMap).
        static void FillWorldMap(GameObject panel)
        {
            foreach (SceneBase scene in SceneBase.m_dicValues.Values)
                if (scene.ifMap > 0)
                    Child(panel, "6_World/Texture/" + scene.id, "WorldTransferIcon");
        }

        // The name board's three icons for the better items to collect, which NameBoard counts.
        static void FillNameBoard(GameObject board)
        {
            for (int i = 0; i < 3; i++)
                board.transform.Find("ForFollowTarget/CollectBetterIcon/" + i + "_CollectBetterChildIcon");
        }

        // A game scene's ground: its terrain takes touches and rays on the Terrain layer.
        static void BuildGameScene(string name)
        {
            GameObject terrain = Place("Terrain");
            terrain.layer = LayerMask.NameToLayer("Terrain");
            terrain.AddComponent<TerrainCollider>();
        }

        // The camera rig MainScene places in a game scene: the main camera, whose script follows the
        // hero and turns touches into moves (MainCameraCtrl), and the joystick under it.
        static void FillCameraRoot(GameObject root)
        {
            GameObject camera = root.transform.Find("Main Camera").gameObject;
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>();
            camera.AddComponent("MainCameraCtrl");
            camera.transform.Find("MoveStick");
        }

        static void BuildLaunch()
        {
            Place("main", "main");
            Place("LaunchMng", "LaunchMng");
            Place("QuickEventHandle", "quicksdk.QuickEventHandle");
            Place("pelvotroSdk", "pelvotroSdk");
            Place("hySdk", "hySdk");
            Place("DataSdk", "DataSdk");
            // The launch tips line before LaunchPanel exists: a UGUI Text.
            Place("msg_init", "UnityEngine.UI.Text", "msg_init");
        }

        static void BuildLogin()
        {
            // The role model stage CreateRolePanel shows.
            Place("ProfessionsPresentation", "ProfessionsPresentation");
            // The background ProfessionsPresentation scales to the screen.
            Place("BG");
        }

        static void BuildLoading()
        {
            Place("LoadingScene", "LoadingScene");
            GameObject root = Place("_UI Root");
            GameObject panel = Place("LoadingPanel");
            panel.transform.parent = root.transform;
            // The widgets LoadingPanel looks up, in place before its script wakes.
            Child(panel, "Root/Background", "UITexture");
            Child(panel, "ProgressBar", "UIProgressBar");
            Child(panel, "PercentPanel/PercentLabel", "UILabel");
            Child(panel, "Tips", "UILabel");
            panel.AddComponent("LoadingPanel");
        }

        static GameObject Child(GameObject parent, string path, params string[] scripts)
        {
            Transform at = parent.transform;
            foreach (string name in path.Split('/'))
            {
                Transform next = at.Find(name);
                if (next == null)
                {
                    next = new GameObject(name).transform;
                    next.parent = at;
                }
                at = next;
            }
            foreach (string script in scripts)
                at.gameObject.AddComponent(script);
            return at.gameObject;
        }

        static GameObject Place(string name, params string[] scripts)
        {
            GameObject go = new GameObject(name);
            foreach (string script in scripts)
                go.AddComponent(script);
            return go;
        }
    }
}

/*
 * Puts a mission icon above an NPC. Start instantiates the MissionState prefab under the NPC's
 * zhuangtaitiaoguadian bone and loads the icon textures, and the setters then swap the icon's
 * texture and scale. setHeadTaskState picks an icon by mission classify and state, hides it by
 * scaling it to zero, and records in hasTaskIcon whether one is shown. setTeamState shows the team
 * icon instead. Both setters use HeadFlag, so Start must have run first.
 */
using UnityEngine;
/// <summary>
/// 任务NPC头顶图标
/// </summary>
public class NpcHeadFlag : MonoBehaviour
{
    private GameObject HeadFlag;
    /// <summary>
    /// True after any setHeadTaskState call except state 4 with classify 1 or 2; setTeamState
    /// leaves it unchanged.
    /// </summary>
    public bool hasTaskIcon=false;

    private Texture yellow01Tex = new Texture();
    private Texture yellow02Tex = new Texture();
    private Texture Grey01Tex = new Texture();
    private Texture Grey02Tex = new Texture();
    private Texture green01Tex = new Texture();
    private Texture green02Tex = new Texture();
    private Texture teamTex = new Texture();

    // Use this for initialization
    void Start()
    {
        HeadFlag = (GameObject)Instantiate(Resources.Load("UI/Main/Mission/MissionState"));
        HeadFlag.transform.parent = Utility.FindBone(transform, "zhuangtaitiaoguadian");
        // Placed 0.8 units above the bone in the bone's local space.
        HeadFlag.transform.localPosition = new Vector3(0f, 0.8f, 0f);

        yellow01Tex = (Texture)Resources.Load("UI/Main/Mission/yellow01");
        yellow02Tex = (Texture)Resources.Load("UI/Main/Mission/yellow02");
        Grey01Tex = (Texture)Resources.Load("UI/Main/Mission/Grey01");
        Grey02Tex = (Texture)Resources.Load("UI/Main/Mission/Grey02");
        green01Tex = (Texture)Resources.Load("UI/Main/Mission/green01");
        green02Tex = (Texture)Resources.Load("UI/Main/Mission/green02");
        teamTex = (Texture)Resources.Load("UI/Main/Mission/team01");
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 设定队伍头顶标志
    /// </summary>
    public void setTeamState()
    {
        HeadFlag.renderer.material.mainTexture = teamTex;
        // The z scale is kept at 0.01 here and in every visible case below, flattening the icon.
        HeadFlag.transform.localScale = new Vector3(1f, 1f, 0.01f);
    }

    /// <summary>
    /// 设定任务头顶标志
    /// classify:1主线，2支线
    /// state:1有任务可接，2任务进行中，3任务可交，4无任务
    /// </summary>
    public void setHeadTaskState(int classify, int state)
    {
        // Set before the switch, so an unknown classify or state leaves it true while the icon
        // itself stays unchanged.
        hasTaskIcon = true;
        switch (classify)
        {
            case 1://主线
                switch (state)
                {
                    case 1://有任务可接
                        HeadFlag.renderer.material.mainTexture = yellow01Tex;
                        // Icons for an acceptable mission use half width (0.5), while in-progress
                        // and ready-to-submit icons use full width 1.
                        HeadFlag.transform.localScale = new Vector3(0.5f, 1f, 0.01f);
                        break;
                    case 2://任务进行中
                        // In-progress uses the same Grey02 texture for both classify values.
                        HeadFlag.renderer.material.mainTexture = Grey02Tex;
                        HeadFlag.transform.localScale = new Vector3(1f, 1f, 0.01f);
                        break;
                    case 3://任务可交
                        HeadFlag.renderer.material.mainTexture = yellow02Tex;
                        HeadFlag.transform.localScale = new Vector3(1f, 1f, 0.01f);
                        break;
                    case 4://无任务
                        // State 4 hides the icon with zero scale but keeps the old texture; a
                        // later visible state restores the scale and sets a new texture.
                        HeadFlag.transform.localScale = new Vector3(0, 0, 0);
                        hasTaskIcon = false;
                        break;
                }
                break;
            case 2://支线
                switch (state)
                {
                    case 1://有任务可接
                        HeadFlag.renderer.material.mainTexture = green01Tex;
                        HeadFlag.transform.localScale = new Vector3(0.5f, 1f, 0.01f);
                        break;
                    case 2://任务进行中
                        HeadFlag.renderer.material.mainTexture = Grey02Tex;
                        HeadFlag.transform.localScale = new Vector3(1f, 1f, 0.01f);
                        break;
                    case 3://任务可交
                        HeadFlag.renderer.material.mainTexture = green02Tex;
                        HeadFlag.transform.localScale = new Vector3(1f, 1f, 0.01f);
                        break;
                    case 4://无任务
                        HeadFlag.transform.localScale = new Vector3(0, 0, 0);
                        hasTaskIcon = false;
                        break;
                }
                break;
            default:
                break;
        }
    }
}

//全局事件类型，主要用于跨模块的通信
public class GlobalEventType
{
    //进入场景成功
    public static readonly string EnterSceneOK = "EnterSceneOK";
}

using UnityEngine;


// 提供给美术所有动画事件

public class AnimEventInvalid : MonoBehaviour
{
    // 动作播放事件（从头开始播放）
    void AnimStart()
    {
    }

	/// <summary>
	/// These empty receivers let animation events fire on this object without Unity reporting a
	/// missing handler.
	/// </summary>
	void StartTrail()
	{
	}
	
	void EndTrail()
	{
	}
	
    //显示ID为 eventID 的Show效果
    void AE_Show()
    {
    }

    //显示ID为 eventID 的Show效果
    void AE_ShowIm()
    {
    }

    //技能结束，可以回到待机状态了
    void EndSkill()
    {
    }

    //碰撞检测
    void AE_Hit()
    {
    }

    //播放音频文件
    void AE_Sound()
    {
    }


    //镜头抖动
    void AE_Shake()
    {
    }

    void AE_Move()
    {
    }



    // 技能动作动态打断
    void AE_Break()
    {
    }

    // 可以被打断
    void CanBreakSkill()
    {
    }

    // 不可以被打断
    void CannotBreakSkill()
    {
    }
}

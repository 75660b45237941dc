/*
 * Provides a shared CampModelHandle instance deriving from BaseNetHandlel, with an Init override
 * and three camp-reply packet methods whose bodies are empty.
 */
using UnityEngine;

using selnero.message;

public class CampModelHandle : BaseNetHandlel
{
    public static CampModelHandle instance = new CampModelHandle();

    public CampModelHandle()
    {
      
    }


    public override void Init()
    {
    }

    public void BackGCApplyCampRetHandle(Packet packet)
    {

    }

    public void BackGCSureApplyCampRetHandle(Packet packet)
    {

    }

    public void BackGCQuitCampRetHandle(Packet packet)
    {

    }
}

/*
 * Resource update entry points exposed as a single component through
 * SingletonObject<ResourceUpdater>.
 */
using UnityEngine;
using SHJXCORE;

public class ResourceUpdater : SingletonObject<ResourceUpdater>
{
    
    public void CheckUpdate()
    {
        
    }

    public void DownLoadRes()
    {

    }

    public void ReBuildingRes()
    {

    }
}

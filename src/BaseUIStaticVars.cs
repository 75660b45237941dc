/// <summary>
/// Shared statics that hold the cached overlay prefab and the list of panels that are currently
/// open.
/// </summary>
public class BaseUIStaticVars
{
	public static UnityEngine.GameObject prefab_overLayer;
    public static System.Collections.Generic.List<IBaseUI> list_openedPanel = new System.Collections.Generic.List<IBaseUI>();
}

/// <summary>
/// The wedding copy scene, GameDefines.weddingCopySceneID.
/// </summary>
public enum WedSceneIDEnum
{
    WedSceneID = (int)GameDefines.weddingCopySceneID
}

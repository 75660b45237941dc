using System.Text;
using SHJXCORE;
using UnityEngine;

/// <summary>
/// Model and scene helpers: layers, bones, equipment models and their effects, ground height,
/// facing, and short number texts.
/// Equipment, effect and mesh resources load through ResourceManager's queue, which runs in order,
/// so a part queued after a character's model is attached once that model (and its bones) is there.
/// </summary>
public static class Utility
{
    private static Transform mEffectRoot;

    #region layers and children
    public static void SetLayer(Transform root, int layer)
    {
        root.gameObject.layer = layer;
        for (int i = 0; i < root.childCount; i++)
        {
            SetLayer(root.GetChild(i), layer);
        }
    }

    /// <summary>
    /// root itself or the first node below it, depth first, with that name; null when there is none.
    /// </summary>
    public static Transform FindBone(Transform root, string name)
    {
        if (root == null || string.IsNullOrEmpty(name))
        {
            return null;
        }
        if (root.name == name)
        {
            return root;
        }
        for (int i = 0; i < root.childCount; i++)
        {
            Transform bone = FindBone(root.GetChild(i), name);
            if (bone != null)
            {
                return bone;
            }
        }
        return null;
    }

    public static Transform FindBone(Transform root, GameUtility.enBone bone)
    {
        return FindBone(root, GameUtility.GetBoneName(bone));
    }

    /// <summary>
    /// Removes every child at once; a null parent is allowed and does nothing.
    /// </summary>
    public static void DeleteObjsChildrenImmediate(Transform parent)
    {
        if (parent == null)
        {
            return;
        }
        for (int i = parent.childCount - 1; i >= 0; i--)
        {
            Object.DestroyImmediate(parent.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// Removes every child at the end of the frame.
    /// </summary>
    public static void DestroyChildrenObjs(Transform parent)
    {
        for (int i = parent.childCount - 1; i >= 0; i--)
        {
            Object.Destroy(parent.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// The scene's root for loose effects and drops (GameDefines.DynamicObj_Effects), made when the
    /// scene has none; it goes with the scene.
    /// </summary>
    public static Transform GetEffectRoot()
    {
        if (mEffectRoot == null)
        {
            GameObject root = GameObject.Find(GameDefines.DynamicObj_Effects);
            if (root == null)
            {
                root = new GameObject(GameDefines.DynamicObj_Effects);
            }
            mEffectRoot = root.transform;
        }
        return mEffectRoot;
    }
    #endregion

    #region equipment and effects
    /// <summary>
    /// Puts the weapon model of a weapon item (Equip.resid, one per sex) on the weapon point of the
    /// character model under root, replacing the weapon there, on root's layer.
    /// </summary>
    public static void EquipWeapon(int career, int sex, int weaponItemId, Transform root, bool uiModel = false, int starLevel = 0, bool effect = false)
    {
        Equip equip = Config.GetEquip(weaponItemId);
        if (equip == null || root == null)
        {
            return;
        }
        int resId = ForSex(DConfig.GetIntArray2(equip.resid), sex);
        SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(resId, (tblId, obj, param) =>
        {
            GameObject weapon = obj as GameObject;
            if (weapon == null)
            {
                return;
            }
            Transform point = root != null ? FindBone(root, GameUtility.enBone.Bone_Weapon) : null;
            if (point == null)
            {
                Object.Destroy(weapon);
                return;
            }
            DeleteObjsChildrenImmediate(point);
            ResUtil.SetParent(weapon.transform, point);
            SetLayer(weapon.transform, root.gameObject.layer);
        }, null, root);
    }

    /// <summary>
    /// Dresses a character in a clothing item: its texture (Equip.resid) and, for
    /// clothesResourceMode 1, its own body mesh (Equip.meshResId), both per sex; the class defaults
    /// where the item gives none.
    /// </summary>
    public static void ChangeCloth(int clothId, SpritePlayer player, int sexId)
    {
        int career = player.careerId;
        int texId = GameDefines.DefaultClothResIDArr[career, sexId];
        int meshId = GameDefines.DefaultMeshResIDArr[career, sexId];
        Equip equip = clothId > 0 ? Config.GetEquip(clothId) : null;
        if (equip != null)
        {
            int resId = ForSex(DConfig.GetIntArray2(equip.resid), sexId);
            if (resId > 0)
            {
                texId = resId;
            }
            if (equip.clothesResourceMode == 1)
            {
                int meshResId = ForSex(DConfig.GetIntArray2(equip.meshResId), sexId);
                if (meshResId > 0)
                {
                    meshId = meshResId;
                }
            }
        }
        ChangeMeshAndMat(texId, meshId, player.transform, ResUtil.MeshType.Role_Mesh, player.dummyPlayer);
    }

    /// <summary>
    /// Replaces the mesh node of meshType under root with the same node of model meshId, then
    /// gives it texture texId.
    /// </summary>
    public static void ChangeMeshAndMat(int texId, int meshId, Transform root, ResUtil.MeshType meshType, DummyPlayer dp = null)
    {
        SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(meshId, (tblId, obj, param) =>
        {
            GameObject model = obj as GameObject;
            if (model == null)
            {
                return;
            }
            Transform newMesh = ResUtil.GetSkinnedMesh(model.transform, meshType);
            Transform oldMesh = root != null ? ResUtil.GetSkinnedMesh(root, meshType) : null;
            if (newMesh != null && oldMesh != null && newMesh != oldMesh)
            {
                newMesh.parent = oldMesh.parent;
                newMesh.localPosition = oldMesh.localPosition;
                newMesh.localRotation = oldMesh.localRotation;
                newMesh.localScale = oldMesh.localScale;
                SetLayer(newMesh, oldMesh.gameObject.layer);
                Object.DestroyImmediate(oldMesh.gameObject);
            }
            Object.Destroy(model);
        }, null, root);
        ChangeMaterial(texId, root, meshType);
    }

    /// <summary>
    /// Gives the renderers of the meshType node under root (all of root's for Default) texture
    /// texId, once the parts queued before it are loaded.
    /// </summary>
    public static void ChangeMaterial(int texId, Transform root, ResUtil.MeshType meshType)
    {
        SingletonObject<ResourceManager>.Instance.DoSomethingInAsyncQueue((tblId, obj, param) =>
        {
            if (root == null)
            {
                return;
            }
            Transform node = meshType == ResUtil.MeshType.Default ? root : ResUtil.GetSkinnedMesh(root, meshType);
            Texture texture = SingletonObject<ResourceManager>.Instance.LoadResourceSync<Texture>(texId);
            if (node == null || texture == null)
            {
                return;
            }
            Renderer[] renderers = node.GetComponentsInChildren<Renderer>();
            for (int i = 0; i < renderers.Length; i++)
            {
                renderers[i].material.mainTexture = texture;
            }
        }, null, root);
    }

    /// <summary>
    /// Puts a loaded wing model on its bone and adds the wing's effects (WingShow.effectPoint and
    /// effectId, in pairs).
    /// </summary>
    public static void EquipWing(int wingShowId, GameObject wing, Transform bone, int layer, SpritePlayer player)
    {
        ResUtil.SetParent(wing.transform, bone);
        WingShow wingShow = Config.GetWingShow(wingShowId);
        if (wingShow != null)
        {
            AddEffects(wing.transform, wingShow.effectPoint, wingShow.effectId, layer);
        }
    }

    /// <summary>
    /// Adds a fabao's effect (FabaoBase.effectId) to its model.
    /// </summary>
    public static void InitFabaoEffect(int fabaoId, GameObject model, int layer, SpritePlayer player = null)
    {
        FabaoBase fabao = Config.GetFabaoBase(fabaoId);
        if (fabao != null && fabao.effectId > 0)
        {
            AddEffect(model.transform, null, fabao.effectId, layer);
        }
    }

    /// <summary>
    /// Adds a mount's effects (RideBase.effectPos and effectId, in pairs) to its model.
    /// </summary>
    public static void InitRideEffect(int rideId, GameObject model, int layer, SpritePlayer player = null)
    {
        RideBase ride = Config.GetRideBase(rideId);
        if (ride != null)
        {
            AddEffects(model.transform, ride.effectPos, ride.effectId, layer);
        }
    }

    /// <summary>
    /// Adds a soul's effects (SoulBase.effectPos and effectId, in pairs) to its model.
    /// </summary>
    public static void InitSoulEffect(int soulId, GameObject model, int layer, SpritePlayer player = null)
    {
        SoulBase soul = Config.GetSoulBase(soulId);
        if (soul != null)
        {
            AddEffects(model.transform, soul.effectPos, soul.effectId, layer);
        }
    }

    /// <summary>
    /// Adds effect resId on the named bone of a character's model.
    /// </summary>
    public static void EquipRoleEffect(SpritePlayer player, int resId, string bone, int layer)
    {
        AddEffect(player.transform, bone, resId, layer);
    }

    /// <summary>
    /// Puts a copy of resource resId under parent, on parent's layer.
    /// </summary>
    public static void EquipObj(int resId, Transform parent)
    {
        AddEffect(parent, null, resId, parent.gameObject.layer);
    }

    private static void AddEffects(Transform root, string[] bones, int[] resIds, int layer)
    {
        if (bones == null || resIds == null)
        {
            return;
        }
        for (int i = 0; i < resIds.Length && i < bones.Length; i++)
        {
            if (resIds[i] > 0)
            {
                AddEffect(root, bones[i], resIds[i], layer);
            }
        }
    }

    /// <summary>
    /// Loads resId and puts it on the named bone under root (on root itself when bone is empty or
    /// not found). The copy is dropped when root is gone by then.
    /// </summary>
    private static void AddEffect(Transform root, string bone, int resId, int layer)
    {
        SingletonObject<ResourceManager>.Instance.CreateGameObjectAsync(resId, (tblId, obj, param) =>
        {
            GameObject effect = obj as GameObject;
            if (effect == null)
            {
                return;
            }
            if (root == null)
            {
                Object.Destroy(effect);
                return;
            }
            Transform point = FindBone(root, bone);
            ResUtil.SetParent(effect.transform, point != null ? point : root);
            SetLayer(effect.transform, layer);
        }, null, root);
    }

    private static int ForSex(int[] values, int sex)
    {
        if (values == null)
        {
            return 0;
        }
        return sex >= 0 && sex < values.Length && values[sex] > 0 ? values[sex] : values[0];
    }
    #endregion

    #region ground and facing
    /// <summary>
    /// Height of the ground (Terrain layer) under pos; pos.y where there is none.
    /// </summary>
    public static float GetTerrainY(Vector3 pos)
    {
        RaycastHit hit;
        Ray ray = new Ray(new Vector3(pos.x, pos.y + 50f, pos.z), Vector3.down);
        if (Physics.Raycast(ray, out hit, 100f, 1 << LayerMask.NameToLayer(GameDefines.LayerTerrain)))
        {
            return hit.point.y;
        }
        return pos.y;
    }

    public static float GetTerrainY(Transform trans)
    {
        return GetTerrainY(trans.position);
    }

    public static void GetTerrainY(Vector3 pos, out Vector3 ground)
    {
        ground = new Vector3(pos.x, GetTerrainY(pos), pos.z);
    }

    /// <summary>
    /// Height of the navigation mesh within 5 m of pos; pos.y where there is none.
    /// </summary>
    public static float GetNavMeshHeight(Vector3 pos)
    {
        NavMeshHit hit;
        if (NavMesh.SamplePosition(pos, out hit, 5.0f, -1))
        {
            return hit.position.y;
        }
        return pos.y;
    }

    public static void AdjustYAxis(Transform trans)
    {
        Vector3 pos = trans.position;
        pos.y = GetTerrainY(pos);
        trans.position = pos;
    }

    public static void AdjustYAxis(SpritePlayer player)
    {
        AdjustYAxis(player.transform);
    }

    /// <summary>
    /// Within 0.1 m of each other on the ground plane.
    /// </summary>
    public static bool IsSamePosition2D(Vector3 a, Vector3 b)
    {
        return MathUtility.CalcSqrDistance2D(a, b) < 0.01f;
    }

    /// <summary>
    /// Turns self a step (speed per second) towards facing direction dir on the ground plane.
    /// </summary>
    public static void LookAtTargetSlerp(BaseObj self, Vector3 dir, float speed)
    {
        dir.y = 0f;
        if (dir.sqrMagnitude < 0.0001f)
        {
            return;
        }
        Transform trans = self.transform;
        trans.rotation = Quaternion.Slerp(trans.rotation, Quaternion.LookRotation(dir), speed * Time.deltaTime);
    }

    public static void LookAtTargetSlerp(BaseObj self, SpritePlayer target, float speed)
    {
        LookAtTargetSlerp(self, target.transform.position - self.transform.position, speed);
    }

    public static void LookAtTargetImmediately(SpritePlayer self, SpritePlayer target)
    {
        Vector3 dir = target.transform.position - self.transform.position;
        dir.y = 0f;
        if (dir.sqrMagnitude < 0.0001f)
        {
            return;
        }
        self.transform.rotation = Quaternion.LookRotation(dir);
    }
    #endregion

    #region texts
    /// <summary>
    /// Money and item counts: whole up to 99999, then in 万 (ten thousands) and from 亿 (a hundred
    /// million) up in 亿, cut down to whole units.
    /// </summary>
    public static string GetShortenNum(long num)
    {
        if (num >= 100000000L)
        {
            return (num / 100000000L) + "亿";
        }
        if (num >= 100000L)
        {
            return (num / 10000L) + "万";
        }
        return num.ToString();
    }

    /// <summary>
    /// Damage: whole up to 9999, then in whole 万.
    /// </summary>
    public static string GetShortNum(long num)
    {
        if (num >= 10000L)
        {
            return (num / 10000L) + "万";
        }
        return num.ToString();
    }

    /// <summary>
    /// Stack counts: whole up to 9999, then in 万 with one decimal ("1.2万").
    /// </summary>
    public static string GetShortNumOne(long num)
    {
        if (num >= 10000L)
        {
            return ((num / 1000L) / 10f).ToString("0.#") + "万";
        }
        return num.ToString();
    }

    /// <summary>
    /// Lower-case hex, two digits a byte, as the update file lists give MD5 sums.
    /// </summary>
    public static string Bytes2HEX(byte[] bytes)
    {
        StringBuilder sb = new StringBuilder(bytes.Length * 2);
        for (int i = 0; i < bytes.Length; i++)
        {
            sb.Append(bytes[i].ToString("x2"));
        }
        return sb.ToString();
    }
    #endregion
}

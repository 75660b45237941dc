/*
 * Keeps the owned fashion records received from the server and looks them up by config id. Sends
 * list, put-on, take-off and buy requests, and swaps a character's mesh and texture to a fashion
 * or to the default clothing. FashionComparer orders config rows for display by reading the same
 * owned list and the player's worn fashionId. Release empties the list.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using selnero.message;
using SHJXCORE;

public class FashionManager : Singleton<FashionManager>
{
    public class FashionComparer : IComparer<Fashion>
    {
        /// <summary>
        /// The weights form tiers: worn outranks owned, and owned outranks the negated id, as long
        /// as ids stay below 1000000. For example, a worn id 5 scores 9999995 and an owned id 3
        /// scores 999997, so the worn one sorts first.
        /// </summary>
        const int w_wear = 10000000;
        const int w_owned = 1000000;
        const int w_tbl_id = 1;

        public int Compare(Fashion xTbl, Fashion yTbl)
        {
            FashionData xData = Singleton<FashionManager>.Instance.GetFashionData(xTbl.id);
            FashionData yData = Singleton<FashionManager>.Instance.GetFashionData(yTbl.id);

            int xValue = 0;
            int yValue = 0;

            xValue += xTbl.id == PersonControl.Instance.fashionId ? w_wear : 0;
            yValue += yTbl.id == PersonControl.Instance.fashionId ? w_wear : 0;

            xValue += xData == null ? 0 : w_owned;
            yValue += yData == null ? 0 : w_owned;

            // Subtracting the id makes smaller ids score higher, so each tier is in ascending id
            // order.
            xValue -= xTbl.id;
            yValue -= yTbl.id;

            // A higher score returns -1, which places that item earlier in a List.Sort.
            if (xValue > yValue)
            {
                return -1;
            }
            else if (xValue < yValue)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }

    public List<FashionData> FashionDataList = new List<FashionData>();

    public int GetOpenLevel()
    {
        Constant FashionConst = Config.GetConstant(GameDefines.FashionConst);
        int openLevel = FashionConst.constant7[0];
        return openLevel;
    }

    public override void Release()
    {
        base.Release();
        FashionDataList.Clear();
    }

    public void AddFashion(Msg_FashionData msg_data)
    {
        FashionData fashData = new FashionData();
        fashData.Init(msg_data);
        // Only records whose Init resolves a config row are stored, which GetFashionData relies on
        // when it reads tbl.id. Duplicates are not checked.
        if (fashData.tbl != null)
        {
            FashionDataList.Add(fashData);
        }
    }

    public void RemoveFashion(int fashionId)
    {
        // Matches on the record's own id field and removes only the first match.
        for (int i = 0; i < FashionDataList.Count; i++)
        {
            if (FashionDataList[i].id == fashionId)
            {
                FashionDataList.RemoveAt(i);
                break;
            }
        }
    }

    public FashionData GetFashionData(int cfgId)
    {
        // Linear scan that returns the first record with this config id. It returns null when the
        // fashion is not owned.
        for (int i = 0; i < FashionDataList.Count; i++)
        {
            FashionData data = FashionDataList[i];
            if (data.tbl.id == cfgId)
            {
                return data;
            }
        }

        return null;
    }

    public void AskFashionList()
    {
        selnero.message.CGAskFashionList msg = new selnero.message.CGAskFashionList();
        NetManager.Instance.SendToGameServer(msg);
    }

    public void AskPutOnFashion(int id)
    {
        selnero.message.CGPutOnFashion msg = new selnero.message.CGPutOnFashion();
        msg.FashionId = id;
        NetManager.Instance.SendToGameServer(msg);
    }

    public void AskTakeOffFashion()
    {
        selnero.message.CGPutOnFashion msg = new selnero.message.CGPutOnFashion();
        // Taking off is sent as a put-on request with fashion id 0.
        msg.FashionId = 0;
        NetManager.Instance.SendToGameServer(msg);
    }

    public void AskBuyFashion(int id)
    {
        selnero.message.CGBuyFashion msg = new selnero.message.CGBuyFashion();
        msg.FashionId = id;
        NetManager.Instance.SendToGameServer(msg);
    }

    public void RefreshBodyFashion(SpritePlayer player)
    {
        if (player.fashionId > 0)
        {
            ChangeToFashion(player.careerId, player.sexId, player.fashionId, player.transform, player.dummyPlayer);
        }
        else
        {
            // The default tables are indexed by career and sex directly. ChangeToFashion indexes
            // its per-career arrays with career minus one.
            int textureId = GameDefines.DefaultClothResIDArr[player.careerId, player.sexId];
            int meshId = GameDefines.DefaultMeshResIDArr[player.careerId, player.sexId];
            Utility.ChangeMeshAndMat(textureId, meshId, player.transform, ResUtil.MeshType.Role_Mesh, player.dummyPlayer);
        }
    }

    public void ChangeToFashion(int career, int sex, int fashionId, Transform playerTransform, DummyPlayer dummyPlayer = null)
    {
        if (fashionId > 0)
        {
            Fashion tbl = Config.GetFashion(fashionId);
            // An unknown fashion id leaves the current appearance unchanged.
            if (tbl == null)
            {
                return;
            }

            // The per-career arrays use career minus one, so career 1 reads element 0.
            int textureId = tbl.textureId[career - 1];
            // Any sex value other than Male selects the female model.
            bool isMale = sex == (int)GameDefines.SexType.Male ? true : false;
            int meshId = isMale ? tbl.maleModelId[career - 1] : tbl.femaleModelId[career - 1];
            Utility.ChangeMeshAndMat(textureId, meshId, playerTransform, ResUtil.MeshType.Role_Mesh, dummyPlayer);
            string sexText = isMale ? "Male" : "Female";
            string modelId = tbl.uiBundleId[career - 1].ToString();
            UnityEngine.Debug.LogError(string.Format("【切换时装】 fashin表 id : {0}, {1}, [{2}],,, UIModel : {3}", tbl.id, sexText, career - 1, modelId));
        }
    }
}

// Stand-in for the Unity engine (UnityEngine.dll): the rows of cells that missing art held. A prefab
// the build lacks is a blank placeholder (Assets.cs); where the game's code counts the cells that the
// prefab held under one of its objects, the placeholder has that many blank children (Transform.cs),
// each carrying the script asked of it and named by its index. Keyed by the asset's name and the object's path under it; the
// counts are those the code states. A script's inspector array (Script.field) holds as many blank objects.
using System.Collections.Generic;

namespace UnityEngine
{
    internal static class ArtCells
    {
        internal static readonly Dictionary<string, int> Counts = new Dictionary<string, int>
        {
            { "BagGridPanel", 25 },     // a page of the bag (BagGridPanel.MaxCount)
            { "RolePanel/BagPanel/ModelShowPanel/EquipCells", 10 },    // the body's slots 0-9, named by their slot (EquipCell)
            { "StorePanel/3_Store/0_GridPanel", 25 },       // a page of the warehouse (StorePanel.StoreCellNumPrePage)
            { "SocialPanel/FriendPanel/RightPanel/RelationshipPanel/JieYi/Info/ScrollView/Grid", 3 },    // a sworn group's brothers (JieYiPanel.MaxJieYiItem)
            { "AuctionPutOnPanel/3_AuctionGridPanel", 24 },     // the bag's items to put on sale (AuctionPutOnPanel.Max_AuctionCell_Num)
            { "FirstChargePanel/3_Info/Reward", 5 },     // the first charge's five rewards (FirstChargePanel.GetRewardId)
            { "VipPanel.poss", 3 },     // the three parts VipPanel.InitPoss moves
        };
    }
}

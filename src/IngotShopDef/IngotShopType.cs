/*
 * Ingot shop category codes.
 */
namespace  IngotShopDef
{
	public enum IngotShopType
	{
		 INVALID = 0, 
		 DAILY_SHOP, 
		 TRAIN_SHOP, 
		 GEM_SHOP, 
		 SPECIAL_SHOP, 
		 VIP_SHOP, 
		 RECOMMEND_SHOP, 
		 gm1 = 11, 
		 gm2, 
		 gm3, 
		 gm4, 
		 gm5, 
		 gm6, 
		 /// <summary>
		 /// LENGTH is 17, one past gm6, because gm1 starts at 11.
		 /// </summary>
		 LENGTH, 
	}
}

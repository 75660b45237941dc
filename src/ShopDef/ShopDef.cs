namespace ShopDef
{
    /// <summary>
    /// Shop types, passed as ints to ShopPanel.ShowPanel, which switches on emNPCFunctionType: the
    /// drug shop is emNPCFunctionType.store and the stone shop emNPCFunctionType.storeWuXing. The
    /// XunXian shops LING_BAO and YI_BAO have no value implied by the code: LING_BAO is numbered
    /// after emNPCFunctionType, YI_BAO after the shop types the panels name (equipment 10, 26-36).
    /// </summary>
    public enum ShopType
    {
        DRUG_SHOP = (int)emNPCFunctionType.store,
        STONE_SHOP = (int)emNPCFunctionType.storeWuXing,
        LING_BAO = (int)emNPCFunctionType.storeWuYinShi + 1,
        YI_BAO = 37
    }
}

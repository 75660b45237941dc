namespace AuctionDef
{
    /// <summary>
    /// The level of the auction category list. No value implied by the code; numbered from 0 in the
    /// order of first use.
    /// </summary>
    public enum SelectLevel
    {
        FirstLevel,
        SecondLevel
    }

    /// <summary>
    /// No value implied by the code; numbered from 0 in the order of first use.
    /// </summary>
    public enum PageType
    {
        PREPAGE,
        NEXTPAGE
    }
}

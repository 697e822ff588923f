namespace RalraVia.QualaVia
{
    /// <summary>
    /// The trading window's immediate orders. The value is passed on as the engine's trade code
    /// (JTDepthAndSales.ExecuteImmediateTrade), so the numbers must stay as they are.
    /// </summary>
    public enum OrderAction2
    {
        BuyMarket = 0,
        SellMarket = 1,
        LiftOffer = 2,      // limit buy at the ask
        HitBid = 3,         // limit sell at the bid
        JoinOffer = 4,      // limit sell at the ask
        JoinBid = 5,        // limit buy at the bid
        FlattenPosition = 6,
        CancelAll = 7
    }
}

/*
 * Holds one ladder price level: price, volume and market maker as public fields, set unchanged by
 * the constructor.
 */
namespace RalraVia.QualaVia
{
  public class LadderRow
  {
    public string MarketMaker;
    public double Price;
    public int Volume;

    public LadderRow(double price, int volume, string marketMaker)
    {
      this.MarketMaker = marketMaker;
      this.Price = price;
      this.Volume = volume;
    }
  }
}

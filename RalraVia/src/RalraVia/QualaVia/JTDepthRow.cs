namespace RalraVia.QualaVia
{
    /// <summary>
    /// One level of the book as the ladder gets it: a price and the size resting there. The feed
    /// hands sizes over as long, the ladder keeps them as int.
    /// </summary>
    public class JTDepthRow
    {
        private double price;
        private int volume;

        public JTDepthRow(double price, long volume)
        {
            this.price = price;
            this.volume = (int)volume;
        }

        public JTDepthRow(double price, long volume, int level) : this(price, volume)
        {
        }

        public double Price
        {
            get { return price; }
            set { price = value; }
        }

        public int Volume
        {
            get { return volume; }
            set { volume = value; }
        }
    }
}

/// <summary>
/// Plain value type for one price level; copies are independent, so changes to a copy do not reach
/// the stored record.
/// </summary>
internal struct LevelRecord
{
    public int LevelId;
    public double LevelPrice;
    public double LevelSize;
    public int LevelFlags;
}

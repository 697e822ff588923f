/// <summary>
/// Holds three integers: depth and width through get/set methods, x through a property; each starts
/// at zero and takes any value unchecked.
/// </summary>
internal class Counters
{
  int depth;
  int width;
  int x;

  public Counters()
  {
  }

  public int GetDepth()
  {
    return this.depth;
  }

  public void SetDepth(int value)
  {
    this.depth = value;
  }

  public int GetWidth()
  {
    return this.width;
  }

  public void SetWidth(int value)
  {
    this.width = value;
  }

  public int X
  {
    get
    {
      return this.x;
    }

    set
    {
      this.x = value;
    }
  }
}

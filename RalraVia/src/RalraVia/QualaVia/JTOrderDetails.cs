/*
 * Mutable record of one order's quantity, direction flag, order type and queue position. Its
 * members are reachable only within the assembly or from derived classes.
 */
namespace RalraVia.QualaVia
{
  public class JTOrderDetails
  {
    private long quantity;
    private bool direction;
    private string orderType;
    private long queuePos;

    public JTOrderDetails(long quantity, bool direction, string orderType, 
            long queuePos)
    {
      this.quantity = quantity;
      this.direction = direction;
      this.orderType = orderType;
      this.queuePos = queuePos;
    }

    protected internal long Quantity
    {
      get
      {
        return this.quantity;
      }
      set
      {
        this.quantity = value;
      }
    }

    /// <summary>
    /// Write-only: assigning adds the value, e.g. quantity 10 with IncQuantity = 3 gives 13.
    /// </summary>
    protected internal int IncQuantity
    {
      set
      {
        this.quantity += value;
      }
    }

    /// <summary>
    /// Write-only: assigning subtracts, e.g. quantity 10 with DecQuantity = 4 gives 6; nothing
    /// stops it going below zero.
    /// </summary>
    protected internal int DecQuantity
    {
      set
      {
        this.quantity -= value;
      }
    }

    protected internal bool Direction
    {
      get
      {
        return this.direction;
      }
      set
      {
        this.direction = value;
      }
    }

    protected internal string OrderType
    {
      get
      {
        return this.orderType;
      }
      set
      {
        this.orderType = value;
      }
    }

    protected internal long QueuePos
    {
      get
      {
        return this.queuePos;
      }
      set
      {
        this.queuePos = value;
      }
    }    
  }
}

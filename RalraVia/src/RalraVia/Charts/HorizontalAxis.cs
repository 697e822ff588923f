/*
 * Horizontal axis type that adds no members to its Axis base.
 */
namespace RalraVia.Charts
{
    public class HorizontalAxis : Axis
    {
    }
}

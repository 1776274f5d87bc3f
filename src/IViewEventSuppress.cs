/*
 * A single read-write flag that ViewEventSuppressor turns on and off.
 */
namespace ColorBug
{
    public interface IViewEventSuppress
    {
        bool SuppressEvents { get; set; }
    }
}

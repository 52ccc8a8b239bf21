/*
 * What a touch-enabled view offers to its gesture handler, to event handlers (through
 * BaseGestureEventArgs.Sender) and to the platform touch code: the handler itself and the
 * parameters that handlers read back from the view that was touched.
 */
namespace NorvoNia.Touch
{
    public interface IWithTouch
    {
        GestureHandler GestureHandler { get; }

        object DownCommandParameter { get; }

        object TappedCommandParameter { get; }
    }

    /// <summary>
    /// Receives the down and up reports of the platform touch code. The result tells whether the
    /// touch was handled.
    /// </summary>
    public interface IGestureListener
    {
        bool OnDown(DownUpEventArgs args);

        bool OnUp(DownUpEventArgs args);
    }
}

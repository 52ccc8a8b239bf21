namespace NorvoNia.Touch
{
    public class PinchEventArgs : BaseGestureEventArgs
    {
        public PinchEventArgs(){}
    }

    /// <summary>
    /// The direction of a swipe.
    /// </summary>
    public enum Direction
    {
        Left,
        Right,
        Up,
        Down
    }
}

namespace POS
{
    /// <summary>
    /// The wait window that WaitWindowEventArgs carries to its handlers. WaitWindowEventArgs only
    /// keeps a reference to it and calls none of its members.
    /// </summary>
    public class WaitWindow
    {
    }
}

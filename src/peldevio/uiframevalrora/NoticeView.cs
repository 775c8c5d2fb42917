namespace peldevio.uiframevalrora
{
    /// <summary>
    /// The notice window's kinds of notice (NoticeViewStruct.type).
    /// </summary>
    public class NoticeView
    {
        public enum Type
        {
            NONE = 0,
        }
    }
}

namespace ZENTERIX
{
    /// <summary>
    /// One pushed message of a WSPushMessage_V2, with the fields and tags of WSPushMessage.
    /// </summary>
    public sealed class WSMsgItem : WSPushMessage
    {
    }
}

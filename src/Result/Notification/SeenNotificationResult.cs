namespace RenriRia.DataModel.Result.Notification
{
    /// <summary>
    /// The notification and the seen flag it now has.
    /// </summary>
    public class SeenNotificationResult
    {
        public string Signature { get; set; }
        public bool IsSeen { get; set; }
    }
}

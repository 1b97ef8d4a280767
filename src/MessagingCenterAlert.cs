namespace MyFuel
{
    /// <summary>
    /// An alert sent through MessagingCenter under "message"; App shows it on its main page.
    /// </summary>
    public class MessagingCenterAlert
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public string Cancel { get; set; }
    }
}

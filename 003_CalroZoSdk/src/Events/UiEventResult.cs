namespace CalroZo.Sdk.Events
{
    /// <summary>
    /// The result of a UI event request.
    /// </summary>
    public class UiEventResult
    {
        private string errorMessage;
        private bool eventSent;
        private uint? blockingElementId;

        /// <summary>
        /// An error message, when EventSent == false.
        /// </summary>
        public string ErrorMessage { get => errorMessage; set => errorMessage = value; }
        /// <summary>
        /// If a UI event is blocked by another element, then this is the element that blocked the event.
        /// </summary>
        public uint? BlockingElementId { get => blockingElementId; set => blockingElementId = value; }
        /// <summary>
        /// True if the event was sent.
        /// </summary>
        public bool EventSent { get => eventSent; set => eventSent = value; }
    }
}

namespace MIBERA.Workflow.Activities
{
    using MIBERA.Workflow.DocumentBase;
    using System.Workflow.Activities;

    /// <summary>
    /// Waits for the holder to approve the document.
    /// </summary>
    public class ApproveDocumentActivity : HandleExternalEventActivity
    {
        public string ActionTitle { get; set; }
        public IDocument Document { get; set; }
    }

    /// <summary>
    /// Waits for the holder to reject the document.
    /// </summary>
    public class RejectDocumentActivity : HandleExternalEventActivity
    {
        public string ActionTitle { get; set; }
        public IDocument Document { get; set; }
    }
}

namespace MIBERA.Workflow.DocumentBase
{
    using System;
    using System.Workflow.Activities;

    /// <summary>
    /// The events that the approve and reject activities of a workflow wait for.
    /// </summary>
    [ExternalDataExchange]
    public interface IDocumentService
    {
        event EventHandler<ExternalDataEventArgs> RaiseApproveDocumentWorkflowEvent;
        event EventHandler<ExternalDataEventArgs> RaiseRejectDocumentWorkflowEvent;
    }

    /// <summary>
    /// The host approves or rejects the document of a workflow instance through this service;
    /// where that instance is not waiting for the action, the runtime throws
    /// EventDeliveryFailedException.
    /// </summary>
    public class DocumentService : IDocumentService
    {
        public event EventHandler<ExternalDataEventArgs> RaiseApproveDocumentWorkflowEvent;
        public event EventHandler<ExternalDataEventArgs> RaiseRejectDocumentWorkflowEvent;

        public void ApproveDocument(Guid instanceId)
        {
            if (this.RaiseApproveDocumentWorkflowEvent != null)
            {
                this.RaiseApproveDocumentWorkflowEvent(null, new ExternalDataEventArgs(instanceId));
            }
        }

        public void RejectDocument(Guid instanceId)
        {
            if (this.RaiseRejectDocumentWorkflowEvent != null)
            {
                this.RaiseRejectDocumentWorkflowEvent(null, new ExternalDataEventArgs(instanceId));
            }
        }
    }
}

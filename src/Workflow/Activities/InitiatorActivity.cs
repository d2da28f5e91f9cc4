namespace MIBERA.Workflow.Activities
{
    using System.Workflow.ComponentModel;

    /// <summary>
    /// Hands the document back to the workflow's initiator.
    /// </summary>
    public class InitiatorActivity : Activity
    {
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            WorkflowRoot.Document(this).AssignedTo = (string)WorkflowRoot.GetProperty(this, "Initiator");
            return ActivityExecutionStatus.Closed;
        }
    }
}

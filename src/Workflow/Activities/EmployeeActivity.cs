/*
 * Assigns the routed document to the UserName set on the activity and closes at once. EmployeeName
 * and UserEmail are not read by this code.
 */
namespace MIBERA.Workflow.Activities
{
    using System.Workflow.ComponentModel;

    /// <summary>
    /// Hands the document to a fixed employee.
    /// </summary>
    public class EmployeeActivity : Activity
    {
        public string EmployeeName { get; set; }
        public string UserEmail { get; set; }
        public string UserName { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            WorkflowRoot.Document(this).AssignedTo = this.UserName;
            return ActivityExecutionStatus.Closed;
        }
    }
}

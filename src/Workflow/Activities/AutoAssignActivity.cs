namespace MIBERA.Workflow.Activities
{
    using System.Workflow.ComponentModel;

    /// <summary>
    /// Hands the document to the employee that EmployeeUserName gives, usually through a binding
    /// to a field of the submitted form.
    /// </summary>
    public class AutoAssignActivity : Activity
    {
        public static DependencyProperty EmployeeUserNameProperty = DependencyProperty.Register("EmployeeUserName", typeof(string), typeof(AutoAssignActivity));

        public string EmployeeUserName
        {
            get
            {
                return ((string)(base.GetValue(EmployeeUserNameProperty)));
            }
            set
            {
                base.SetValue(EmployeeUserNameProperty, value);
            }
        }

        public string ManagerUserName { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            WorkflowRoot.Document(this).AssignedTo = this.EmployeeUserName;
            return ActivityExecutionStatus.Closed;
        }
    }
}

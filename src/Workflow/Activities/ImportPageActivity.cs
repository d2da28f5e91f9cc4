namespace MIBERA.Workflow.Activities
{
    using System.Collections.Generic;
    using System.Workflow.ComponentModel;

    /// <summary>
    /// Copies the posted form into the workflow: each dynamic property gets the posted value of
    /// the same name, or the parameter's own Value where none was posted.
    /// </summary>
    public class ImportPageActivity : Activity
    {
        public string ActionButton { get; set; }
        public string FilePath { get; set; }
        public List<Parameter> DynamicProperties { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            IDictionary<string, string> fields = WorkflowRoot.Document(this).Fields;
            foreach (Parameter parameter in this.DynamicProperties)
            {
                string posted;
                object value = fields.TryGetValue(parameter.Name, out posted) ? posted : parameter.Value;
                WorkflowRoot.SetProperty(this, parameter.Name, value);
            }
            return ActivityExecutionStatus.Closed;
        }
    }
}

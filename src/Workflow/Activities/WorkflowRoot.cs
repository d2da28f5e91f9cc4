/*
 * Lets activities reach their workflow. It climbs Parent links to the outermost activity, then
 * reads or writes a public property of that activity by name through reflection. Document casts
 * the workflow's Document property to IDocument, and the activities use it to read fields and set
 * the holder.
 */
namespace MIBERA.Workflow.Activities
{
    using MIBERA.Workflow.DocumentBase;
    using System.Workflow.ComponentModel;

    /// <summary>
    /// Reaches the properties of the workflow that an activity runs in, such as its Document
    /// and Initiator.
    /// </summary>
    internal static class WorkflowRoot
    {
        internal static Activity Find(Activity activity)
        {
            // The root is the first ancestor with no Parent. An activity that has no parent is its
            // own root.
            while (activity.Parent != null)
            {
                activity = activity.Parent;
            }
            return activity;
        }

        internal static object GetProperty(Activity activity, string name)
        {
            Activity workflow = Find(activity);
            // The name must be a public property of the root's runtime type, not just of Activity.
            return workflow.GetType().GetProperty(name).GetValue(workflow, null);
        }

        internal static void SetProperty(Activity activity, string name, object value)
        {
            Activity workflow = Find(activity);
            workflow.GetType().GetProperty(name).SetValue(workflow, value, null);
        }

        internal static IDocument Document(Activity activity)
        {
            return (IDocument)GetProperty(activity, "Document");
        }
    }
}

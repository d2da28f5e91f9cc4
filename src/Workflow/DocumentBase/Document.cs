namespace MIBERA.Workflow.DocumentBase
{
    using System.Collections.Generic;

    /// <summary>
    /// The submitted form that a workflow routes.
    /// </summary>
    public interface IDocument
    {
        /// <summary>
        /// The posted values, by control name.
        /// </summary>
        IDictionary<string, string> Fields { get; }

        /// <summary>
        /// The user name of whoever holds the document now.
        /// </summary>
        string AssignedTo { get; set; }
    }

    public class Document : IDocument
    {
        private readonly Dictionary<string, string> fields = new Dictionary<string, string>();

        public IDictionary<string, string> Fields
        {
            get { return this.fields; }
        }

        public string AssignedTo { get; set; }
    }

    public enum Category
    {
        None
    }
}

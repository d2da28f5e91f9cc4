namespace MIBERA.Workflow.Activities
{
    public enum ParameterType
    {
        String
    }

    /// <summary>
    /// A workflow property that the import step fills from the posted form, with the value it
    /// takes where nothing was posted under its name.
    /// </summary>
    public class Parameter
    {
        public string Name { get; set; }
        public ParameterType Type { get; set; }
        public object Value { get; set; }
    }
}

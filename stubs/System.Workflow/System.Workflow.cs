// A plain stand-in for the Windows Workflow Foundation 3 engine (System.Workflow.*), which neither
// .NET 10 nor Mono ships. It holds only the members that this project calls, under WF3's names and
// signatures, and really runs the tree of activities: it runs each instance on the caller's
// thread, so Start() and each raised event run the instance until it waits at a listen or ends.
// Nothing is persisted, scheduled or tracked.
namespace System.Workflow.ComponentModel.Compiler
{
    using System;

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WorkflowMarkupSourceAttribute : Attribute
    {
        /// <summary>
        /// In this stub the file name and digest are dropped, while WF3's attribute keeps them as
        /// its FileName and MD5Digest properties.
        /// </summary>
        public WorkflowMarkupSourceAttribute(string fileName, string md5Digest)
        {
        }
    }
}

namespace System.Workflow.ComponentModel
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    public sealed class DependencyProperty
    {
        internal readonly object DefaultValue;

        private DependencyProperty(Type propertyType)
        {
            this.DefaultValue = propertyType.IsValueType ? Activator.CreateInstance(propertyType) : null;
        }

        /// <summary>
        /// Here the name and owner type are ignored and only a default value is kept. WF3 records
        /// the name and owner, so the property can later be found with DependencyProperty.FromName.
        /// </summary>
        public static DependencyProperty Register(string name, Type propertyType, Type ownerType)
        {
            return new DependencyProperty(propertyType);
        }
    }

    /// <summary>
    /// Holds the values of dependency properties; a value may be an ActivityBind, which is
    /// resolved each time it is read.
    /// </summary>
    public abstract class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();

        public object GetValue(DependencyProperty dependencyProperty)
        {
            object value;
            if (!this.values.TryGetValue(dependencyProperty, out value))
            {
                return dependencyProperty.DefaultValue;
            }
            ActivityBind bind = value as ActivityBind;
            return bind == null ? value : bind.GetRuntimeValue((Activity)this);
        }

        public void SetValue(DependencyProperty dependencyProperty, object value)
        {
            this.values[dependencyProperty] = value;
        }

        public void SetBinding(DependencyProperty dependencyProperty, ActivityBind bind)
        {
            this.values[dependencyProperty] = bind;
        }
    }

    /// <summary>
    /// Binds to the property named by Path of the activity named by Name, which is the bound
    /// activity itself or one that contains it.
    /// </summary>
    public sealed class ActivityBind
    {
        public string Name { get; set; }
        public string Path { get; set; }

        public object GetRuntimeValue(Activity activity)
        {
            while (activity.Name != this.Name)
            {
                activity = activity.Parent;
            }
            // Path is read here as a single property name of that activity. WF3's ActivityBind
            // also follows dotted member paths.
            return activity.GetType().GetProperty(this.Path).GetValue(activity, null);
        }
    }

    public enum ActivityExecutionStatus
    {
        Executing,
        Closed
    }

    public sealed class ActivityExecutionContext
    {
        internal ActivityExecutionContext()
        {
        }
    }

    public class Activity : DependencyObject
    {
        public string Name { get; set; }
        public CompositeActivity Parent { get; internal set; }

        protected internal virtual ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Runs the activity, yielding each listen it waits at and the terminate that ends it.
        /// </summary>
        internal virtual IEnumerable<Activity> Run()
        {
            // The returned status is ignored, so an activity that answers Executing still counts
            // as finished here. In WF3 the instance waits until such an activity closes.
            this.Execute(new ActivityExecutionContext());
            return new Activity[0];
        }
    }

    public sealed class ActivityCollection : Collection<Activity>
    {
        private readonly CompositeActivity owner;

        internal ActivityCollection(CompositeActivity owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, Activity item)
        {
            item.Parent = this.owner;
            base.InsertItem(index, item);
        }
    }

    /// <summary>
    /// Runs its children in order.
    /// </summary>
    public class CompositeActivity : Activity
    {
        private readonly ActivityCollection activities;

        public CompositeActivity()
        {
            this.activities = new ActivityCollection(this);
        }

        public ActivityCollection Activities
        {
            get { return this.activities; }
        }

        protected internal bool CanModifyActivities { get; set; }

        internal override IEnumerable<Activity> Run()
        {
            foreach (Activity child in this.activities)
            {
                foreach (Activity step in child.Run())
                {
                    yield return step;
                }
            }
        }
    }

    /// <summary>
    /// Ends the instance at once as terminated.
    /// </summary>
    public sealed class TerminateActivity : Activity
    {
        internal override IEnumerable<Activity> Run()
        {
            yield return this;
        }
    }
}

namespace System.Workflow.Activities
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.Runtime;

    public class SequentialWorkflowActivity : CompositeActivity
    {
    }

    public sealed class EventDrivenActivity : CompositeActivity
    {
    }

    /// <summary>
    /// Waits until an event arrives for the first activity of one of its branches, then runs
    /// that branch only.
    /// </summary>
    public sealed class ListenActivity : CompositeActivity
    {
        internal Activity Chosen;

        internal override IEnumerable<Activity> Run()
        {
            yield return this;
            foreach (Activity step in this.Chosen.Run())
            {
                yield return step;
            }
        }
    }

    public class HandleExternalEventActivity : Activity
    {
        public Type InterfaceType { get; set; }
        public string EventName { get; set; }
    }

    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class ExternalDataExchangeAttribute : Attribute
    {
    }

    [Serializable]
    public class ExternalDataEventArgs : EventArgs
    {
        public ExternalDataEventArgs(Guid instanceId)
        {
            this.InstanceId = instanceId;
        }

        public Guid InstanceId { get; set; }
    }

    public class EventDeliveryFailedException : SystemException
    {
        public EventDeliveryFailedException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// Delivers each event of its services' [ExternalDataExchange] interfaces to the instance
    /// that the event's InstanceId names.
    /// </summary>
    public class ExternalDataExchangeService
    {
        internal WorkflowRuntime Runtime;

        public void AddService(object service)
        {
            foreach (Type interfaceType in service.GetType().GetInterfaces())
            {
                if (!interfaceType.IsDefined(typeof(ExternalDataExchangeAttribute), false))
                {
                    continue;
                }
                foreach (EventInfo eventInfo in interfaceType.GetEvents())
                {
                    string eventName = eventInfo.Name;
                    EventHandler<ExternalDataEventArgs> handler = delegate(object sender, ExternalDataEventArgs e)
                    {
                        this.Deliver(interfaceType, eventName, e);
                    };
                    eventInfo.AddEventHandler(service, Delegate.CreateDelegate(eventInfo.EventHandlerType, handler.Target, handler.Method));
                }
            }
        }

        private void Deliver(Type interfaceType, string eventName, ExternalDataEventArgs e)
        {
            WorkflowInstance instance;
            if (!this.Runtime.Running.TryGetValue(e.InstanceId, out instance) || !instance.Deliver(interfaceType, eventName))
            {
                throw new EventDeliveryFailedException(string.Format(
                    "Event \"{0}\" on interface type \"{1}\" for instance id \"{2}\" cannot be delivered.",
                    eventName, interfaceType, e.InstanceId));
            }
        }
    }
}

namespace System.Workflow.Runtime
{
    using System;
    using System.Collections.Generic;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;

    public class WorkflowCompletedEventArgs : EventArgs
    {
    }

    public class WorkflowTerminatedEventArgs : EventArgs
    {
    }

    public class WorkflowRuntime
    {
        internal readonly Dictionary<Guid, WorkflowInstance> Running = new Dictionary<Guid, WorkflowInstance>();

        public event EventHandler<WorkflowCompletedEventArgs> WorkflowCompleted;
        public event EventHandler<WorkflowTerminatedEventArgs> WorkflowTerminated;

        /// <summary>
        /// Only an ExternalDataExchangeService needs the runtime; other services are not kept.
        /// </summary>
        public void AddService(object service)
        {
            ExternalDataExchangeService exchange = service as ExternalDataExchangeService;
            if (exchange != null)
            {
                exchange.Runtime = this;
            }
        }

        public WorkflowInstance CreateWorkflow(Type workflowType, Dictionary<string, object> namedArgumentValues)
        {
            Activity workflow = (Activity)Activator.CreateInstance(workflowType);
            foreach (KeyValuePair<string, object> argument in namedArgumentValues)
            {
                workflowType.GetProperty(argument.Key).SetValue(workflow, argument.Value, null);
            }
            return new WorkflowInstance(this, workflow);
        }

        internal void End(WorkflowInstance instance, bool terminated)
        {
            this.Running.Remove(instance.InstanceId);
            if (terminated && this.WorkflowTerminated != null)
            {
                this.WorkflowTerminated(this, new WorkflowTerminatedEventArgs());
            }
            if (!terminated && this.WorkflowCompleted != null)
            {
                this.WorkflowCompleted(this, new WorkflowCompletedEventArgs());
            }
        }
    }

    public sealed class WorkflowInstance
    {
        private readonly WorkflowRuntime runtime;
        private readonly Activity workflow;
        private IEnumerator<Activity> steps;

        internal WorkflowInstance(WorkflowRuntime runtime, Activity workflow)
        {
            this.runtime = runtime;
            this.workflow = workflow;
            this.InstanceId = Guid.NewGuid();
        }

        public Guid InstanceId { get; private set; }

        public void Start()
        {
            this.runtime.Running.Add(this.InstanceId, this);
            this.steps = this.workflow.Run().GetEnumerator();
            this.Continue();
        }

        /// <summary>
        /// Runs the branch of the waiting listen whose first activity handles this event; false
        /// when no branch does.
        /// </summary>
        internal bool Deliver(Type interfaceType, string eventName)
        {
            ListenActivity listen = (ListenActivity)this.steps.Current;
            foreach (Activity branch in listen.Activities)
            {
                HandleExternalEventActivity handler = ((CompositeActivity)branch).Activities[0] as HandleExternalEventActivity;
                if (handler != null && handler.InterfaceType == interfaceType && handler.EventName == eventName)
                {
                    listen.Chosen = branch;
                    this.Continue();
                    return true;
                }
            }
            return false;
        }

        private void Continue()
        {
            if (!this.steps.MoveNext())
            {
                this.runtime.End(this, false);
            }
            else if (this.steps.Current is TerminateActivity)
            {
                this.runtime.End(this, true);
            }
        }
    }
}

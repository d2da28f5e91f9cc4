/*
 * Runs one supplier evaluation form from the command line. The first argument is the initiator.
 * Each later FIELD=VALUE argument becomes a posted form field, and each approve or reject argument
 * is queued as an action. A runtime is wired with the exchange service and the document service,
 * and MyWorkflow is started with Initiator and Document. Each queued action is then raised in
 * order against that instance, and the current holder is printed after each step.
 */
namespace MIBERA.Example
{
    using MIBERA.Workflow.DocumentBase;
    using System;
    using System.Collections.Generic;
    using System.Workflow.Activities;
    using System.Workflow.Runtime;

    /// <summary>
    /// Does the web host's part: submits the supplier evaluation form as INITIATOR with the posted
    /// FIELD=VALUE pairs, then approves or rejects the document in turn.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            const string Usage = "usage: dotnet run --project example -- INITIATOR [FIELD=VALUE ...] [approve|reject ...]";
            // Without an initiator there is nothing to submit, so the program prints usage and
            // exits with 2.
            if (args.Length == 0)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            Document document = new Document();
            List<string> actions = new List<string>();
            for (int i = 1; i < args.Length; i++)
            {
                int equals = args[i].IndexOf('=');
                // equals > 0 requires a non-empty name. "Supplier=ACME" gives the key "Supplier"
                // and the value "ACME", and "a=b=c" gives "a" and "b=c". "=x" has equals 0, so it
                // falls through to the usage error.
                if (equals > 0)
                {
                    // A field given twice keeps its last value.
                    document.Fields[args[i].Substring(0, equals)] = args[i].Substring(equals + 1);
                }
                else if (args[i] == "approve" || args[i] == "reject")
                {
                    actions.Add(args[i]);
                }
                else
                {
                    Console.Error.WriteLine(Usage);
                    return 2;
                }
            }

            WorkflowRuntime runtime = new WorkflowRuntime();
            ExternalDataExchangeService exchange = new ExternalDataExchangeService();
            // The exchange service must be added to the runtime so that a raised event can find
            // the running instance it names.
            runtime.AddService(exchange);
            DocumentService service = new DocumentService();
            exchange.AddService(service);
            // The end handlers are attached before Start, since the workflow can finish during
            // Start or during any action.
            runtime.WorkflowCompleted += delegate { Console.WriteLine("completed"); };
            runtime.WorkflowTerminated += delegate { Console.WriteLine("terminated"); };

            Dictionary<string, object> arguments = new Dictionary<string, object>();
            // These keys are set by name onto MyWorkflow's public properties, so they must match
            // them exactly.
            arguments["Initiator"] = args[0];
            arguments["Document"] = document;
            WorkflowInstance instance = runtime.CreateWorkflow(typeof(MyWorkflow), arguments);
            instance.Start();
            Console.WriteLine("submitted: held by {0}", document.AssignedTo);
            foreach (string action in actions)
            {
                try
                {
                    if (action == "approve")
                    {
                        service.ApproveDocument(instance.InstanceId);
                    }
                    else
                    {
                        service.RejectDocument(instance.InstanceId);
                    }
                    Console.WriteLine("{0}: held by {1}", action, document.AssignedTo);
                }
                catch (EventDeliveryFailedException e)
                {
                    Console.WriteLine("{0}: refused: {1}", action, e.Message);
                }
            }
            // The exit code is 0 even when actions were refused.
            return 0;
        }
    }
}

/*
 * Checks the routing of MyWorkflow end to end. Each test gets a fresh runtime, document service
 * and document, because xUnit builds a new class instance per test. The constructor wires the
 * services and records which end event fired. Submit then starts the workflow as JDOE with a form
 * that picks ASMITH. The tests raise approve and reject in different orders and check the holder
 * and the end state. The expected path is ASMITH, then SREVIEWER after an approve, then back to
 * JDOE. A reject ends the workflow as terminated, and a second approve ends it as completed.
 */
namespace MIBERA.Tests
{
    using MIBERA.Workflow.DocumentBase;
    using System;
    using System.Collections.Generic;
    using System.Workflow.Activities;
    using System.Workflow.Runtime;
    using Xunit;

    /// <summary>
    /// Runs MyWorkflow as its host does: a runtime with the document service, a submitted form
    /// from JDOE that picks ASMITH, then the holder's approve and reject actions.
    /// </summary>
    public class MyWorkflowTests
    {
        private readonly WorkflowRuntime runtime = new WorkflowRuntime();
        private readonly DocumentService service = new DocumentService();
        private readonly Document document = new Document();
        private Guid instanceId;
        /// <summary>
        /// Stays "running" until WorkflowCompleted or WorkflowTerminated overwrites it.
        /// </summary>
        private string ended = "running";

        public MyWorkflowTests()
        {
            ExternalDataExchangeService exchange = new ExternalDataExchangeService();
            this.runtime.AddService(exchange);
            exchange.AddService(this.service);
            this.runtime.WorkflowCompleted += delegate { this.ended = "completed"; };
            this.runtime.WorkflowTerminated += delegate { this.ended = "terminated"; };
            // The first test shows that this posted field decides who holds the document after
            // submit.
            this.document.Fields["wfAutoCompleteControl16409Value"] = "ASMITH";
        }

        private void Submit()
        {
            Dictionary<string, object> arguments = new Dictionary<string, object>();
            arguments["Initiator"] = "JDOE";
            arguments["Document"] = this.document;
            WorkflowInstance instance = this.runtime.CreateWorkflow(typeof(MyWorkflow), arguments);
            // The id is kept so later approve and reject calls can address this instance.
            this.instanceId = instance.InstanceId;
            instance.Start();
        }

        private void AssertState(string holder, string ended)
        {
            Assert.Equal(holder, this.document.AssignedTo);
            Assert.Equal(ended, this.ended);
        }

        [Fact]
        public void SubmitHandsTheDocumentToThePickedEmployee()
        {
            this.Submit();
            this.AssertState("ASMITH", "running");
        }

        [Fact]
        public void SubmitWithoutAPickedEmployeeTakesTheParameterValue()
        {
            this.document.Fields.Clear();
            this.Submit();
            // With no posted field, the holder comes from the parameter's own Value, which these
            // tests expect to be the empty string.
            this.AssertState("", "running");
        }

        [Fact]
        public void ApproveHandsTheDocumentToTheReviewer()
        {
            this.Submit();
            this.service.ApproveDocument(this.instanceId);
            this.AssertState("SREVIEWER", "running");
        }

        [Fact]
        public void RejectReturnsTheDocumentAndTerminates()
        {
            this.Submit();
            this.service.RejectDocument(this.instanceId);
            this.AssertState("JDOE", "terminated");
        }

        [Fact]
        public void SecondApproveReturnsTheDocumentAndCompletes()
        {
            this.Submit();
            this.service.ApproveDocument(this.instanceId);
            this.service.ApproveDocument(this.instanceId);
            // The second approve comes from the reviewer and returns the document to the
            // initiator, ending the workflow normally.
            this.AssertState("JDOE", "completed");
        }

        [Fact]
        public void ReviewerRejectReturnsTheDocumentAndTerminates()
        {
            this.Submit();
            this.service.ApproveDocument(this.instanceId);
            this.service.RejectDocument(this.instanceId);
            this.AssertState("JDOE", "terminated");
        }

        [Fact]
        public void ActionAfterTheWorkflowEndedIsRefused()
        {
            this.Submit();
            this.service.RejectDocument(this.instanceId);
            // Once the instance has terminated it no longer takes events. The later approve is
            // refused and leaves the holder and end state unchanged.
            Assert.Throws<EventDeliveryFailedException>(delegate { this.service.ApproveDocument(this.instanceId); });
            this.AssertState("JDOE", "terminated");
        }
    }
}

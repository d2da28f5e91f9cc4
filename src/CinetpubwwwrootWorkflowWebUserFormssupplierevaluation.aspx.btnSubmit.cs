/*
 * Defines a two-round approval workflow started from a web form's submit button. The root sequence
 * imports five string values from the form page, runs an initiator step, then auto-assigns the
 * document to the employee whose user name arrives in wfAutoCompleteControl16409Value. A listen
 * then waits for an approve or a reject event. A reject runs an initiator step and terminates the
 * workflow. An approve hands the document to one fixed employee and waits again for approve or
 * reject: a second approval runs an initiator step and lets the sequence finish, while a reject
 * terminates the workflow as before.
 */
namespace MIBERA
{
    using MIBERA.Workflow;
    using MIBERA.Workflow.Activities;
    using System;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    /// <summary>
    /// Links this class to its workflow markup file and to a checksum of that markup.
    /// </summary>
    [WorkflowMarkupSource("C:\\inetpub\\wwwroot\\Workflow\\Runtime\\CurrentWorkflows\\" +
        "CinetpubwwwrootWorkflowWebUserFormssupplierevaluation.aspx.btnSubmit.xoml", "1B6CBAD993BD0FF0A3233B4398AE6423")]
    public class MyWorkflow : MIBERA.Workflow.Activities.SquentialWF
    {
        /// <summary>
        /// Four initiator steps: one in the root sequence, one in each reject branch and one after
        /// the second approval.
        /// </summary>
        private MIBERA.Workflow.Activities.InitiatorActivity initiatorActivity1;
        private InitiatorActivity initiatorActivity2;
        private InitiatorActivity initiatorActivity3;
        private InitiatorActivity initiatorActivity4;

        /// <summary>
        /// Approve and reject activities come in pairs, one pair per review round; each heads an
        /// event-driven branch as the event it waits for.
        /// </summary>
        private ApproveDocumentActivity approveDocumentActivity1;
        private ApproveDocumentActivity approveDocumentActivity2;

        private RejectDocumentActivity rejectDocumentActivity1;
        private RejectDocumentActivity rejectDocumentActivity2;

        private AutoAssignActivity autoAssignActivity1;

        private EmployeeActivity employeeActivity1;

        /// <summary>
        /// Branches 1 and 2 belong to listenActivity1; branches 3 and 4 belong to listenActivity2.
        /// </summary>
        private EventDrivenActivity eventDrivenActivity1;
        private EventDrivenActivity eventDrivenActivity2;
        private EventDrivenActivity eventDrivenActivity3;
        private EventDrivenActivity eventDrivenActivity4;

        private ImportPageActivity importPageActivity1;

        /// <summary>
        /// listenActivity2 sits inside the approve branch of listenActivity1, so the second round
        /// starts only after a first approval.
        /// </summary>
        private ListenActivity listenActivity1;
        private ListenActivity listenActivity2;

        /// <summary>
        /// Only the reject branches terminate; an approved document ends the workflow by reaching
        /// the end of the sequence.
        /// </summary>
        private TerminateActivity terminateActivity1;
        private TerminateActivity terminateActivity2;

        /// <summary>
        /// Every public property here is stored through GetValue/SetValue on a registered
        /// DependencyProperty, which is what lets ActivityBind and the import step find it by name.
        /// </summary>
        public System.Guid WFInstanceID
        {
            get
            {
                return ((System.Guid)(base.GetValue(WFInstanceIDProperty)));
            }
            set
            {
                base.SetValue(WFInstanceIDProperty, value);
            }
        }
        public string Initiator
        {
            get
            {
                return ((string)(base.GetValue(InitiatorProperty)));
            }
            set
            {
                base.SetValue(InitiatorProperty, value);
            }
        }
        public MIBERA.Workflow.DocumentBase.IDocument Document
        {
            get
            {
                return ((MIBERA.Workflow.DocumentBase.IDocument)(base.GetValue(DocumentProperty)));
            }
            set
            {
                base.SetValue(DocumentProperty, value);
            }
        }
        /// <summary>
        /// autoAssignActivity1 binds its employee user name to this value, so it must hold a user
        /// name before that step runs.
        /// </summary>
        public string wfAutoCompleteControl16409Value
        {
            get
            {
                return ((string)(base.GetValue(wfAutoCompleteControl16409ValueProperty)));
            }
            set
            {
                base.SetValue(wfAutoCompleteControl16409ValueProperty, value);
            }
        }
        public string wfAutoCompleteControl16409Text
        {
            get
            {
                return ((string)(base.GetValue(wfAutoCompleteControl16409TextProperty)));
            }
            set
            {
                base.SetValue(wfAutoCompleteControl16409TextProperty, value);
            }
        }
        public string wfAutoCompleteControl16418Value
        {
            get
            {
                return ((string)(base.GetValue(wfAutoCompleteControl16418ValueProperty)));
            }
            set
            {
                base.SetValue(wfAutoCompleteControl16418ValueProperty, value);
            }
        }
        public string wfAutoCompleteControl16418Text
        {
            get
            {
                return ((string)(base.GetValue(wfAutoCompleteControl16418TextProperty)));
            }
            set
            {
                base.SetValue(wfAutoCompleteControl16418TextProperty, value);
            }
        }
        /// <summary>
        /// Carried as a string, like every value imported from the form page.
        /// </summary>
        public string chkDelete
        {
            get
            {
                return ((string)(base.GetValue(chkDeleteProperty)));
            }
            set
            {
                base.SetValue(chkDeleteProperty, value);
            }
        }

        /// <summary>
        /// Every instance builds its own activity tree.
        /// </summary>
        public MyWorkflow()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Builds the activity tree. CanModifyActivities must be true while children are added and
        /// is set back to false at the end to lock the tree. Each approve or reject activity takes
        /// its event name and IDocumentService interface type from here. Inside a listen, the first
        /// branch whose event arrives runs and the other branch is cancelled. The binding's Name
        /// "MyWorkflow" must equal this root's Name, and each imported parameter name must equal a
        /// property name below. Each parameter starts with an empty default value.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            Parameter parameter1 = new Parameter();
            Parameter parameter2 = new Parameter();
            Parameter parameter3 = new Parameter();
            Parameter parameter4 = new Parameter();
            Parameter parameter5 = new Parameter();
            System.Collections.Generic.List<MIBERA.Workflow.Activities.Parameter> parameterlist1 = new System.Collections.Generic.List<MIBERA.Workflow.Activities.Parameter>();
            this.terminateActivity2 = new System.Workflow.ComponentModel.TerminateActivity();
            this.initiatorActivity3 = new MIBERA.Workflow.Activities.InitiatorActivity();
            this.rejectDocumentActivity2 = new MIBERA.Workflow.Activities.RejectDocumentActivity();
            this.initiatorActivity4 = new MIBERA.Workflow.Activities.InitiatorActivity();
            this.approveDocumentActivity2 = new MIBERA.Workflow.Activities.ApproveDocumentActivity();
            this.eventDrivenActivity4 = new System.Workflow.Activities.EventDrivenActivity();
            this.eventDrivenActivity3 = new System.Workflow.Activities.EventDrivenActivity();
            this.terminateActivity1 = new System.Workflow.ComponentModel.TerminateActivity();
            this.initiatorActivity2 = new MIBERA.Workflow.Activities.InitiatorActivity();
            this.rejectDocumentActivity1 = new MIBERA.Workflow.Activities.RejectDocumentActivity();
            this.listenActivity2 = new System.Workflow.Activities.ListenActivity();
            this.employeeActivity1 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.approveDocumentActivity1 = new MIBERA.Workflow.Activities.ApproveDocumentActivity();
            this.eventDrivenActivity2 = new System.Workflow.Activities.EventDrivenActivity();
            this.eventDrivenActivity1 = new System.Workflow.Activities.EventDrivenActivity();
            this.listenActivity1 = new System.Workflow.Activities.ListenActivity();
            this.autoAssignActivity1 = new MIBERA.Workflow.Activities.AutoAssignActivity();
            this.initiatorActivity1 = new MIBERA.Workflow.Activities.InitiatorActivity();
            this.importPageActivity1 = new MIBERA.Workflow.Activities.ImportPageActivity();
            // 
            // terminateActivity2
            // 
            this.terminateActivity2.Name = "terminateActivity2";
            // 
            // initiatorActivity3
            // 
            this.initiatorActivity3.Name = "initiatorActivity3";
            // 
            // rejectDocumentActivity2
            // 
            this.rejectDocumentActivity2.ActionTitle = "Reject";
            this.rejectDocumentActivity2.Document = null;
            this.rejectDocumentActivity2.EventName = "RaiseRejectDocumentWorkflowEvent";
            this.rejectDocumentActivity2.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.rejectDocumentActivity2.Name = "rejectDocumentActivity2";
            // 
            // initiatorActivity4
            // 
            this.initiatorActivity4.Name = "initiatorActivity4";
            // 
            // approveDocumentActivity2
            // 
            this.approveDocumentActivity2.ActionTitle = "Approve";
            this.approveDocumentActivity2.Document = null;
            this.approveDocumentActivity2.EventName = "RaiseApproveDocumentWorkflowEvent";
            this.approveDocumentActivity2.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.approveDocumentActivity2.Name = "approveDocumentActivity2";
            // 
            // eventDrivenActivity4
            // 
            this.eventDrivenActivity4.Activities.Add(this.rejectDocumentActivity2);
            this.eventDrivenActivity4.Activities.Add(this.initiatorActivity3);
            this.eventDrivenActivity4.Activities.Add(this.terminateActivity2);
            this.eventDrivenActivity4.Name = "eventDrivenActivity4";
            // 
            // eventDrivenActivity3
            // 
            this.eventDrivenActivity3.Activities.Add(this.approveDocumentActivity2);
            this.eventDrivenActivity3.Activities.Add(this.initiatorActivity4);
            this.eventDrivenActivity3.Name = "eventDrivenActivity3";
            // 
            // terminateActivity1
            // 
            this.terminateActivity1.Name = "terminateActivity1";
            // 
            // initiatorActivity2
            // 
            this.initiatorActivity2.Name = "initiatorActivity2";
            // 
            // rejectDocumentActivity1
            // 
            this.rejectDocumentActivity1.ActionTitle = "Reject";
            this.rejectDocumentActivity1.Document = null;
            this.rejectDocumentActivity1.EventName = "RaiseRejectDocumentWorkflowEvent";
            this.rejectDocumentActivity1.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.rejectDocumentActivity1.Name = "rejectDocumentActivity1";
            // 
            // listenActivity2
            // 
            this.listenActivity2.Activities.Add(this.eventDrivenActivity3);
            this.listenActivity2.Activities.Add(this.eventDrivenActivity4);
            this.listenActivity2.Name = "listenActivity2";
            // 
            // employeeActivity1
            // 
            this.employeeActivity1.EmployeeName = "Sam Reviewer";
            this.employeeActivity1.Name = "employeeActivity1";
            this.employeeActivity1.UserEmail = "s.reviewer@company.example";
            this.employeeActivity1.UserName = "SREVIEWER";
            // 
            // approveDocumentActivity1
            // 
            this.approveDocumentActivity1.ActionTitle = "Approve";
            this.approveDocumentActivity1.Document = null;
            this.approveDocumentActivity1.EventName = "RaiseApproveDocumentWorkflowEvent";
            this.approveDocumentActivity1.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.approveDocumentActivity1.Name = "approveDocumentActivity1";
            // 
            // eventDrivenActivity2
            // 
            this.eventDrivenActivity2.Activities.Add(this.rejectDocumentActivity1);
            this.eventDrivenActivity2.Activities.Add(this.initiatorActivity2);
            this.eventDrivenActivity2.Activities.Add(this.terminateActivity1);
            this.eventDrivenActivity2.Name = "eventDrivenActivity2";
            // 
            // eventDrivenActivity1
            // 
            this.eventDrivenActivity1.Activities.Add(this.approveDocumentActivity1);
            this.eventDrivenActivity1.Activities.Add(this.employeeActivity1);
            this.eventDrivenActivity1.Activities.Add(this.listenActivity2);
            this.eventDrivenActivity1.Name = "eventDrivenActivity1";
            // 
            // listenActivity1
            // 
            this.listenActivity1.Activities.Add(this.eventDrivenActivity1);
            this.listenActivity1.Activities.Add(this.eventDrivenActivity2);
            this.listenActivity1.Name = "listenActivity1";
            // 
            // autoAssignActivity1
            // 
            activitybind1.Name = "MyWorkflow";
            activitybind1.Path = "wfAutoCompleteControl16409Value";
            this.autoAssignActivity1.ManagerUserName = null;
            this.autoAssignActivity1.Name = "autoAssignActivity1";
            this.autoAssignActivity1.SetBinding(MIBERA.Workflow.Activities.AutoAssignActivity.EmployeeUserNameProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
            // 
            // initiatorActivity1
            // 
            this.initiatorActivity1.Name = "initiatorActivity1";
            // 
            // importPageActivity1
            // 
            this.importPageActivity1.ActionButton = "btnSubmit";
            parameter1.Name = "chkDelete";
            parameter1.Type = MIBERA.Workflow.Activities.ParameterType.String;
            parameter1.Value = "";
            parameter2.Name = "wfAutoCompleteControl16418Text";
            parameter2.Type = MIBERA.Workflow.Activities.ParameterType.String;
            parameter2.Value = "";
            parameter3.Name = "wfAutoCompleteControl16418Value";
            parameter3.Type = MIBERA.Workflow.Activities.ParameterType.String;
            parameter3.Value = "";
            parameter4.Name = "wfAutoCompleteControl16409Text";
            parameter4.Type = MIBERA.Workflow.Activities.ParameterType.String;
            parameter4.Value = "";
            parameter5.Name = "wfAutoCompleteControl16409Value";
            parameter5.Type = MIBERA.Workflow.Activities.ParameterType.String;
            parameter5.Value = "";
            parameterlist1.Add(parameter1);
            parameterlist1.Add(parameter2);
            parameterlist1.Add(parameter3);
            parameterlist1.Add(parameter4);
            parameterlist1.Add(parameter5);
            this.importPageActivity1.DynamicProperties = parameterlist1;
            this.importPageActivity1.FilePath = "C:\\inetpub\\wwwroot\\Workflow\\Web\\UserForms\\supplierevaluation.aspx";
            this.importPageActivity1.Name = "importPageActivity1";
            // 
            // MyWorkflow
            // 
            this.Activities.Add(this.importPageActivity1);
            this.Activities.Add(this.initiatorActivity1);
            this.Activities.Add(this.autoAssignActivity1);
            this.Activities.Add(this.listenActivity1);
            this.Category = MIBERA.Workflow.DocumentBase.Category.None;
            this.Name = "MyWorkflow";
            this.CanModifyActivities = false;
        }

        /// <summary>
        /// Registered names must match the property names, the binding path and the import
        /// parameter names exactly. A mismatch stops a value from reaching its property.
        /// </summary>
        public static System.Workflow.ComponentModel.DependencyProperty WFInstanceIDProperty = System.Workflow.ComponentModel.DependencyProperty.Register("WFInstanceID", typeof(System.Guid), typeof(MyWorkflow));
        public static System.Workflow.ComponentModel.DependencyProperty InitiatorProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Initiator", typeof(string), typeof(MyWorkflow));
        public static System.Workflow.ComponentModel.DependencyProperty DocumentProperty = System.Workflow.ComponentModel.DependencyProperty.Register("Document", typeof(MIBERA.Workflow.DocumentBase.IDocument), typeof(MyWorkflow));
        public static System.Workflow.ComponentModel.DependencyProperty wfAutoCompleteControl16409ValueProperty = System.Workflow.ComponentModel.DependencyProperty.Register("wfAutoCompleteControl16409Value", typeof(string), typeof(MyWorkflow));
        public static System.Workflow.ComponentModel.DependencyProperty wfAutoCompleteControl16409TextProperty = System.Workflow.ComponentModel.DependencyProperty.Register("wfAutoCompleteControl16409Text", typeof(string), typeof(MyWorkflow));
        public static System.Workflow.ComponentModel.DependencyProperty wfAutoCompleteControl16418ValueProperty = System.Workflow.ComponentModel.DependencyProperty.Register("wfAutoCompleteControl16418Value", typeof(string), typeof(MyWorkflow));
        public static System.Workflow.ComponentModel.DependencyProperty wfAutoCompleteControl16418TextProperty = System.Workflow.ComponentModel.DependencyProperty.Register("wfAutoCompleteControl16418Text", typeof(string), typeof(MyWorkflow));
        public static System.Workflow.ComponentModel.DependencyProperty chkDeleteProperty = System.Workflow.ComponentModel.DependencyProperty.Register("chkDelete", typeof(string), typeof(MyWorkflow));
    }
}

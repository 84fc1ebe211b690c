namespace Ace.ActionsIntents.Actions
{
    using System.Collections.Generic;
    using Ace.Core.Extensions.Collections;
    using ResourceStrings;

    /// <summary>
    /// Serialisable object model for an action
    /// </summary>
    public class ActionModel : IActionModelWithState
    {
        private readonly string _actionName;
        private readonly Dictionary<string, object> _properties;
        private ActionCompletionDelegate _completionAction;
        private ActionCompletionDelegate _errorAction;
        private ActionCompletionDelegate _successAction;
        private ActionExecutionStateEnum _executionState;

        public string Name
        {
            get
            {
                return this._actionName;
            }
        }

        public Dictionary<string, object> Properties
        {
            get
            {
                return this._properties;
            }
        }

        /// <summary>
        /// Delegate function that is called when this service
        /// is completed; use this to perform any post processing
        /// work that is needed to complete this action
        /// </summary>
        public ActionCompletionDelegate CompletionAction
        {
            get { return this._completionAction; }
            set { this._completionAction = value; }
        }

        /// <summary>
        /// Delegate function that is called when the service has completed
        /// with an error; use this to perform any post processing
        /// work that is needed to complete this action
        /// </summary>
        public ActionCompletionDelegate ErrorAction
        {
            get { return this._errorAction; }
            set { this._errorAction = value; }
        }

        /// <summary>
        /// Delegate function that is called when the service is completed
        /// with success; use this to perform any post processing work
        /// that is needed to complete this action
        /// </summary>
        public ActionCompletionDelegate SuccessAction
        {
            get { return this._successAction; }
            set { this._successAction = value; }
        }

        /// <summary>
        /// Implemented explicitly so that only code casting to IActionModelWithState, such as the
        /// performer and services, can change the execution state.
        /// </summary>
        ActionExecutionStateEnum IActionModelWithState.ExecutionState
        {
            get
            {
                return this._executionState;
            }

            set
            {
                this._executionState = value;
            }
        }

        public ActionModel(string name, Dictionary<string, object> properties)
        {
            this._actionName = name;
            this._properties = ActionModel.WithActionNameProperty(name, properties);
            this._executionState = ActionExecutionStateEnum.Pending;
        }

        /// <summary>
        /// Stores the action name under a reserved key only when the caller has not set that key. A
        /// null dictionary is replaced with a new empty one.
        /// </summary>
        private static Dictionary<string, object> WithActionNameProperty(string action, Dictionary<string, object> properties)
        {
            if (properties == null)
            {
                properties = new Dictionary<string, object>();
            }

            if (!properties.ContainsKey(StringTable.GetResourceString38()))
            {
                properties[StringTable.GetResourceString38()] = action;
            }

            return properties;
        }

        /// <summary>
        /// Checks if properties contains given property
        /// </summary>
        /// <param name="propertyName">Name of property</param>
        public bool HasProperty(string propertyName)
        {
            return this._properties.ContainsKey(propertyName);
        }

        /// <summary>
        /// Sets given property value
        /// </summary>
        /// <param name="propertyName">Name of property</param>
        /// <param name="propertyValue">Value to assign to property</param>
        public void SetProperty(string propertyName, object propertyValue)
        {
            this._properties[propertyName] = propertyValue;
        }

        /// <summary>
        /// Gets the given property value
        /// </summary>
        /// <param name="propertyName">Name of property</param>
        /// <returns>Property value or null</returns>
        public object GetProperty(string propertyName)
        {
            if (!this.HasProperty(propertyName))
            {
                return null;
            }

            return this._properties[propertyName];
        }

        /// <summary>
        /// Sets properties replacing any existing properties
        /// </summary>
        /// <param name="newProperties">
        ///     New properties to assign overwriting existing properties
        /// </param>
        public void SetProperties(Dictionary<string, object> newProperties)
        {
            this._properties.MergeToWithReplacing(newProperties);
        }
    }
}

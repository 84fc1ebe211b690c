namespace Ace.ActionsIntents.Intents
{
    using System;
    using System.Collections.Generic;

    public class IntentModel : IIntentModel
    {
        public string Name { get; }
        public Dictionary<string, object> Properties { get; }
        public Action<IIntentModel> SuccessAction { get; set; }
        public Action<IIntentModel> ErrorAction { get; set; }
        public Action<IIntentModel> CompletionAction { get; set; }

        private IntentModel(string name, Dictionary<string, object> properties)
        {
            this.Name = name;
            this.Properties = properties;
        }

        /// <summary>
        /// The intent gets a copy of the properties, so changes to it don't reach the caller's.
        /// </summary>
        public static IntentModel CreateIntentWithProperties(string name, Dictionary<string, object> properties)
        {
            return new IntentModel(name, new Dictionary<string, object>(properties));
        }
    }
}

/*
 * Holds the settings of one named action as plain settable properties. ActionConfigurationProxy
 * stores it under Name, and ActionPerformer reads Validators, RequiredProperties and
 * DefaultProperties when deciding whether an action may start.
 */
namespace Ace.ActionsIntents.Actions
{
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class ActionConfiguration
    {
        /// <summary>
        /// Name is the registry key and must be set before registration, since
        /// ActionConfigurationProxy looks it up in a Dictionary that rejects null keys.
        /// </summary>
        private string _name;
        private string _performer;
        private string _platformPerformer;
        /// <summary>
        /// The resource, property and default collections start empty rather than null, while
        /// Validators starts null.
        /// </summary>
        private string[] _requiredResources = new string[] { };
        /// <summary>
        /// Each entry is a validator alias that ActionPerformer resolves from the container; an
        /// empty or unresolvable name makes the action fail.
        /// </summary>
        private string[] _validators;
        /// <summary>
        /// A required property counts as present if the model has it or it is named here;
        /// ActionContextFactory.ApplyDefaultProperties applies these only after validation passes.
        /// </summary>
        private Dictionary<string, object> _defaultProperties = new Dictionary<string, object>();
        private string[] _requiredProperties = new string[]{};

        [ScriptName(PreserveCase = true)]
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        [ScriptName(PreserveCase = true)]
        public string Performer
        {
            get
            {
                return this._performer;
            }
            set
            {
                this._performer = value;
            }
        }

        [ScriptName(PreserveCase = true)]
        public string PlatformPerformer
        {
            get
            {
                return this._platformPerformer;
            }
            set
            {
                this._platformPerformer = value;
            }
        }

        [ScriptName(PreserveCase = true)]
        public string[] RequiredResources
        {
            get
            {
                return this._requiredResources;
            }
            set
            {
                this._requiredResources = value;
            }
        }

        [ScriptName(PreserveCase = true)]
        public string[] Validators
        {
            get
            {
                return this._validators;
            }
            set
            {
                this._validators = value;
            }
        }

        [ScriptName(PreserveCase = true)]
        public Dictionary<string, object> DefaultProperties
        {
            get
            {
                return this._defaultProperties;
            }
            set
            {
                this._defaultProperties = value;
            }
        }

        [ScriptName(PreserveCase = true)]
        public string[] RequiredProperties
        {
            get
            {
                return this._requiredProperties;
            }
            set
            {
                this._requiredProperties = value;
            }
        }
    }
}

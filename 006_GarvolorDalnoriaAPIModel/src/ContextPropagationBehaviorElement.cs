/*
 * Lets the context propagation behavior be added to an endpoint from configuration, reading an
 * isBidirectional attribute.
 */
using System;
using System.Runtime.Remoting.Messaging;
using System.ServiceModel.Configuration;
using System.Configuration;

namespace Garvolor.Dalnoria.API.Model
{
    /// <summary>
    /// Description of ContextPropagationBehaviorElement.
    /// </summary>
    public class ContextPropagationBehaviorElement : BehaviorExtensionElement
    {
        /// <summary>
        /// Defaults to true here, while ContextPropagationBehavior's parameterless constructor uses
        /// false.
        /// </summary>
        [ConfigurationProperty("isBidirectional", DefaultValue = true)]
        public bool IsBidirectional
        {
            get { return (bool)this["isBidirectional"]; }
            set { this["isBidirectional"] = value; }
        }

        public override Type BehaviorType
        {
            get { return typeof(ContextPropagationBehavior); }
        }

        protected override object CreateBehavior()
        {
            // Each call builds a new behavior that carries the configured flag.
            return new ContextPropagationBehavior(this.IsBidirectional);
        }
    }
}

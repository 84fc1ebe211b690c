/*
 * Builds a small host around the action performer. Aliases map names to service and validator
 * types, three action configurations refer to those names, and the performer gets the console
 * logger and the in-memory resources. The command-line properties are then parsed, and the named
 * action is performed once with printing callbacks. Its final state and properties are printed
 * last.
 */
namespace Greeter
{
    using System;
    using System.Collections.Generic;
    using Ace.ActionsIntents.Actions;
    using Ace.ActionsIntents.Factories;
    using Ace.ActionsIntents.Intents;
    using Ace.Core.Services.Register;

    /// <summary>
    /// Performs the action named on the command line, with key=value properties, and prints the
    /// callbacks that ran, the final execution state and the final properties. The log goes to
    /// standard error.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Without an action name there is nothing to run, so usage is printed and the exit
            // code is 1.
            if (args.Length == 0)
            {
                Console.WriteLine("usage: <action> [key=value ...]   actions: greet, refuse, download");
                return 1;
            }

            ServiceRegister register = new ServiceRegister();
            register.RegisterAlias(nameof(GreetService), typeof(GreetService));
            register.RegisterAlias(nameof(RefuseService), typeof(RefuseService));
            register.RegisterAlias(nameof(NameValidator), typeof(NameValidator));

            ActionConfigurationProxy configurations = new ActionConfigurationProxy();
            // In "greet", "name" is required, "greeting" defaults to "Hello", NameValidator runs
            // and "phrases" must load; "download" needs "broken", which InMemoryResources always
            // fails to load.
            configurations.Register
            (
                new ActionConfiguration
                {
                    Name = "greet",
                    Performer = nameof(GreetService),
                    RequiredProperties = new[] { "name" },
                    DefaultProperties = new Dictionary<string, object> { { "greeting", "Hello" } },
                    Validators = new[] { nameof(NameValidator) },
                    RequiredResources = new[] { "phrases" },
                },
                new ActionConfiguration { Name = "refuse", Performer = nameof(RefuseService) },
                new ActionConfiguration { Name = "download", Performer = nameof(GreetService), RequiredResources = new[] { "broken" } }
            );

            ConsoleLogger logger = new ConsoleLogger();
            InMemoryResources resources = new InMemoryResources();
            // The same InMemoryResources object serves as loader and as availability provider, so
            // a resource it loads is then reported available.
            ActionPerformer performer = new ActionPerformer(register, null, logger, configurations, resources, resources);
            MutableIntentPerformer intentPerformer = new MutableIntentPerformer(logger);
            intentPerformer.IntentPerformer = new ConsoleIntentPerformer();
            new ActionServiceFactory(register, register, null, logger, performer, intentPerformer, new ContextProvider());

            Dictionary<string, object> properties = new Dictionary<string, object>();
            for (int index = 1; index < args.Length; index++)
            {
                // Splits at the first '=' only: "greeting=a=b" gives key "greeting" and value
                // "a=b", a bare "flag" gives value "", and a repeated key keeps its last value.
                string[] pair = args[index].Split('=', 2);
                properties[pair[0]] = pair.Length > 1 ? pair[1] : "";
            }

            ActionModel model = new ActionModel(args[0], properties);
            model.SuccessAction = action => Console.WriteLine("success callback");
            model.ErrorAction = action => Console.WriteLine("error callback");
            model.CompletionAction = action => Console.WriteLine("completion callback");
            performer.PerformAction(model);

            Console.WriteLine("state: " + ((IActionModelWithState) model).ExecutionState);
            foreach (KeyValuePair<string, object> property in model.Properties)
            {
                Console.WriteLine("property " + property.Key + " = " + property.Value);
            }

            // The exit code is 0 whatever state the action ended in.
            return 0;
        }
    }
}

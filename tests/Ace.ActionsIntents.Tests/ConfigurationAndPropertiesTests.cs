/*
 * Tests three things: re-registered configurations merge into the first one, the properties
 * manager converts values in place and merges without replacing, and the copy helpers keep or
 * replace existing keys and accept a null model.
 */
namespace Ace.ActionsIntents.Tests
{
    using System.Collections.Generic;
    using Ace.ActionsIntents.Actions;
    using Ace.ActionsIntents.Intents;
    using Xunit;

    public class ConfigurationAndPropertiesTests
    {
        [Fact]
        public void ReRegisteringANameMergesIntoTheFirstConfiguration()
        {
            ActionConfiguration first = new ActionConfiguration
            {
                Name = "save",
                Performer = "Old",
                PlatformPerformer = "Platform",
                RequiredResources = new[] { "disk" },
                DefaultProperties = new Dictionary<string, object> { { "x", 1 }, { "y", 1 } },
            };
            ActionConfiguration second = new ActionConfiguration
            {
                Name = "save",
                Performer = "New",
                RequiredResources = new[] { "disk", "net" },
                Validators = new[] { "online" },
                RequiredProperties = new[] { "file" },
                DefaultProperties = new Dictionary<string, object> { { "y", 2 } },
            };
            ActionConfigurationProxy proxy = new ActionConfigurationProxy();

            // The null entry is skipped, and the later configurations with the same name merge
            // into the first instead of being stored.
            proxy.Register(first, null, second, new ActionConfiguration { Name = "save" });

            Assert.Same(first, proxy.GetConfiguration("save"));
            Assert.Equal("New", first.Performer);
            // "Platform" stays, because a later value replaces it only when that value is
            // non-empty.
            Assert.Equal("Platform", first.PlatformPerformer);
            // The lists are joined as a union in order: {disk} and {disk, net} give {disk, net},
            // with no second "disk".
            Assert.Equal(new[] { "disk", "net" }, first.RequiredResources);
            // Validators was not set in the first, so it ends as the second's list.
            Assert.Equal(new[] { "online" }, first.Validators);
            Assert.Equal(new[] { "file" }, first.RequiredProperties);
            // Defaults merge with replacing: "y" takes 2 from the second, while "x" keeps 1.
            Assert.Equal(new Dictionary<string, object> { { "x", 1 }, { "y", 2 } }, first.DefaultProperties);
        }

        [Fact]
        public void PropertiesManagerConvertsValuesInPlaceAndMergesIntoAnother()
        {
            Dictionary<string, object> properties = new Dictionary<string, object>
            {
                { "count", "42" }, { "flag", "true" }, { "word", "abc" }, { "number", 7 },
            };
            // The manager works on the dictionary passed in, so its conversions show in
            // properties.
            ActionPropertiesManager manager = new ActionPropertiesManager(properties);

            // "42" becomes 42, "true" becomes true, and 7 becomes "7".
            Assert.True(manager.TryConvertToIntType("count"));
            Assert.True(manager.TryConvertToBooleanType("flag"));
            Assert.True(manager.TryConvertToStringType("number"));
            // The Try forms return false for text that is not a number and for absent keys, and
            // they add no key.
            Assert.False(manager.TryConvertToIntType("word"));
            Assert.False(manager.TryConvertToBooleanType("missing"));
            Assert.False(manager.TryConvertToStringType("missing"));
            // The plain forms write anyway: "abc" becomes 0, and the absent key is added as false.
            manager.ConvertToIntType("word");
            manager.ConvertToBooleanType("absent");

            Assert.Equal(
                new Dictionary<string, object> { { "count", 42 }, { "flag", true }, { "word", 0 }, { "number", "7" }, { "absent", false } },
                properties);

            Dictionary<string, object> other = new Dictionary<string, object> { { "count", 1 } };
            // MergeInto does not replace: other keeps count 1 but gains flag true, and properties
            // still has five entries.
            manager.MergeInto(other);

            Assert.Equal(1, other["count"]);
            Assert.Equal(true, other["flag"]);
            Assert.Equal(5, properties.Count);
        }

        [Fact]
        public void UtilsCopyPropertiesWithAndWithoutReplacing()
        {
            // The intent gets a copy of its dictionary, so the two models' properties are
            // separate.
            ActionModel action = new ActionModel("save", new Dictionary<string, object> { { "a", 1 } });
            IntentModel intent = IntentModel.CreateIntentWithProperties("open", new Dictionary<string, object> { { "a", 1 } });
            Dictionary<string, object> source = new Dictionary<string, object> { { "a", 2 }, { "b", 2 } };

            // Without replacing, the existing "a" keeps 1 and only "b" is added.
            ActionUtils.CopyPropertiesWithoutReplacing(action, source);
            IntentUtils.CopyPropertiesWithoutReplacing(intent, source);
            Assert.Equal(1, action.Properties["a"]);
            Assert.Equal(1, intent.Properties["a"]);
            Assert.Equal(2, action.Properties["b"]);
            Assert.Equal(2, intent.Properties["b"]);

            // With replacing, "a" becomes 2 in both models.
            ActionUtils.CopyPropertiesWithReplacing(action, source);
            IntentUtils.CopyPropertiesWithReplacing(intent, source);
            Assert.Equal(2, action.Properties["a"]);
            Assert.Equal(2, intent.Properties["a"]);

            // A null model must be accepted; the test fails if either call throws.
            ActionUtils.CopyPropertiesWithReplacing(null, source);
            IntentUtils.CopyPropertiesWithoutReplacing(null, source);
        }
    }
}

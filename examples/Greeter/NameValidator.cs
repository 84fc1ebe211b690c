/*
 * Checks that an action's "name" property is not "nobody".
 */
namespace Greeter
{
    using Ace.ActionsIntents.Actions;
    using Ace.ActionsIntents.Actions.Validators;

    /// <summary>
    /// Rejects the name "nobody".
    /// </summary>
    public class NameValidator : AbstractActionValidator
    {
        public override bool IsValid(ActionModel actionModel)
        {
            // A null name passes; a non-string value makes the cast throw.
            return (string) actionModel.GetProperty("name") != "nobody";
        }
    }
}

namespace Ace.ActionsIntents.Tests
{
    using Ace.ActionsIntents.Actions;
    using Ace.ActionsIntents.Actions.Validators;

    /// <summary>
    /// Rejects an action whose properties hold the key "invalid".
    /// </summary>
    public class PropertyValidator : AbstractActionValidator
    {
        public override bool IsValid(ActionModel actionModel)
        {
            return !actionModel.HasProperty("invalid");
        }
    }
}

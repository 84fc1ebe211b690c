namespace Greeter
{
    using Ace.ActionsIntents.Actions;

    /// <summary>
    /// Always ends in Error.
    /// </summary>
    public class RefuseService : AbstractActionService
    {
        protected override void Start()
        {
            this.Error();
        }
    }
}

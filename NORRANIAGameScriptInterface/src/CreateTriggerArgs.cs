/*
 * Trigger arguments that also carry the object created by the event, set once at construction.
 */
namespace NORRANIAGameScriptInterface
{
	public class CreateTriggerArgs : TriggerArgs
	{
		public BaseObject CreatedObject { get; private set; }

		public CreateTriggerArgs(BaseObject caller, BaseObject sender, BaseObject createdObject, bool handled)
			: base(caller, sender, handled)
		{
			CreatedObject = createdObject;
		}
	}
}

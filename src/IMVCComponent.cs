namespace DRARATEC.Presentation.Services.MVCFramework
{
	public delegate void EventProcessor(IMVCComponent source, MVCArgs args);

	// A component that takes MVC events.
	public interface IMVCComponent
	{
		void ProcessEvent(MVCEvent mvcEvent, IMVCComponent source, MVCArgs args);
	}
}

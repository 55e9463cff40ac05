/*
 * Lists events sent through ProcessEvent; Program sends IW_UPDATE_INSTALLED_INFO to fill the
 * widget.
 */
namespace DRARATEC.Presentation.Services.MVCFramework
{
	public enum MVCEvent
	{
		IW_UPDATE_INSTALLED_INFO
	}
}

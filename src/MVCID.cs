namespace DRARATEC.Presentation.Services.MVCFramework
{
	// Kinds of data that an MVCArgs carries; compared with MVCArgs.GetDataType().
	public enum MVCID
	{
		SECTION_DATA
	}
}

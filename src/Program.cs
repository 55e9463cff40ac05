/*
 * Builds and runs a window holding one installed-info widget filled from the command-line
 * arguments: the widget is added and initialized, titled, sent a section-data update event, and
 * then the form is sized to the widget.
 */
using System;
using System.Windows.Forms;

using DRARATEC.Presentation.Services.MVCFramework;
using DRARATEC.Presentation.Services.Widget;

namespace DRARATEC.Presentation.Services
{
	internal class Program
	{
		[STAThread]
		static void Main(string[] args){
			Application.Run(CreateMainForm(args));
		}

		// args: the title, then names and values in turn; a trailing name with no value is left out.
		internal static Form CreateMainForm(string[] args){
			Form form = new Form();
			InstalledInfoW installedInfo = new InstalledInfoW();
			form.Controls.Add(installedInfo);
			installedInfo.Initialize();
			installedInfo.SetTitle(args.Length > 0 ? args[0] : String.Empty);

			SectionData sectionData = new SectionData();
			// For the args title, a, b, c: i=1 adds (a, b), then i=3 fails 4 < 4, so c is dropped.
			for( int i = 1; i + 1 < args.Length; i += 2 ){
				sectionData.AddInstalledInfo(new InstalledData(args[i], args[i + 1]));
			}
			installedInfo.ProcessEvent(MVCEvent.IW_UPDATE_INSTALLED_INFO, null, new MVCArgs((int)MVCID.SECTION_DATA, sectionData));

			form.ClientSize = installedInfo.Size;
			return form;
		}
	}
}

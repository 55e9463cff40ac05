/*
 * Collects InstalledData items in insertion order; GetInstalledInfoCollection returns the list
 * object itself, so callers share it.
 */
using System.Collections;

namespace DRARATEC.Presentation.Services.Widget
{
	// A section's InstalledData items.
	public class SectionData
	{
		private ArrayList				m_installedInfoCollection = new ArrayList();

		public void AddInstalledInfo(InstalledData data){
			m_installedInfoCollection.Add(data);
		}

		public ArrayList GetInstalledInfoCollection(){
			return m_installedInfoCollection;
		}
	}
}

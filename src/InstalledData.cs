/*
 * Holds one title and its data string, both fixed at construction; Program builds one from each
 * argument pair.
 */
using System;

namespace DRARATEC.Presentation.Services.Widget
{
	// One name/value item of installed information.
	public class InstalledData
	{
		private String					m_title;
		private String					m_data;

		public InstalledData(String title, String data){
			m_title = title;
			m_data = data;
		}

		public String GetTitle(){
			return m_title;
		}

		public String GetData(){
			return m_data;
		}
	}
}

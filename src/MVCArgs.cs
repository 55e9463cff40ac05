/*
 * Carries an integer tag, set from MVCID values, beside an untyped payload sent with an MVC event.
 */
using System;

namespace DRARATEC.Presentation.Services.MVCFramework
{
	public class MVCArgs
	{
		private int						m_dataType;
		private Object					m_data;

		public MVCArgs(int dataType, Object data){
			m_dataType = dataType;
			m_data = data;
		}

		public int GetDataType(){
			return m_dataType;
		}

		public Object GetData(){
			return m_data;
		}
	}
}

using System.Collections;
using System.Windows.Forms;

using DRARATEC.Presentation.Services.MVCFramework;

namespace DRARATEC.Presentation.Services.Widget
{
	// The widgets' base: a panel that calls the handler registered for each event it is given.
	public class PanelW : Panel, IMVCComponent
	{
		private Hashtable				m_handlers = new Hashtable();

		protected void RegisterHandler(MVCEvent mvcEvent, EventProcessor processor){
			m_handlers[mvcEvent] = processor;
		}

		public void ProcessEvent(MVCEvent mvcEvent, IMVCComponent source, MVCArgs args){
			EventProcessor processor = (EventProcessor)m_handlers[mvcEvent];
			if( processor != null ){
				processor(source, args);
			}
		}
	}
}

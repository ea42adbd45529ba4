/*
 * Reports a GUI control event to the native side: one reused message is refilled with the control
 * id, event type and info strings, then sent under the GuiEvent message id.
 */
using System.Collections.Generic;

namespace CppInterface
{

    class CppGuiEventHandler:MySingleton<CppGuiEventHandler>
    {
        private readonly CppMsg.CppMsgGuiEvent m_Msg = new CppMsg.CppMsgGuiEvent();
        public void Handle(CrtlIdDef nCtrlId, EnumGuiEventType eventType, params string[] infos)
        {
            m_Msg.nCtrlId = (int) nCtrlId;
            m_Msg.nEventType = (int) eventType;
            m_Msg.infos.Clear();
            m_Msg.infos.AddRange(infos);
            MySingleton<CppMsgSender>.Instance.Send(m_Msg, CppMsgId.GuiEvent);
        }
    }
}

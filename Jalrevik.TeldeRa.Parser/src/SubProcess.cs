/*
 * Holds three strings, PetriActivityInitial, PetriActivityEvent and BusinessRule_Act_State, each
 * starting empty rather than null; the class only stores them and adds no behavior.
 */
using System;

namespace Jalrevik.TeldeRa.Parser
{
    public class SubProcess
    {
        private string m_PetriActivityInitial = "";
        private string m_PetriActivityEvent = "";
        private string m_BusinessRule_Act_State = "";

        public string PetriActivityInitial
        {
            get { return m_PetriActivityInitial; }
            set { m_PetriActivityInitial = value; }
        }

        public string PetriActivityEvent
        {
            get { return m_PetriActivityEvent; }
            set { m_PetriActivityEvent = value; }
        }

        public string BusinessRule_Act_State
        {
            get { return m_BusinessRule_Act_State; }
            set { m_BusinessRule_Act_State = value; }
        }
    }
}

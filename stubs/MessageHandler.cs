// Stand-in for the host's message handler: writes each message as a line to the console.
using System;
using System.Collections.Generic;

namespace dSPACE.Common.MessageHandler
{
    public enum Severity
    {
        SEV_INFORMATION,
        SEV_ERROR
    }

    public enum DialogFormat
    {
        DLGBOX_OK,
        DLGBOX_N_NEXT
    }

    public class BaseMessage
    {
        private Severity m_severity;
        private List<string> m_parameters = new List<string>();

        public BaseMessage(Severity severity)
        {
            m_severity = severity;
        }

        public string ModuleName { get; set; }
        public int MainModuleNumber { get; set; }
        public int SubModuleNumber { get; set; }
        public int MessageCode { get; set; }
        public DialogFormat DialogFormat { get; set; }

        public void AddParameter(string parameter)
        {
            m_parameters.Add(parameter);
        }

        // e.g. "SceneCreation 31.10.4 SEV_INFORMATION: <parameters>"
        public override string ToString()
        {
            string text = ModuleName + " " + MainModuleNumber + "." + SubModuleNumber + "." + MessageCode + " " + m_severity;
            if (m_parameters.Count > 0)
            {
                text += ": " + string.Join(", ", m_parameters);
            }
            return text;
        }
    }
}

namespace dSPACE.Common.MessageHandler.MessageWrapper
{
    public interface IContext : IDisposable
    {
    }

    public interface IMessageWrapper : IDisposable
    {
        object Submit(BaseMessage msg);

        IContext CreateLazyContext(BaseMessage msg);
    }

    public class MessageWrapper : IMessageWrapper
    {
        /// <summary>
        /// An open group; its head is written only once a message is submitted inside it.
        /// </summary>
        private class Group : IContext
        {
            public MessageWrapper Owner;
            public BaseMessage Head;
            public bool HeadWritten;

            public void Dispose()
            {
                Owner.m_groups.Remove(this);
            }
        }

        private List<Group> m_groups = new List<Group>();

        // The module's identity; every message carries its own as well.
        public MessageWrapper(int mainModuleNumber, int subModuleNumber, string moduleName)
        {
        }

        public object Submit(BaseMessage msg)
        {
            for (int i = 0; i < m_groups.Count; i++)
            {
                if (!m_groups[i].HeadWritten)
                {
                    WriteLine(i, m_groups[i].Head);
                    m_groups[i].HeadWritten = true;
                }
            }
            return WriteLine(m_groups.Count, msg);
        }

        public IContext CreateLazyContext(BaseMessage msg)
        {
            Group group = new Group();
            group.Owner = this;
            group.Head = msg;
            m_groups.Add(group);
            return group;
        }

        public void Dispose()
        {
            Console.Out.Flush();
        }

        // Two spaces of indent for each open group around the message.
        private string WriteLine(int depth, BaseMessage msg)
        {
            string line = new string(' ', depth * 2) + msg;
            Console.Out.WriteLine(line);
            return line;
        }
    }
}

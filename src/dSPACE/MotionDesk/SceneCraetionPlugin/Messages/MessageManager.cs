/*
 * Routes the plugin's messages through one shared MessageWrapper, built with the SceneCreation
 * module identity and created on first access to Instance. Submit hands a message to that wrapper,
 * and open and close calls nest message groups as contexts on a stack. Dispose releases the
 * wrapper and any groups still open.
 */
using System;
using System.Collections.Generic;

using dSPACE.Common.MessageHandler;
using dSPACE.Common.MessageHandler.MessageWrapper;

namespace dSPACE.MotionDesk.SceneCraetionPlugin.Messages
{
    public class MessageManager : IDisposable
	{
		#region Variables

		private const string m_ModuleName = "SceneCreation";
        private const int m_MainModuleNumber = 31;
        private const int m_SubModuleNumber = 10;
		
		private static MessageManager instance = null;

		private IMessageWrapper m_messageWrapper = null;
		/// <summary>
		/// Each entry is one open message group; because it is a stack, the most recently opened
		/// group is the one closed first.
		/// </summary>
		private Stack<IContext> m_contextCollection = new Stack<IContext>();
		#endregion

		#region Constructors/Destructors/Dispose
		private MessageManager()
		{
			m_messageWrapper = new MessageWrapper(m_MainModuleNumber, m_SubModuleNumber, m_ModuleName);
		}

		public void Dispose()
		{
			if (this.m_messageWrapper != null)
				this.m_messageWrapper.Dispose();

			if (this.m_contextCollection.Count > 0)
			{
				foreach (IContext context in this.m_contextCollection)
					context.Dispose();
				this.m_contextCollection.Clear();
			}
		}
		#endregion

		public object Submit(BaseMessage msg)
		{
			return this.SubmitInternal(msg);			
		}

		public void OpenMessageGroup(BaseMessage msg)
		{
			// With no wrapper, no context is pushed, so the matching close call finds nothing to
			// pop.
			if (m_messageWrapper != null)
			{
				this.m_contextCollection.Push(m_messageWrapper.CreateLazyContext(msg));
			}
		}

		public void CloseLastMessageGroup()
		{
			// Closing when no group is open does nothing rather than throwing.
			if (this.m_contextCollection.Count > 0)
			{
				IContext context = this.m_contextCollection.Pop();
				context.Dispose();
			}
		}

		public static MessageManager Instance
		{
			get
			{
				if (MessageManager.instance == null)
				{
                    MessageManager.instance = new MessageManager();
				}

				return MessageManager.instance;
			}
		}
		#region Internal

		private object SubmitInternal(BaseMessage msg)
		{
			// Stays null when there is no wrapper; otherwise it holds whatever the wrapper's
			// Submit returns.
			object result = null;
			if (this.m_messageWrapper != null)
			{
				result = this.m_messageWrapper.Submit(msg);
			}

			return result;
		}

		#endregion
	}
}

/*
 * Defines the messages the plugin sends through its message manager, each a BaseMessage subclass
 * that fixes its severity, dialog format and identity in its constructor. Every class uses module
 * "SceneCreation" with numbers 31 and 10, the same identity the manager's wrapper is built with,
 * and is told apart by its MessageCode.
 */
using System;

using dSPACE.Common.MessageHandler;

namespace dSPACE.Messages
{
	public class IDS_PLUGIN_INITIALIZED : BaseMessage
	{
		public IDS_PLUGIN_INITIALIZED( )
		 : base( Severity.SEV_INFORMATION )
		{
			ModuleName = "SceneCreation";
			MainModuleNumber = 31;
			SubModuleNumber = 10;
			MessageCode = 1;
			DialogFormat = DialogFormat.DLGBOX_N_NEXT;
		}
	}

	public class IDS_INFORMATION : BaseMessage
	{
		public IDS_INFORMATION (String info)
		 : base( Severity.SEV_INFORMATION )
		{
			ModuleName = "SceneCreation";
			MainModuleNumber = 31;
			SubModuleNumber = 10;
			MessageCode = 4;
			DialogFormat = DialogFormat.DLGBOX_N_NEXT;
			AddParameter(info);
		}
	}

	public class IDS_ERROR : BaseMessage
	{
		public IDS_ERROR (String error)
		 : base( Severity.SEV_ERROR )
		{
			ModuleName = "SceneCreation";
			MainModuleNumber = 31;
			SubModuleNumber = 10;
			MessageCode = 5;
			// Only the error message uses error severity and an OK dialog; the information
			// messages use DLGBOX_N_NEXT, and the caller's text becomes its parameter.
			DialogFormat = DialogFormat.DLGBOX_OK;
			AddParameter(error);
		}
	}

	public class IDS_ROAD_NOT_ADDED_TO_SCENE : BaseMessage
	{
		public IDS_ROAD_NOT_ADDED_TO_SCENE ()
		 : base( Severity.SEV_INFORMATION )
		{
			ModuleName = "SceneCreation";
			MainModuleNumber = 31;
			SubModuleNumber = 10;
			MessageCode = 6;
			DialogFormat = DialogFormat.DLGBOX_N_NEXT;
		}
	}
}

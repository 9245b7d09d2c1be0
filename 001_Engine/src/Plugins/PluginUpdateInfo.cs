/*
 * Tracks one plugin's update through a fixed set of states. Only Check, Download and Install
 * change State, through its private setter. Each of them sets an in-progress state and then a
 * final one in the same call, so a StateChanged subscriber sees both transitions synchronously.
 */
using System;

namespace Engine.Plugins
{
	public sealed class PluginUpdateInfo
	{
		#region Enumerated types

		public enum StateType
		{
			None,
			Checking,
			HasNewVersion,
			NoNewVersion,
			Downloading,
			Downloaded,
			Installing,
			Installed,
			UpdateFail
		}

		#endregion
		#region Inner types

		public class StateChangedEventArgs: EventArgs
		{
		}

		#endregion
		#region Private fields

		private StateType state = StateType.None;
		private readonly PluginIdentity pluginID;
		Version newVersion = null;
		Uri downloadUri = null;

		#endregion
		#region Public properties

		public event EventHandler<StateChangedEventArgs> StateChanged;

		public StateType State
		{
			get { return state; }
			private set
			{
				// Assigning the current value raises nothing. Calling Check twice still raises two
				// events, because the state first moves to Checking.
				if (state != value)
				{
					state = value;
					if (StateChanged != null)
						StateChanged (this, new StateChangedEventArgs ());
				}
			}
		}

		public PluginIdentity PluginID
		{
			get { return pluginID; }
		}

		public Version NewVersion
		{
			get { return newVersion; }
		}

		public Uri DownloadUri
		{
			get { return downloadUri; }
		}

		#endregion
		#region Constructor

		public PluginUpdateInfo (PluginIdentity pluginID)
		{
			this.pluginID = pluginID;
		}

		#endregion
		#region Public methods

		public void Check ()
		{
			State = StateType.Checking;
			bool hasNewVersion = false;
			State = hasNewVersion ?
				StateType.HasNewVersion : StateType.NoNewVersion;
		}
		
		public void Download ()
		{
			State = StateType.Downloading;
			State = StateType.Downloaded;
		}

		public void Install ()
		{
			State = StateType.Installing;
			State = StateType.Installed;
		}

		#endregion
	}
}

/*
 * Wraps the service client for the GUI. Initialize builds the client for the current Windows user
 * and relays its connection, status and disallowed-application events as this class's own events.
 * Connect then retries in the background until the service answers, and Shutdown stops those
 * retries and disconnects. Rule methods pass straight through to the client, raise matching added
 * or removed events, and mark the state dirty while protection is active; the next status report
 * from the service clears that mark.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using System.Threading.Tasks;
using log4net;

using AntiRansom;
using AntiRansom.Api;

namespace AntiRansomGUI
{
	class AntiRansomApp : Singleton<AntiRansomApp>
	{
		private static ILog log = LogManager.GetLogger( MethodBase.GetCurrentMethod().DeclaringType );

		/// <summary>
		/// Null until Initialize runs. Connect, UpdateStatus, the protection methods and every rule
		/// method dereference it, so Initialize must be called before any of them.
		/// </summary>
		private AntiRansomClient client;

		public bool ShutdownInProgress { get; private set; } 
		public bool IsConnected		{ get { return client != null && client.IsConnected; } }
		public bool IsProtectionActive	{ get; private set; }
		/// <summary>
		/// True after a rule is added or deleted while protection is active, until the service next
		/// reports a protection status.
		/// </summary>
		public bool IsDirty { get; private set; }

		public event EventHandler<EventArgs> Connected;
		protected void OnConnected() 		{ if ( Connected != null ) Connected( this, EventArgs.Empty ); }

		public event EventHandler<EventArgs> Disconnected;
		protected void OnDisconnected() 	{ if ( Disconnected != null ) Disconnected( this, EventArgs.Empty ); }

		public event EventHandler<ProtectionStatusChangedEventArgs> ProtectionStatusChanged;
		protected void OnProtectionStatusChanged( ProtectionStatusChangedEventArgs ea ) { if ( ProtectionStatusChanged != null ) ProtectionStatusChanged( this, ea ); }

		public event EventHandler<ApplicationDisallowedEventArgs> ApplicationDisallowed;
		protected void OnApplicationDisallowed(ApplicationDisallowedEventArgs ea) { if ( ApplicationDisallowed != null ) ApplicationDisallowed(this, ea); }

		public event EventHandler<PathRuleAddedEventArgs> PathRuleAdded;
		protected void OnPathRuleAdded( PathRuleAddedEventArgs ea ) { if ( PathRuleAdded != null ) PathRuleAdded( this, ea ); }

		public event EventHandler<PathRuleRemovedEventArgs> PathRuleRemoved;
		protected void OnPathRuleRemoved( PathRuleRemovedEventArgs ea ) { if ( PathRuleRemoved != null ) PathRuleRemoved( this, ea ); }

		public event EventHandler<HashRuleAddedEventArgs> HashRuleAdded;
		protected void OnHashRuleAdded( HashRuleAddedEventArgs ea ) { if ( HashRuleAdded != null ) HashRuleAdded( this, ea ); }

		public event EventHandler<HashRuleRemovedEventArgs> HashRuleRemoved;
		protected void OnHashRuleRemoved( HashRuleRemovedEventArgs ea ) { if ( HashRuleRemoved != null ) HashRuleRemoved( this, ea ); }


		public AntiRansomApp()
		{
		}

		public void
		Initialize()
		{
			WindowsIdentity myidentity = WindowsIdentity.GetCurrent();
			string userName = myidentity.Name;
			string userSID;
			try { userSID = myidentity.User.Value; }
			catch ( NotImplementedException ) { userSID = ""; }	// Mono has no SIDs

			log.DebugFormat( "Connect as User: '{0}' wit SID={1}", userName, userSID ); 

			// The service is reached at a fixed local endpoint, identified by the user name and
			// SID gathered above.
			client = new AntiRansomClient( "http://127.0.0.1:4700", userName, userSID );
			
			client.Connected += 
				( object s, EventArgs ea ) => 
				{ 
					log.Info( "Service connection established." );
					OnConnected(); 
				};

			client.Disconnected +=
				( object s, EventArgs ea ) =>
				{
					log.Info( "Service connection lost." );
					OnDisconnected();
				};

			client.ProtectionStatusChanged +=
				( object s, ProtectionStatusChangedEventArgs ea ) =>
				{
					// Any status report from the service clears the dirty mark left by rule edits
					// before the new state is stored and relayed.
					IsDirty = false;
					IsProtectionActive = ea.ProtectionActive;
					OnProtectionStatusChanged( ea );
				};

			client.ApplicationDisallowed +=
				( object s, ApplicationDisallowedEventArgs ea ) => OnApplicationDisallowed( ea );
		}

		public void
		Shutdown()
		{
			// Set before disconnecting so that a running Connect retry loop sees it on its next
			// check and exits instead of reconnecting.
			ShutdownInProgress = true;

			Disconnect();
		}

		public string GetInstallationId()
		{
			string installationId = RegistrySettings.GetValue( "InstallationId", "");
			// An empty value counts as missing. A new GUID is generated and stored once, so later
			// calls return the same id.
			if ( installationId == "" )
			{
				installationId = Guid.NewGuid().ToString();
				RegistrySettings.SetValue( "InstallationId", installationId );
			}
			return installationId;
		}

		public void
		Connect()
		{
			// Returns at once while the loop runs on a pool task. Each failed attempt is logged
			// and retried after one second, and the loop ends on success, on shutdown, or when the
			// client already reports a connection.
			Task.Factory.StartNew( () =>
															{
																bool connectionSucessfull = false;
																while ( !connectionSucessfull && !ShutdownInProgress && !client.IsConnected )
																{
																	try 
																	{
																		log.DebugFormat("Try to connect the service ...");
																		client.Connect();
																		connectionSucessfull = true;
																	}
																	catch ( Exception ex )
																	{
																		log.WarnFormat("Error while connecting service. '{0}'", ex.Message );
																	}
																	Thread.Sleep(1000);
																}
															} );
		}

		public void
		Disconnect()
		{
			// Skipped when the client was never created or is not connected, and client errors are
			// logged rather than thrown so shutdown continues.
			if ( IsConnected )
			{
				log.DebugFormat("Disconnect from service ...");
				try
				{
					client.Disconnect();
				}
				catch ( Exception ex )
				{
					log.WarnFormat("Error while disconnecting service. '{0}'", ex.Message );
				}
			}
		}

		public void
		UpdateStatus()
		{
			// Reads only the protection flag and, unlike the event path, leaves IsDirty unchanged.
			GetStatusResponse status = client.GetStatus();
			IsProtectionActive = status.ProtectionActive;
		}

		
		public void
		ActivateProtection()
		{
			client.ActivateProtection();
		}

		public void
		DeactivateProtection()
		{
			client.DeactivateProtection();
		}

		public void
		RefreshPolicy()
		{
			log.Debug( "Refreshing policies ..." );
			bool success = Utils.RefreshPolicyEx( true, Utils.RefreshOptions.SYNCHRONOUS | Utils.RefreshOptions.TRYNEXTRAIN );
			if ( ! success )
			{
				// A Win32Exception built without arguments takes the thread's last Win32 error, so
				// it has to be created right after the failed call.
				string error = new Win32Exception().Message;
				log.ErrorFormat("Error while refreshing policies. '{0}'", error );
				throw new Exception( error );
			}
			else
			{
				// On success, a settings-change message is broadcast to top-level windows.
				Utils.SendNotifyMessage( Utils.HWND_BROADCAST, Utils.WM_SETTINGCHANGE, 0, 0 );
			}
			log.Debug( "Refreshing policies done." );
		}

		public List<PathRule>
		GetPathRules()
		{
			return client.GetPathRules();
		}

		public PathRule
		AddPathRule( PathRule rule )
		{
			// The rule returned by the service replaces the argument, and listeners and the caller
			// receive that returned rule.
			rule = client.AddPathRule( rule );
			if ( IsProtectionActive )
				IsDirty = true;

			OnPathRuleAdded( new PathRuleAddedEventArgs( rule ) );

			return rule;
		}

		public void
		DeletePathRule( PathRule rule )
		{
			client.DeletePathRule( rule );
			if ( IsProtectionActive )
				IsDirty = true;

			OnPathRuleRemoved( new PathRuleRemovedEventArgs( rule ) );
		}

		public List<HashRule>
		GetHashRules()
		{
			return client.GetHashRules();
		}

		public HashRule
		AddHashRule( HashRule rule )
		{
			rule = client.AddHashRule( rule );
			if ( IsProtectionActive )
				IsDirty = true;

			OnHashRuleAdded( new HashRuleAddedEventArgs( rule ) );

			return rule;
		}

		public void
		DeleteHashRule( HashRule rule )
		{
			client.DeleteHashRule( rule );
			if ( IsProtectionActive )
				IsDirty = true;

			OnHashRuleRemoved( new HashRuleRemovedEventArgs( rule ) );
		}


		public void
		CreatePathRuleForApplication( string filename, bool temporary = true )
		{
			// RuleId uses the braced GUID format, e.g. {xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx}.
			PathRule rule = new PathRule() 
			{ 
				RuleId		= Guid.NewGuid().ToString("B"),
				RuleType	= RuleType.Unrestricted,
				ItemData	= filename,
				Description	= "SOLTERIX ANTI RANSOM Installer",	
				Temporary	= temporary
			};

			AddPathRule( rule );
			// Runs after the rule is stored, so if the refresh throws, the rule stays added and
			// its added event has already fired.
			RefreshPolicy();
		}
	}
}

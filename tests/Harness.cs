using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySqlConnector;
using WpDbBackupRestore;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace WpDbBackupRestore.Tests {
	/// <summary>
	/// Client databases of the test's own, each with a posts table whose rows hold a blob of every
	/// byte value, listed in portal.clients, and a folder for dumps; all are removed on Dispose.
	/// </summary>
	sealed class ClientDbs : IDisposable {
		public const string Server = "server=localhost;user=db_user;pwd=YOUR_PASSWORD;";
		public static readonly byte[] Blob = Enumerable.Range( 0, 256 ).Select( b => ( byte ) b ).ToArray();
		public readonly List<string> Names = new List<string>();
		public readonly string Folder = Directory.CreateDirectory( Path.Combine( Path.GetTempPath(), "wpt_" + Guid.NewGuid().ToString( "N" ) ) ).FullName;

		public ClientDbs( params string[] suffixes_ ) {
			string run = Guid.NewGuid().ToString( "N" ).Substring( 0, 8 );
			foreach ( string suffix in suffixes_ ) {
				string name = "wpt_" + run + suffix;
				Names.Add( name );
				Create( name );
				Execute( Server + "database=portal;", "INSERT INTO clients ( db_name ) VALUES ( @p0 )", name );
			}
		}

		public static void Create( string name_ ) {
			Execute( Server, $"CREATE DATABASE {Quote( name_ )}" );
			Execute( Server + "database=" + name_ + ";",
				"CREATE TABLE posts ( id INT PRIMARY KEY, title VARCHAR(50), img BLOB ); " +
				"INSERT INTO posts VALUES ( 1, 'first', @p0 ), ( 2, 'second', NULL )", Blob );
		}

		public static string Quote( string name_ ) {
			return "`" + name_.Replace( "`", "``" ) + "`";
		}

		/// <summary>
		/// Runs the SQL with the values as its parameters @p0, @p1 and so on.
		/// </summary>
		public static void Execute( string constring_, string sql_, params object[] values_ ) {
			using ( var conn = new MySqlConnection( constring_ ) ) {
				conn.Open();
				var cmd = new MySqlCommand( sql_, conn );
				for ( int i = 0; i < values_.Length; i++ )
					cmd.Parameters.AddWithValue( "@p" + i, values_[i] );
				cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// The posts rows of a database as "id:title:img-bytes-as-hex", or null when it is missing.
		/// </summary>
		public static string Posts( string name_ ) {
			try {
				using ( var conn = new MySqlConnection( Server + "database=" + name_ + ";" ) ) {
					conn.Open();
					var rows = new List<string>();
					using ( var reader = new MySqlCommand( "SELECT id, title, img FROM posts ORDER BY id", conn ).ExecuteReader() )
						while ( reader.Read() )
							rows.Add( reader.GetInt32( 0 ) + ":" + reader.GetString( 1 ) + ":" +
								( reader.IsDBNull( 2 ) ? "null" : BitConverter.ToString( ( byte[] ) reader[2] ) ) );
					return string.Join( "|", rows );
				}
			} catch ( MySqlException ) {
				return null;
			}
		}

		public static readonly string Expected = "1:first:" + BitConverter.ToString( Blob ) + "|2:second:null";

		public static void Dump( string name_, string file_ ) {
			using ( var conn = new MySqlConnection( Server + "database=" + name_ + ";" ) )
			using ( var cmd = new MySqlCommand() { Connection = conn } )
			using ( var backup = new MySqlBackup( cmd ) ) {
				conn.Open();
				backup.ExportToFile( file_ );
			}
		}

		public void Dispose() {
			Directory.Delete( Folder, true );
			foreach ( string name in Names ) {
				Execute( Server, $"DROP DATABASE IF EXISTS {Quote( name )}" );
				Execute( Server + "database=portal;", "DELETE FROM clients WHERE db_name = @p0", name );
			}
		}
	}

	static class FormHost {
		/// <summary>
		/// Mono's Windows Forms posts every await's continuation to a control of the first thread
		/// that made a form, so all forms are shown on one thread, as in the program.
		/// </summary>
		static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

		/// <summary>
		/// Under Xvfb here about one X connection in fifty fails to open, and Mono's Windows Forms
		/// keeps such a failure for the rest of the process. Its X driver is made here, with a few
		/// tries, before the first form.
		/// </summary>
		static FormHost() {
			MethodInfo getInstance = typeof( Form ).Assembly.GetType( "System.Windows.Forms.XplatUIX11" )
				.GetMethod( "GetInstance", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic );
			for ( int tries = 1; ; tries++ ) {
				try {
					getInstance.Invoke( null, null );
					break;
				} catch ( TargetInvocationException ) when ( tries < 5 ) {
					Thread.Sleep( 100 );
				}
			}
			var thread = new Thread( () => {
				foreach ( Action action in Work.GetConsumingEnumerable() )
					action();
			} );
			thread.SetApartmentState( ApartmentState.STA );
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>
		/// Shows a new frmMain on the forms' thread, waits for its Shown handler and runs the body
		/// there.
		/// </summary>
		public static void Run( Action<frmMain> body_ ) {
			Exception failure = null;
			var done = new ManualResetEventSlim();
			Work.Add( () => {
				frmMain form = null;
				try {
					form = new frmMain();
					form.Show();
					PumpUntil( () => form.Find<GroupBox>( "gb_SelectDbToBackup" ).Visible || form.Find<Label>( "lbl_NoSql" ).Visible );
					body_( form );
				} catch ( Exception ex ) {
					failure = ex;
				} finally {
					form?.Dispose();
					done.Set();
				}
			} );
			// A message box that nobody answers leaves the thread blocked: the test fails instead.
			Assert.True( done.Wait( TimeSpan.FromSeconds( 60 ) ), "the form did not return; a message box may be open" );
			if ( failure != null )
				throw new Exception( failure.Message, failure );
		}

		public static void PumpUntil( Func<bool> done_ ) {
			DateTime end = DateTime.Now.AddSeconds( 30 );
			while ( !done_() ) {
				Assert.True( DateTime.Now < end, "timed out" );
				Application.DoEvents();
				Thread.Sleep( 10 );
			}
		}

		public static T Find<T>( this Form form_, string name_ ) where T : Control {
			return ( T ) form_.Controls.Find( name_, true ).Single();
		}

		public static string Error( this frmMain form_, string boxName_ ) {
			var provider = ( ErrorProvider ) typeof( frmMain ).GetField( "err_Backup", BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( form_ );
			return provider.GetError( form_.Find<TextBox>( boxName_ ) );
		}

		/// <summary>
		/// Presses the button, and answers the folder dialog that it opens as a person would: opens
		/// the tree down to the folder, selects it and presses OK.
		/// </summary>
		public static void Browse( this Form form_, string buttonName_, string folder_ ) {
			form_.PressAndAnswer( buttonName_, dialog => {
				TreeView tree = dialog.Controls.OfType<TreeView>().FirstOrDefault();
				TreeNode node = tree == null ? null : FindNode( tree.Nodes[0], folder_ );
				// Until the dialog has filled the tree down to the folder, the next tick tries again.
				if ( node == null )
					return false;
				tree.SelectedNode = node;
				dialog.AcceptButton.PerformClick();
				return true;
			} );
		}

		/// <summary>
		/// Presses the button, waits for the message box that follows, closes it as a person pressing
		/// OK would and returns its text.
		/// </summary>
		public static string AnswerMessageBox( this Form form_, string buttonName_ ) {
			string text = null;
			form_.PressAndAnswer( buttonName_, box => {
				if ( box.GetType().Name != "MessageBoxForm" )
					return false;
				text = ( string ) box.GetType().GetField( "msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( box );
				box.Close();
				return true;
			} );
			return text;
		}

		/// <summary>
		/// Presses the button and, every 100 ms, offers each open form to answer_, which answers the
		/// dialog that the button opened and returns true, or returns false for any other form; waits
		/// until one is answered.
		/// </summary>
		static void PressAndAnswer( this Form form_, string buttonName_, Func<Form, bool> answer_ ) {
			bool answered = false;
			var timer = new System.Windows.Forms.Timer() { Interval = 100 };
			timer.Tick += ( sender, e ) => {
				foreach ( Form dialog in new ArrayList( Application.OpenForms ) ) {
					if ( !answered && answer_( dialog ) ) {
						answered = true;
						timer.Stop();
					}
				}
			};
			timer.Start();
			try {
				form_.Find<Button>( buttonName_ ).PerformClick();
				PumpUntil( () => answered );
			} finally {
				timer.Dispose();
			}
		}

		static TreeNode FindNode( TreeNode parent_, string folder_ ) {
			parent_.Expand();
			foreach ( TreeNode node in parent_.Nodes ) {
				string path = Convert.ToString( node.Tag );
				if ( path == folder_ )
					return node;
				if ( path == "MyComputer://" || path == "/" || folder_.StartsWith( path + "/" ) )
					return FindNode( node, folder_ );
			}
			return null;
		}
	}
}

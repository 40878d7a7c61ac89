/*
 * Drives frmMain end to end against a MySQL server. Each test makes its own client databases and
 * dump folder through ClientDbs, shows the form on the shared forms thread with FormHost.Run,
 * presses buttons and answers dialogs, then checks grid cells, labels, the error provider,
 * progress bars and the files or rows left behind. The backup tab is covered from selection
 * through export and failure, then the restore tab from folder choice through import and failure,
 * then both exit buttons. Export and import go on after the click returns, so tests pump messages
 * until the done or exit button is enabled again.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Xunit;

namespace WpDbBackupRestore.Tests {
	public class FrmMainTests {
		/// <summary>
		/// Finds the data row whose db cell holds the name. Row 0 is the header, so the search runs
		/// over rows 1 to Count-1, and Single throws if the name is missing or listed twice.
		/// </summary>
		static int RowOf( C1FlexGrid grid_, string db_ ) {
			return Enumerable.Range( 1, grid_.Rows.Count - 1 ).Single( i => ( string ) grid_.Rows[i]["db"] == db_ );
		}

		[Fact]
		public void Start_ListsEveryClientDatabaseUnticked() {
			using ( var dbs = new ClientDbs( "a", "b" ) ) {
				FormHost.Run( form => {
					var grid = form.Find<C1FlexGrid>( "fg_BackupSelect" );
					// In row 0 the cells are captions, so these two checks read the header texts
					// of the Select and db columns.
					Assert.Equal( "Select", grid.Rows[0]["Select"] );
					Assert.Equal( "Data Base", grid.Rows[0]["db"] );
					foreach ( string db in dbs.Names )
						Assert.Equal( false, grid.Rows[RowOf( grid, db )]["Select"] );
					// With client databases listed, the no-SQL label must be hidden and the tabs
					// shown.
					Assert.False( form.Find<Label>( "lbl_NoSql" ).Visible );
					Assert.True( form.Find<TabControl>( "Tab_Control" ).Visible );
				} );
			}
		}

		/// <summary>
		/// Checks every data row, not only the rows of this test's databases, since the grid may
		/// list other clients too.
		/// </summary>
		[Fact]
		public void SelectAll_ThenDeselectAll_TicksThenUnticksEveryRow() {
			using ( var dbs = new ClientDbs( "a", "b" ) ) {
				FormHost.Run( form => {
					var grid = form.Find<C1FlexGrid>( "fg_BackupSelect" );
					form.Find<Button>( "btn_SelectAll" ).PerformClick();
					Assert.All( Enumerable.Range( 1, grid.Rows.Count - 1 ), i => Assert.Equal( true, grid.Rows[i]["Select"] ) );
					form.Find<Button>( "btn_DeselectAll" ).PerformClick();
					Assert.All( Enumerable.Range( 1, grid.Rows.Count - 1 ), i => Assert.Equal( false, grid.Rows[i]["Select"] ) );
				} );
			}
		}

		[Fact]
		public void BackupSelected_CountsTheTickedDatabasesAndShowsTheProgressPanel() {
			using ( var dbs = new ClientDbs( "a", "b" ) ) {
				FormHost.Run( form => {
					var grid = form.Find<C1FlexGrid>( "fg_BackupSelect" );
					// Only the second database is ticked, so the label must report 1 whatever else
					// the grid lists.
					grid.Rows[RowOf( grid, dbs.Names[1] )]["Select"] = true;
					form.Find<Button>( "btn_BackupSelected" ).PerformClick();
					Assert.Equal( "Number of Web Portal Clients to Backup: 1", form.Find<Label>( "lbl_ClientsToBackup" ).Text );
					// Going on swaps the selection group box for the progress group box.
					Assert.False( form.Find<GroupBox>( "gb_SelectDbToBackup" ).Visible );
					Assert.True( form.Find<GroupBox>( "gb_BackupProgress" ).Visible );
				} );
			}
		}

		[Fact]
		public void Backup_WithoutAFolder_RefusesAndWritesNothing() {
			using ( var dbs = new ClientDbs( "a" ) ) {
				FormHost.Run( form => {
					var grid = form.Find<C1FlexGrid>( "fg_BackupSelect" );
					grid.Rows[RowOf( grid, dbs.Names[0] )]["Select"] = true;
					form.Find<Button>( "btn_BackupSelected" ).PerformClick();
					// The folder box is still empty, so Backup must put the error on it, leave the
					// bar at 0 and keep the button enabled.
					form.Find<Button>( "btn_Backup" ).PerformClick();
					Assert.Equal( "Directory to save backup files must be specified", form.Error( "tb_BackupFolder" ) );
					Assert.Equal( 0, form.Find<ProgressBar>( "pb_Backup" ).Value );
					Assert.True( form.Find<Button>( "btn_Backup" ).Enabled );
				} );
			}
		}

		[Fact]
		public void BrowseThenBackup_WritesEachTickedDatabaseToItsFile() {
			using ( var dbs = new ClientDbs( "a", "b", "c" ) ) {
				FormHost.Run( form => {
					var grid = form.Find<C1FlexGrid>( "fg_BackupSelect" );
					// Two of three databases are ticked; the untouched third must produce no file.
					grid.Rows[RowOf( grid, dbs.Names[0] )]["Select"] = true;
					grid.Rows[RowOf( grid, dbs.Names[1] )]["Select"] = true;
					form.Find<Button>( "btn_BackupSelected" ).PerformClick();
					// Browse answers the folder dialog by selecting the temp folder, which the
					// text box must then show.
					form.Browse( "btn_BrowseToBackupFolder", dbs.Folder );
					Assert.Equal( dbs.Folder, form.Find<TextBox>( "tb_BackupFolder" ).Text );
					form.Find<Button>( "btn_Backup" ).PerformClick();
					// The click returns while the export goes on, so the window keeps answering.
					Assert.False( form.Find<Button>( "btn_BackupDone" ).Enabled );
					FormHost.PumpUntil( () => form.Find<Button>( "btn_BackupDone" ).Enabled );
					Assert.Equal( 2, form.Find<ProgressBar>( "pb_Backup" ).Value );
				} );
				// Exactly two files appear, each named after its database plus .sql. Each must
				// hold the table definition and one insert in which the 256-byte blob is written
				// as 0x followed by uppercase hex with no dashes, and the empty image stays NULL.
				Assert.Equal( new[] { dbs.Names[0] + ".sql", dbs.Names[1] + ".sql" },
					Directory.GetFiles( dbs.Folder ).Select( Path.GetFileName ).OrderBy( f => f ) );
				foreach ( string db in dbs.Names.Take( 2 ) ) {
					string dump = File.ReadAllText( Path.Combine( dbs.Folder, db + ".sql" ) );
					Assert.Contains( "CREATE TABLE IF NOT EXISTS `posts`", dump );
					Assert.Contains( "(1,'first',0x" + BitConverter.ToString( ClientDbs.Blob ).Replace( "-", "" ) + "),(2,'second',NULL)", dump );
				}
			}
		}

		[Fact]
		public void Backup_OfAListedDatabaseThatIsMissing_ShowsTheErrorAndEnablesTheButtonsAgain() {
			using ( var dbs = new ClientDbs( "a" ) ) {
				// The database stays listed in portal.clients but no longer exists, so its export
				// fails.
				ClientDbs.Execute( ClientDbs.Server, $"DROP DATABASE {ClientDbs.Quote( dbs.Names[0] )}" );
				FormHost.Run( form => {
					var grid = form.Find<C1FlexGrid>( "fg_BackupSelect" );
					grid.Rows[RowOf( grid, dbs.Names[0] )]["Select"] = true;
					form.Find<Button>( "btn_BackupSelected" ).PerformClick();
					form.Browse( "btn_BrowseToBackupFolder", dbs.Folder );
					// AnswerMessageBox presses Backup, closes the box and returns its text;
					// afterwards the bar must still read 0 and both buttons must work again.
					Assert.Equal( "There was an error backing up " + dbs.Names[0], form.AnswerMessageBox( "btn_Backup" ) );
					Assert.Equal( 0, form.Find<ProgressBar>( "pb_Backup" ).Value );
					Assert.True( form.Find<Button>( "btn_Backup" ).Enabled );
					Assert.True( form.Find<Button>( "btn_BackupDone" ).Enabled );
				} );
			}
		}

		[Fact]
		public void Restore_WithoutAFolder_Refuses() {
			FormHost.Run( form => {
				// Selecting tab 1 opens the restore page before the empty folder is tried.
				form.Find<TabControl>( "Tab_Control" ).SelectedIndex = 1;
				form.Find<Button>( "btn_Restore" ).PerformClick();
				Assert.Equal( "Directory to find .sql files to restore must be specified", form.Error( "tb_RestoreFolderName" ) );
				Assert.True( form.Find<Button>( "btn_Restore" ).Enabled );
			} );
		}

		[Fact]
		public void BrowseThenRestore_FillsADroppedAndAnExistingDatabase() {
			using ( var dbs = new ClientDbs( "a", "b" ) ) {
				foreach ( string db in dbs.Names )
					ClientDbs.Dump( db, Path.Combine( dbs.Folder, db + ".sql" ) );
				ClientDbs.Execute( ClientDbs.Server, $"DROP DATABASE {ClientDbs.Quote( dbs.Names[0] )}" );
				ClientDbs.Execute( ClientDbs.Server + "database=" + dbs.Names[1] + ";", "DELETE FROM posts" );
				FormHost.Run( form => {
					form.Find<TabControl>( "Tab_Control" ).SelectedIndex = 1;
					form.Browse( "btn_BrowseRestore", dbs.Folder );
					Assert.Equal( dbs.Folder, form.Find<TextBox>( "tb_RestoreFolderName" ).Text );
					// The two dump files in the folder give the count shown on the label.
					Assert.Equal( "2 Databases to restore", form.Find<Label>( "lbl_TotalFiles" ).Text );
					form.Find<Button>( "btn_Restore" ).PerformClick();
					// The click returns while the import goes on, so the window keeps answering.
					Assert.False( form.Find<Button>( "btn_RestoreExit" ).Enabled );
					FormHost.PumpUntil( () => form.Find<Button>( "btn_RestoreExit" ).Enabled );
					Assert.Equal( 2, form.Find<ProgressBar>( "pb_Restore" ).Value );
				} );
				// Both databases must again hold the two rows, with the full blob and the NULL
				// image.
				Assert.Equal( ClientDbs.Expected, ClientDbs.Posts( dbs.Names[0] ) );
				Assert.Equal( ClientDbs.Expected, ClientDbs.Posts( dbs.Names[1] ) );
			}
		}

		[Fact]
		public void Restore_OfAFileWhoseSqlFails_ShowsTheErrorAndEnablesTheButtonsAgain() {
			using ( var dbs = new ClientDbs( "a" ) ) {
				string file = Path.Combine( dbs.Folder, dbs.Names[0] + ".sql" );
				// The SQL names a table that does not exist, so the import fails, and the message
				// carries the full file path.
				File.WriteAllText( file, "INSERT INTO missing_table VALUES ( 1 );" );
				FormHost.Run( form => {
					form.Find<TabControl>( "Tab_Control" ).SelectedIndex = 1;
					form.Browse( "btn_BrowseRestore", dbs.Folder );
					Assert.Equal( "There was an error restoring up " + file, form.AnswerMessageBox( "btn_Restore" ) );
					Assert.True( form.Find<Button>( "btn_Restore" ).Enabled );
					Assert.True( form.Find<Button>( "btn_RestoreExit" ).Enabled );
				} );
			}
		}

		[Fact]
		public void Restore_FileNameWithABacktick_GoesIntoTheDatabaseOfExactlyThatName() {
			// The name contains a backtick, which Quote doubles inside backticks. The restore must
			// recreate exactly that database from the file's name.
			using ( var dbs = new ClientDbs( "`q" ) ) {
				ClientDbs.Dump( dbs.Names[0], Path.Combine( dbs.Folder, dbs.Names[0] + ".sql" ) );
				ClientDbs.Execute( ClientDbs.Server, $"DROP DATABASE {ClientDbs.Quote( dbs.Names[0] )}" );
				FormHost.Run( form => {
					form.Find<TabControl>( "Tab_Control" ).SelectedIndex = 1;
					form.Browse( "btn_BrowseRestore", dbs.Folder );
					form.Find<Button>( "btn_Restore" ).PerformClick();
					FormHost.PumpUntil( () => form.Find<Button>( "btn_RestoreExit" ).Enabled );
				} );
				Assert.Equal( ClientDbs.Expected, ClientDbs.Posts( dbs.Names[0] ) );
			}
		}

		[Fact]
		public void Exit_OnEitherTab_ClosesTheForm() {
			// Each tab is checked in a fresh form: the done button after Backup Selected, then the
			// restore tab's exit button. Either press must leave the form disposed.
			FormHost.Run( form => {
				form.Find<Button>( "btn_BackupSelected" ).PerformClick();
				form.Find<Button>( "btn_BackupDone" ).PerformClick();
				Assert.True( form.IsDisposed );
			} );
			FormHost.Run( form => {
				form.Find<TabControl>( "Tab_Control" ).SelectedIndex = 1;
				form.Find<Button>( "btn_RestoreExit" ).PerformClick();
				Assert.True( form.IsDisposed );
			} );
		}
	}
}

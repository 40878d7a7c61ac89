/*
 * Backs up selected MySQL client databases to one .sql file each and restores every .sql file in a
 * folder into a database named after the file. When the form is shown it reads the client list
 * from the `clients` table into a checkbox grid; the chosen names go into m_ClientDbs, which the
 * Backup button walks in order. Each backup or restore runs through MySqlBackup on a Task.Run
 * thread and is awaited one database at a time. MySqlBackup's progress events write the shared `_`
 * fields and refresh the bars through InvokeIfRequired.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using MySqlConnector;
using xEngine.Framework;

namespace WpDbBackupRestore {
	public partial class frmMain : Form {

		/// <summary>
		/// Connection-string fragment naming the database that holds the `clients` table;
		/// frmMain_Shown appends it to the server part.
		/// </summary>
		string m_db = "database=portal;";
		string m_constring = string.Empty;
		string m_BackupFolderName = string.Empty;
		/// <summary>
		/// Names of the databases to back up, rebuilt from the checked grid rows each time
		/// btn_BackupSelected_Click runs.
		/// </summary>
		List<string> m_ClientDbs = new List<string>();

		string m_RestoreFolderName = string.Empty;
		/// <summary>
		/// Count of .sql files found by the last folder browse; used as the maximum of the overall
		/// restore bar.
		/// </summary>
		int m_DataBasesToRestore = 0;

		DataTable m_dtClients = new DataTable( "Clients" );

		/// <summary>
		/// Export progress state. Mb_ExportProgressChanged writes these, and both export handlers
		/// read them to draw the bars and labels.
		/// </summary>
		string _currentTableName = "";
		int _totalRowsInCurrentTable = 0;
		int _totalRowsInAllTables = 0;
		int _currentRowIndexInCurrentTable = 0;
		int _currentRowIndexInAllTable = 0;
		int _totalTables = 0;
		int _currentTableIndex = 0;

		public frmMain() {
			InitializeComponent();
		}

		private void frmMain_Shown( object sender, EventArgs e ) {
			// Both group boxes sit in nearly the same area of the Backup tab, so only one is
			// visible at a time: selection first, progress after btn_BackupSelected_Click.
			gb_SelectDbToBackup.Location = new Point( 12, 61 );
			gb_SelectDbToBackup.Size = new Size( 744, 345 );
			gb_SelectDbToBackup.Visible = false;
			gb_BackupProgress.Location = new Point( 12, 57 );
			gb_BackupProgress.Size = new Size( 750, 349 );
			gb_BackupProgress.Visible = false;

			try {
				string constring = "server=localhost;user=db_user;pwd=YOUR_PASSWORD;" + m_db;
				using ( MySqlConnection conn = new MySqlConnection( constring ) ) {
					conn.Open();
					var cmd = new MySqlCommand() {
						Connection = conn,
						CommandText = $@"
SELECT
    *
FROM
    `clients`
"
					};
					cmd.ExecuteNonQuery();
					MySqlDataAdapter Sqlda_des = new MySqlDataAdapter( cmd );
					Sqlda_des.Fill( m_dtClients );

					Tab_Control.Visible = true;
				}
			} catch ( Exception ) {
				lbl_NoSql.Visible = true;
				Tab_Control.Visible = false;

			}
			
			// Runs even after a failure; the grid then gets only its header row if no client rows
			// were read.
			SetUpFgClientList( m_dtClients );
			gb_SelectDbToBackup.Visible = true;
		}

		/// <summary>
		/// Rebuilds the grid as a header row plus one row per client, with a checkbox column
		/// "Select" (unchecked) and the name from the row's db_name column. Column 0 is hidden by
		/// the designer's ColumnInfo.
		/// </summary>
		void SetUpFgClientList( DataTable dt_ ) {
			fg_BackupSelect.Rows.Count = 1;
			fg_BackupSelect.Cols.Count = 3;

			fg_BackupSelect.Cols[1].Name = "Select";
			fg_BackupSelect.Cols[2].Name = "db";

			fg_BackupSelect.Rows[0]["Select"] = "Select";
			fg_BackupSelect.Rows[0]["db"] = "Data Base";


			foreach ( DataRow row in dt_.Rows ) {
				fg_BackupSelect.Rows.Add();
				fg_BackupSelect.Rows[fg_BackupSelect.Rows.Count - 1]["Select"] = false;
				fg_BackupSelect.Rows[fg_BackupSelect.Rows.Count - 1]["db"] = row.ToDbString( "db_name" );
			}
			fg_BackupSelect.AutoSizeCols();
		}

		/// <summary>
		/// Returns true when the database exists or was created, and false when any step throws,
		/// which makes RestoreDb give up on that file.
		/// </summary>
		bool CreateDbIfNotThere( string constring_, string dbName_ ) {
			try {
				using ( var connection = new MySqlConnection( constring_ ) ) {
					var checkSchema = new DataTable();
					connection.Open();
					var cmd = new MySqlCommand() {
						Connection = connection,
						CommandText = @"
SHOW DATABASES LIKE @dbName"
					};
					// LIKE reads _ and % as wildcards, so they are escaped to match only this name.
					cmd.Parameters.AddWithValue( "@dbName", dbName_.Replace( "\\", "\\\\" ).Replace( "_", "\\_" ).Replace( "%", "\\%" ) );
					cmd.ExecuteNonQuery();
					MySqlDataAdapter Sqlda_des = new MySqlDataAdapter( cmd );
					Sqlda_des.Fill( checkSchema );
					if ( checkSchema.Rows.Count == 0 ) {
						// Backticks are doubled so the name stays one quoted identifier; for
						// example a`b becomes `a``b`.
						string escapedName = dbName_.Replace( "`", "``" );
						cmd = new MySqlCommand() {
							Connection = connection,
							CommandText = $@"
CREATE SCHEMA `{escapedName}`
CHARACTER SET utf8 COLLATE utf8_general_ci;"
						};

						cmd.ExecuteNonQuery();
					}
					connection.Close();
				}
				return true;
			} catch ( Exception ) {
				return false;
			}
		}

		/// <summary>
		/// The whole import runs inside this call; the returned task is already completed with an
		/// empty string on success or an error message otherwise.
		/// </summary>
		private Task<string> RestoreDb( string constring_, string path_, string dbName_ ) {
			if ( !CreateDbIfNotThere( constring_, dbName_ ) ) {
				return Task.FromResult( "Failed to create Database" );
			} else {
				// The caller's string must end in ";" so this appends a valid key; for example
				// "...;" plus "database=acme;".
				constring_ = constring_ + "database=" + dbName_ + ";";
				using ( MySqlConnection myConnection = new MySqlConnection( constring_ ) ) {
					using ( MySqlCommand myCommand = new MySqlCommand() ) {
						using ( MySqlBackup myBackup = new MySqlBackup( myCommand ) ) {
							myBackup.ImportInfo.IntervalForProgressReport = 50;
							myBackup.ImportProgressChanged += Mb_ImportProgressChanged;
							myBackup.ImportCompleted += Mb_ImportCompleted;

							myBackup.ExportInfo.AddDropDatabase = true;

							myCommand.Connection = myConnection;
							try {
								myConnection.Open();
								myBackup.ImportFromFile( path_ );
							} catch ( Exception ex ) {
								return Task.FromResult( ex.Message );
							}
							myConnection.Close();
							// A statement that fails stops the import without a throw; it is kept in LastError.
							return Task.FromResult( myBackup.LastError == null ? "" : myBackup.LastError.Message );
						}
					}
				}
			}
		}

		private void Mb_ImportCompleted( object sender, ImportCompleteArgs e ) {
		}

		private void Mb_ImportProgressChanged( object sender, ImportProgressArgs e ) {
			this.InvokeIfRequired( code => {
				// Once the bar has reached 100, later reports for the same file leave it
				// unchanged; btn_Restore_Click resets it to 0 before each file.
				if ( pb_RestoreProgress.Value < 100 )
				pb_RestoreProgress.Value = ( int ) e.PercentageCompleted;

			} );
		}

		/// <summary>
		/// The export runs to the end inside this call, and the returned task is already completed
		/// with an empty string, or with the error's message when the export fails.
		/// </summary>
		private Task<string> BackUpDb( string constring_, string path_ ) {
			// Clears the shared progress fields so the labels for this database do not start from
			// the previous one's numbers.
			_currentTableName = "";
			_totalRowsInCurrentTable = 0;
			_totalRowsInAllTables = 0;

			_currentRowIndexInCurrentTable = 0;
			_currentRowIndexInAllTable = 0;
			_totalTables = 0;
			_currentTableIndex = 0;

			using ( MySqlConnection myConnection = new MySqlConnection( constring_ ) ) {
				using ( MySqlCommand myCommand = new MySqlCommand() ) {
					using ( MySqlBackup myBackup = new MySqlBackup( myCommand ) ) {
						myBackup.ExportInfo.IntervalForProgressReport = 50;


						myBackup.ExportProgressChanged += Mb_ExportProgressChanged;
						myBackup.ExportCompleted += Mb_ExportCompleted;


						myCommand.Connection = myConnection;
						try {
							myConnection.Open();
							myBackup.ExportToFile( path_ );
						} catch ( Exception ex ) {
							return Task.FromResult( ex.Message );
						}

						myConnection.Close();
						return Task.FromResult( "" );
					}
				}
			}
		}

		/// <summary>
		/// Only on a clean export are all three bars forced full, since the last progress report
		/// can come before the final rows.
		/// </summary>
		private void Mb_ExportCompleted( object sender, ExportCompleteArgs e ) {
			MySqlBackup mb = ( MySqlBackup ) sender;
			if ( mb.LastError == null ) {
				this.InvokeIfRequired( code => {
					pbRowInAllTable.Value = pbRowInAllTable.Maximum;

					pbRowInCurTable.Value = pbRowInCurTable.Maximum;

					pbTable.Value = pbTable.Maximum;

					lbRowInCurTable.Text = pbRowInCurTable.Value.ToString() + " of " + pbRowInCurTable.Maximum.ToString();
					lbRowInAllTable.Text = pbRowInAllTable.Value.ToString() + " of " + pbRowInAllTable.Maximum.ToString();
					lbTableCount.Text = _currentTableIndex.ToString() + " of " + _totalTables.ToString();
				} );
			}
		}

		private void Mb_ExportProgressChanged( object sender, ExportProgressArgs e ) {
			// The row counts are narrowed from long to int; counts above int.MaxValue do not fit.
			_currentRowIndexInAllTable = ( int ) e.CurrentRowIndexInAllTables;
			_currentRowIndexInCurrentTable = ( int ) e.CurrentRowIndexInCurrentTable;
			_currentTableIndex = e.CurrentTableIndex;
			_currentTableName = e.CurrentTableName;
			_totalRowsInAllTables = ( int ) e.TotalRowsInAllTables;
			_totalRowsInCurrentTable = ( int ) e.TotalRowsInCurrentTable;
			_totalTables = e.TotalTables;

			// Maximum is set before Value, and Value is only set when it fits, because a
			// ProgressBar throws when Value goes above Maximum. For example, with 4 tables and
			// index 5 reported, the table bar keeps its old value.
			this.InvokeIfRequired( code => {
				pbTable.Maximum = _totalTables;
				if ( _currentTableIndex <= pbTable.Maximum )
					pbTable.Value = _currentTableIndex;

				pbRowInCurTable.Maximum = _totalRowsInCurrentTable;
				if ( _currentRowIndexInCurrentTable <= pbRowInCurTable.Maximum )
					pbRowInCurTable.Value = _currentRowIndexInCurrentTable;

				pbRowInAllTable.Maximum = _totalRowsInAllTables;
				if ( _currentRowIndexInAllTable <= pbRowInAllTable.Maximum )
					pbRowInAllTable.Value = _currentRowIndexInAllTable;

				lbCurrentTableName.Text = "Current Processing Table = " + _currentTableName;
				lbRowInCurTable.Text = pbRowInCurTable.Value.ToString() + " of " + pbRowInCurTable.Maximum.ToString();
				lbRowInAllTable.Text = pbRowInAllTable.Value.ToString() + " of " + pbRowInAllTable.Maximum.ToString();
				lbTableCount.Text = _currentTableIndex.ToString() + " of " + _totalTables.ToString();
			} );
		}

		private void btn_BrowseToBackupFolder_Click( object sender, EventArgs e ) {
			m_BackupFolderName = string.Empty;
			FolderBrowserDialog fbd = new FolderBrowserDialog();
			// On cancel the field stays empty, so btn_Backup_Click refuses to start; the text box
			// keeps its old text.
			if ( fbd.ShowDialog() == DialogResult.OK ) {
				m_BackupFolderName = fbd.SelectedPath;
				tb_BackupFolder.Text = m_BackupFolderName;
			}
		}

		private async void btn_Backup_Click( object sender, EventArgs e ) {
			if ( string.IsNullOrWhiteSpace( m_BackupFolderName ) ) {
				err_Backup.SetError( tb_BackupFolder, "Directory to save backup files must be specified" );
				return;
			}

			// The overall bar counts finished databases: with 3 selected, Maximum is 3 and each
			// success adds 1.
			this.InvokeIfRequired( code => {
				pb_Backup.Minimum = 0;
				pb_Backup.Maximum = m_ClientDbs.Count;
				pb_Backup.Value = 0;
				btn_Backup.Enabled = false;
				btn_BackupDone.Enabled = false;
			} );

			foreach ( string client in m_ClientDbs ) {
				string connection = "server=localhost;user=db_user;pwd=YOUR_PASSWORD;database=" + client + ";";
				// One file per database in the chosen folder, for example folder bk and client
				// acme give bk\acme.sql.
				string file = Path.Combine( m_BackupFolderName, client + ".sql" );

				this.InvokeIfRequired( code => {
					lbl_DbName.Text = client;
				} );

				// After the await the loop resumes on the UI thread, so the next database starts
				// only when this one is done.
				var resp = await Task.Run( () => BackUpDb( connection, file ) );

				if ( string.IsNullOrWhiteSpace( resp ) ) {
					this.InvokeIfRequired( code => {
						pb_Backup.Value++;
					} );
				} else {
					MessageBox.Show( "There was an error backing up " + client );
					btn_Backup.Enabled = true;
					btn_BackupDone.Enabled = true;
					return;
				}
			}
			btn_BackupDone.Enabled = true;
		}

		private void btn_BrowseRestore_Click( object sender, EventArgs e ) {
			m_RestoreFolderName = string.Empty;
			FolderBrowserDialog fbd = new FolderBrowserDialog();
			if ( fbd.ShowDialog() == DialogResult.OK ) {
				m_RestoreFolderName = fbd.SelectedPath;
				tb_RestoreFolderName.Text = m_RestoreFolderName;
			}
			// Cancelling the dialog leaves the folder empty and skips the scan, so Files keeps
			// whatever the last successful browse found.
			if ( string.IsNullOrWhiteSpace( m_RestoreFolderName ) )
				return;

			DirectoryInfo directory = new DirectoryInfo( m_RestoreFolderName );
			Files = directory.GetFiles( "*.sql" );
			m_DataBasesToRestore = Files.Length;
			lbl_TotalFiles.Text = m_DataBasesToRestore.ToString() + " Databases to restore";
		}

		private async void btn_Restore_Click( object sender, EventArgs e ) {
			if ( string.IsNullOrWhiteSpace( m_RestoreFolderName ) ) {
				err_Backup.SetError( tb_RestoreFolderName, "Directory to find .sql files to restore must be specified" );
				return;
			}
			this.InvokeIfRequired( code => {
				pb_Restore.Minimum = 0;
				pb_Restore.Maximum = m_DataBasesToRestore;
				pb_Restore.Value = 0;
				btn_Restore.Enabled = false;
				btn_RestoreExit.Enabled = false;
			} );
			// Files is set only by btn_BrowseRestore_Click, so a restore needs a browse first; the
			// non-empty folder check at the start passes only after one.
			foreach ( FileInfo file in Files ) {
				this.InvokeIfRequired( code => {
					lbl_RestoringDb.Text = "Restoring " + file.Name;
					pb_RestoreProgress.Minimum = 0;
					pb_RestoreProgress.Maximum = 100;
					pb_RestoreProgress.Value = 0;
					// The overall bar counts files started, not finished: it reads 1 while the
					// first file is still importing.
					pb_Restore.Value++;
				} );
				// The database name is the file name with ".sql" removed, so acme.sql restores
				// into a database named acme.
				string dbName = file.Name.Replace( ".sql", "" );
				// No database is given here; RestoreDb creates the target if needed and appends it
				// itself.
				string connection = "server=localhost;user=db_user;pwd=YOUR_PASSWORD;";
				var resp = await Task.Run( () => RestoreDb( connection, file.FullName, dbName ) );
				if ( string.IsNullOrWhiteSpace( resp ) ) {
					continue;
				} else {
					MessageBox.Show( "There was an error restoring up " + file.FullName );
					btn_Restore.Enabled = true;
					btn_RestoreExit.Enabled = true;
					return;
				}

			}
			btn_RestoreExit.Enabled = true;
		}

		private void btn_SelectAll_Click( object sender, EventArgs e ) {
			// Starting at 1 skips the header row, whose Select cell holds text rather than a bool.
			for ( int i = 1; i < fg_BackupSelect.Rows.Count; i++ ) {
				fg_BackupSelect.Rows[i]["Select"] = true;
			}
		}

		private void btn_DeselectAll_Click( object sender, EventArgs e ) {
			for ( int i = 1; i < fg_BackupSelect.Rows.Count; i++ ) {
				fg_BackupSelect.Rows[i]["Select"] = false;
			}
		}

		private void btn_BackupSelected_Click( object sender, EventArgs e ) {
			m_ClientDbs = new List<string>();
			for ( int i = 1; i < fg_BackupSelect.Rows.Count; i++ ) {
				// Every data row's Select cell was set to false in SetUpFgClientList, so the cast
				// to bool has a value to read.
				if ( ( bool ) fg_BackupSelect.Rows[i]["Select"] )
					m_ClientDbs.Add( ( string ) fg_BackupSelect.Rows[i]["db"] );

			}
			lbl_ClientsToBackup.Text = $@"Number of Web Portal Clients to Backup: {m_ClientDbs.Count.ToString()}";
			// Swaps the selection grid for the progress panel; the Backup button then works on
			// m_ClientDbs.
			gb_SelectDbToBackup.Visible = false;
			gb_BackupProgress.Visible = true;
		}

		private void btn_BackupDone_Click( object sender, EventArgs e ) {
			Close();
		}

		private void btn_RestoreExit_Click( object sender, EventArgs e ) {
			Close();
		}
	}
}

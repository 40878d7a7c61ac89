// Stand-in for ComponentOne's C1FlexGrid grid (C1.Win.C1FlexGrid), which no registry serves. It
// holds only the members that frmMain calls, over a DataGridView: row 0 is the header row whose
// cells are the column captions and data rows start at 1; a column that ColumnInfo marks
// Visible:False is hidden, and one that it gives DataType:System.Boolean shows check boxes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid {
	public class C1FlexGrid : UserControl, ISupportInitialize {
		readonly DataGridView m_grid = new DataGridView();
		readonly HashSet<int> m_hiddenCols = new HashSet<int>();
		readonly HashSet<int> m_booleanCols = new HashSet<int>();

		public C1FlexGrid() {
			m_grid.Dock = DockStyle.Fill;
			m_grid.AllowUserToAddRows = false;
			m_grid.RowHeadersVisible = false;
			// A ticked box is committed at once, so its cell holds the new bool before a button is pressed.
			m_grid.CurrentCellDirtyStateChanged += ( sender, e ) => {
				if ( m_grid.IsCurrentCellDirty )
					m_grid.CommitEdit( DataGridViewDataErrorContexts.Commit );
			};
			Controls.Add( m_grid );
			Rows = new RowCollection( m_grid );
			Cols = new ColumnCollection( this );
		}

		public RowCollection Rows { get; }

		public ColumnCollection Cols { get; }

		/// <summary>
		/// The designer's column layout: the column count first, then per column its style, for
		/// example "10,1,0,0,0,95,Columns:0{Visible:False;}\t1{Style:"DataType:System.Boolean;";}\t".
		/// </summary>
		public string ColumnInfo {
			set {
				m_hiddenCols.Clear();
				m_booleanCols.Clear();
				foreach ( Match col in Regex.Matches( value, @"(\d+)\{([^}]*)\}" ) ) {
					int index = int.Parse( col.Groups[1].Value );
					if ( col.Groups[2].Value.Contains( "Visible:False" ) )
						m_hiddenCols.Add( index );
					if ( col.Groups[2].Value.Contains( "DataType:System.Boolean" ) )
						m_booleanCols.Add( index );
				}
				Cols.Count = int.Parse( value.Split( ',' )[0] );
			}
		}

		public void AutoSizeCols() {
			m_grid.AutoResizeColumns();
		}

		public void BeginInit() {
			( ( ISupportInitialize ) m_grid ).BeginInit();
		}

		public void EndInit() {
			( ( ISupportInitialize ) m_grid ).EndInit();
		}

		public class RowCollection {
			readonly DataGridView m_grid;

			internal RowCollection( DataGridView grid_ ) {
				m_grid = grid_;
			}

			/// <summary>
			/// The header row and the data rows.
			/// </summary>
			public int Count {
				get { return m_grid.Rows.Count + 1; }
				set {
					while ( m_grid.Rows.Count > Math.Max( value - 1, 0 ) )
						m_grid.Rows.RemoveAt( m_grid.Rows.Count - 1 );
					while ( m_grid.Rows.Count < value - 1 )
						m_grid.Rows.Add();
				}
			}

			public int DefaultSize {
				get { return m_grid.RowTemplate.Height; }
				set { m_grid.RowTemplate.Height = value; }
			}

			public Row this[int index_] {
				get { return new Row( m_grid, index_ ); }
			}

			public void Add() {
				m_grid.Rows.Add();
			}
		}

		public class Row {
			readonly DataGridView m_grid;
			readonly int m_index;

			internal Row( DataGridView grid_, int index_ ) {
				m_grid = grid_;
				m_index = index_;
			}

			/// <summary>
			/// The cell of the named column; in row 0 that is the column's caption.
			/// </summary>
			public object this[string colName_] {
				get {
					if ( m_index == 0 )
						return m_grid.Columns[colName_].HeaderText;
					return m_grid.Rows[m_index - 1].Cells[colName_].Value;
				}
				set {
					if ( m_index == 0 )
						m_grid.Columns[colName_].HeaderText = Convert.ToString( value );
					else
						m_grid.Rows[m_index - 1].Cells[colName_].Value = value;
				}
			}
		}

		public class ColumnCollection {
			readonly C1FlexGrid m_owner;

			internal ColumnCollection( C1FlexGrid owner_ ) {
				m_owner = owner_;
			}

			public int Count {
				get { return m_owner.m_grid.Columns.Count; }
				set {
					DataGridViewColumnCollection cols = m_owner.m_grid.Columns;
					while ( cols.Count > value )
						cols.RemoveAt( cols.Count - 1 );
					while ( cols.Count < value ) {
						DataGridViewColumn col = m_owner.m_booleanCols.Contains( cols.Count )
							? new DataGridViewCheckBoxColumn() { ValueType = typeof( bool ) }
							: ( DataGridViewColumn ) new DataGridViewTextBoxColumn();
						col.Name = "Column" + cols.Count;
						col.Visible = !m_owner.m_hiddenCols.Contains( cols.Count );
						cols.Add( col );
					}
				}
			}

			public Column this[int index_] {
				get { return new Column( m_owner.m_grid.Columns[index_] ); }
			}
		}

		public class Column {
			readonly DataGridViewColumn m_col;

			internal Column( DataGridViewColumn col_ ) {
				m_col = col_;
			}

			public string Name {
				get { return m_col.Name; }
				set { m_col.Name = value; }
			}
		}
	}
}

/*
 * Main window of a desktop tool that keeps two document lists: dtDocs feeds the merge grid and
 * dtSplit feeds the split grid. The lists are filled from file dialogs, folder scans, drag and
 * drop, start-up arguments and WM_COPYDATA messages from another process. Every add path ends in
 * AddFile or AddFileSplit, which read size, date, title and page count (through iTextSharp for
 * PDFs, asking for passwords when needed) into a new DataRow and then refresh the page total under
 * the grid. Each merge row carries a PageRange object that the options dialogs and the page-range
 * cell edit in place, and that SetupTotalPages reads. Initialize must follow InitializeComponent
 * to bind the tables; both run again on a language switch, while the tables themselves outlive the
 * rebuilt controls.
 */
using System;
using System.Drawing;
using System.Text;
using System.IO;
using System.Web;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;
using App.Diagnostics;

namespace PdfMergeSplitTool {
	public class frmMain : CustomForm {
		/// <summary>
		/// Backing store for Instance; the constructor fills it through the setter, so the first
		/// frmMain built becomes the shared one.
		/// </summary>
		public static frmMain _Instance;
		private bool isDragging = false;
		/// <summary>
		/// Merge list. Columns are added once in Initialize, with Id first, which
		/// btnCloneSelections_Click relies on when it skips column 0. The PageRanges column holds
		/// live PageRange objects rather than text.
		/// </summary>
		public DataTable dtDocs = new DataTable("Docs");
		/// <summary>
		/// Split list. It has no Id or PageRanges column, so its page total is just the sum of each
		/// row's Pages value.
		/// </summary>
		public DataTable dtSplit = new DataTable("Split");
		/// <summary>
		/// Password remembered from the password dialog when its checkbox is ticked. It is tried
		/// first on the next encrypted PDF, and an empty value means none is stored yet.
		/// </summary>
		public string DefaultPassword = "";

		/// <summary>
		/// Windows vertical-scroll message sent to a grid during drag-over; wParam 1 scrolls one
		/// line down and 0 one line up.
		/// </summary>
		const int WM_VSCROLL = 0x115;

		/// <summary>
		/// When AppHost is listening for clients, the window starts hidden and off the taskbar.
		/// WndProc shows it again on an activation message.
		/// </summary>
		public frmMain() {
			InitializeComponent();
			Instance = this;
			if (AppHost.StartListeningForClients) {
				Visible = false;
				ShowInTaskbar = false;
			}
		}

		/// <summary>
		/// Lazily creates the form on first read and runs Initialize on it. Because the constructor
		/// itself assigns Instance, _Instance is already set when the getter returns.
		/// </summary>
		public static frmMain Instance {
			get {
				if (_Instance == null) {
					_Instance = new frmMain();
					_Instance.Initialize();
				}
				return _Instance;
			}

			set {
				_Instance = value;
			}
		}

		void frmMain_Shown(object sender, EventArgs e) {

		}

		/// <summary>
		/// Routes a list of paths to the merge list, the split list or both. The first "/PM" found
		/// sets opt 0 (split list only) and the first "/PU" sets opt 1 (merge list only); with
		/// neither, opt stays -1 and each path goes to both lists. Example: { "/PU", "a.pdf", "dir"
		/// } adds a.pdf with AddFile and scans dir with AddFolder. The switch strings themselves
		/// fail File.Exists and Directory.Exists, so they add nothing.
		/// </summary>
		void AddThroughHandler(string[] args) {
			try {
				Cursor = Cursors.WaitCursor;
				int opt = -1;
				for (int i = 0; i < args.Length; i++) {
					if (args[i] == "/PM") {
						opt = 0;
						break;
					} else if (args[i] == "/PU") {
						opt = 1;
						break;
					}
				}

				for (int i = 0; i < args.Length; i++) {
					if (opt == 1 || opt == -1) {
						if (File.Exists(args[i])) {
							bool isImage = false;
							try {
								// A non-PDF file is only accepted if it loads as a bitmap; the
								// bitmap is disposed at once because only the test matters. A
								// failure reports an error and skips this path for both lists
								// through continue.
								if (!args[i].ToLower().EndsWith(".pdf")) {
									ImageLoader.LoadBitmap(args[i]).Dispose();
									isImage = true;
								}
							} catch {
								AppHost.ShowErrorMessage("Cannot load document");
								continue;
							}
							AddFile(args[i], isImage);
						} else if (Directory.Exists(args[i])) {
							AddFolder(args[i]);
						}
					}
					if (opt == 0 || opt == -1) {
						if (File.Exists(args[i])) {
							try {
								if (!args[i].ToLower().EndsWith(".pdf")) {
									ImageLoader.LoadBitmap(args[i]).Dispose();
								}
							} catch {
								AppHost.ShowErrorMessage("Cannot load document");
								continue;
							}
							AddFileSplit(args[i]);
						} else if (Directory.Exists(args[i])) {
							AddFolderSplit(args[i]);
						}
					}
				}
			} finally {
				Cursor = null;
			}
		}

		/// <summary>
		/// Initialize also runs from the Instance getter, and its column setup is guarded by
		/// Columns.Count, so running it again does not add duplicate columns. The update check is
		/// skipped in listening mode.
		/// </summary>
		void frmMain_Load(object sender, EventArgs e) {
			Initialize();
			LoadBounds();
			if (!AppHost.StartListeningForClients)
				UpdateHelper.InitializeCheckVersionWeek();
		}

		/// <summary>
		/// Reads four integers in the order width, height, left, top, the same order
		/// SaveCurrentFormBounds writes. Any parse or IO error is swallowed, so a file that breaks
		/// after two lines leaves the size applied but not the position.
		/// </summary>
		void LoadBounds() {
			try {
				string dir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\PDF Splitter and Merger Free";
				string path = dir + @"\Bounds.txt";
				if (File.Exists(path)) {
					using (StreamReader stream = new StreamReader(path)) {
						this.Width = int.Parse(stream.ReadLine());
						this.Height = int.Parse(stream.ReadLine());
						this.Left = int.Parse(stream.ReadLine());
						this.Top = int.Parse(stream.ReadLine());
					}
					// Size is clamped to at least 300 by 300. A window that would start off the
					// primary screen's working area is moved to 0. Example: Left 2000, Width 800,
					// working-area right 1920 gives 2000 > 1120, so Left becomes 0.
					if (this.Width < 300) {
						this.Width = 300;
					}
					if (this.Height < 300) {
						this.Height = 300;
					}
					if (this.Left < 0 || this.Left > Screen.PrimaryScreen.WorkingArea.Right - Width) {
						this.Left = 0;
					}
					if (this.Top < 0 || this.Top > Screen.PrimaryScreen.WorkingArea.Bottom - Height) {
						this.Top = 0;
					}
				}
			} catch { }
		}

		/// <summary>
		/// Creates the settings folder if needed and overwrites the file with four lines. Errors
		/// are ignored so that closing the form never fails here.
		/// </summary>
		void SaveCurrentFormBounds() {
			try {
				string dir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\PDF Splitter and Merger Free";
				if (!Directory.Exists(dir)) {
					Directory.CreateDirectory(dir);
				}
				string path = dir + @"\Bounds.txt";
				StreamWriter stream = new StreamWriter(path);
				stream.WriteLine(Width.ToString());
				stream.WriteLine(Height.ToString());
				stream.WriteLine(Left.ToString());
				stream.WriteLine(Top.ToString());
				stream.Flush();
				stream.Close();
			} catch { }
		}

		void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
			frmAbout f = new frmAbout();
			f.ShowDialog();
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
			Application.Exit();
		}

		/// <summary>
		/// Same per-file bitmap test as AddThroughHandler, but only for the merge list. A file that
		/// fails the test is reported and skipped while the rest of the selection is still added.
		/// </summary>
		private void btnFileAdd_Click(object sender, EventArgs e) {
			openFile.Filter = AppHost.FileFilterForAdding;
			openFile.Multiselect = true;
			openFile.FileName = "";
			if (openFile.ShowDialog() == DialogResult.OK) {
				try {
					Cursor = Cursors.WaitCursor;
					for (int i = 0; i < openFile.FileNames.Length; i++) {
						bool isImage = false;
						try {
							if (!openFile.FileNames[i].ToLower().EndsWith(".pdf")) {
								ImageLoader.LoadBitmap(openFile.FileNames[i]).Dispose();
								isImage = true;
							}
						} catch {
							AppHost.ShowErrorMessage("Cannot load document");
							continue;
						}
						AddFile(openFile.FileNames[i], isImage);
					}
				} finally {
					Cursor = null;
				}
			}
		}

		/// <summary>
		/// Builds one merge row. Id is the next 1-based position, and size is whole kilobytes by
		/// integer division, so 1500 bytes shows "1 KB" and 500 bytes "0 KB". For a PDF,
		/// GetTitleAndNumberOfPages may also fill the Tag column with a password. A null result
		/// throws before the row is added to the table. Images get one page, an empty title and a
		/// PageRange flagged IsImage.
		/// </summary>
		public void AddFile(string filepath, bool isimage) {
			DataRow ndr = dtDocs.NewRow();
			ndr["Id"] = (dtDocs.Rows.Count + 1).ToString();
			FileInfo info = new FileInfo(filepath);
			long sizeKB = info.Length / 1024;
			ndr["Name"] = info.Name;
			ndr["Path"] = filepath;
			ndr["SizeKB"] = sizeKB.ToString() + " KB";
			ndr["LastModified"] = info.LastWriteTime.ToString();
			GetTitleAndNumberOfPagesResult result = null;
			if (!isimage) {
				result = GetTitleAndNumberOfPages(filepath, ref ndr);
				if (result == null) {
					throw new Exception("Cannot load document");
				}
				ndr["Title"] = result.Title;
			} else {
				ndr["Title"] = "";
			}
			ndr["Type"] = FileHelper.GetExtension(filepath);
			if (!isimage) {
				ndr["Pages"] = result.NumberOfPages.ToString();
			} else {
				ndr["Pages"] = "1";
			}
			// Each row gets its own PageRange, which frmDocOptions, frmImageOptions and
			// dgDocs_CellValidating later change in place.
			PageRange range = new PageRange();
			ndr["PageRanges"] = range;
			if (isimage) {
				range.IsImage = true;
				range.NumberOfPages = 1;
			}
			dtDocs.Rows.Add(ndr);
			SetupTotalPages();
		}

		/// <summary>
		/// Split-list counterpart of AddFile with no image branch and no PageRange. A non-PDF path
		/// still gets a row with one page and an empty title from GetTitleAndNumberOfPages.
		/// </summary>
		public void AddFileSplit(string filepath) {
			FileInfo info = new FileInfo(filepath);
			long sizeKB = info.Length / 1024;
			DataRow ndr = dtSplit.NewRow();
			ndr["Name"] = info.Name;
			ndr["Path"] = filepath;
			ndr["SizeKB"] = sizeKB.ToString() + " KB";
			ndr["LastModified"] = info.LastWriteTime.ToString();
			GetTitleAndNumberOfPagesResult result = null;
			result = GetTitleAndNumberOfPages(filepath, ref ndr);
			if (result == null) {
				throw new Exception("Cannot load document");
			}
			ndr["Title"] = result.Title;
			ndr["Type"] = FileHelper.GetExtension(filepath);
			ndr["Pages"] = result.NumberOfPages.ToString();
			dtSplit.Rows.Add(ndr);
			SetupTotalPagesSplit();
			dgSplit.Invalidate();
		}

		/// <summary>
		/// An IncludedNumberOfPages of -1 makes the row count its full Pages value; otherwise only
		/// the included pages count. Example: a 10-page row at -1 plus a row with 3 included pages
		/// shows 13.
		/// </summary>
		public void SetupTotalPages() {
			int pages = 0;
			for (int i = 0; i < dtDocs.Rows.Count; i++) {
				PageRange range = (PageRange)dtDocs.Rows[i]["PageRanges"];
				if (range.IncludedNumberOfPages == -1) {
					int n = int.Parse(dtDocs.Rows[i]["Pages"].ToString());
					pages += n;
				} else {
					pages += range.IncludedNumberOfPages;
				}
			}
			txtTotalPages.Text = pages.ToString();
		}

		public void SetupTotalPagesSplit() {
			int pages = 0;
			for (int i = 0; i < dtSplit.Rows.Count; i++) {
				int n = int.Parse(dtSplit.Rows[i]["Pages"].ToString());
				pages += n;
			}
			txtTotalPagesSplit.Text = pages.ToString();
		}

		/// <summary>
		/// Returns null on any failure, and callers turn null into an exception. Non-PDF paths skip
		/// the reader and report one page. Any password that works is written into the row's Tag
		/// column through ndr.
		/// </summary>
		private GetTitleAndNumberOfPagesResult GetTitleAndNumberOfPages(string path, ref DataRow ndr) {
			GetTitleAndNumberOfPagesResult res = new GetTitleAndNumberOfPagesResult();
			if (!path.ToString().ToLower().EndsWith(".pdf")) {
				res.Title = "";
				res.NumberOfPages = 1;
				return res;
			}
			try {
				iTextSharp.text.pdf.PdfReader reader = null;
				try {
					reader = new iTextSharp.text.pdf.PdfReader(path);
				} catch (iTextSharp.text.pdf.BadPasswordException) {
					bool askPassword = false;
					while (true) {
						try {
							if (this.DefaultPassword == "" || askPassword) {
								frmPassword frm = new frmPassword(path);
								DialogResult r = frm.ShowDialog();
								if (r == DialogResult.OK) {
									reader = new iTextSharp.text.pdf.PdfReader(path, Encoding.Default.GetBytes(frm.txtPassword.Text));
									if (frm.chkPassword.Checked) {
										this.DefaultPassword = frm.txtPassword.Text;
									}
									ndr["Tag"] = frm.txtPassword.Text;
									break;
								} else if (r == DialogResult.Cancel) {
									AppHost.ShowWarningMessage("Document does not load as you did not enter a valid password for: " + path);
									return null;
								}
							} else {
								reader = new iTextSharp.text.pdf.PdfReader(path, Encoding.Default.GetBytes(this.DefaultPassword));
								ndr["Tag"] = this.DefaultPassword;
								break;
							}
						} catch (iTextSharp.text.pdf.BadPasswordException) {
							AppHost.ShowWarningMessage("Document does not load as you did not enter a valid password for: " + path);
							askPassword = true;
						}
					}
				}
				res.NumberOfPages = reader.NumberOfPages;
				// The PDF's Info dictionary may lack a Title entry, so an empty title is used
				// then.
				if (reader.Info.ContainsKey("Title")) {
					res.Title = reader.Info["Title"];
				} else {
					res.Title = "";
				}
			} catch {
				return null;
			}
			return res;
		}

		/// <summary>
		/// Moves each selected row up one place unless it is already first or the row above is also
		/// selected, which keeps a selected block together. Indexes are handled in ascending order,
		/// and the neighbour check reads the table as it is after earlier moves. Example: rows 2
		/// and 3 selected: row 2 moves to 1, the former row 1 now sits at 2 and is not selected, so
		/// row 3 moves to 2.
		/// </summary>
		private void btnFileSelectionUp_Click(object sender, EventArgs e) {
			if (dgDocs.SelectedCells == null || dgDocs.SelectedCells.Count == 0) {
				return;
			}
			// DataRow references are taken before any move, because MoveRowTo replaces moved rows
			// with new DataRow objects and indexes shift.
			List<DataRow> selectedRows = new List<DataRow>();
			List<int> selectedIndexes = new List<int>();
			int column = dgDocs.SelectedCells[0].ColumnIndex;
			for (int i = 0; i < this.dgDocs.SelectedCells.Count; i++) {
				if (selectedIndexes.IndexOf(this.dgDocs.SelectedCells[i].RowIndex) < 0) {
					selectedIndexes.Add(this.dgDocs.SelectedCells[i].RowIndex);
				}
			}
			selectedIndexes.Sort();
			for (int i = 0; i < selectedIndexes.Count; i++) {
				selectedRows.Add(dtDocs.Rows[selectedIndexes[i]]);
			}
			// Clearing the selection and the current cell before moving keeps the grid from
			// holding cells of rows that are about to be removed.
			while (dgDocs.SelectedCells.Count > 0) {
				dgDocs.SelectedCells[0].Selected = false;
			}
			dgDocs.CurrentCell = null;
			List<int> movedIndexes = new List<int>();
			for (int i = 0; i < selectedIndexes.Count; i++) {
				if (selectedIndexes[i] != 0) {
                    if (selectedRows.IndexOf(dtDocs.Rows[selectedIndexes[i] - 1]) < 0) {
						MoveRowTo(dtDocs, selectedIndexes[i], selectedIndexes[i] - 1);
						movedIndexes.Add(selectedIndexes[i] - 1);
					}
				}
			}
			for (int i = 0; i < movedIndexes.Count; i++) {
				dgDocs.Rows[movedIndexes[i]].Cells[column].Selected = true;
			}
			SetupRowId();
			dgDocs.Select();
			dgDocs.Focus();
		}

		/// <summary>
		/// Moves a row by building a new row, copying every column value, removing the source and
		/// inserting the copy at dest. The index is applied after the removal, so dest = source + 1
		/// lands the row just below its old lower neighbour. Reference values such as PageRange are
		/// shared with the copy, not cloned.
		/// </summary>
		private void MoveRowTo(DataTable tbl, int source, int dest) {
			DataRow s = tbl.Rows[source];
			DataRow d = tbl.NewRow();
			for (int i = 0; i < tbl.Columns.Count; i++) {
				d[i] = s[i];
			}
			tbl.Rows.Remove(s);

			tbl.Rows.InsertAt(d, dest);
			dgDocs.CurrentCell = null;
		}

		/// <summary>
		/// Renumbers Id as 1..n in grid order after moves, deletes or clones. It walks dgDocs.Rows,
		/// so the grid and table must hold the same row count.
		/// </summary>
		void SetupRowId() {
			for (int i = 0; i < dgDocs.Rows.Count; i++) {
				int n = i + 1;
				dtDocs.Rows[i]["Id"] = n.ToString();
			}
		}

		/// <summary>
		/// Mirror of the move-up handler. Indexes go in descending order, and a row stays put if it
		/// is last or the row below is also selected.
		/// </summary>
		private void btnFileSelectionDown_Click(object sender, EventArgs e) {
			if (dgDocs.SelectedCells == null || dgDocs.SelectedCells.Count == 0) {
				return;
			}
			List<DataRow> selectedRows = new List<DataRow>();
			List<int> selectedIndexes = new List<int>();
			int column = dgDocs.SelectedCells[0].ColumnIndex;
			for (int i = 0; i < this.dgDocs.SelectedCells.Count; i++) {
				if (selectedIndexes.IndexOf(this.dgDocs.SelectedCells[i].RowIndex) < 0) {
					selectedIndexes.Add(this.dgDocs.SelectedCells[i].RowIndex);
				}
			}
			selectedIndexes.Sort();
			for (int i = 0; i < selectedIndexes.Count; i++) {
				selectedRows.Add(dtDocs.Rows[selectedIndexes[i]]);
			}
			List<int> movedIndexes = new List<int>();
			for (int i = selectedIndexes.Count - 1; i >= 0; i--) {
				if (selectedIndexes[i] != dgDocs.Rows.Count - 1) {
					if (selectedRows.IndexOf(dtDocs.Rows[selectedIndexes[i] + 1]) < 0) {
						MoveRowTo(dtDocs, selectedIndexes[i], selectedIndexes[i] + 1);
						movedIndexes.Add(selectedIndexes[i] + 1);
					}
				}
			}
			for (int i = 0; i < movedIndexes.Count; i++) {
				dgDocs.Rows[movedIndexes[i]].Cells[column].Selected = true;
			}
			SetupRowId();
			dgDocs.Select();
			dgDocs.Focus();
		}

		/// <summary>
		/// Moves the k-th selected row (ascending) to index k. Every move only removes and inserts
		/// above the rows still waiting, so their indexes stay valid. Example: rows 2 and 5
		/// selected: 2 goes to 0 and 5 goes to 1. The first k rows are then selected again.
		/// </summary>
		private void btnFileMoveToTop_Click(object sender, EventArgs e) {
			if (dgDocs.SelectedCells == null || dgDocs.SelectedCells.Count == 0) {
				return;
			}
			List<DataRow> selectedRows = new List<DataRow>();
			List<int> selectedIndexes = new List<int>();
			int column = dgDocs.SelectedCells[0].ColumnIndex;
			for (int i = 0; i < this.dgDocs.SelectedCells.Count; i++) {
				if (selectedIndexes.IndexOf(this.dgDocs.SelectedCells[i].RowIndex) < 0) {
					selectedIndexes.Add(this.dgDocs.SelectedCells[i].RowIndex);
				}
			}
			selectedIndexes.Sort();
			for (int i = 0; i < selectedIndexes.Count; i++) {
				selectedRows.Add(dtDocs.Rows[selectedIndexes[i]]);
			}
			for (int i = 0; i < selectedIndexes.Count; i++) {
				if (selectedIndexes[i] != 0) {
					MoveRowTo(dtDocs, selectedIndexes[i], i);
				}
			}
			for (int i = 0; i < selectedRows.Count; i++) {
				dgDocs.Rows[i].Cells[column].Selected = true;
			}
			SetupRowId();
			dgDocs.Select();
			dgDocs.Focus();
		}

		/// <summary>
		/// Works from the lowest selected row upward (descending indexes); count reserves slots at
		/// the end. Example: 5 rows with 1 and 3 selected: row 3 goes to 4, then row 1 goes to 3,
		/// giving the order 0,2,4,1,3. count grows even when a row is already last, so the next row
		/// lands above it.
		/// </summary>
		private void btnFileMoveToBottom_Click(object sender, EventArgs e) {
			if (dgDocs.SelectedCells == null || dgDocs.SelectedCells.Count == 0) {
				return;
			}
			List<DataRow> selectedRows = new List<DataRow>();
			List<int> selectedIndexes = new List<int>();
			int column = dgDocs.SelectedCells[0].ColumnIndex;
			for (int i = 0; i < this.dgDocs.SelectedCells.Count; i++) {
				if (selectedIndexes.IndexOf(this.dgDocs.SelectedCells[i].RowIndex) < 0) {
					selectedIndexes.Add(this.dgDocs.SelectedCells[i].RowIndex);
				}
			}
			selectedIndexes.Sort();
			for (int i = 0; i < selectedIndexes.Count; i++) {
				selectedRows.Add(dtDocs.Rows[selectedIndexes[i]]);
			}
			int count = 0;
			for (int i = selectedIndexes.Count - 1; i >= 0; i--) {
				if (selectedIndexes[i] != dtDocs.Rows.Count - 1) {
					MoveRowTo(dtDocs, selectedIndexes[i], dtDocs.Rows.Count - 1 - count);
				}
				count++;
			}
			for (int i = 0; i < selectedRows.Count; i++) {
				dgDocs.Rows[dtDocs.Rows.Count - 1 - i].Cells[column].Selected = true;
			}
			SetupRowId();
			dgDocs.Select();
			dgDocs.Focus();
		}

		private void btnAddFolder_Click(object sender, EventArgs e) {
			folderDialog.SelectedPath = "";
			if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				AddFolder(folderDialog.SelectedPath);
			}
		}

		/// <summary>
		/// In listening mode AppHost.ListeningIncludeSubFolders decides on recursion; otherwise the
		/// user is asked only if sub-folders exist. PDFs are added by extension. Other files are
		/// added as images only if they load as bitmaps, and files that fail are skipped without a
		/// message.
		/// </summary>
		public void AddFolder(string folder_path) {
			string[] files = null;
			if (AppHost.StartListeningForClients) {
				if (AppHost.ListeningIncludeSubFolders) {
					files = Directory.GetFiles(folder_path, "*.*", SearchOption.AllDirectories);
				} else {
					files = Directory.GetFiles(folder_path, "*.*", SearchOption.TopDirectoryOnly);
				}
			} else {
				if(Directory.GetDirectories(folder_path).Length > 0) {
					DialogResult r = AppHost.ShowQuestionMessage("Include files from sub-folders?", "Question");
					if(r == DialogResult.Yes) {
						files = Directory.GetFiles(folder_path, "*.*", SearchOption.AllDirectories);
					} else {
						files = Directory.GetFiles(folder_path, "*.*", SearchOption.TopDirectoryOnly);
					}
				} else {
					files = Directory.GetFiles(folder_path, "*.*", SearchOption.TopDirectoryOnly);
				}
			}

			try {
				Cursor = Cursors.WaitCursor;
				for (int i = 0; i < files.Length; i++) {
					if (files[i].ToLower().EndsWith(".pdf")) {
						AddFile(files[i], false);
					} else {
						try {
							ImageLoader.LoadBitmap(files[i]).Dispose();
							AddFile(files[i], true);
						} catch {
						}
					}
				}
			} finally {
				Cursor = null;
			}
		}

		/// <summary>
		/// With nothing selected the first row is edited; otherwise the row of the first selected
		/// cell. The dialogs receive the row's PageRange object itself. On OK from frmDocOptions
		/// the range text is copied into PageRangeText, so the grid shows the same value the object
		/// holds.
		/// </summary>
		private void btnFileSettings_Click(object sender, EventArgs e) {
			if (dgDocs.Rows.Count == 0) {
				return;
			}
			if (dgDocs.SelectedCells.Count == 0) {
				PageRange r = (PageRange)dtDocs.Rows[0]["PageRanges"];
				if (!r.IsImage) {
					frmDocOptions f = new frmDocOptions((PageRange)dtDocs.Rows[0]["PageRanges"], dtDocs.Rows[0]["Title"].ToString(), int.Parse(dtDocs.Rows[0]["Pages"].ToString()), dtDocs.Rows[0]["Tag"].ToString());
					if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
						dtDocs.Rows[0]["PageRangeText"] = r.PageRanges;
					}
					dgDocs.Invalidate();
				} else {
					frmImageOptions f = new frmImageOptions((PageRange)dtDocs.Rows[0]["PageRanges"], dtDocs.Rows[0]["Title"].ToString());
					f.ShowDialog();
				}
			} else {
				PageRange range = (PageRange)dtDocs.Rows[dgDocs.SelectedCells[0].RowIndex]["PageRanges"];
				if (!range.IsImage) {
					frmDocOptions f = new frmDocOptions((PageRange)dtDocs.Rows[dgDocs.SelectedCells[0].RowIndex]["PageRanges"], dtDocs.Rows[dgDocs.SelectedCells[0].RowIndex]["Title"].ToString(), int.Parse(dtDocs.Rows[dgDocs.SelectedCells[0].RowIndex]["Pages"].ToString()), dtDocs.Rows[dgDocs.SelectedCells[0].RowIndex]["Tag"].ToString());
					if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
						dtDocs.Rows[dgDocs.SelectedCells[0].RowIndex]["PageRangeText"] = range.PageRanges;
					}
					dgDocs.Invalidate();
				} else {
					frmImageOptions f = new frmImageOptions((PageRange)dtDocs.Rows[dgDocs.SelectedCells[0].RowIndex]["PageRanges"], dtDocs.Rows[dgDocs.SelectedCells[0].RowIndex]["Title"].ToString());
					f.ShowDialog();
				}
			}
		}

		private void btnMergeSettings_Click(object sender, EventArgs e) {
			frmOptions f = new frmOptions();
			f.ShowDialog();
		}

		/// <summary>
		/// Distinct rows are collected first and removed afterwards, because removing by cell index
		/// inside the first loop would shift the indexes of later cells.
		/// </summary>
		private void btnFileDelete_Click(object sender, EventArgs e) {
			List<DataRow> rows = new List<DataRow>();
			for (int i = 0; i < dgDocs.SelectedCells.Count; i++) {
				if (rows.IndexOf(dtDocs.Rows[dgDocs.SelectedCells[i].RowIndex]) < 0) {
					rows.Add(dtDocs.Rows[dgDocs.SelectedCells[i].RowIndex]);
				}
			}
			for (int i = 0; i < rows.Count; i++) {
				dtDocs.Rows.Remove(rows[i]);
			}
			SetupTotalPages();
			SetupRowId();
			dgDocs.Invalidate();
		}

		private void btnOutputSettings_Click(object sender, EventArgs e) {
			if (dtDocs.Rows.Count == 0) {
				AppHost.ShowWarningMessage("You did not add documents");
				return;
			}
			frmOptions f = new frmOptions();
			f.ShowDialog();

		}

		/// <summary>
		/// Adds a copy of the row under each selected cell. Column 0 (Id) is left empty and filled
		/// by SetupRowId. The PageRange is cloned so that editing the copy's pages does not change
		/// the original, unlike MoveRowTo, which shares it.
		/// </summary>
		private void btnCloneSelections_Click(object sender, EventArgs e) {
			for (int i = 0; i < dgDocs.SelectedCells.Count; i++) {
				DataRow r = dtDocs.NewRow();
				for (int n = 1; n < dtDocs.Columns.Count; n++) {
					if (dtDocs.Columns[n].ColumnName.ToLower() == "pageranges") {
						PageRange range = (dtDocs.Rows[dgDocs.SelectedCells[i].RowIndex][n] as PageRange);
						r[n] = range.Clone();
					} else {
						r[n] = dtDocs.Rows[dgDocs.SelectedCells[i].RowIndex][n];
					}
				}
				dtDocs.Rows.Add(r);
			}
			SetupTotalPages();
			SetupRowId();
		}

		private void donateToUnlockToolStripMenuItem_Click(object sender, EventArgs e) {
			Process.Start("http://www.product-site.example/donate.html?product=" + HttpUtility.UrlEncode(AppHost.ProductName));
		}

		private void ctxDocOpen_Click(object sender, EventArgs e) {
			if (dgDocs.SelectedCells.Count == 0) {
				return;
			}
			Process.Start(dgDocs.Rows[dgDocs.SelectedCells[0].RowIndex].Cells["dgDocsPath"].Value.ToString());
		}

		private void ctxDocProperties_Click(object sender, EventArgs e) {
			btnFileSettings_Click(null, null);
		}

		private void ctxDocCopy_Click(object sender, EventArgs e) {
			btnCloneSelections_Click(null, null);
		}

		/// <summary>
		/// Scrolls the grid when the pointer is within 20 pixels of the bottom edge or of the top
		/// position, and makes the hovered cell current. Copy is offered over cells and Move
		/// elsewhere, each only if the source allows it. Errors from sending the scroll message are
		/// ignored.
		/// </summary>
		void dgDocs_DragOver(object sender, DragEventArgs e) {
			var point = dgDocs.PointToClient(Cursor.Position);
			DataGridView.HitTestInfo info = dgDocs.HitTest(point.X, point.Y);
			try {
				if (point.Y + 20f > dgDocs.Height) {
					AppHost.SendMessage(dgDocs.Handle, WM_VSCROLL, 1, 0);
				} else if (point.Y < dgDocs.Top + 20f) {
					AppHost.SendMessage(dgDocs.Handle, WM_VSCROLL, 0, 0);
				}
			} catch { }
			if (info.Type == DataGridViewHitTestType.Cell) {
				dgDocs.CurrentCell = dgDocs.Rows[info.RowIndex].Cells[info.ColumnIndex];
				isDragging = true;

				if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy) {
					e.Effect = DragDropEffects.Copy;
				}
			} else {
				isDragging = true;
				if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move) {
					e.Effect = DragDropEffects.Move;
				}
			}
		}

		void dgDocs_DragEnter(object sender, DragEventArgs e) {
			if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true) {
				isDragging = true;
				e.Effect = DragDropEffects.All;
			} else {
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Dropped files go through the same bitmap test as the add button, and the wait cursor is
		/// set per file. Anything that is neither a PDF nor a loadable image is reported by path
		/// and skipped.
		/// </summary>
		void dgDocs_DragDrop(object sender, DragEventArgs e) {
			if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true) {
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
				for (int i = 0; i < files.Length; i++) {
					bool isImage = false;
					try {
						if (!files[i].ToLower().EndsWith(".pdf")) {
							ImageLoader.LoadBitmap(files[i]).Dispose();
							isImage = true;
						}
					} catch {
						AppHost.ShowErrorMessage("Cannot load document: " + files[i]);
						continue;
					}
					try {
						Cursor = Cursors.WaitCursor;
						AddFile(files[i], isImage);
					} finally {
						Cursor = null;
					}
				}

			}
		}

		/// <summary>
		/// Same as the merge grid's drag-over, except that the split grid's selection is cleared
		/// first so only the hovered cell stays marked.
		/// </summary>
		void dgSplit_DragOver(object sender, DragEventArgs e) {
			var point = dgSplit.PointToClient(Cursor.Position);
			DataGridView.HitTestInfo info = dgSplit.HitTest(point.X, point.Y);
			try {
				if (point.Y + 20f > dgSplit.Height) {
					AppHost.SendMessage(dgSplit.Handle, WM_VSCROLL, 1, 0);
				} else if (point.Y < dgSplit.Top + 20f) {
					AppHost.SendMessage(dgSplit.Handle, WM_VSCROLL, 0, 0);
				}
			} catch { }
			if (info.Type == DataGridViewHitTestType.Cell) {
				while (this.dgSplit.SelectedCells.Count > 0) {
					this.dgSplit.SelectedCells[0].Selected = false;
				}
				dgSplit.CurrentCell = dgSplit.Rows[info.RowIndex].Cells[info.ColumnIndex];
				isDragging = true;

				if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy) {
					e.Effect = DragDropEffects.Copy;
				}
			} else {
				isDragging = true;
				if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move) {
					e.Effect = DragDropEffects.Move;
				}
			}
		}

		void dgSplit_DragEnter(object sender, DragEventArgs e) {
			if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true) {
				isDragging = true;
				e.Effect = DragDropEffects.All;
			} else {
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// The split list takes PDFs only, judged by the .pdf extension; any other file is reported
		/// and skipped.
		/// </summary>
		void dgSplit_DragDrop(object sender, DragEventArgs e) {
			if (e.Data.GetDataPresent(DataFormats.FileDrop, false) == true) {
				string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
				for (int i = 0; i < files.Length; i++) {
					if (!files[i].ToLower().EndsWith(".pdf")) {
						AppHost.ShowErrorMessage("Cannot load document: " + files[i]);
						continue;
					}
					try {
						Cursor = Cursors.WaitCursor;
						AddFileSplit(files[i]);
					} finally {
						Cursor = null;
					}
				}
			}
		}

		/// <summary>
		/// Only paths ending in .pdf are passed on. The final total refresh also runs when the
		/// dialog is cancelled, which just recomputes the unchanged sum.
		/// </summary>
		private void btnAddFiles_Click(object sender, EventArgs e) {
			openFile.Filter = AppHost.FileFilterForAdding;
			openFile.Multiselect = true;
			openFile.FileName = "";
			if (openFile.ShowDialog() == DialogResult.OK) {
				try {
					Cursor = Cursors.WaitCursor;
					for (int i = 0; i < openFile.FileNames.Length; i++) {
						if (!openFile.FileNames[i].ToLower().EndsWith(".pdf")) {
							AppHost.ShowErrorMessage("Cannot load document");
							continue;
						}
						AddFileSplit(openFile.FileNames[i]);
					}
				} finally {
					Cursor = null;
				}
			}
			SetupTotalPagesSplit();
		}

		private void btnSplitFileDelete_Click(object sender, EventArgs e) {
			List<DataRow> rows = new List<DataRow>();
			for (int i = 0; i < dgSplit.SelectedCells.Count; i++) {
				if (rows.IndexOf(dtSplit.Rows[dgSplit.SelectedCells[i].RowIndex]) < 0) {
					rows.Add(dtSplit.Rows[dgSplit.SelectedCells[i].RowIndex]);
				}
			}
			for (int i = 0; i < rows.Count; i++) {
				dtSplit.Rows.Remove(rows[i]);
			}
			SetupTotalPagesSplit();
			dgSplit.Invalidate();
		}

		/// <summary>
		/// Same file gathering as AddFolder, but non-PDF files are skipped without any bitmap test
		/// or message.
		/// </summary>
		public void AddFolderSplit(string folder_path) {
			string[] files = null;
			if (AppHost.StartListeningForClients) {
				if (AppHost.ListeningIncludeSubFolders) {
					files = Directory.GetFiles(folder_path, "*.*", SearchOption.AllDirectories);
				} else {
					files = Directory.GetFiles(folder_path, "*.*", SearchOption.TopDirectoryOnly);
				}
			} else {
				if (Directory.GetDirectories(folder_path).Length > 0) {
					DialogResult r = AppHost.ShowQuestionMessage("Include files from sub-folders?", "Question");
					if (r == DialogResult.Yes) {
						files = Directory.GetFiles(folder_path, "*.*", SearchOption.AllDirectories);
					} else {
						files = Directory.GetFiles(folder_path, "*.*", SearchOption.TopDirectoryOnly);
					}
				} else {
					files = Directory.GetFiles(folder_path, "*.*", SearchOption.TopDirectoryOnly);
				}
			}

			try {
				Cursor = Cursors.WaitCursor;
				for (int i = 0; i < files.Length; i++) {
					if (files[i].ToLower().EndsWith(".pdf")) {
						AddFileSplit(files[i]);
					}
				}
			} finally {
				Cursor = null;
			}
		}

		private void btnSplitAddFolder_Click(object sender, EventArgs e) {
			folderDialog.SelectedPath = "";
			if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				AddFolderSplit(folderDialog.SelectedPath);
			}
		}

		private void tabPage2_Click(object sender, EventArgs e) {

		}

		private void btnSplitSettings_Click(object sender, EventArgs e) {
			if (dgSplit.Rows.Count == 0) {
				AppHost.ShowWarningMessage("You did not add any documents");
				return;
			}
			frmOptionsSplit f = new frmOptionsSplit();
			f.ShowDialog();
		}

		private void btnDeleteSettings_Click(object sender, EventArgs e) {
			if (dgSplit.Rows.Count == 0) {
				AppHost.ShowWarningMessage("You did not add any documents");
				return;
			}
			frmOptionsDelete f = new frmOptionsDelete();
			f.ShowDialog();
		}

		private void btnExtractPagesSettings_Click(object sender, EventArgs e) {
			if (dgSplit.Rows.Count == 0) {
				AppHost.ShowWarningMessage("You did not add any documents");
				return;
			}
			frmOptionsExtract f = new frmOptionsExtract();
			f.ShowDialog();
		}

		private void btnSplitFileRemoveAll_Click(object sender, EventArgs e) {
			dtSplit.Rows.Clear();
			SetupTotalPagesSplit();
			dgSplit.Invalidate();
		}

		/// <summary>
		/// Turns off both timer1 and timer2, so if timer1 ticks first, timer2's process exit never
		/// fires. The intervals are 10 s for timer1, 40 s for timer2 and 30 s for timer3; all start
		/// disabled, as Timer does by default.
		/// </summary>
		void timer1_Tick(object sender, EventArgs e) {
			timer2.Enabled = false;
			timer1.Enabled = false;
		}

		/// <summary>
		/// Ends the process at once with code 0, without the FormClosed handler that saves bounds
		/// and settings.
		/// </summary>
		void timer2_Tick(object sender, EventArgs e) {
			Environment.Exit(0);
		}

		/// <summary>
		/// Runs once: the timer disables itself after the call.
		/// </summary>
		void timer3_Tick(object sender, EventArgs e) {
			LicenseChecker2.ValidateLicense();
			timer3.Enabled = false;
		}

		private void homePage_Click(object sender, EventArgs e) {
			Process.Start(AppHost.WebsiteUrl);
		}

		private void showLicense_Click(object sender, EventArgs e) {
			frmAdeia f = new frmAdeia();
			f.ShowDialog();
		}

		/// <summary>
		/// A WM_COPYDATA message carries a string of paths joined by a fixed separator. Empty
		/// pieces are dropped and the rest go to AddThroughHandler, just like start-up arguments.
		/// An activation message with a nonzero wParam restores and shows the window hidden by the
		/// constructor. base.WndProc still runs for every message.
		/// </summary>
		protected override void WndProc(ref Message m) {
			if (m.Msg == MessageHelper.WM_COPYDATA) {
				// Extract the file name  
				MessageHelper.COPYDATASTRUCT cds;
				cds = (MessageHelper.COPYDATASTRUCT)m.GetLParam(typeof(MessageHelper.COPYDATASTRUCT));
				string s = cds.lpData;

				string[] filenames = s.Split(new string[] { "%*@**@*%*" }, StringSplitOptions.RemoveEmptyEntries);
				AddThroughHandler(filenames);
			} else if (m.Msg == MessageHelper.WM_ACTIVATEAPP && m.WParam != IntPtr.Zero) {
				this.WindowState = FormWindowState.Normal;
				this.Show();
			}
			base.WndProc(ref m);
		}

		private void documentationToolStripMenuItem_Click(object sender, EventArgs e) {
			Process.Start(Application.StartupPath + @"\OpenOutputFile.exe");
		}

		private void btnFileRemoveAll_Click(object sender, EventArgs e) {
			dtDocs.Rows.Clear();
			SetupTotalPages();
			SetupRowId();
		}

		private void ctxSplitOpen_Click(object sender, EventArgs e) {
			if (dgSplit.SelectedCells.Count == 0) {
				return;
			}
			Process.Start(dgSplit.Rows[dgSplit.SelectedCells[0].RowIndex].Cells[this.dgSplitPath.Index].Value.ToString());
		}

		/// <summary>
		/// Binds both tables to their grids with AutoGenerateColumns off, so only designer columns
		/// appear, matched through DataPropertyName. Column creation is guarded, so calls after a
		/// language rebuild reuse the existing tables and rows. Start-up files are consumed once
		/// and then set to null, so a second call does not add them again.
		/// </summary>
		void Initialize() {
			this.Text = AppHost.FormProductName;
			if (dtDocs.Columns.Count == 0) {
				DataColumn Id = dtDocs.Columns.Add("Id");
				DataColumn Name = dtDocs.Columns.Add("Name");
				DataColumn Tag = dtDocs.Columns.Add("Tag");
				DataColumn Title = dtDocs.Columns.Add("Title");
				DataColumn Type = dtDocs.Columns.Add("Type");
				DataColumn LastModified = dtDocs.Columns.Add("LastModified");
				DataColumn SizeKB = dtDocs.Columns.Add("SizeKB");
				DataColumn Pages = dtDocs.Columns.Add("Pages");
				DataColumn PageRangeText = dtDocs.Columns.Add("PageRangeText");
				DataColumn Path = dtDocs.Columns.Add("Path");
				DataColumn PageRanges = dtDocs.Columns.Add("PageRanges", typeof(PageRange));
				DataColumn Options = dtDocs.Columns.Add("Options");
			}
			dgDocs.AutoGenerateColumns = false;
			dgDocs.DataSource = dtDocs;
			dgDocs.CellContentClick += new DataGridViewCellEventHandler(dgDocs_CellContentClick);
			if (dtSplit.Columns.Count == 0) {
				dtSplit.Columns.Add("Name");
				dtSplit.Columns.Add("Path");
				dtSplit.Columns.Add("Type");
				dtSplit.Columns.Add("LastModified");
				dtSplit.Columns.Add("SizeKB");
				dtSplit.Columns.Add("Title");
				dtSplit.Columns.Add("Pages");
				dtSplit.Columns.Add("Options");
				dtSplit.Columns.Add("Tag");
			}
			dgSplit.AutoGenerateColumns = false;
			dgSplit.DataSource = dtSplit;
			if (CommandLineProcessor.ContainsFileOrSwitch() && AppHost.InitialFilesToAdd != null) {
				AddThroughHandler(AppHost.InitialFilesToAdd);
				AppHost.InitialFilesToAdd = null;
			}
			SetupLanguageMenu();
			chkAddExistingBookmarks.Checked = Properties.Settings.Default.OptAddExistingBookmarks;
			if (mnuMoreLanguages.DropDownItems.Count == 0) {
				LanguageMenuBuilder man = new LanguageMenuBuilder();
				man.SetupMenus(mnuMoreLanguages);
			}
		}

		/// <summary>
		/// Reacts only to clicks in the column named "btnOptions" (the designer gives dgDocsOptions
		/// that name) and opens the settings of the row under the first selected cell. The header
		/// row (-1) is ignored.
		/// </summary>
		void dgDocs_CellContentClick(object sender, DataGridViewCellEventArgs e) {
			if (e.RowIndex != -1) {
				if (e.ColumnIndex == dgDocs.Columns["btnOptions"].Index) {
					btnFileSettings_Click(null, null);
				}
			}
		}

		void SetupLanguageMenu() {
			for (int i = 0; i < frmLanguage.LangCodes.Count; i++) {
				ToolStripMenuItem item = new ToolStripMenuItem();
				item.Text = frmLanguage.LangDesc[i];
				item.Tag = frmLanguage.LangCodes[i];
				item.Image = frmLanguage.LangImg[i];
				item.Click += new EventHandler(item_Click);
				mnuLanguage.DropDownItems.Add(item);
			}
		}

		/// <summary>
		/// Stores the chosen language, then leaves only the clicked item checked.
		/// </summary>
		void item_Click(object sender, EventArgs e) {
			ToolStripMenuItem mnu = (ToolStripMenuItem)sender;
			string tag = mnu.Tag.ToString();
			SetUserLanguage(tag);
			for (int i = 0; i < mnuLanguage.DropDownItems.Count; i++) {
				ToolStripMenuItem LangMenu = (ToolStripMenuItem)mnuLanguage.DropDownItems[i];
				if (LangMenu == mnu) {
					LangMenu.Checked = true;
				} else {
					LangMenu.Checked = false;
				}
			}
		}

		/// <summary>
		/// Opens the per-user registry key for writing. If the key does not exist, OpenSubKey
		/// returns null and SetValue throws; the catch shows the error and returns before any
		/// control is rebuilt.
		/// </summary>
		void SetUserLanguage(string lang) {
			Microsoft.Win32.RegistryKey reg = Microsoft.Win32.Registry.CurrentUser;
			try {
				reg = reg.OpenSubKey("Software\\ExampleVendor\\PDF Splitter and Merger Free", true);
				reg.SetValue("Language", lang);
				LanguageManager.SetMenuAndControlText();
			} catch (Exception ex) {
				AppHost.ShowErrorMessage(ex);
				return;
			} finally {
				if (reg != null) {
					reg.Close();
				}
			}
			// Changing language rebuilds every control from the designer so the text is loaded
			// again from resources. Timer states are saved first and restored after, because
			// InitializeComponent creates new timers that start disabled. The old controls and
			// components, the old timers among them, are disposed.
			Control[] oldControls = new Control[this.Controls.Count];
			this.Controls.CopyTo(oldControls, 0);
			this.Controls.Clear();
			foreach (Control control in oldControls) {
				control.Dispose();
			}

			bool timer1Enabled = timer1.Enabled;
			bool timer2Enabled = timer2.Enabled;
			bool timer3Enabled = timer3.Enabled;

			// The old components container owns the previous timers and context menus;
			// InitializeComponent creates a new container. Initialize afterwards rebinds the
			// surviving dtDocs and dtSplit to the new grids.
			components.Dispose();
			InitializeComponent();

			timer1.Enabled = timer1Enabled;
			timer2.Enabled = timer2Enabled;
			timer3.Enabled = timer3Enabled;

			Initialize();
		}

		/// <summary>
		/// Keeps the cell being edited marked as selected, so handlers that read SelectedCells act
		/// on the row being edited.
		/// </summary>
		private void dgDocs_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
			this.dgDocs.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
		}

		/// <summary>
		/// Button-column cells are left out so that clicking Options does not change the selection
		/// that btnFileSettings_Click reads.
		/// </summary>
		private void dgDocs_SelectClickedCell(object sender, DataGridViewCellEventArgs e) {
			if (e.RowIndex < 0 || e.ColumnIndex < 0) {
				return;
			}
			if (!(dgDocs.Columns[e.ColumnIndex] is DataGridViewButtonColumn)) {
				this.dgDocs.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
			}
		}

		/// <summary>
		/// Runs before the edited text is committed, so setting e.Cancel keeps the user in the cell
		/// until the range parses. An empty entry passes validation and clears the stored ranges;
		/// with no other page choice left, all pages are taken again.
		/// </summary>
		void dgDocs_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
			if (e.ColumnIndex == this.dgDocsPageRangeText.Index) {
				// The page limit comes from the same row's Pages cell, so an image row accepts
				// only ranges that start at page 1.
				if (!IsCorrectFormat(e.FormattedValue.ToString(), int.Parse(this.dgDocs.Rows[e.RowIndex].Cells[this.dgDocsPages.Index].Value.ToString()))) {
					AppHost.ShowWarningMessage("Invalid Page Range");
					e.Cancel = true;
				} else {
					if (e.FormattedValue.ToString().Trim() != string.Empty) {
						PageRange range = (PageRange)dtDocs.Rows[e.RowIndex]["PageRanges"];
						range.AllPages = false;
						range.PageRanges = e.FormattedValue.ToString();
						range.Initialized = true;
					} else if (((PageRange)dtDocs.Rows[e.RowIndex]["PageRanges"]).PageRanges != string.Empty) {
						PageRange range = (PageRange)dtDocs.Rows[e.RowIndex]["PageRanges"];
						range.PageRanges = "";
						range.AllPages = !(range.Pages || range.PagesOdd || range.PagesEven || range.PagesEvery || range.PagesContainingText);
					}
				}
			}
		}

		/// <summary>
		/// Accepts a comma-separated list where every entry must be a "from-to" pair; a lone number
		/// such as "5" fails because bounds[1] throws and the catch returns false. Example: "1-3,7-9"
		/// on a 10-page document is valid, "0-2" and "5-3" are not. A blank or whitespace-only
		/// string counts as valid and means no restriction.
		/// </summary>
		bool IsCorrectFormat(string range, int number_of_pages) {
			if (range.Trim() == string.Empty) {
				return true;
			}
			try {
				string[] ranges = range.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

				for (int i = 0; i < ranges.Length; i++) {
					// Because empty entries are removed, "3-" yields a single bound and fails at
					// bounds[1]. int.Parse accepts surrounding spaces, so " 2 - 4 " is valid.
					string[] bounds = ranges[i].Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
					int firstPage = int.Parse(bounds[0]);
					int lastPage = int.Parse(bounds[1]);
					if (firstPage <= 0 || firstPage > number_of_pages) {
						return false;
					}
					if (lastPage <= 0 || lastPage < firstPage) {
						return false;
					}
				}
			} catch {
				return false;
			}
			return true;
		}

		private void llblSubmitBugToDeveper_LinkClicked(object sender, EventArgs e) {
			OpenLink("http://www.product-site.example/bugsubmit.html");
		}

		/// <summary>
		/// Every link goes through a fixed redirect page, with the target address URL-encoded as a
		/// query value.
		/// </summary>
		void OpenLink(string url) {
			System.Diagnostics.Process.Start("http://www.product-site.example/go.html?url=" + HttpUtility.UrlEncode(url));
		}

		private void llblGetLatest_LinkClicked(object sender, EventArgs e) {
			OpenLink("http://www.product-site.example/download.html");
		}

		private void llblGetNetFramework_LinkClicked(object sender, EventArgs e) {
			OpenLink("http://www.microsoft.com/downloads/details.aspx?familyid=333325FD-AE52-4E35-B531-508D977D32A6&displaylang=en");
		}

		private void pictureBox1_Click(object sender, EventArgs e) {
			OpenLink("http://www.product-site.example");
		}

		private void llblpdfsplitterandmergerwebsite_LinkClicked(object sender, EventArgs e) {
			OpenLink("http://www.product-site.example/");
		}

		private void llblpdfsplitterandmergerdemo_LinkClicked(object sender, EventArgs e) {
			OpenLink("http://www.product-site.example/online/index.html");
		}

		private void llblpdfsplitterandmergerscreenshots_LinkClicked(object sender, EventArgs e) {
			OpenLink("http://www.product-site.example/screenshotmerger.html");
		}

		private void llblpdfsplitterandmergerpricing_LinkClicked(object sender, EventArgs e) {
			OpenLink("http://www.product-site.example/online/index.html");
		}

		private void llbpdfsplitterreaderdemo_LinkClicked(object sender, EventArgs e) {
			OpenLink("http://www.product-site.example/online/reader.html");
		}

		private void llblpdfsplizerreaderpricing_LinkClicked(object sender, EventArgs e) {
			OpenLink("http://www.product-site.example/online/index.html");
		}

		/// <summary>
		/// Bounds and settings, including the bookmark option set by chkAddExistingBookmarks_Click,
		/// are written here only; an exit through timer2 skips this.
		/// </summary>
		private void frmMain_FormClosed(object sender, FormClosedEventArgs e) {
			SaveCurrentFormBounds();
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// CheckOnClick has already flipped Checked before Click runs, so the stored value is the
		/// new state. It is persisted only on FormClosed.
		/// </summary>
		private void chkAddExistingBookmarks_Click(object sender, EventArgs e) {
			Properties.Settings.Default.OptAddExistingBookmarks = chkAddExistingBookmarks.Checked;
		}

		private void websiteToolStripMenuItem_Click(object sender, EventArgs e) {
			Process.Start("http://www.product-site.example/");
		}

		private void upgradeToolStripMenuItem_Click(object sender, EventArgs e) {
			Process.Start("http://www.product-site.example/order.html");
		}

		private void moreProductsToolStripMenuItem_Click(object sender, EventArgs e) {
			Process.Start("http://www.product-site.example/products.html");
		}

		private void checkForUpdatesToolStripMenuItem_Click(object sender, EventArgs e) {
			UpdateHelper.CheckVersion(false);
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region frmMain(Windows Form Designer)

		/// <summary>
		/// Designer layout, run by the constructor and again by SetUserLanguage. ApplyResources
		/// loads each control's text and layout from the form's resources. Event wiring is here,
		/// except dgDocs_CellContentClick, which Initialize adds. Both grids allow drops and use
		/// EditOnEnter, and their read-only columns are shaded gray.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
			this.ctxDocMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ctxDocOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.ctxDocProperties = new System.Windows.Forms.ToolStripMenuItem();
			this.ctxDocCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.btnFileSelectionUp = new System.Windows.Forms.Button();
			this.btnFileSelectionDown = new System.Windows.Forms.Button();
			this.btnFileMoveToTop = new System.Windows.Forms.Button();
			this.btnFileMoveToBottom = new System.Windows.Forms.Button();
			this.btnFileAdd = new System.Windows.Forms.Button();
			this.btnFileDelete = new System.Windows.Forms.Button();
			this.btnAddFolder = new System.Windows.Forms.Button();
			this.menuMain = new System.Windows.Forms.MenuStrip();
			this.mnuTitle = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOptions = new System.Windows.Forms.ToolStripMenuItem();
			this.chkAddExistingBookmarks = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuLanguage = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMoreLanguages = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.documentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.donateToUnlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.websiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.btnOutputSettings = new System.Windows.Forms.Button();
			this.openFile = new System.Windows.Forms.OpenFileDialog();
			this.saveFile = new System.Windows.Forms.SaveFileDialog();
			this.btnCloneSelections = new System.Windows.Forms.Button();
			this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.btnFileSettings = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.txtTotalPages = new System.Windows.Forms.TextBox();
			this.tabMain = new System.Windows.Forms.TabControl();
			this.tabDocs = new System.Windows.Forms.TabPage();
			this.niceLine1 = new NiceLine();
			this.dgDocs = new System.Windows.Forms.DataGridView();
			this.dgDocsId = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgDocsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgDocsTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgDocsPageRangeText = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgDocsOptions = new System.Windows.Forms.DataGridViewButtonColumn();
			this.dgDocsPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgDocsSizeKB = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgDocsLastModified = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgDocsTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgDocsType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgDocsPages = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnFileRemoveAll = new System.Windows.Forms.Button();
			this.tabSplitAndDelete = new System.Windows.Forms.TabPage();
			this.dgSplit = new System.Windows.Forms.DataGridView();
			this.dgSplitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgSplitTag = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgSplitPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgSplitSizeKB = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgSplitLastModified = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgSplitTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgSplitType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgSplitPages = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ctxSplitMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ctxSplitOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.btnSplitFileRemoveAll = new System.Windows.Forms.Button();
			this.btnExtractPagesSettings = new System.Windows.Forms.Button();
			this.btnDeleteSettings = new System.Windows.Forms.Button();
			this.txtTotalPagesSplit = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnSplitSettings = new System.Windows.Forms.Button();
			this.btnSplitAddFolder = new System.Windows.Forms.Button();
			this.btnSplitFileDelete = new System.Windows.Forms.Button();
			this.btnAddFiles = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.timer2 = new System.Windows.Forms.Timer(this.components);
			this.timer3 = new System.Windows.Forms.Timer(this.components);
			this.upgradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.moreProductsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ctxDocMenu.SuspendLayout();
			this.menuMain.SuspendLayout();
			this.tabMain.SuspendLayout();
			this.tabDocs.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgDocs)).BeginInit();
			this.tabSplitAndDelete.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgSplit)).BeginInit();
			this.ctxSplitMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// ctxDocMenu
			// 
			this.ctxDocMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.ctxDocOpen,
				this.ctxDocProperties,
				this.ctxDocCopy});
			this.ctxDocMenu.Name = "ctxDocMenu";
			resources.ApplyResources(this.ctxDocMenu, "ctxDocMenu");
			// 
			// ctxDocOpen
			// 
			this.ctxDocOpen.Image = AppResources.folder;
			this.ctxDocOpen.Name = "ctxDocOpen";
			resources.ApplyResources(this.ctxDocOpen, "ctxDocOpen");
			this.ctxDocOpen.Click += new System.EventHandler(this.ctxDocOpen_Click);
			// 
			// ctxDocProperties
			// 
			this.ctxDocProperties.Image = AppResources.document_preferences;
			this.ctxDocProperties.Name = "ctxDocProperties";
			resources.ApplyResources(this.ctxDocProperties, "ctxDocProperties");
			this.ctxDocProperties.Click += new System.EventHandler(this.ctxDocProperties_Click);
			// 
			// ctxDocCopy
			// 
			this.ctxDocCopy.Image = AppResources.copy;
			this.ctxDocCopy.Name = "ctxDocCopy";
			resources.ApplyResources(this.ctxDocCopy, "ctxDocCopy");
			this.ctxDocCopy.Click += new System.EventHandler(this.ctxDocCopy_Click);
			// 
			// btnFileSelectionUp
			// 
			resources.ApplyResources(this.btnFileSelectionUp, "btnFileSelectionUp");
			this.btnFileSelectionUp.Image = AppResources.arrow_up_green;
			this.btnFileSelectionUp.Name = "btnFileSelectionUp";
			this.btnFileSelectionUp.UseVisualStyleBackColor = true;
			this.btnFileSelectionUp.Click += new System.EventHandler(this.btnFileSelectionUp_Click);
			// 
			// btnFileSelectionDown
			// 
			resources.ApplyResources(this.btnFileSelectionDown, "btnFileSelectionDown");
			this.btnFileSelectionDown.Image = AppResources.arrow_down_green;
			this.btnFileSelectionDown.Name = "btnFileSelectionDown";
			this.btnFileSelectionDown.UseVisualStyleBackColor = true;
			this.btnFileSelectionDown.Click += new System.EventHandler(this.btnFileSelectionDown_Click);
			// 
			// btnFileMoveToTop
			// 
			resources.ApplyResources(this.btnFileMoveToTop, "btnFileMoveToTop");
			this.btnFileMoveToTop.Image = AppResources.navigate_beginning;
			this.btnFileMoveToTop.Name = "btnFileMoveToTop";
			this.btnFileMoveToTop.UseVisualStyleBackColor = true;
			this.btnFileMoveToTop.Click += new System.EventHandler(this.btnFileMoveToTop_Click);
			// 
			// btnFileMoveToBottom
			// 
			resources.ApplyResources(this.btnFileMoveToBottom, "btnFileMoveToBottom");
			this.btnFileMoveToBottom.Image = AppResources.navigate_end;
			this.btnFileMoveToBottom.Name = "btnFileMoveToBottom";
			this.btnFileMoveToBottom.UseVisualStyleBackColor = true;
			this.btnFileMoveToBottom.Click += new System.EventHandler(this.btnFileMoveToBottom_Click);
			// 
			// btnFileAdd
			// 
			resources.ApplyResources(this.btnFileAdd, "btnFileAdd");
			this.btnFileAdd.Image = AppResources.@add;
			this.btnFileAdd.Name = "btnFileAdd";
			this.btnFileAdd.UseVisualStyleBackColor = true;
			this.btnFileAdd.Click += new System.EventHandler(this.btnFileAdd_Click);
			// 
			// btnFileDelete
			// 
			resources.ApplyResources(this.btnFileDelete, "btnFileDelete");
			this.btnFileDelete.Image = AppResources.delete;
			this.btnFileDelete.Name = "btnFileDelete";
			this.btnFileDelete.UseVisualStyleBackColor = true;
			this.btnFileDelete.Click += new System.EventHandler(this.btnFileDelete_Click);
			// 
			// btnAddFolder
			// 
			resources.ApplyResources(this.btnAddFolder, "btnAddFolder");
			this.btnAddFolder.Image = AppResources.folder_add;
			this.btnAddFolder.Name = "btnAddFolder";
			this.btnAddFolder.UseVisualStyleBackColor = true;
			this.btnAddFolder.Click += new System.EventHandler(this.btnAddFolder_Click);
			// 
			// menuMain
			// 
			this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuTitle,
				this.mnuOptions,
				this.mnuLanguage,
				this.mnuMoreLanguages,
				this.helpToolStripMenuItem});
			resources.ApplyResources(this.menuMain, "menuMain");
			this.menuMain.Name = "menuMain";
			// 
			// mnuTitle
			// 
			this.mnuTitle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuExit});
			this.mnuTitle.Name = "mnuTitle";
			resources.ApplyResources(this.mnuTitle, "mnuTitle");
			// 
			// mnuExit
			// 
			this.mnuExit.Image = AppResources.exit;
			this.mnuExit.Name = "mnuExit";
			resources.ApplyResources(this.mnuExit, "mnuExit");
			this.mnuExit.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// mnuOptions
			// 
			this.mnuOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.chkAddExistingBookmarks});
			this.mnuOptions.Name = "mnuOptions";
			resources.ApplyResources(this.mnuOptions, "mnuOptions");
			// 
			// chkAddExistingBookmarks
			// 
			this.chkAddExistingBookmarks.CheckOnClick = true;
			this.chkAddExistingBookmarks.Name = "chkAddExistingBookmarks";
			resources.ApplyResources(this.chkAddExistingBookmarks, "chkAddExistingBookmarks");
			this.chkAddExistingBookmarks.Click += new System.EventHandler(this.chkAddExistingBookmarks_Click);
			// 
			// mnuLanguage
			// 
			this.mnuLanguage.Name = "mnuLanguage";
			resources.ApplyResources(this.mnuLanguage, "mnuLanguage");
			// 
			// mnuMoreLanguages
			// 
			this.mnuMoreLanguages.Name = "mnuMoreLanguages";
			resources.ApplyResources(this.mnuMoreLanguages, "mnuMoreLanguages");
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.documentationToolStripMenuItem,
				this.aboutToolStripMenuItem,
				this.upgradeToolStripMenuItem,
				this.moreProductsToolStripMenuItem,
				this.donateToUnlockToolStripMenuItem,
				this.checkForUpdatesToolStripMenuItem,
				this.websiteToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			// 
			// documentationToolStripMenuItem
			// 
			this.documentationToolStripMenuItem.Image = AppResources.help2;
			this.documentationToolStripMenuItem.Name = "documentationToolStripMenuItem";
			resources.ApplyResources(this.documentationToolStripMenuItem, "documentationToolStripMenuItem");
			this.documentationToolStripMenuItem.Click += new System.EventHandler(this.documentationToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Image = AppResources.about;
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// donateToUnlockToolStripMenuItem
			// 
			this.donateToUnlockToolStripMenuItem.Image = AppResources.edit;
			this.donateToUnlockToolStripMenuItem.Name = "donateToUnlockToolStripMenuItem";
			resources.ApplyResources(this.donateToUnlockToolStripMenuItem, "donateToUnlockToolStripMenuItem");
			this.donateToUnlockToolStripMenuItem.Click += new System.EventHandler(this.donateToUnlockToolStripMenuItem_Click);
			// 
			// websiteToolStripMenuItem
			// 
			this.websiteToolStripMenuItem.Name = "websiteToolStripMenuItem";
			resources.ApplyResources(this.websiteToolStripMenuItem, "websiteToolStripMenuItem");
			this.websiteToolStripMenuItem.Click += new System.EventHandler(this.websiteToolStripMenuItem_Click);
			// 
			// btnOutputSettings
			// 
			resources.ApplyResources(this.btnOutputSettings, "btnOutputSettings");
			this.btnOutputSettings.Image = AppResources.bullet_ball_glass_yellow;
			this.btnOutputSettings.Name = "btnOutputSettings";
			this.btnOutputSettings.UseVisualStyleBackColor = true;
			this.btnOutputSettings.Click += new System.EventHandler(this.btnOutputSettings_Click);
			// 
			// openFile
			// 
			this.openFile.FileName = "openFileDialog1";
			// 
			// btnCloneSelections
			// 
			resources.ApplyResources(this.btnCloneSelections, "btnCloneSelections");
			this.btnCloneSelections.Image = AppResources.copy;
			this.btnCloneSelections.Name = "btnCloneSelections";
			this.btnCloneSelections.UseVisualStyleBackColor = true;
			this.btnCloneSelections.Click += new System.EventHandler(this.btnCloneSelections_Click);
			// 
			// btnFileSettings
			// 
			resources.ApplyResources(this.btnFileSettings, "btnFileSettings");
			this.btnFileSettings.Image = AppResources.document_preferences;
			this.btnFileSettings.Name = "btnFileSettings";
			this.btnFileSettings.UseVisualStyleBackColor = true;
			this.btnFileSettings.Click += new System.EventHandler(this.btnFileSettings_Click);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Name = "label1";
			// 
			// txtTotalPages
			// 
			resources.ApplyResources(this.txtTotalPages, "txtTotalPages");
			this.txtTotalPages.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.txtTotalPages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTotalPages.Name = "txtTotalPages";
			// 
			// tabMain
			// 
			resources.ApplyResources(this.tabMain, "tabMain");
			this.tabMain.Controls.Add(this.tabDocs);
			this.tabMain.Controls.Add(this.tabSplitAndDelete);
			this.tabMain.Name = "tabMain";
			this.tabMain.SelectedIndex = 0;
			// 
			// tabDocs
			// 
			this.tabDocs.Controls.Add(this.niceLine1);
			this.tabDocs.Controls.Add(this.dgDocs);
			this.tabDocs.Controls.Add(this.btnFileRemoveAll);
			this.tabDocs.Controls.Add(this.btnFileSelectionDown);
			this.tabDocs.Controls.Add(this.btnFileSelectionUp);
			this.tabDocs.Controls.Add(this.txtTotalPages);
			this.tabDocs.Controls.Add(this.btnFileSettings);
			this.tabDocs.Controls.Add(this.btnFileMoveToTop);
			this.tabDocs.Controls.Add(this.btnCloneSelections);
			this.tabDocs.Controls.Add(this.label1);
			this.tabDocs.Controls.Add(this.btnAddFolder);
			this.tabDocs.Controls.Add(this.btnFileMoveToBottom);
			this.tabDocs.Controls.Add(this.btnFileDelete);
			this.tabDocs.Controls.Add(this.btnOutputSettings);
			this.tabDocs.Controls.Add(this.btnFileAdd);
			resources.ApplyResources(this.tabDocs, "tabDocs");
			this.tabDocs.Name = "tabDocs";
			this.tabDocs.UseVisualStyleBackColor = true;
			// 
			// niceLine1
			// 
			resources.ApplyResources(this.niceLine1, "niceLine1");
			this.niceLine1.Name = "niceLine1";
			// 
			// dgDocs
			// 
			this.dgDocs.AllowDrop = true;
			this.dgDocs.AllowUserToAddRows = false;
			this.dgDocs.AllowUserToDeleteRows = false;
			this.dgDocs.AllowUserToResizeRows = false;
			resources.ApplyResources(this.dgDocs, "dgDocs");
			this.dgDocs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dgDocs.BackgroundColor = System.Drawing.Color.Silver;
			this.dgDocs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgDocs.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.dgDocsId,
				this.dgDocsName,
				this.dgDocsTag,
				this.dgDocsPageRangeText,
				this.dgDocsOptions,
				this.dgDocsPath,
				this.dgDocsSizeKB,
				this.dgDocsLastModified,
				this.dgDocsTitle,
				this.dgDocsType,
				this.dgDocsPages});
			this.dgDocs.ContextMenuStrip = this.ctxDocMenu;
			this.dgDocs.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dgDocs.Name = "dgDocs";
			this.dgDocs.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgDocs_CellBeginEdit);
			this.dgDocs.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgDocs_SelectClickedCell);
			this.dgDocs.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgDocs_CellValidating);
			this.dgDocs.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgDocs_DragDrop);
			this.dgDocs.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgDocs_DragEnter);
			this.dgDocs.DragOver += new System.Windows.Forms.DragEventHandler(this.dgDocs_DragOver);
			// 
			// dgDocsId
			// 
			this.dgDocsId.DataPropertyName = "Id";
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.dgDocsId.DefaultCellStyle = dataGridViewCellStyle1;
			resources.ApplyResources(this.dgDocsId, "dgDocsId");
			this.dgDocsId.Name = "dgDocsId";
			this.dgDocsId.ReadOnly = true;
			// 
			// dgDocsName
			// 
			this.dgDocsName.DataPropertyName = "Name";
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.dgDocsName.DefaultCellStyle = dataGridViewCellStyle2;
			resources.ApplyResources(this.dgDocsName, "dgDocsName");
			this.dgDocsName.Name = "dgDocsName";
			this.dgDocsName.ReadOnly = true;
			// 
			// dgDocsTag
			// 
			this.dgDocsTag.DataPropertyName = "Tag";
			resources.ApplyResources(this.dgDocsTag, "dgDocsTag");
			this.dgDocsTag.Name = "dgDocsTag";
			// 
			// dgDocsPageRangeText
			// 
			this.dgDocsPageRangeText.DataPropertyName = "PageRangeText";
			resources.ApplyResources(this.dgDocsPageRangeText, "dgDocsPageRangeText");
			this.dgDocsPageRangeText.Name = "dgDocsPageRangeText";
			// 
			// dgDocsOptions
			// 
			resources.ApplyResources(this.dgDocsOptions, "btnOptions");
			this.dgDocsOptions.Name = "btnOptions";
			this.dgDocsOptions.ReadOnly = true;
			this.dgDocsOptions.Text = "Options";
			this.dgDocsOptions.UseColumnTextForButtonValue = true;
			// 
			// dgDocsPath
			// 
			this.dgDocsPath.DataPropertyName = "Path";
			dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.dgDocsPath.DefaultCellStyle = dataGridViewCellStyle3;
			resources.ApplyResources(this.dgDocsPath, "dgDocsPath");
			this.dgDocsPath.Name = "dgDocsPath";
			this.dgDocsPath.ReadOnly = true;
			// 
			// dgDocsSizeKB
			// 
			this.dgDocsSizeKB.DataPropertyName = "SizeKB";
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.dgDocsSizeKB.DefaultCellStyle = dataGridViewCellStyle4;
			resources.ApplyResources(this.dgDocsSizeKB, "dgDocsSizeKB");
			this.dgDocsSizeKB.Name = "dgDocsSizeKB";
			this.dgDocsSizeKB.ReadOnly = true;
			// 
			// dgDocsLastModified
			// 
			this.dgDocsLastModified.DataPropertyName = "LastModified";
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.dgDocsLastModified.DefaultCellStyle = dataGridViewCellStyle5;
			resources.ApplyResources(this.dgDocsLastModified, "dgDocsLastModified");
			this.dgDocsLastModified.Name = "dgDocsLastModified";
			this.dgDocsLastModified.ReadOnly = true;
			// 
			// dgDocsTitle
			// 
			this.dgDocsTitle.DataPropertyName = "Title";
			dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.dgDocsTitle.DefaultCellStyle = dataGridViewCellStyle6;
			resources.ApplyResources(this.dgDocsTitle, "dgDocsTitle");
			this.dgDocsTitle.Name = "dgDocsTitle";
			this.dgDocsTitle.ReadOnly = true;
			// 
			// dgDocsType
			// 
			this.dgDocsType.DataPropertyName = "Type";
			dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.dgDocsType.DefaultCellStyle = dataGridViewCellStyle7;
			resources.ApplyResources(this.dgDocsType, "dgDocsType");
			this.dgDocsType.Name = "dgDocsType";
			this.dgDocsType.ReadOnly = true;
			// 
			// dgDocsPages
			// 
			this.dgDocsPages.DataPropertyName = "Pages";
			dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.dgDocsPages.DefaultCellStyle = dataGridViewCellStyle8;
			resources.ApplyResources(this.dgDocsPages, "dgDocsPages");
			this.dgDocsPages.Name = "dgDocsPages";
			this.dgDocsPages.ReadOnly = true;
			// 
			// btnFileRemoveAll
			// 
			resources.ApplyResources(this.btnFileRemoveAll, "btnFileRemoveAll");
			this.btnFileRemoveAll.Image = AppResources.brush4;
			this.btnFileRemoveAll.Name = "btnFileRemoveAll";
			this.btnFileRemoveAll.UseVisualStyleBackColor = true;
			this.btnFileRemoveAll.Click += new System.EventHandler(this.btnFileRemoveAll_Click);
			// 
			// tabSplitAndDelete
			// 
			this.tabSplitAndDelete.Controls.Add(this.dgSplit);
			this.tabSplitAndDelete.Controls.Add(this.btnSplitFileRemoveAll);
			this.tabSplitAndDelete.Controls.Add(this.btnExtractPagesSettings);
			this.tabSplitAndDelete.Controls.Add(this.btnDeleteSettings);
			this.tabSplitAndDelete.Controls.Add(this.txtTotalPagesSplit);
			this.tabSplitAndDelete.Controls.Add(this.label3);
			this.tabSplitAndDelete.Controls.Add(this.btnSplitSettings);
			this.tabSplitAndDelete.Controls.Add(this.btnSplitAddFolder);
			this.tabSplitAndDelete.Controls.Add(this.btnSplitFileDelete);
			this.tabSplitAndDelete.Controls.Add(this.btnAddFiles);
			resources.ApplyResources(this.tabSplitAndDelete, "tabSplitAndDelete");
			this.tabSplitAndDelete.Name = "tabSplitAndDelete";
			this.tabSplitAndDelete.UseVisualStyleBackColor = true;
			// 
			// dgSplit
			// 
			this.dgSplit.AllowDrop = true;
			this.dgSplit.AllowUserToAddRows = false;
			this.dgSplit.AllowUserToDeleteRows = false;
			this.dgSplit.AllowUserToResizeRows = false;
			resources.ApplyResources(this.dgSplit, "dgSplit");
			this.dgSplit.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
			this.dgSplit.BackgroundColor = System.Drawing.Color.Silver;
			this.dgSplit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgSplit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.dgSplitName,
				this.dgSplitTag,
				this.dgSplitPath,
				this.dgSplitSizeKB,
				this.dgSplitLastModified,
				this.dgSplitTitle,
				this.dgSplitType,
				this.dgSplitPages});
			this.dgSplit.ContextMenuStrip = this.ctxSplitMenu;
			this.dgSplit.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dgSplit.Name = "dgSplit";
			this.dgSplit.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgSplit_DragDrop);
			this.dgSplit.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgSplit_DragEnter);
			this.dgSplit.DragOver += new System.Windows.Forms.DragEventHandler(this.dgSplit_DragOver);
			// 
			// dgSplitName
			// 
			this.dgSplitName.DataPropertyName = "Name";
			dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.dgSplitName.DefaultCellStyle = dataGridViewCellStyle9;
			resources.ApplyResources(this.dgSplitName, "dgSplitName");
			this.dgSplitName.Name = "dgSplitName";
			this.dgSplitName.ReadOnly = true;
			// 
			// dgSplitTag
			// 
			this.dgSplitTag.DataPropertyName = "Tag";
			resources.ApplyResources(this.dgSplitTag, "dgSplitTag");
			this.dgSplitTag.Name = "dgSplitTag";
			// 
			// dgSplitPath
			// 
			this.dgSplitPath.DataPropertyName = "Path";
			dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.dgSplitPath.DefaultCellStyle = dataGridViewCellStyle10;
			resources.ApplyResources(this.dgSplitPath, "dgSplitPath");
			this.dgSplitPath.Name = "dgSplitPath";
			this.dgSplitPath.ReadOnly = true;
			// 
			// dgSplitSizeKB
			// 
			this.dgSplitSizeKB.DataPropertyName = "SizeKB";
			dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.dgSplitSizeKB.DefaultCellStyle = dataGridViewCellStyle11;
			resources.ApplyResources(this.dgSplitSizeKB, "dgSplitSizeKB");
			this.dgSplitSizeKB.Name = "dgSplitSizeKB";
			this.dgSplitSizeKB.ReadOnly = true;
			// 
			// dgSplitLastModified
			// 
			this.dgSplitLastModified.DataPropertyName = "LastModified";
			dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.dgSplitLastModified.DefaultCellStyle = dataGridViewCellStyle12;
			resources.ApplyResources(this.dgSplitLastModified, "dgSplitLastModified");
			this.dgSplitLastModified.Name = "dgSplitLastModified";
			this.dgSplitLastModified.ReadOnly = true;
			// 
			// dgSplitTitle
			// 
			this.dgSplitTitle.DataPropertyName = "Title";
			dataGridViewCellStyle13.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.dgSplitTitle.DefaultCellStyle = dataGridViewCellStyle13;
			resources.ApplyResources(this.dgSplitTitle, "dgSplitTitle");
			this.dgSplitTitle.Name = "dgSplitTitle";
			this.dgSplitTitle.ReadOnly = true;
			// 
			// dgSplitType
			// 
			this.dgSplitType.DataPropertyName = "Type";
			dataGridViewCellStyle14.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.dgSplitType.DefaultCellStyle = dataGridViewCellStyle14;
			resources.ApplyResources(this.dgSplitType, "dgSplitType");
			this.dgSplitType.Name = "dgSplitType";
			this.dgSplitType.ReadOnly = true;
			// 
			// dgSplitPages
			// 
			this.dgSplitPages.DataPropertyName = "Pages";
			dataGridViewCellStyle15.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.dgSplitPages.DefaultCellStyle = dataGridViewCellStyle15;
			resources.ApplyResources(this.dgSplitPages, "dgSplitPages");
			this.dgSplitPages.Name = "dgSplitPages";
			this.dgSplitPages.ReadOnly = true;
			// 
			// ctxSplitMenu
			// 
			this.ctxSplitMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.ctxSplitOpen});
			this.ctxSplitMenu.Name = "ctxSplitMenu";
			resources.ApplyResources(this.ctxSplitMenu, "ctxSplitMenu");
			// 
			// ctxSplitOpen
			// 
			this.ctxSplitOpen.Image = AppResources.folder;
			this.ctxSplitOpen.Name = "ctxSplitOpen";
			resources.ApplyResources(this.ctxSplitOpen, "ctxSplitOpen");
			this.ctxSplitOpen.Click += new System.EventHandler(this.ctxSplitOpen_Click);
			// 
			// btnSplitFileRemoveAll
			// 
			resources.ApplyResources(this.btnSplitFileRemoveAll, "btnSplitFileRemoveAll");
			this.btnSplitFileRemoveAll.Image = AppResources.brush4;
			this.btnSplitFileRemoveAll.Name = "btnSplitFileRemoveAll";
			this.btnSplitFileRemoveAll.UseVisualStyleBackColor = true;
			this.btnSplitFileRemoveAll.Click += new System.EventHandler(this.btnSplitFileRemoveAll_Click);
			// 
			// btnExtractPagesSettings
			// 
			resources.ApplyResources(this.btnExtractPagesSettings, "btnExtractPagesSettings");
			this.btnExtractPagesSettings.Image = AppResources.bullet_ball_glass_red;
			this.btnExtractPagesSettings.Name = "btnExtractPagesSettings";
			this.btnExtractPagesSettings.UseVisualStyleBackColor = true;
			this.btnExtractPagesSettings.Click += new System.EventHandler(this.btnExtractPagesSettings_Click);
			// 
			// btnDeleteSettings
			// 
			resources.ApplyResources(this.btnDeleteSettings, "btnDeleteSettings");
			this.btnDeleteSettings.Image = AppResources.bullet_ball_glass_green;
			this.btnDeleteSettings.Name = "btnDeleteSettings";
			this.btnDeleteSettings.UseVisualStyleBackColor = true;
			this.btnDeleteSettings.Click += new System.EventHandler(this.btnDeleteSettings_Click);
			// 
			// txtTotalPagesSplit
			// 
			resources.ApplyResources(this.txtTotalPagesSplit, "txtTotalPagesSplit");
			this.txtTotalPagesSplit.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.txtTotalPagesSplit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtTotalPagesSplit.Name = "txtTotalPagesSplit";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Name = "label3";
			// 
			// btnSplitSettings
			// 
			resources.ApplyResources(this.btnSplitSettings, "btnSplitSettings");
			this.btnSplitSettings.Image = AppResources.bullet_ball_glass_blue;
			this.btnSplitSettings.Name = "btnSplitSettings";
			this.btnSplitSettings.UseVisualStyleBackColor = true;
			this.btnSplitSettings.Click += new System.EventHandler(this.btnSplitSettings_Click);
			// 
			// btnSplitAddFolder
			// 
			resources.ApplyResources(this.btnSplitAddFolder, "btnSplitAddFolder");
			this.btnSplitAddFolder.Image = AppResources.folder_add;
			this.btnSplitAddFolder.Name = "btnSplitAddFolder";
			this.btnSplitAddFolder.UseVisualStyleBackColor = true;
			this.btnSplitAddFolder.Click += new System.EventHandler(this.btnSplitAddFolder_Click);
			// 
			// btnSplitFileDelete
			// 
			resources.ApplyResources(this.btnSplitFileDelete, "btnSplitFileDelete");
			this.btnSplitFileDelete.Image = AppResources.delete;
			this.btnSplitFileDelete.Name = "btnSplitFileDelete";
			this.btnSplitFileDelete.UseVisualStyleBackColor = true;
			this.btnSplitFileDelete.Click += new System.EventHandler(this.btnSplitFileDelete_Click);
			// 
			// btnAddFiles
			// 
			resources.ApplyResources(this.btnAddFiles, "btnAddFiles");
			this.btnAddFiles.Image = AppResources.@add;
			this.btnAddFiles.Name = "btnAddFiles";
			this.btnAddFiles.UseVisualStyleBackColor = true;
			this.btnAddFiles.Click += new System.EventHandler(this.btnAddFiles_Click);
			// 
			// timer1
			// 
			this.timer1.Interval = 10000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// timer2
			// 
			this.timer2.Interval = 40000;
			this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
			// 
			// timer3
			// 
			this.timer3.Interval = 30000;
			this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
			// 
			// upgradeToolStripMenuItem
			// 
			this.upgradeToolStripMenuItem.BackColor = System.Drawing.Color.Gold;
			resources.ApplyResources(this.upgradeToolStripMenuItem, "upgradeToolStripMenuItem");
			this.upgradeToolStripMenuItem.Name = "upgradeToolStripMenuItem";
			this.upgradeToolStripMenuItem.Click += new System.EventHandler(this.upgradeToolStripMenuItem_Click);
			// 
			// moreProductsToolStripMenuItem
			// 
			resources.ApplyResources(this.moreProductsToolStripMenuItem, "moreProductsToolStripMenuItem");
			this.moreProductsToolStripMenuItem.ForeColor = System.Drawing.Color.DarkBlue;
			this.moreProductsToolStripMenuItem.Name = "moreProductsToolStripMenuItem";
			this.moreProductsToolStripMenuItem.Click += new System.EventHandler(this.moreProductsToolStripMenuItem_Click);
			// 
			// checkForUpdatesToolStripMenuItem
			// 
			this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
			resources.ApplyResources(this.checkForUpdatesToolStripMenuItem, "checkForUpdatesToolStripMenuItem");
			this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
			// 
			// frmMain
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.tabMain);
			this.Controls.Add(this.menuMain);
			this.MainMenuStrip = this.menuMain;
			this.Name = "frmMain";
			this.ShowInTaskbar = true;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.ctxDocMenu.ResumeLayout(false);
			this.menuMain.ResumeLayout(false);
			this.menuMain.PerformLayout();
			this.tabMain.ResumeLayout(false);
			this.tabDocs.ResumeLayout(false);
			this.tabDocs.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgDocs)).EndInit();
			this.tabSplitAndDelete.ResumeLayout(false);
			this.tabSplitAndDelete.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgSplit)).EndInit();
			this.ctxSplitMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Owns the timers and both context menus, so disposing it in Dispose or SetUserLanguage
		/// releases them.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnFileSelectionUp;
		private System.Windows.Forms.Button btnFileSelectionDown;
		private System.Windows.Forms.Button btnFileMoveToTop;
		private System.Windows.Forms.Button btnFileMoveToBottom;
		private System.Windows.Forms.Button btnFileAdd;
		private System.Windows.Forms.Button btnFileDelete;
		private System.Windows.Forms.Button btnAddFolder;
		private System.Windows.Forms.MenuStrip menuMain;
		private System.Windows.Forms.ToolStripMenuItem mnuTitle;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem documentationToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.Button btnOutputSettings;
		private System.Windows.Forms.OpenFileDialog openFile;
		private System.Windows.Forms.SaveFileDialog saveFile;
		private System.Windows.Forms.Button btnCloneSelections;
		private System.Windows.Forms.FolderBrowserDialog folderDialog;
		private System.Windows.Forms.Button btnFileSettings;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox txtTotalPages;
		private System.Windows.Forms.ToolStripMenuItem donateToUnlockToolStripMenuItem;
		private System.Windows.Forms.ContextMenuStrip ctxDocMenu;
		private System.Windows.Forms.ToolStripMenuItem ctxDocOpen;
		private System.Windows.Forms.ToolStripMenuItem ctxDocProperties;
		private System.Windows.Forms.ToolStripMenuItem ctxDocCopy;
		private System.Windows.Forms.TabControl tabMain;
		private System.Windows.Forms.TabPage tabDocs;
		private System.Windows.Forms.TabPage tabSplitAndDelete;
		private System.Windows.Forms.Button btnSplitSettings;
		private System.Windows.Forms.Button btnSplitAddFolder;
		private System.Windows.Forms.Button btnSplitFileDelete;
		private System.Windows.Forms.Button btnAddFiles;
		public System.Windows.Forms.TextBox txtTotalPagesSplit;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnExtractPagesSettings;
		private System.Windows.Forms.Button btnDeleteSettings;
		private System.Windows.Forms.Button btnSplitFileRemoveAll;
		/// <summary>
		/// The timers are public and only disable themselves in this class, so starting them is
		/// left to other code.
		/// </summary>
		public System.Windows.Forms.Timer timer1;
		public System.Windows.Forms.Timer timer2;
		public System.Windows.Forms.Timer timer3;
		private System.Windows.Forms.ContextMenuStrip ctxSplitMenu;
		private System.Windows.Forms.ToolStripMenuItem ctxSplitOpen;
		private System.Windows.Forms.Button btnFileRemoveAll;
		private System.Windows.Forms.ToolStripMenuItem mnuLanguage;
		public System.Windows.Forms.DataGridView dgDocs;
		public System.Windows.Forms.DataGridView dgSplit;
		private System.Windows.Forms.ToolStripMenuItem mnuMoreLanguages;
		private NiceLine niceLine1;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgDocsId;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgDocsName;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgDocsTag;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgDocsPageRangeText;
		private System.Windows.Forms.DataGridViewButtonColumn dgDocsOptions;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgDocsPath;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgDocsSizeKB;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgDocsLastModified;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgDocsTitle;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgDocsType;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgDocsPages;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgSplitName;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgSplitTag;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgSplitPath;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgSplitSizeKB;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgSplitLastModified;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgSplitTitle;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgSplitType;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgSplitPages;
		private System.Windows.Forms.ToolStripMenuItem mnuOptions;
		private System.Windows.Forms.ToolStripMenuItem chkAddExistingBookmarks;
		private System.Windows.Forms.ToolStripMenuItem websiteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem upgradeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem moreProductsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
		#endregion
	}
}

/*
 * Runs a modal dialog that edits a PageRange selection for one PDF: all pages, odd pages, even
 * pages, every n-th page, a from–to span, typed ranges, and pages containing given text. The
 * constructor stores the range, path, page count and password. Load fills the spinners with
 * defaults bounded by the page count, then overwrites them from the range if it was saved before.
 * On OK the ranges text is checked again, every control value is written back into the range, the
 * PDF is opened with iTextSharp only when text filtering is on, and the pages
 * PdfMergeJob.ShouldIncludePage accepts are counted.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;


using iTextSharp.text;
using iTextSharp.text.pdf;

using App.Diagnostics;


namespace PdfMergeSplitTool
{
    public class frmDocOptions : CustomForm
    {
        #region Declarations
        /// <summary>
        /// Selection being edited; Load reads it when Initialized is set, and btnOk_Click writes
        /// every control value back into it.
        /// </summary>
        private PageRange mRange;
        private string mPath = "";
        /// <summary>
        /// Page count of the file; -1 until the constructor stores the caller's value, and it
        /// bounds every spinner's Maximum.
        /// </summary>
        private int mCount = -1;
        /// <summary>
        /// Password used to open the file; btnOk_Click replaces it with whichever password finally
        /// opened the reader.
        /// </summary>
        public string Password = "";
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPageRanges;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox rdoOdd;
        private System.Windows.Forms.NumericUpDown txtFromOdd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown txtToOdd;
        private System.Windows.Forms.GroupBox grpFile;
        private System.Windows.Forms.NumericUpDown txtToEven;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown txtFromEven;
        private System.Windows.Forms.CheckBox rdoEven;
        private System.Windows.Forms.NumericUpDown txtValue;
        private System.Windows.Forms.CheckBox rdoEvery;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown txtTo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown txtFrom;
        private System.Windows.Forms.CheckBox rdoRange;
        private System.Windows.Forms.CheckBox chkExtra;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown txtEveryTo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown txtEveryFrom;
        private System.Windows.Forms.CheckBox rdoAll;
        private System.Windows.Forms.GroupBox grpGroupBox;
        public System.Windows.Forms.CheckBox chkText;
        public System.Windows.Forms.RichTextBox txtText;
        #endregion

        #region Constructors
        public frmDocOptions(PageRange pr, string filepath, int numpages, string password)
        {
            InitializeComponent();
            mRange = pr;
            mPath = filepath;
            mCount = numpages;
            Password = password;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Builds defaults from mCount, then overrides them with saved values when the range is
        /// initialized.
        /// </summary>
        private void frmDocOptions_Load(object sender, EventArgs e)
        {
            txtFile.Text = mPath;

            // A step of 2 keeps the odd and even spinners on their parity when the arrows are
            // used.
            txtFromOdd.Increment = 2;
            txtToOdd.Increment = 2;
            txtFromEven.Increment = 2;
            txtToEven.Increment = 2;

            // Maximum is raised before Value is assigned, because NumericUpDown throws when Value
            // is set above Maximum.
            txtToEven.Maximum = mCount;

            // A one-page file has no even page, so the even option is switched off instead of
            // starting at page 2.
            if (mCount > 1)
            {
                txtFromEven.Value = 2;
            }
            else
            {
                rdoEven.Enabled = false;
                rdoEven.Checked = false;
            }

            // The even span ends on the last even page: 8 pages gives 8, 7 pages gives 6.
            if (mCount % 2 == 0)
            {
                txtToEven.Value = mCount; //This is initial "to" value
            }
            else
            {
                txtToEven.Value = mCount - 1;
            }
            txtToEven.Maximum = mCount;
            txtFromEven.Maximum = mCount;
            txtToOdd.Maximum = mCount;

            txtFrom.Value = 1;
            txtFromOdd.Value = 1;

            //if page count is even then place count-1 in txtToOdd
            //else place count there
            if (mCount % 2 == 0)
            {
                // The odd span ends on the last odd page: 8 pages gives 7, 7 pages gives 7.
                txtToOdd.Value = mCount-1;
            }
            else
            { 
                txtToOdd.Value = mCount;
            }
            txtToOdd.Maximum = mCount;
            
            txtFromOdd.Maximum = mCount;

            //setup txtFrom, txtTo, txtValue maximums to # of pages
            txtFrom.Maximum = mCount;
            txtTo.Maximum = mCount;
            txtTo.Value = mCount;

            txtValue.Maximum = mCount;
            // The every-n option needs at least two pages; with one page it is disabled and
            // unchecked.
            if (mCount > 1)
            {
                txtValue.Value = 2;
            }
            else
            {
                rdoEvery.Enabled = false;
                rdoEvery.Checked = false;
            }
            txtEveryFrom.Maximum = mCount;
            txtEveryTo.Maximum = mCount;

            txtEveryFrom.Value = txtFrom.Value;
            txtEveryTo.Value = txtTo.Value;

            txtTotal.Text = mCount.ToString();
            mRange.NumberOfPages = mCount;
            
            //if class level page range is initialized
            if (mRange.Initialized)
            {
                txtTotal.Text = mRange.NumberOfPages.ToString();
                txtFromEven.Value = mRange.PagesEvenFrom;
                txtToEven.Value = mRange.PagesEvenTo;
                txtValue.Value = mRange.PagesEveryValue;
                txtEveryFrom.Value = mRange.PagesEveryFrom;
                txtEveryTo.Value = mRange.PagesEveryTo;
                txtFrom.Value = mRange.PagesFrom;
                txtTo.Value = mRange.PagesTo;
                txtFromOdd.Value = mRange.PagesOddFrom;
                txtToOdd.Value = mRange.PagesOddTo;

                rdoEven.Checked = mRange.PagesEven;
                rdoEvery.Checked = mRange.PagesEvery;
                rdoOdd.Checked = mRange.PagesOdd;
                rdoRange.Checked = mRange.Pages;
                rdoAll.Checked = mRange.AllPages;
                chkText.Checked = mRange.PagesContainingText;
                txtText.Text = mRange.PageText;

                txtPageRanges.Text = mRange.PageRanges;

                // Called directly because assigning Checked raises no CheckedChanged when the
                // value is unchanged, which would leave the group box in its old enabled state.
                rdoAll_CheckedChanged(null, null);  //disable all inputs if "All Pages" was checked
            }
        }

        /// <summary>
        /// Wired to the odd spinners: an even value is rejected and focus stays in the box.
        /// </summary>
        private void txtFrom_Validating(object sender, CancelEventArgs e)
        {
            if (((NumericUpDown)sender).Value % 2 == 0)
            {
                AppHost.ShowError(StringTable.ReadString(19005));
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Wired to the even spinners: an odd value is rejected and focus stays in the box.
        /// </summary>
        private void txtTo_Validating(object sender, CancelEventArgs e)
        {
            if (((NumericUpDown)sender).Value % 2 != 0)
            {
                AppHost.ShowError(StringTable.ReadString(19064));
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Returns true for blank text; otherwise each entry split by the range separator must
        /// split into two integers with from in 1..total and to at least from and above 0. A first
        /// number of 0, or a second number below the first, returns false, and an entry with one
        /// number throws on limits[1] and also returns false.
        /// </summary>
        private bool CheckPageRanges()
        {
            if (txtPageRanges.Text.Trim() == string.Empty)
                return true;

            try
            {
                string[] ranges = txtPageRanges.Text.Split(new []{StringTable.ReadString(8678)}, StringSplitOptions.RemoveEmptyEntries);
                foreach (string s in ranges)
                {
                    string[] limits = s.Split(new[] { StringTable.ReadString(8681) }, StringSplitOptions.RemoveEmptyEntries);

                    int from = int.Parse(limits[0]);
                    int to = int.Parse(limits[1]);
                    int pages = int.Parse(txtTotal.Text);
                    
                    if (from <= 0 || from > pages)
                        return false;

                    if (to <= 0 || to < from)
                        return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Commits the dialog; an invalid ranges text returns early with the text selected and
        /// mRange untouched.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!CheckPageRanges())
            {
                AppHost.ShowError(StringTable.ReadString(19125));
                txtPageRanges.Focus();
                txtPageRanges.SelectAll();
                return;
            }

            
            // Marks the range as saved so the next Load restores these values instead of the
            // defaults.
            mRange.Initialized = true;

            mRange.NumberOfPages = int.Parse(txtTotal.Text);
            mRange.PagesEvenFrom = (int) txtFromEven.Value;
            mRange.PagesEvenTo = (int) txtToEven.Value;
            mRange.PagesEveryValue = (int) txtValue.Value;
            mRange.PagesEveryFrom = (int) txtEveryFrom.Value;
            mRange.PagesEveryTo = (int) txtEveryTo.Value;
            mRange.PagesFrom = (int) txtFrom.Value;
            mRange.PagesTo = (int) txtTo.Value;
            mRange.PagesOddFrom = (int) txtFromOdd.Value;
            mRange.PagesOddTo = (int) txtToOdd.Value;

            mRange.PagesEven = rdoEven.Checked;
            mRange.PagesEvery = rdoEvery.Checked;
            mRange.PagesOdd = rdoOdd.Checked;
            mRange.Pages = rdoRange.Checked;
            mRange.AllPages = rdoAll.Checked;
            mRange.PagesContainingText = chkText.Checked;
            mRange.PageText = txtText.Text;
            // Reset before the count below, which adds one per accepted page.
            mRange.IncludedNumberOfPages = 0;

            // A blank ranges text leaves the stored PageRanges as it was.
            if (txtPageRanges.Text.Trim() != string.Empty)
            {
                mRange.PageRanges = txtPageRanges.Text.Trim();
            }

            // Stays null unless text filtering is on, and ShouldIncludePage receives it as it is.
            PdfReader reader = null;

            //if "text containing" is checked, load pdf reader for text extraction
            if (chkText.Checked)
            {
                try
                {
                    // An empty Password opens the file without one; otherwise the text is
                    // converted with the system default encoding.
                    if (Password == string.Empty)
                        reader = new PdfReader(this.mPath);
                    else
                        reader = new PdfReader(this.mPath, System.Text.Encoding.Default.GetBytes(Password));
                }
                catch (BadPasswordException)
                {
                    bool badpassword = false;

                    // Loop until a reader opens or the user cancels. A stored default password
                    // is tried first. If it fails, the catch sets badpassword, so the next pass
                    // of this loop asks the user.
                    do
                    {
                        try
                        {
                            // The dialog is shown when no default password is stored or when the
                            // last try failed.
                            if (frmMain.Instance.DefaultPassword == "" || badpassword)
                            {
                                var frm = new frmPassword(this.mPath);
                                DialogResult r = frm.ShowDialog();

                                if (r == DialogResult.OK)
                                {
                                    reader = new PdfReader(this.mPath, System.Text.Encoding.Default.GetBytes(frm.txtPassword.Text));
                                    if (frm.chkPassword.Checked)
                                    {
                                        frmMain.Instance.DefaultPassword = frm.txtPassword.Text;
                                    }
                                    // Password keeps the typed text that opened the file.
                                    Password = frm.txtPassword.Text;

                                    break; //out of do-while
                                }
                                else if (r == DialogResult.Cancel)
                                {
                                    // Cancel returns without setting DialogResult, so the form
                                    // stays open while the fields already written to mRange keep
                                    // their new values.
                                    AppHost.ShowError(StringTable.ReadString(8115) + mPath);
                                    return; //cancel execution of this method
                                }
                            }
                            else
                            {
                                reader = new PdfReader(this.mPath, System.Text.Encoding.Default.GetBytes(frmMain.Instance.DefaultPassword));
                                Password = frmMain.Instance.DefaultPassword;
                                break; //out of do-while
                            }
                        }
                        catch
                        {
                            // Any failure in this pass, not only a wrong password, is reported and
                            // makes the next pass ask the user.
                            AppHost.ShowError(StringTable.ReadString(8115) + mPath);
                            badpassword = true;
                            reader = null;
                        }
                    }
                    while (true);
                }

            }

            // Pages are numbered from 1; with 10 pages of which 4 are accepted,
            // IncludedNumberOfPages ends at 4.
            for (var i = 1; i <= mRange.NumberOfPages; i++)
            {
                if (PdfMergeJob.ShouldIncludePage(i, mRange, reader))
                {
                    mRange.IncludedNumberOfPages++;
                }
            }
            // The reader is needed only for the count, so it is closed before the main form is
            // refreshed.
            if (reader != null)
            {
                reader.Close();
            }

            frmMain.Instance.SetupTotalPages();

            // Setting DialogResult closes the form when it is shown with ShowDialog and returns OK
            // to the caller.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// When All is checked the whole group of options is disabled, so only the all-pages choice
        /// can be edited.
        /// </summary>
        private void rdoAll_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoAll.Checked)
            {
                grpGroupBox.Enabled = false;
            }
            else
            {
                grpGroupBox.Enabled = true;
            }
        }

        /// <summary>
        /// Checks only that each entry parses as two integers; page bounds are checked later by
        /// CheckPageRanges on OK.
        /// </summary>
        private void txtPageRanges_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                if (txtPageRanges.Text.Trim() != string.Empty)
                {
                    string[] ranges = txtPageRanges.Text.Split(new []{StringTable.ReadString(8678)}, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string s in ranges)
                    {
                        string[] limits = s.Split(new[] { StringTable.ReadString(8681) }, StringSplitOptions.RemoveEmptyEntries);

                        int from = int.Parse(limits[0]);
                        int to = int.Parse(limits[1]);
                    }
               }

            }
            catch (Exception)
            {
                AppHost.ShowError(StringTable.ReadString(19168));
                e.Cancel = true;
            }
        }

        private void chkText_CheckedChanged(object sender, EventArgs e)
        {
            // The search text box is editable only while text filtering is checked.
            txtText.Enabled = chkText.Checked;
        }

        /// <summary>
        /// Disposes the designer container when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion

        #region Designer
        /// <summary>
        /// Builds the controls; names and resource keys come from StringTable lookups, odd spinners
        /// get txtFrom_Validating, even spinners get txtTo_Validating, and the Load handler is
        /// attached last.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDocOptions));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPageRanges = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.rdoOdd = new System.Windows.Forms.CheckBox();
            this.txtFromOdd = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.txtToOdd = new System.Windows.Forms.NumericUpDown();
            this.grpFile = new System.Windows.Forms.GroupBox();
            this.txtToEven = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.txtFromEven = new System.Windows.Forms.NumericUpDown();
            this.rdoEven = new System.Windows.Forms.CheckBox();
            this.txtValue = new System.Windows.Forms.NumericUpDown();
            this.rdoEvery = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTo = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.txtFrom = new System.Windows.Forms.NumericUpDown();
            this.rdoRange = new System.Windows.Forms.CheckBox();
            this.chkExtra = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txtEveryTo = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.txtEveryFrom = new System.Windows.Forms.NumericUpDown();
            this.rdoAll = new System.Windows.Forms.CheckBox();
            this.grpGroupBox = new System.Windows.Forms.GroupBox();
            this.txtText = new System.Windows.Forms.RichTextBox();
            this.chkText = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtFromOdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtToOdd)).BeginInit();
            this.grpFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtToEven)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFromEven)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEveryTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEveryFrom)).BeginInit();
            this.grpGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, StringTable.ReadString(18911));
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = StringTable.ReadString(18911);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, StringTable.ReadString(18941));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = StringTable.ReadString(18941);
            // 
            // txtFile
            // 
            this.txtFile.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            resources.ApplyResources(this.txtFile, StringTable.ReadString(19314));
            this.txtFile.Name = StringTable.ReadString(19314);
            this.txtFile.ReadOnly = true;
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            resources.ApplyResources(this.txtTotal, StringTable.ReadString(19337));
            this.txtTotal.Name = StringTable.ReadString(19337);
            this.txtTotal.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, StringTable.ReadString(19354));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = StringTable.ReadString(19354);
            // 
            // txtPageRanges
            // 
            resources.ApplyResources(this.txtPageRanges, StringTable.ReadString(19367));
            this.txtPageRanges.Name = StringTable.ReadString(19367);
            this.txtPageRanges.Validating += new System.ComponentModel.CancelEventHandler(this.txtPageRanges_Validating);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, StringTable.ReadString(19394));
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = StringTable.ReadString(19394);
            // 
            // rdoOdd
            // 
            resources.ApplyResources(this.rdoOdd, StringTable.ReadString(19407));
            this.rdoOdd.BackColor = System.Drawing.Color.Transparent;
            this.rdoOdd.Name = StringTable.ReadString(19407);
            this.rdoOdd.UseVisualStyleBackColor = false;
            // 
            // txtFromOdd
            // 
            resources.ApplyResources(this.txtFromOdd, StringTable.ReadString(19420));
            this.txtFromOdd.Name = StringTable.ReadString(19420);
            this.txtFromOdd.Validating += new System.ComponentModel.CancelEventHandler(this.txtFrom_Validating);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, StringTable.ReadString(19441));
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = StringTable.ReadString(19441);
            // 
            // txtToOdd
            // 
            resources.ApplyResources(this.txtToOdd, StringTable.ReadString(19454));
            this.txtToOdd.Name = StringTable.ReadString(19454);
            this.txtToOdd.Validating += new System.ComponentModel.CancelEventHandler(this.txtFrom_Validating);
            // 
            // grpFile
            // 
            this.grpFile.BackColor = System.Drawing.Color.Transparent;
            this.grpFile.Controls.Add(this.txtTotal);
            this.grpFile.Controls.Add(this.label3);
            this.grpFile.Controls.Add(this.txtFile);
            this.grpFile.Controls.Add(this.label2);
            resources.ApplyResources(this.grpFile, StringTable.ReadString(18969));
            this.grpFile.Name = StringTable.ReadString(18969);
            this.grpFile.TabStop = false;
            // 
            // txtToEven
            // 
            resources.ApplyResources(this.txtToEven, StringTable.ReadString(19471));
            this.txtToEven.Name = StringTable.ReadString(19471);
            this.txtToEven.Validating += new System.ComponentModel.CancelEventHandler(this.txtTo_Validating);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, StringTable.ReadString(19490));
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Name = StringTable.ReadString(19490);
            // 
            // txtFromEven
            // 
            resources.ApplyResources(this.txtFromEven, StringTable.ReadString(19503));
            this.txtFromEven.Name = StringTable.ReadString(19503);
            this.txtFromEven.Validating += new System.ComponentModel.CancelEventHandler(this.txtTo_Validating);
            // 
            // rdoEven
            // 
            resources.ApplyResources(this.rdoEven, StringTable.ReadString(19526));
            this.rdoEven.BackColor = System.Drawing.Color.Transparent;
            this.rdoEven.Name = StringTable.ReadString(19526);
            this.rdoEven.UseVisualStyleBackColor = false;
            // 
            // txtValue
            // 
            resources.ApplyResources(this.txtValue, StringTable.ReadString(19541));
            this.txtValue.Name = StringTable.ReadString(19541);
            // 
            // rdoEvery
            // 
            resources.ApplyResources(this.rdoEvery, StringTable.ReadString(19558));
            this.rdoEvery.BackColor = System.Drawing.Color.Transparent;
            this.rdoEvery.Name = StringTable.ReadString(19558);
            this.rdoEvery.UseVisualStyleBackColor = false;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, StringTable.ReadString(19575));
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Name = StringTable.ReadString(19575);
            // 
            // txtTo
            // 
            resources.ApplyResources(this.txtTo, StringTable.ReadString(19588));
            this.txtTo.Name = StringTable.ReadString(19588);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, StringTable.ReadString(19599));
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Name = StringTable.ReadString(19599);
            // 
            // txtFrom
            // 
            resources.ApplyResources(this.txtFrom, StringTable.ReadString(19612));
            this.txtFrom.Name = StringTable.ReadString(19612);
            // 
            // rdoRange
            // 
            resources.ApplyResources(this.rdoRange, StringTable.ReadString(19627));
            this.rdoRange.BackColor = System.Drawing.Color.Transparent;
            this.rdoRange.Name = StringTable.ReadString(19627);
            this.rdoRange.UseVisualStyleBackColor = false;
            // 
            // chkExtra
            // 
            resources.ApplyResources(this.chkExtra, StringTable.ReadString(19656));
            this.chkExtra.BackColor = System.Drawing.Color.Transparent;
            this.chkExtra.Name = StringTable.ReadString(19656);
            this.chkExtra.UseVisualStyleBackColor = false;
            // 
            // btnOk
            // 
            this.btnOk.Image = AppResources.check;
            resources.ApplyResources(this.btnOk, StringTable.ReadString(8000));
            this.btnOk.Name = StringTable.ReadString(8000);
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = AppResources.exit1;
            resources.ApplyResources(this.btnCancel, StringTable.ReadString(8011));
            this.btnCancel.Name = StringTable.ReadString(8011);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, StringTable.ReadString(19677));
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Name = StringTable.ReadString(19677);
            // 
            // txtEveryTo
            // 
            resources.ApplyResources(this.txtEveryTo, StringTable.ReadString(19690));
            this.txtEveryTo.Name = StringTable.ReadString(19690);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, StringTable.ReadString(19711));
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Name = StringTable.ReadString(19711);
            // 
            // txtEveryFrom
            // 
            resources.ApplyResources(this.txtEveryFrom, StringTable.ReadString(19726));
            this.txtEveryFrom.Name = StringTable.ReadString(19726);
            // 
            // rdoAll
            // 
            resources.ApplyResources(this.rdoAll, StringTable.ReadString(19751));
            this.rdoAll.BackColor = System.Drawing.Color.Transparent;
            this.rdoAll.Checked = true;
            this.rdoAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rdoAll.Name = StringTable.ReadString(19751);
            this.rdoAll.UseVisualStyleBackColor = false;
            this.rdoAll.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            // 
            // grpGroupBox
            // 
            this.grpGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.grpGroupBox.Controls.Add(this.txtText);
            this.grpGroupBox.Controls.Add(this.chkText);
            this.grpGroupBox.Controls.Add(this.txtEveryTo);
            this.grpGroupBox.Controls.Add(this.label10);
            this.grpGroupBox.Controls.Add(this.txtEveryFrom);
            this.grpGroupBox.Controls.Add(this.label9);
            this.grpGroupBox.Controls.Add(this.txtTo);
            this.grpGroupBox.Controls.Add(this.label8);
            this.grpGroupBox.Controls.Add(this.txtFrom);
            this.grpGroupBox.Controls.Add(this.rdoRange);
            this.grpGroupBox.Controls.Add(this.label7);
            this.grpGroupBox.Controls.Add(this.txtValue);
            this.grpGroupBox.Controls.Add(this.rdoEvery);
            this.grpGroupBox.Controls.Add(this.txtToEven);
            this.grpGroupBox.Controls.Add(this.label6);
            this.grpGroupBox.Controls.Add(this.txtFromEven);
            this.grpGroupBox.Controls.Add(this.rdoEven);
            this.grpGroupBox.Controls.Add(this.txtToOdd);
            this.grpGroupBox.Controls.Add(this.label5);
            this.grpGroupBox.Controls.Add(this.txtFromOdd);
            this.grpGroupBox.Controls.Add(this.rdoOdd);
            this.grpGroupBox.Controls.Add(this.label4);
            this.grpGroupBox.Controls.Add(this.txtPageRanges);
            this.grpGroupBox.Controls.Add(this.label1);
            resources.ApplyResources(this.grpGroupBox, StringTable.ReadString(19774));
            this.grpGroupBox.Name = StringTable.ReadString(19774);
            this.grpGroupBox.TabStop = false;
            // 
            // txtText
            // 
            resources.ApplyResources(this.txtText, StringTable.ReadString(19793));
            this.txtText.Name = StringTable.ReadString(19793);
            // 
            // chkText
            // 
            resources.ApplyResources(this.chkText, StringTable.ReadString(19808));
            this.chkText.BackColor = System.Drawing.Color.Transparent;
            this.chkText.Name = StringTable.ReadString(19808);
            this.chkText.UseVisualStyleBackColor = false;
            this.chkText.CheckedChanged += new System.EventHandler(this.chkText_CheckedChanged);
            // 
            // frmDocOptions
            // 
            resources.ApplyResources(this, StringTable.ReadString(18883));
            this.Controls.Add(this.grpGroupBox);
            this.Controls.Add(this.rdoAll);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chkExtra);
            this.Controls.Add(this.grpFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.ReadString(19823);
            this.Load += new System.EventHandler(this.frmDocOptions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtFromOdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtToOdd)).EndInit();
            this.grpFile.ResumeLayout(false);
            this.grpFile.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtToEven)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFromEven)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEveryTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEveryFrom)).EndInit();
            this.grpGroupBox.ResumeLayout(false);
            this.grpGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

/*
 * Edits the extension filters kept in Filter.xml through a bound list box. Load reads the file
 * into a dataset, and Add, Change and Remove edit only that in-memory table. Save writes the whole
 * table back, so closing without Save drops every edit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RefactoringMachine
{
	/// <summary>
	/// Adds, changes and removes the rows of Filter.xml, one extension without its dot a row. frmMain.replaceFiles
	/// rereads the file on every run, so a save takes effect at the next Preview or Replace.
	/// </summary>
	public class frmFilter : System.Windows.Forms.Form
	{
		private DataSet DSFilter;
		private System.Windows.Forms.ListBox lstFilter;
		private System.Windows.Forms.TextBox txtFilter;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnChange;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnSave;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public frmFilter()
		{
			InitializeComponent();
		}

		private void frmFilter_Load(object sender, System.EventArgs e)
		{
			new Engine().verifyFileFilter();
			// The dataset has its schema before ReadXml runs, so the file's rows fill the named
			// table and its Name column, which the list and the handlers below rely on.
			DSFilter = new Engine().createFilterDataset();
			DSFilter.ReadXml(Constants.FilterFileName);
			lstFilter.DisplayMember = "Name";
			// Once DataSource is set, each list item is a DataRowView, the type the handlers cast
			// SelectedItem to.
			lstFilter.DataSource = DSFilter.Tables[Constants.FilterTableName];
		}

		/// <summary>
		/// The chosen row's name goes into the box, where it can be changed.
		/// </summary>
		private void lstFilter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedItem is null when the list is empty.
			if (lstFilter.SelectedItem != null)
				txtFilter.Text = ((DataRowView) lstFilter.SelectedItem)["Name"].ToString();
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			// Blank or whitespace-only text adds nothing; the name is stored trimmed, so " cs "
			// becomes "cs".
			if (txtFilter.Text.Trim().Equals(string.Empty) == false)
				DSFilter.Tables[Constants.FilterTableName].Rows.Add(new object[] { txtFilter.Text.Trim() });
		}

		private void btnChange_Click(object sender, System.EventArgs e)
		{
			if (lstFilter.SelectedItem != null && txtFilter.Text.Trim().Equals(string.Empty) == false)
				((DataRowView) lstFilter.SelectedItem).Row["Name"] = txtFilter.Text.Trim();
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			// Delete only marks the row; the bound list drops it, and WriteXml leaves it out of
			// the file.
			if (lstFilter.SelectedItem != null)
				((DataRowView) lstFilter.SelectedItem).Row.Delete();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			DSFilter.WriteXml(Constants.FilterFileName);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lstFilter = new System.Windows.Forms.ListBox();
			this.txtFilter = new System.Windows.Forms.TextBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnChange = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstFilter
			// 
			this.lstFilter.Location = new System.Drawing.Point(12, 12);
			this.lstFilter.Name = "lstFilter";
			this.lstFilter.Size = new System.Drawing.Size(260, 173);
			this.lstFilter.TabIndex = 0;
			this.lstFilter.SelectedIndexChanged += new System.EventHandler(this.lstFilter_SelectedIndexChanged);
			// 
			// txtFilter
			// 
			this.txtFilter.Location = new System.Drawing.Point(12, 193);
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.Size = new System.Drawing.Size(260, 20);
			this.txtFilter.TabIndex = 1;
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(12, 222);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(60, 25);
			this.btnAdd.TabIndex = 2;
			this.btnAdd.Text = "Add";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnChange
			// 
			this.btnChange.Location = new System.Drawing.Point(78, 222);
			this.btnChange.Name = "btnChange";
			this.btnChange.Size = new System.Drawing.Size(60, 25);
			this.btnChange.TabIndex = 3;
			this.btnChange.Text = "Change";
			this.btnChange.UseVisualStyleBackColor = true;
			this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(144, 222);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(60, 25);
			this.btnRemove.TabIndex = 4;
			this.btnRemove.Text = "Remove";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(212, 222);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(60, 25);
			this.btnSave.TabIndex = 5;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// frmFilter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 259);
			this.Controls.Add(this.lstFilter);
			this.Controls.Add(this.txtFilter);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnChange);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnSave);
			this.Name = "frmFilter";
			this.ShowIcon = false;
			this.Text = "Filters";
			this.Load += new System.EventHandler(this.frmFilter_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

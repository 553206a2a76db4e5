using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RefactoringMachine
{
	/// <summary>
	/// Lists the searches saved in LastSearch.xml. The one chosen goes into LastSearch, from which
	/// frmMain's fillTextAutomatic fills its boxes when it is activated again.
	/// </summary>
	public class frmLastSearch : System.Windows.Forms.Form
	{
		private DataSet DSLastSearch;
		private System.Windows.Forms.ListBox lstLastSearch;
		private System.Windows.Forms.Button btnOpen;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public frmLastSearch()
		{
			InitializeComponent();
		}

		private void frmLastSearch_Load(object sender, System.EventArgs e)
		{
			new Engine().verifyFileLastSearch();
			DSLastSearch = new Engine().createLastSearchDataset();
			DSLastSearch.ReadXml(Constants.LastSearchFileName);
			lstLastSearch.DisplayMember = "Name";
			lstLastSearch.DataSource = DSLastSearch.Tables[Constants.LastSearchTableName];
		}

		private void btnOpen_Click(object sender, System.EventArgs e)
		{
			DataRowView oSearch = (DataRowView) lstLastSearch.SelectedItem;
			if (oSearch == null)
				return;

			LastSearch.Path = oSearch["Path"].ToString();
			LastSearch.ExpressionToFind = oSearch["ExpressionToFind"].ToString();
			LastSearch.ReplaceWith = oSearch["ReplaceWith"].ToString();
			this.Close();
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
			this.lstLastSearch = new System.Windows.Forms.ListBox();
			this.btnOpen = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstLastSearch
			// 
			this.lstLastSearch.Location = new System.Drawing.Point(12, 12);
			this.lstLastSearch.Name = "lstLastSearch";
			this.lstLastSearch.Size = new System.Drawing.Size(260, 199);
			this.lstLastSearch.TabIndex = 0;
			this.lstLastSearch.DoubleClick += new System.EventHandler(this.btnOpen_Click);
			// 
			// btnOpen
			// 
			this.btnOpen.Location = new System.Drawing.Point(197, 222);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(75, 25);
			this.btnOpen.TabIndex = 1;
			this.btnOpen.Text = "Open";
			this.btnOpen.UseVisualStyleBackColor = true;
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// frmLastSearch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 259);
			this.Controls.Add(this.lstLastSearch);
			this.Controls.Add(this.btnOpen);
			this.Name = "frmLastSearch";
			this.ShowIcon = false;
			this.Text = "Recent Refactoring";
			this.Load += new System.EventHandler(this.frmLastSearch_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

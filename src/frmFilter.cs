using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace RefactoringMachine
{
	/// <summary>
	/// Edits the rows of Filter.xml, one extension without its dot a row. frmMain.replaceFiles
	/// rereads the file on every run, so a save takes effect at the next Preview or Replace.
	/// </summary>
	public class frmFilter : System.Windows.Forms.Form
	{
		private DataSet DSFilter;
		private System.Windows.Forms.DataGridView dgFilter;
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
			DSFilter = new Engine().createFilterDataset();
			DSFilter.ReadXml(Constants.FilterFileName);
			dgFilter.DataSource = DSFilter.Tables[Constants.FilterTableName];
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			if (dgFilter.CurrentRow != null && dgFilter.CurrentRow.IsNewRow == false)
				dgFilter.Rows.Remove(dgFilter.CurrentRow);
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// A row still being typed is committed first, so it is saved too.
			dgFilter.EndEdit();
			this.BindingContext[dgFilter.DataSource].EndCurrentEdit();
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
			this.dgFilter = new System.Windows.Forms.DataGridView();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgFilter)).BeginInit();
			this.SuspendLayout();
			// 
			// dgFilter
			// 
			this.dgFilter.Location = new System.Drawing.Point(12, 12);
			this.dgFilter.Name = "dgFilter";
			this.dgFilter.Size = new System.Drawing.Size(260, 200);
			this.dgFilter.TabIndex = 0;
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(116, 222);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(75, 25);
			this.btnRemove.TabIndex = 1;
			this.btnRemove.Text = "Remove";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(197, 222);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 25);
			this.btnSave.TabIndex = 2;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// frmFilter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 259);
			this.Controls.Add(this.dgFilter);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnSave);
			this.Name = "frmFilter";
			this.ShowIcon = false;
			this.Text = "Filters";
			this.Load += new System.EventHandler(this.frmFilter_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgFilter)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

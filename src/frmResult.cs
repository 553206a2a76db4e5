/*
 * On load, the form fills one multiline text box with two headed lists, files affected and files
 * not affected, taken from the result XML files. Each list is read only if its file exists. The
 * data goes into a DataSet built by Engine, and the first column of every row becomes one line.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using STArt.Core.Home.GrpOTCelIO.Control;

namespace RefactoringMachine
{
	/// <summary>
	/// Summary description for frmResult.
	/// </summary>
	public class frmResult : System.Windows.Forms.Form
	{
        private DataSet DSResult;
        private System.Windows.Forms.TextBox txtLastFilesAffected;
		private DataSet DSResultNotAffected;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public frmResult()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void frmResult_Load(object sender, System.EventArgs e)
		{
			if (NOTCelIO.fileExists(Constants.ResultFileName))
			{
				// The DataSet is rebuilt through Engine so that the table named by ResultTableName
				// exists with its columns before ReadXml fills it.
				DSResult = new Engine().createResultDataset();
				DSResult.ReadXml(Constants.ResultFileName);
				IEnumerator RowEnum = DSResult.Tables[Constants.ResultTableName].Rows.GetEnumerator();
				txtLastFilesAffected.Text = txtLastFilesAffected.Text + "------------------------------------- Files affected -------------------------------------\r\n"; 
				// Appends the first column of each row, so a file with no rows leaves only the
				// heading.
				while (RowEnum.MoveNext())
					txtLastFilesAffected.Text = txtLastFilesAffected.Text + ((DataRow) RowEnum.Current)[0] + "\r\n";
			}
		
			// Runs independently of the block above, so either heading can appear alone, or
			// neither, which leaves the box empty.
			if (NOTCelIO.fileExists(Constants.ResultNotAffectedFileName))
			{
				DSResultNotAffected = new Engine().createResultNotAffectedDataset();
				DSResultNotAffected.ReadXml(Constants.ResultNotAffectedFileName);
				IEnumerator RowEnum = DSResultNotAffected.Tables[Constants.ResultNotAffectedTableName].Rows.GetEnumerator();
				txtLastFilesAffected.Text = txtLastFilesAffected.Text + "------------------------------------- Files not affected -------------------------------------\r\n"; 
				while (RowEnum.MoveNext())
					txtLastFilesAffected.Text = txtLastFilesAffected.Text + ((DataRow) RowEnum.Current)[0] + "\r\n";
			}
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
			this.DSResult = new System.Data.DataSet();
			this.txtLastFilesAffected = new System.Windows.Forms.TextBox();
			this.DSResultNotAffected = new System.Data.DataSet();
			((System.ComponentModel.ISupportInitialize)(this.DSResult)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.DSResultNotAffected)).BeginInit();
			this.SuspendLayout();
			// 
			// DSResult
			// 
			this.DSResult.DataSetName = "NewDataSet";
			// 
			// txtLastFilesAffected
			// 
			this.txtLastFilesAffected.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtLastFilesAffected.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtLastFilesAffected.Location = new System.Drawing.Point(0, 0);
			this.txtLastFilesAffected.Multiline = true;
			this.txtLastFilesAffected.Name = "txtLastFilesAffected";
			this.txtLastFilesAffected.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtLastFilesAffected.Size = new System.Drawing.Size(702, 286);
			this.txtLastFilesAffected.TabIndex = 0;
			// 
			// DSResultNotAffected
			// 
			this.DSResultNotAffected.DataSetName = "NewDataSet";
			// 
			// frmResult
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(702, 286);
			this.Controls.Add(this.txtLastFilesAffected);
			this.Name = "frmResult";
			this.ShowIcon = false;
			this.Text = "Files affected on the last refactoring";
			this.Load += new System.EventHandler(this.frmResult_Load);
			((System.ComponentModel.ISupportInitialize)(this.DSResult)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.DSResultNotAffected)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

/*
 * Lists the results of the last preview. When PreviewResult.xml exists, its rows are read into a
 * dataset shaped by Engine, and each row's first column is written as one line under a heading;
 * without the file the box stays empty.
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
	/// Shows the files the last preview found, read from PreviewResult.xml.
	/// </summary>
	public class frmPreviewResult : System.Windows.Forms.Form
	{
		private DataSet DSPreviewResult;
		private System.Windows.Forms.TextBox txtPreviewFilesAffected;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public frmPreviewResult()
		{
			InitializeComponent();
		}

		private void frmPreviewResult_Load(object sender, System.EventArgs e)
		{
			if (NOTCelIO.fileExists(Constants.PreviewResultFileName))
			{
				// This replaces the empty dataset the designer made, so ReadXml fills the schema
				// that Engine gives.
				DSPreviewResult = new Engine().createPreviewResultDataset();
				DSPreviewResult.ReadXml(Constants.PreviewResultFileName);
				IEnumerator RowEnum = DSPreviewResult.Tables[Constants.PreviewResultTableName].Rows.GetEnumerator();
				// Appends to the box's text, which the designer leaves empty, so the heading is
				// the first line and each row follows with a CRLF ending.
				txtPreviewFilesAffected.Text = txtPreviewFilesAffected.Text + "------------------------------------- These fles will be affected -------------------------------------\r\n";
				while (RowEnum.MoveNext())
					txtPreviewFilesAffected.Text = txtPreviewFilesAffected.Text + ((DataRow) RowEnum.Current)[0] + "\r\n";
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
			this.DSPreviewResult = new System.Data.DataSet();
			this.txtPreviewFilesAffected = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.DSPreviewResult)).BeginInit();
			this.SuspendLayout();
			// 
			// DSPreviewResult
			// 
			this.DSPreviewResult.DataSetName = "NewDataSet";
			// 
			// txtPreviewFilesAffected
			// 
			this.txtPreviewFilesAffected.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtPreviewFilesAffected.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtPreviewFilesAffected.Location = new System.Drawing.Point(0, 0);
			this.txtPreviewFilesAffected.Multiline = true;
			this.txtPreviewFilesAffected.Name = "txtPreviewFilesAffected";
			this.txtPreviewFilesAffected.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtPreviewFilesAffected.Size = new System.Drawing.Size(702, 286);
			this.txtPreviewFilesAffected.TabIndex = 0;
			// 
			// frmPreviewResult
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(702, 286);
			this.Controls.Add(this.txtPreviewFilesAffected);
			this.Name = "frmPreviewResult";
			this.ShowIcon = false;
			this.Text = "Files the preview found";
			this.Load += new System.EventHandler(this.frmPreviewResult_Load);
			((System.ComponentModel.ISupportInitialize)(this.DSPreviewResult)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}

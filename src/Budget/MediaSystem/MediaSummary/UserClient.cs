/*
 * Gives derived controls shared helpers for building and filling WinForms DataGridView grids by
 * hand, on top of LiProcessControl, along with two data-access objects for them to use. One helper
 * adds a styled column, and three overloads write a single cell, appending a row when the index is
 * past the end. Every helper catches its own exceptions and passes them to ErrorLog.ErrorRoutine
 * with false, so a bad column name or grid leaves the call as a no-op instead of throwing to the
 * caller.
 */
using PelsaVia;
using PelsaVia.DBWeb;
using LiProcessUserControl;
using System;
using System.Windows.Forms;

namespace Budget.MediaSystem.MediaSummary
{
	public class UserClient : LiProcessControl
	{
		public DBReadDataFace objDB2 = new DBReadDataFace();

		public DBReadDataFace objDB = new DBReadDataFace();

		private System.ComponentModel.IContainer components = null;

		public UserClient()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Columns.Add returns the new column's index, and each style line uses that index. The
		/// column is centred, coloured, sized, tagged with tag and made unsortable, so clicking its
		/// header keeps row order.
		/// </summary>
		protected void setDGColumnHeadName(DataGridView dgv, string columnHeaderName, string Name, string tag, int width, System.Drawing.Color fcolor, System.Drawing.Color bcolor)
		{
			try
			{
				int num = dgv.Columns.Add(Name, columnHeaderName);
				dgv.Columns[num].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
				dgv.Columns[num].DefaultCellStyle.ForeColor = fcolor;
				dgv.Columns[num].DefaultCellStyle.BackColor = bcolor;
				dgv.Columns[num].Width = width;
				dgv.Columns[num].Tag = tag;
				dgv.Columns[num].SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			catch (Exception originalException)
			{
				ErrorLog.ErrorRoutine(false, originalException);
			}
		}

		protected void setDGCellValue(DataGridView dgv, int rowIndex, string columnName, string value, string tagValue, System.Drawing.Color color)
		{
			try
			{
				// If rowIndex is at or past the row count, one row is appended and the write goes
				// to the index Add returns. Asking for row 5 in a short grid therefore adds a
				// single row, not the rows in between.
				if (dgv.Rows.Count <= rowIndex)
				{
					rowIndex = dgv.Rows.Add();
				}
				dgv.Rows[rowIndex].Cells[columnName].Value = value;
				dgv.Rows[rowIndex].Cells[columnName].Tag = tagValue;
				dgv.Rows[rowIndex].Cells[columnName].Style.ForeColor = color;
				dgv.Rows[rowIndex].Cells[columnName].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
			}
			catch (Exception originalException)
			{
				ErrorLog.ErrorRoutine(false, originalException);
			}
		}

		/// <summary>
		/// This overload also sets the back colour and centres the text, where the other two
		/// left-align it.
		/// </summary>
		protected void setDGCellValue(DataGridView dgv, int rowIndex, string columnName, string value, int width, string tagValue, System.Drawing.Color bcolor, System.Drawing.Color fcolor)
		{
			try
			{
				if (dgv.Rows.Count <= rowIndex)
				{
					rowIndex = dgv.Rows.Add();
				}
				dgv.Rows[rowIndex].Cells[columnName].Value = value;
				dgv.Rows[rowIndex].Cells[columnName].Tag = tagValue;
				dgv.Rows[rowIndex].Cells[columnName].Style.ForeColor = fcolor;
				dgv.Rows[rowIndex].Cells[columnName].Style.BackColor = bcolor;
				dgv.Rows[rowIndex].Cells[columnName].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			}
			catch (Exception originalException)
			{
				ErrorLog.ErrorRoutine(false, originalException);
			}
		}

		/// <summary>
		/// This overload sets neither the cell Tag nor the back colour.
		/// </summary>
		protected void setDGCellValue(DataGridView dgv, int rowIndex, string columnName, string value, System.Drawing.Color color)
		{
			try
			{
				if (dgv.Rows.Count <= rowIndex)
				{
					rowIndex = dgv.Rows.Add();
				}
				dgv.Rows[rowIndex].Cells[columnName].Value = value;
				dgv.Rows[rowIndex].Cells[columnName].Style.ForeColor = color;
				dgv.Rows[rowIndex].Cells[columnName].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
			}
			catch (Exception originalException)
			{
				ErrorLog.ErrorRoutine(false, originalException);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Name = "UserClient";
			base.ResumeLayout(false);
		}
	}
}

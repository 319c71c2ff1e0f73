/*
 * Adds two private nested types to the report form, each pairing an integer with display text that
 * ToString returns.
 */
using System;
using System.Windows.Forms;
using ValdaLor.Forms;
using ValdaLor.MdiTabStrip;
using ValdaLor;
using EasyAccPlusServer;

namespace EasyAccPlusServer.Report
{
	public partial class FullEXReportForm : LocalForm
	{
		/// <summary>
		/// A struct, so each copy is a separate value, unlike AccountItem references.
		/// </summary>
		private struct ClientChoice
		{
			public int Position;

			public string Caption;

			public override string ToString()
			{
				return Caption;
			}
		}

		private class AccountItem
		{
			public int Index;

			public string Title;

			public override string ToString()
			{
				return Title;
			}
		}
	}
}

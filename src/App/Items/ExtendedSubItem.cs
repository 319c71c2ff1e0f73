/*
 * Holds a sub-item's id and name in the base DBField plus five text fields, which both
 * constructors set to empty strings so none of them starts null.
 */
namespace App.Items
{
	using ValdaLor.Code;

	internal class ExtendedSubItem : DBField
	{
		public string Code;
		public string Title;
		public string Description;
		public string Remarks;
		public string Notes;

		public ExtendedSubItem()
		{
			this.Code = "";
			this.Description = "";
			this.Remarks = "";
			this.Title = "";
			this.Notes = "";
		}

		public ExtendedSubItem(int code, string title)
		{
			this.Code = "";
			this.Description = "";
			this.Remarks = "";
			this.Title = "";
			this.Notes = "";
			base.SubID = code;
			base.SubName = title;
		}

		public override string ToString()
		{
			return base.SubName;
		}
	}
}

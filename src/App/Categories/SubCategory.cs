/*
 * Holds a sub-category's id and name in the base DBField; ToString returns the name.
 */
namespace App.Categories
{
	using ValdaLor.Code;

	internal class SubCategory : DBField
	{
		public SubCategory()
		{
		}

		public SubCategory(int code, string title)
		{
			base.SubID = code;
			base.SubName = title;
		}

		public override string ToString()
		{
			return base.SubName;
		}
	}
}

/*
 * Holds four column widths and a splitter distance as settable integers, each defaulting to zero.
 */
namespace TraceEye.Library
{
	public class ChildState
	{
		public int WidthColumn1
		{
			get;
			set;
		}

		public int WidthColumn2
		{
			get;
			set;
		}

		public int WidthColumn3
		{
			get;
			set;
		}

		public int WidthColumn4
		{
			get;
			set;
		}

		public int SplitterDistance
		{
			get;
			set;
		}
	}
}

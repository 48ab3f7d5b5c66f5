namespace TraceEye.Library
{
	/// <summary>
	/// Font of the log views and detail panes.
	/// </summary>
	public class ViewFont
	{
		public string Name
		{
			get;
			set;
		}

		public float Size
		{
			get;
			set;
		}

		/// <summary>
		/// The FontStyle flags as a number.
		/// </summary>
		public int Style
		{
			get;
			set;
		}
	}
}

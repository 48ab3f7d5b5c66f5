namespace TraceEye.Library
{
	/// <summary>
	/// Bounds and state of the main window, saved on closing and restored at the next start.
	/// </summary>
	public class FormState
	{
		public bool Maximized
		{
			get;
			set;
		}

		public int LocationX
		{
			get;
			set;
		}

		public int LocationY
		{
			get;
			set;
		}

		public int Width
		{
			get;
			set;
		}

		public int Height
		{
			get;
			set;
		}
	}
}

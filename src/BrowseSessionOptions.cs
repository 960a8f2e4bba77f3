/*
 * Carries a start value for opening a session; the parameterless constructor leaves it null.
 */
namespace Torleren.Platform.Browse
{
	public class BrowseSessionOptions
	{
		private object _startInfo;

		public BrowseSessionOptions() { }

		public BrowseSessionOptions(object startInfo)
			: this()
		{
			_startInfo = startInfo;
		}

		public object StartInfo
		{
			get { return _startInfo; }
		}
	}
}

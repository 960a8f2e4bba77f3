using Torleren.Platform.Tasks;

namespace Torleren.Platform.Browse
{
	/// <summary>
	/// A session that is opened with options and exposes a root node.
	/// </summary>
	public interface IBrowseSession
	{
		IBrowseNode Root { get; }
		ITask Open(BrowseSessionOptions options);
	}
}

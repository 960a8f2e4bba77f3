namespace Torleren.Platform.Browse
{
	/// <summary>
	/// An object that can supply a browse session for browsing it.
	/// </summary>
	public interface IBrowseable
	{
		IBrowseSession GetBrowseSession();
	}
}

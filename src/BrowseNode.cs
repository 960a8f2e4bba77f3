/*
 * Tree node that keeps its key, data item, parent and branch flag fixed, and holds a children list
 * that starts unset until the session fills it. Loading children is handed to the owning session,
 * which returns a task for the load.
 */
using System.Collections.Generic;
using Torleren.Platform.Tasks;

namespace Torleren.Platform.Browse
{
	// Derive your own node types from this class to associate nodes with
	// data objects.
	public class BrowseNode<T> : IBrowseNode
	{
		private readonly BrowseSession<T> _session;
		private readonly object _key;
		private readonly T _item;
		private readonly IBrowseNode _parent;
		private IEnumerable<IBrowseNode> _children;
		private readonly bool _isBranch;

		public BrowseNode(BrowseSession<T> session, object key, T item, IBrowseNode parent, bool isBranch)
		{
			_session = session;
			_key = key;
			_item = item;
			_parent = parent;
			_isBranch = isBranch;
		}

		public object Key { get { return _key; } }
		public T Item { get { return _item; } }
		public IBrowseNode Parent { get { return _parent; } }
		public IEnumerable<IBrowseNode> Children { get { return _children; } internal set { _children = value; } }

		public bool IsBranch { get { return _isBranch; } }

		/// <summary>
		/// Counts as loaded once any children list is assigned, even an empty one.
		/// </summary>
		public bool IsLoaded { get { return (_children != null); } }

		public ITask LoadChildren()
		{
			return _session.LoadChildren(this);
		}
	}
}

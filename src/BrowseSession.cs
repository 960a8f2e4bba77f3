/*
 * Base for sessions that build trees of BrowseNode objects over a task queue; subclasses implement
 * opening and loading, set Root, and store loaded children through SetChildren.
 */
using System.Collections.Generic;
using Torleren.Platform.Tasks;

namespace Torleren.Platform.Browse
{
	public abstract class BrowseSession<T> : IBrowseSession
	{
		private readonly ITaskQueue _taskQueue;
		private IBrowseNode _root;

		public abstract ITask Open(BrowseSessionOptions options);
		public abstract ITask LoadChildren(IBrowseNode node);

		protected BrowseSession(ITaskQueue taskQueue)
		{
			_taskQueue = taskQueue;
		}

		public ITaskQueue TaskQueue { get { return _taskQueue; } }
		public IBrowseNode Root { get { return _root; } protected set { _root = value; } }

		/// <summary>
		/// Lets subclasses reach the node's internal Children setter.
		/// </summary>
		protected void SetChildren(BrowseNode<T> parent, IEnumerable<IBrowseNode> children)
		{
			parent.Children = children;
		}
	}
}

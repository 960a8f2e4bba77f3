/*
 * Builds a browse tree from a TreeCache, using string paths as node keys. Open and LoadChildren
 * each wrap their work in a Task on the session's queue; that work looks up the branch for a path
 * and asks subclasses to create the data item for each branch or leaf.
 */
using System.Collections.Generic;
using Torleren.Platform.Tasks;
using Torleren.Platform.Xml;

namespace Torleren.Platform.Browse
{
	public abstract class TreeCacheBrowseSession<T> : BrowseSession<T>
	{
		private TreeCache _treeCache;

		protected TreeCacheBrowseSession(ITaskQueue taskQueue, TreeCache treeCache)
			: base(taskQueue)
		{
			_treeCache = treeCache;
		}

		protected abstract T CreateBranchItem(BranchType branch, string path);
		protected abstract T CreateLeafItem(LeafType leaf, string path);

		public override ITask Open(BrowseSessionOptions options)
		{
			return new Task<BrowseSessionOptions>(options, TaskQueue, Open);
		}

		public override ITask LoadChildren(IBrowseNode node)
		{
			return new Task<IBrowseNode>(node, TaskQueue, LoadChildren);
		}

		protected virtual void Open(Task<BrowseSessionOptions> task)
		{
			var options = task.Prop1;
			// StartInfo must be a string path; any other type fails this cast.
			var path = (string)options.StartInfo;
			var rootBranch = _treeCache.GetBranch(path);
			var rootItem = CreateBranchItem(rootBranch, path);

			Root = new BrowseNode<T>(this, path, rootItem, null, true);
		}

		protected virtual void LoadChildren(Task<IBrowseNode> task)
		{
			// Only nodes whose key is a string, such as those this session creates, pass these
			// casts.
			var node = (BrowseNode<T>)task.Prop1;
			var path = (string)node.Key;
			var children = new List<IBrowseNode>();
			var branch = _treeCache.GetBranch(path);

			if (branch.Branch != null)
			{
				foreach (var child in branch.Branch)
				{
					var childPath = TreeCache.CreateChildPath(path, child.Name);
					var childItem = CreateBranchItem(child, childPath);
					children.Add(new BrowseNode<T>(this, childPath, childItem, node, true));
				}
			}

			// Leaves follow branch children in the list; a missing list adds nothing, so a node
			// with neither still gets an empty, loaded children list.
			if (branch.Leaf != null)
			{
				foreach (var child in branch.Leaf)
				{
					var childPath = TreeCache.CreateChildPath(path, child.Name);
					var childItem = CreateLeafItem(child, childPath);
					children.Add(new BrowseNode<T>(this, childPath, childItem, node, false));
				}
			}

			SetChildren(node, children);
		}
	}
}

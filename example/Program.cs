/*
 * Drives a browse session with a task queue that it runs by hand. Open and each LoadChildren only
 * queue work, so Main and Print run the queue before reading Root or Children, and Print recurses
 * depth-first, indenting two spaces per level.
 */
using System;
using System.Collections.Generic;
using Torleren.Platform.Tasks;
using Torleren.Platform.Xml;

namespace Torleren.Platform.Browse.Example
{
	/// <summary>
	/// Browses a tree file: Example FILE PATH prints the tree below PATH, one node a line.
	/// </summary>
	public class Program
	{
		private class PartSession : TreeCacheBrowseSession<string>
		{
			public PartSession(ITaskQueue taskQueue, TreeCache treeCache)
				: base(taskQueue, treeCache)
			{
			}

			/// <summary>
			/// Items only give the node's kind, so each printed line shows the key followed by
			/// branch or leaf.
			/// </summary>
			protected override string CreateBranchItem(BranchType branch, string path)
			{
				return "branch";
			}

			protected override string CreateLeafItem(LeafType leaf, string path)
			{
				return "leaf";
			}
		}

		public static int Main(string[] args)
		{
			var queue = new TaskQueue();
			var session = new PartSession(queue, new TreeCache(args[0]));

			session.Open(new BrowseSessionOptions(args[1]));
			try
			{
				queue.Run();
			}
			catch (KeyNotFoundException e)
			{
				// A path that names no branch fails inside the queued open, so the error surfaces
				// from Run and Main exits with 1.
				Console.Error.WriteLine(e.Message);
				return 1;
			}

			Print((BrowseNode<string>)session.Root, queue, 0);
			return 0;
		}

		private static void Print(BrowseNode<string> node, TaskQueue queue, int depth)
		{
			Console.WriteLine(new string(' ', depth * 2) + node.Key + " (" + node.Item + ")");
			if (node.IsBranch)
			{
				node.LoadChildren();
				queue.Run();
				foreach (BrowseNode<string> child in node.Children)
				{
					Print(child, queue, depth + 1);
				}
			}
		}
	}
}

/*
 * Tests a browse session over a TreeCache built from a small temporary tree file, with item
 * factories that tag each node with its kind and name. Open and LoadChildren only queue work, so
 * every test runs the queue before it inspects Root or Children.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Torleren.Platform.Tasks;
using Torleren.Platform.Xml;
using Xunit;

namespace Torleren.Platform.Browse.Tests
{
	public class TreeCacheBrowseSessionTests : IDisposable
	{
		private class NameSession : TreeCacheBrowseSession<string>
		{
			public NameSession(ITaskQueue taskQueue, TreeCache treeCache)
				: base(taskQueue, treeCache)
			{
			}

			protected override string CreateBranchItem(BranchType branch, string path)
			{
				return "branch " + branch.Name;
			}

			protected override string CreateLeafItem(LeafType leaf, string path)
			{
				return "leaf " + leaf.Name;
			}
		}

		private readonly string _fileName = Path.GetTempFileName();
		private readonly TaskQueue _queue = new TaskQueue();
		private readonly NameSession _session;

		public TreeCacheBrowseSessionTests()
		{
			// Leaves and branches are interleaved under robot, so the ordering test can tell
			// branches-first grouping from plain file order; head has no children.
			File.WriteAllText(_fileName,
				"<Tree Name=\"robot\"><Leaf Name=\"base\"/><Branch Name=\"arm\"><Branch Name=\"hand\"/><Leaf Name=\"elbow\"/></Branch>" +
				"<Leaf Name=\"power\"/><Branch Name=\"head\"/></Tree>");
			_session = new NameSession(_queue, new TreeCache(_fileName));
		}

		public void Dispose()
		{
			File.Delete(_fileName);
		}

		private BrowseNode<string> OpenRoot(string path)
		{
			_session.Open(new BrowseSessionOptions(path));
			_queue.Run();
			return (BrowseNode<string>)_session.Root;
		}

		/// <summary>
		/// IsLoaded is false right after LoadChildren and true once the queue has run, which shows
		/// that the load is deferred.
		/// </summary>
		private List<BrowseNode<string>> Load(IBrowseNode node)
		{
			node.LoadChildren();
			Assert.False(node.IsLoaded);
			_queue.Run();
			Assert.True(node.IsLoaded);
			return node.Children.Cast<BrowseNode<string>>().ToList();
		}

		[Fact]
		public void OpenRootsTheTreeAtThePathOnceTheQueueRuns()
		{
			_session.Open(new BrowseSessionOptions("robot"));
			Assert.Null(_session.Root);
			_queue.Run();
			var root = (BrowseNode<string>)_session.Root;

			Assert.Equal("robot", root.Key);
			Assert.True(root.IsBranch);
			Assert.Null(root.Parent);
			Assert.False(root.IsLoaded);
			Assert.Equal("branch robot", root.Item);
			// A second Open on the same session replaces Root, here with a branch two levels below
			// the root.
			Assert.Equal("branch hand", OpenRoot("robot/arm/hand").Item);
		}

		[Fact]
		public void LoadChildrenListsBranchesThenLeavesInDocumentOrder()
		{
			var root = OpenRoot("robot");
			var children = Load(root);

			// base comes before arm in the file, yet branches are listed first and then leaves,
			// each group in file order, with keys formed as parent path, '/', name.
			Assert.Equal(new[] { "robot/arm", "robot/head", "robot/base", "robot/power" }, children.Select(c => (string)c.Key));
			Assert.Equal(new[] { "branch arm", "branch head", "leaf base", "leaf power" }, children.Select(c => c.Item));
			Assert.Equal(new[] { true, true, false, false }, children.Select(c => c.IsBranch));
			Assert.All(children, c => Assert.Same(root, c.Parent));
			Assert.Equal(new[] { "robot/arm/hand", "robot/arm/elbow" }, Load(children[0]).Select(c => (string)c.Key));
			// head has no Branch or Leaf elements, so both arrays are null, yet it loads to an
			// empty list.
			Assert.Empty(Load(children[1]));
		}

		[Fact]
		public void OpenAtAPathThatNamesNoBranchThrowsFromTheQueue()
		{
			_session.Open(new BrowseSessionOptions("robot/leg"));

			Assert.Throws<KeyNotFoundException>(() => _queue.Run());
			// The failed lookup escapes queue.Run and leaves Root unset.
			Assert.Null(_session.Root);
		}
	}
}

/*
 * A tree node whose children are loaded on demand through a task and kept once loaded.
 */
using System.Collections.Generic;
using Torleren.Platform.Tasks;

namespace Torleren.Platform.Browse
{
	public interface IBrowseNode
	{
		// Node information
		IBrowseNode Parent { get; }
		IEnumerable<IBrowseNode> Children { get; }

		// Node attributes
		bool IsBranch { get; }

		// Load/Cache management
		bool IsLoaded { get; }
		ITask LoadChildren();
	}
}

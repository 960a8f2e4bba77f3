using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Torleren.Platform.Xml
{
	/// <summary>
	/// Reads a tree file once and keeps it in memory. A path is branch names joined with '/',
	/// starting with the root's name.
	/// </summary>
	public class TreeCache
	{
		private readonly BranchType _root;

		public TreeCache(string fileName)
		{
			var serializer = new XmlSerializer(typeof(BranchType), new XmlRootAttribute("Tree"));
			using (var stream = File.OpenRead(fileName))
			{
				_root = (BranchType)serializer.Deserialize(stream);
			}
		}

		public static string CreateChildPath(string path, string name)
		{
			return path + "/" + name;
		}

		public BranchType GetBranch(string path)
		{
			var names = path.Split('/');
			var branch = (names[0] == _root.Name) ? _root : null;

			for (var i = 1; i < names.Length && branch != null; i++)
			{
				branch = FindChild(branch, names[i]);
			}

			if (branch == null)
			{
				throw new KeyNotFoundException("No branch at path '" + path + "'.");
			}

			return branch;
		}

		private static BranchType FindChild(BranchType branch, string name)
		{
			if (branch.Branch != null)
			{
				foreach (var child in branch.Branch)
				{
					if (child.Name == name)
					{
						return child;
					}
				}
			}

			return null;
		}
	}
}

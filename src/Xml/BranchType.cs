using System.Xml.Serialization;

namespace Torleren.Platform.Xml
{
	public class BranchType
	{
		private string _name;
		private BranchType[] _branch;
		private LeafType[] _leaf;

		[XmlAttribute]
		public string Name { get { return _name; } set { _name = value; } }

		/// <summary>
		/// Null when the element has no Branch children.
		/// </summary>
		[XmlElement("Branch")]
		public BranchType[] Branch { get { return _branch; } set { _branch = value; } }

		/// <summary>
		/// Null when the element has no Leaf children.
		/// </summary>
		[XmlElement("Leaf")]
		public LeafType[] Leaf { get { return _leaf; } set { _leaf = value; } }
	}
}

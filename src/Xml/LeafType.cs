/*
 * Maps a Leaf element's Name attribute when XmlSerializer reads a tree file.
 */
using System.Xml.Serialization;

namespace Torleren.Platform.Xml
{
	public class LeafType
	{
		private string _name;

		[XmlAttribute]
		public string Name { get { return _name; } set { _name = value; } }
	}
}

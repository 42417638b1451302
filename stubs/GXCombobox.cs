// Stand-in for the runtime library's combo box control: its name and its [value, text] items.
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace GeneXus.WebControls
{
	public class GXCombobox
	{
		public string Name = "";
		private readonly List<string[]> items = new List<string[]>();

		public void removeAllItems( )
		{
			items.Clear();
		}

		public void addItem( string value, string description, int index )
		{
			items.Add(new[] { value, description });
		}

		public JArray ToJArray( )
		{
			return JArray.FromObject(items);
		}
	}
}

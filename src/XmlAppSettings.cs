/*
 * Keeps application settings in an XmlDocument under one root element and reads and writes them by
 * dot-separated paths such as "Window.Left", where each segment names a child element below the
 * root. Getters walk the path with GetNodeByPath and return the caller's default when a node is
 * missing or its text won't convert. Setters go through CreatePath, which creates missing
 * elements, and write the value as the element's text. Tag and attribute names match exactly or
 * case-insensitively according to CaseSesitiveTags. A root, loaded from a file or made by
 * CreateRootNode, must exist before any setter succeeds.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Web;
using System.Drawing;

namespace DupCodeFinder
{
    public class XmlAppSettings
    {
	    /// <summary>
	    /// Element that every path starts from; while it is null, every path lookup returns null
	    /// and every SetValue returns false.
	    /// </summary>
	    private XmlNode privRootNode;
			private XmlDocument privXML = new XmlDocument();

	    private bool privCaseSensitiveTags;

			/// <summary>
			/// Strings written by SetValue(bool); GetValueBool accepts privTrueValue besides 1,
			/// true, yes and y, so a custom true string reads back as true.
			/// </summary>
			public string privTrueValue = "1";
			public string privFalseValue = "0";

	    public XmlAppSettings()
	    {
				// Only the declaration is made here, so CreateRootNode has to run before any value
				// can be set.
				CreateXmlDeclaration("utf-8");
	    }

	    public XmlAppSettings(string sFileName)
	    {
				// When the file can't be read or parsed, an empty document with root gAppSettings
				// is started instead, so setters still work and SaveToFile can write it out.
				if(!LoadFromFile(sFileName))
				{
					try
					{
						CreateXmlDeclaration("utf-8");
						CreateRootNode("gAppSettings");
					}
					catch
					{
					}
				}
	    }

	    public bool LoadFromFile( string sFileName )
	    {
				try
				{
					// With no resolver, external DTDs and entities named in the file are not
					// fetched during Load.
					privXML.XmlResolver = null;
					privXML.Load(sFileName);
					// A file that begins with an XML declaration has that childless node first, so
					// the root moves on to its sibling, the settings element; without a
					// declaration the first node is the element itself.
					privRootNode = privXML.FirstChild;
					if(!privRootNode.HasChildNodes)
						privRootNode = privRootNode.NextSibling;
					return true;
				}
				catch
				{
		        CreateXmlDeclaration("utf-8");
					return false;
				}
	    }

	    public bool SaveToFile( string sFileName )
	    {
				try
				{
					// Any write error, such as a missing folder or a locked file, turns into
					// false.
					privXML.Save(sFileName);
					return true;
				}
				catch
				{
					return false;
				}
	    }

			public bool CaseSesitiveTags
			{
				get{return privCaseSensitiveTags;}
				set{privCaseSensitiveTags = value;}
			}

			public void SetTrueFalseValues(string sTrueValue, string sFalseValue)
			{
				privTrueValue = sTrueValue;
				privFalseValue = sFalseValue;
			}

			public void CreateXmlDeclaration(string sEncoding)
			{
				// Exceptions from creating or appending the declaration are caught and dropped, so
				// callers get no sign of a failure here.
				try
				{
					XmlDeclaration xmldecl;
					xmldecl = privXML.CreateXmlDeclaration("1.0", sEncoding, null);
					privXML.AppendChild(xmldecl);
				}
				catch
				{
				}
			}

			/// <summary>
			/// XmlDocument allows only one document element, so this is meant for a document that
			/// has none yet, as after Clear.
			/// </summary>
			public void CreateRootNode(string sRootNodeName)
			{
					XmlElement root = privXML.CreateElement(sRootNodeName);
					privRootNode = privXML.AppendChild(root);
			}

			public void Clear()
			{
				// RemoveAll also removes the declaration, so both are created again, the root with
				// its old name, and later SetValue calls write into the new document.
				privXML.RemoveAll();
				CreateXmlDeclaration("utf-8");
				if(privRootNode != null)
					CreateRootNode(privRootNode.Name);
			}

			/// <summary>
			/// Returns null for a null parent or an empty name; otherwise the first matching child,
			/// or a new element appended last. With case-insensitive tags, asking for "left" under
			/// a node holding &lt;Left&gt; returns that &lt;Left&gt;.
			/// </summary>
			private XmlNode CreateChildNodeByName(XmlNode Node, string sNodeName)
			{
				if(Node == null)
					return null;
				if(string.IsNullOrEmpty(sNodeName))
					return null;

				if(Node.HasChildNodes)
				{
					// An existing node is reused when its name matches as GetChildNodeByName
					// matches it: exactly with CaseSesitiveTags, else ordinal and case-insensitive.
					for(int i = 0; i < Node.ChildNodes.Count; i++)
						if(privCaseSensitiveTags ? Node.ChildNodes[i].Name == sNodeName : Node.ChildNodes[i].Name.Equals(sNodeName, StringComparison.OrdinalIgnoreCase))
							return Node.ChildNodes[i];
				}
				XmlElement xnChild = privXML.CreateElement(sNodeName);
				return Node.AppendChild(xnChild);
			}

			public XmlNode CreatePath(string sPath)
			{
				XmlNode rootChild = privRootNode;

				XmlNode node = null;
				if(privRootNode == null)
					return null;

				// The path must not be null, as Trim is called on it; a blank path gives null
				// rather than the root.
				if(sPath.Trim() == "")
					return null;

				// SetValue("Window.Left", 10) on an empty root builds
				// <Window><Left>10</Left></Window>; an empty segment, as in "A..B", ends the walk
				// with null, though A stays created.
				string []arrayPath = sPath.Split('.');

				for(int i = 0; i < arrayPath.Length; i++) 
				{
					node = CreateChildNodeByName(rootChild, arrayPath[i]);
	        if(node == null)
	            return null;
						rootChild = node;
				}
				return node;
		
			}

			/// <summary>
			/// Only direct children are searched and the first match wins, so with duplicate names
			/// later siblings are never reached by a path.
			/// </summary>
			public XmlNode GetChildNodeByName(XmlNode Node, string sNodeName)
			{
				if(Node == null)
					return null;
				if(!Node.HasChildNodes)
					return null;

				for(int i = 0; i < Node.ChildNodes.Count; i++)
				{
					if(privCaseSensitiveTags)
					{
					  if(Node.ChildNodes[i].Name == sNodeName)
					    return Node.ChildNodes[i];
					}
					else
					{
					  if(Node.ChildNodes[i].Name.Equals(sNodeName, StringComparison.OrdinalIgnoreCase))
					    return Node.ChildNodes[i];
					}
				}
				return null;
			}

			public XmlNode GetRootNode()
			{
				return privRootNode;
			}

			/// <summary>
			/// Null means no node, no attribute collection or no matching name; an attribute that
			/// is present but empty returns an empty string instead.
			/// </summary>
			public string GetAttribValueByName(XmlNode Node, string sAttribName)
			{
				if(Node == null)
					return null;
				if(Node.Attributes == null)
					return null;
				if(Node.Attributes.Count < 1)
					return null;

				for(int i = 0; i < Node.Attributes.Count; i++)
					if(privCaseSensitiveTags)
					{
						if(Node.Attributes[i].Name == sAttribName)
							return Node.Attributes[i].Value;
					}
					else
					{
						if(Node.Attributes[i].Name.Equals(sAttribName, StringComparison.OrdinalIgnoreCase))
							return Node.Attributes[i].Value;
					}

				return null;
			}

			public string GetAttribValueByName(XmlNode Node, string sAttribName, string sDefaultValue)
			{
				string ss = GetAttribValueByName(Node, sAttribName);
				if(ss == null)
					return sDefaultValue;
				return ss;
			}

			public XmlNode GetNodeByPath(string sPath)
			{
				XmlNode rootChild = privRootNode;

				XmlNode node = null;
				if(privRootNode == null)
	        return null;

				if(sPath.Trim() == "")
	        return null;

				// Same segments as CreatePath, but nothing is created; the first missing segment
				// makes the whole lookup null, which the getters turn into their default.
				string []arrayPath = sPath.Split('.');

				for(int i = 0; i < arrayPath.Length; i++) 
				{
					node = GetChildNodeByName(rootChild, arrayPath[i]);
	        if(node == null)
	            return null;
						rootChild = node;
				}
				return node;
			}

			/// <summary>
			/// Fails when there is no parent or the parent already has a child with the new name.
			/// The result is a new element appended last, holding a copy of the old InnerXml;
			/// attributes are not copied, and the old node object is detached.
			/// </summary>
			public bool RenameNode(XmlNode node, string sNewName)
			{
        if(node == null)
            return false;
        if(node.ParentNode == null)
            return false;
        if(GetChildNodeByName(node.ParentNode, sNewName) != null)
            return false;

				XmlNode xn = CreateChildNodeByName(node.ParentNode, sNewName);
				if(xn == null)
					return false;
				xn.InnerXml = node.InnerXml;

				node.ParentNode.RemoveChild(node);
				return true;
			}

	    public string GetValueString(string sPath, string sDefaultValue)
	    {
				XmlNode node = GetNodeByPath(sPath);
				if(node == null)
				{
					return sDefaultValue;
				}
				// InnerText joins the text of all descendants, so a path to an element with child
				// elements returns their texts run together.
				return node.InnerText;
	    }

	    public string GetValueString(string sPath)
	    {
				return GetValueString(sPath, null);
	    }

	    public int GetValueInt(string sPath, int iDefaultValue)
	    {
				int ii;
				XmlNode node = GetNodeByPath(sPath);
				if(node != null)
				{
					try
					{
						// "12" gives 12; "12.5", empty text or a value beyond the Int32 range
						// throws in Convert and gives iDefaultValue.
						ii = Convert.ToInt32(node.InnerText);
					}
					catch
					{
						ii = iDefaultValue;
					}
				}
				else
					return iDefaultValue;
				return ii;
	    }

	    public long GetValueLong(string sPath, long iDefaultValue)
	    {
			  long ii;
			  XmlNode node = GetNodeByPath(sPath);
			  if(node != null)
			  {
					try
					{
			      ii = Convert.ToInt64(node.InnerText);
					}
					catch
					{
						ii = iDefaultValue;
					}
			  }
			  else
			      return iDefaultValue;
			  return ii;
	    }

	    public uint GetValueUInt(string sPath, uint iDefaultValue)
	    {
			  uint ii;
			  XmlNode node = GetNodeByPath(sPath);
			  if(node != null)
			  {
					try
					{
			      // A negative text such as "-1" is out of range for uint, throws and gives the
			      // default.
			      ii = Convert.ToUInt32(node.InnerText);
					}
					catch
					{
						ii = iDefaultValue;
					}
			  }
			  else
			      return iDefaultValue;
			  return ii;
	    }

	    public ulong GetValueULong(string sPath, ulong iDefaultValue)
	    {
			  ulong ii;
			  XmlNode node = GetNodeByPath(sPath);
			  if(node != null)
			  {
					try
					{
			      ii = Convert.ToUInt64(node.InnerText);
					}
					catch
					{
						ii = iDefaultValue;
					}
			  }
			  else
			      return iDefaultValue;
			  return ii;
	    }

	    public bool GetValueBool(string sPath, bool bDefaultValue)
	    {
				bool bb;
				string ss;
				XmlNode node = GetNodeByPath(sPath);
				if(node != null)
				{
					try
					{
					  // " Yes " becomes "yes" and reads as true; any other text, the false string
					  // included, reads as false, and the default is used only when the node is
					  // missing.
					  ss = node.InnerText.Trim().ToLower();
					  bb  = ss == "1" || ss == "true" || ss == "yes" || ss == "y" || ss == privTrueValue.ToLower();
					}
					catch
					{
						bb = bDefaultValue;
					}
				}
				else
				    return bDefaultValue;
				return bb;
	    }

	    public Color GetValueColor(string sPath, Color clDefaultValue)
	    {
				Color cl;
				XmlNode node = GetNodeByPath(sPath);
				if(node != null)
				{
					try
					{
					  // Colors are stored as the signed ARGB integer written by SetValue(Color);
					  // opaque red, for example, is stored and read back as -65536.
					  cl = System.Drawing.Color.FromArgb(Convert.ToInt32(node.InnerText));
					}
					catch
					{
						cl = clDefaultValue;
					}
				}
				else
				    return clDefaultValue;
				return cl;
	    }

	    public List<string> GetValueListOfStrings(string sPath)
	    {
				XmlNode node = GetNodeByPath(sPath);
				List< string> ls = new List<string>();
				if(node != null)
				{
					// Each direct child's text is taken whatever its element name; a missing node
					// gives an empty list, never null.
					for(int i = 0; i < node.ChildNodes.Count; i++)
						ls.Add(node.ChildNodes[i].InnerText);
					return ls;
				}
				return ls;
	    }

	    /// <summary>
	    /// Setting InnerText replaces the element's whole content, child elements included; false
	    /// only when CreatePath returns null.
	    /// </summary>
	    public bool SetValue(string sPath, string sValue)
	    {
				XmlNode node = CreatePath(sPath);
				if(node != null)
				{
					node.InnerText = sValue;
					return true;
				}
				else
					return false;
	    }

	    public bool SetValue(string sPath, int iValue)
	    {
				XmlNode node = CreatePath(sPath);
				if(node != null)
				{
					node.InnerText = iValue.ToString();
					return true;
				}
				else
					return false;
	    }

	    public bool SetValue(string sPath, long iValue)
	    {
				XmlNode node = CreatePath(sPath);
				if(node != null)
				{
					node.InnerText = iValue.ToString();
					return true;
				}
				else
					return false;
	    }

	    public bool SetValue(string sPath, uint iValue)
	    {
				XmlNode node = CreatePath(sPath);
				if(node != null)
				{
					node.InnerText = iValue.ToString();
					return true;
				}
				else
					return false;
	    }


	    public bool SetValue(string sPath, ulong iValue)
	    {
				XmlNode node = CreatePath(sPath);
				if(node != null)
				{
					node.InnerText = iValue.ToString();
					return true;
				}
				else
					return false;
	    }

	    public bool SetValue(string sPath, Color clValue)
	    {
				XmlNode node = CreatePath(sPath);
				if(node != null)
				{
					node.InnerText = clValue.ToArgb().ToString();
					return true;
				}
				else
					return false;
	    }

	    public bool SetValue(string sPath, bool bValue)
	    {
				XmlNode node = CreatePath(sPath);
				if(node != null)
				{
					// The text written depends on the true and false strings at write time;
					// changing them later with SetTrueFalseValues leaves stored values as they
					// are.
					if(bValue)
						node.InnerText = privTrueValue;
					else
						node.InnerText = privFalseValue;
					return true;
				}
				else
					return false;
	    }

	    public bool SetValue(string sPath, List< string> lsValue)
	    {
				XmlNode node = CreatePath(sPath);
				if(node != null)
				{
					XmlNode newNode;
					XmlElement xmlItem;
					// Existing items are removed first, so the list written replaces the one there.
					while(node.HasChildNodes)
						node.RemoveChild(node.FirstChild);
					foreach(string s1 in lsValue)
					{
			        // Each string becomes one Item element in list order, which
			        // GetValueListOfStrings reads back in the same order.
			        xmlItem = privXML.CreateElement("Item");
		          newNode = node.AppendChild(xmlItem);
		          newNode.InnerText = s1;
		          node.AppendChild(newNode);
					}
					return true;
				}
				else
					return false;
	    }

	    /// <summary>
	    /// Static form for callers without an instance: the case rule comes from bCaseSensitiveTags
	    /// instead of CaseSesitiveTags, and the first attribute with a matching name wins.
	    /// </summary>
	    public static string XmlGetAttribValueByName(XmlNode Node, string sAttribName, bool bCaseSensitiveTags)
	    {
		    if(Node == null)
			    return null;
		    if(Node.Attributes.Count < 1)
			    return null;

		    for(int i = 0; i < Node.Attributes.Count; i++)
					if(bCaseSensitiveTags)
					{
						if(Node.Attributes[i].Name == sAttribName)
							return Node.Attributes[i].Value;
					}
					else
					{
						if(Node.Attributes[i].Name.Equals(sAttribName, StringComparison.OrdinalIgnoreCase))
							return Node.Attributes[i].Value;
					}

		    return null;
	    }

	    public static string XmlGetAttribValueByName(XmlNode Node, string sAttribName, string sDefaultValue, bool bCaseSensitiveTags)
	    {
		    string ss = XmlGetAttribValueByName(Node, sAttribName, bCaseSensitiveTags);
		    if(ss == null)
			    return sDefaultValue;
		    return ss;
	    }



    


    }
}

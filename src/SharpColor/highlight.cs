/*
 * Turns plain text into HTML, with listed words wrapped in styled spans. Highlighter.Highlight
 * builds a new ColorEngine for each call, and its constructor maps ColorFile.xml against the
 * current request, so an HttpContext must exist. Parse loads that file, reads its key entries,
 * wraps every occurrence of each word, then converts line feeds and tabs. If loading fails, a
 * trace warning is written and Parse goes on with the document as it stands.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;
using System.Text.RegularExpressions;

namespace SharpColor 
{
	public class Highlighter
	{
		public static string Highlight ( string strText )
		{
			ColorEngine objColorEngine = new ColorEngine();
			return objColorEngine.Parse(strText);
		}
	}

	public class ColorEngine 
	{
		/// <summary>
		/// Each instance has its own guide file, so instances in concurrent requests do not replace
		/// one another's.
		/// </summary>
		private XmlDataDocument fGuideFile;
		private string strGuideFilePath; 

		public ColorEngine()
		{
			strGuideFilePath = System.Web.HttpContext.Current.Server.MapPath("ColorFile.xml");
			fGuideFile = new XmlDataDocument();
			fGuideFile.XmlResolver = null;
		}

		private void LoadGuideFile ()
		{
			try 
			{
				using (StreamReader objSR = File.OpenText(strGuideFilePath))
				{
					fGuideFile.LoadXml(objSR.ReadToEnd()); 
				}
			} 
			catch ( Exception objEx)
			{
				System.Web.HttpContext.Current.Trace.Warn("Error Loading Guide File - " + objEx.Message + "\n" + objEx.StackTrace);
			}
		}

		private ArrayList GetKeyWords()
		{
			try 
			{
				XmlNodeList objNodeList;
				objNodeList = fGuideFile.SelectNodes("/GuideFile/key");
                
				ArrayList objArrKeyWords = new ArrayList();
				
				foreach ( XmlNode objNode in objNodeList )
				{
					// Word and color are taken by attribute position, not by name; a key with
					// fewer than two attributes throws, the catch returns null, and no keyword is
					// highlighted.
					XmlAttributeCollection attributes = objNode.Attributes;
					XmlAttribute objWord = attributes[0];
					XmlAttribute objColor = attributes[1];

					KeyWord objKeyWord;
					objKeyWord.word = objWord.Value;
					objKeyWord.color = objColor.Value;
                    
					objArrKeyWords.Add(objKeyWord);
				}
				return objArrKeyWords; 
			}
			catch 
			{
				return null;
			}
		}

		private string GetQualifiedSpan ( string word, string color )
		{
			// color goes into the style attribute verbatim, so it must be CSS text: the word if
			// with color:blue gives <span style="color:blue">if</span>.
			string strStart = "<span style=\"" + color + "\">";
			string strEnd = "</span>";
			return strStart + word + strEnd;
		}

		private string FormatToHtml ( string strText )
		{
			// Runs after highlighting; \r stays in place, and each tab becomes three non-breaking
			// spaces.
			strText = strText.Replace("\n", "<br/>");
			strText = strText.Replace("\t", "&nbsp;&nbsp;&nbsp;");
			return strText;
		}

		public string Parse ( string strText ) 
		{
			LoadGuideFile();
			ArrayList arrKeywords = new ArrayList();
			arrKeywords = GetKeyWords();
			// A null list from GetKeyWords skips the loop. In each replacement $ is doubled, so a
			// dollar sign in a word or color comes out literally instead of being read as a group
			// reference.
			for ( int i = 0; arrKeywords != null && i < arrKeywords.Count; i++ )
			{
				KeyWord key;
				key = (KeyWord)arrKeywords[i];
				// Keywords are applied in file order to the text as it stands after earlier
				// replacements, and each one replaces every occurrence outside the span tags that
				// earlier keywords inserted.
				strText = Regex.Replace(strText, Regex.Escape(key.word) + "(?![^<>]*>)", GetQualifiedSpan(key.word, key.color).Replace("$", "$$"));
			}
			return FormatToHtml(strText);
		}
	}
}

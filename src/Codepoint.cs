using System;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters;
using System.Collections.Generic;
using System.Globalization;

namespace Suitcase.AgentInterface
{
	/// <summary>
	/// Structure corresponding to SuitcaseSDK::CodepointRec.
	/// </summary>
	public class Codepoint
	{
		/// <summary>
		/// Only the constructor assigns these fields and the class has no setters, so a Codepoint
		/// never changes after it is built.
		/// </summary>
		protected  int m_point;
		protected  System.String m_description;
		protected  Codepage m_page;
		
		public Codepoint( int point, System.String description, Codepage page ) 
		{
			m_point = point;
			m_description = description;
			m_page = page;
		}

        /// <summary>
        /// The parameterless constructor leaves Point at 0 and Description and Page null.
        /// </summary>
        public Codepoint()
        {}

		
		/// <summary>
		/// Property for the point value. Points are Unicode representations of 
        /// a specific glyph, such as 0x41 for "A".
		/// </summary>
		public virtual int Point
		{			
			get{ return m_point; }
		}
		
		/// <summary>
		/// Property for the Description. ex. "LATIN SMALL LETTER F" 
		/// </summary>
		public virtual String Description
		{			
			get{ return m_description; }
		}

		public virtual Codepage Page
		{
			get{ return m_page; }
		}

        /// <summary>
        ///  Reads in all codepoints from Unicodedata.txt buffer
        /// </summary>
        public static void ReadCodepoints(List<Codepage> pages, String codepointData)
        {
            // Pages must be in ascending range order, because the index only moves forward and
            // never searches back.
            int currentPage = 0;
            String ignoreString = "<control>";
            
            String[] newLines = { "\r\n" };
            String[] divider = { ";" };
            // Get a list of the lines in the file.
            String[] lines = codepointData.Split(newLines, StringSplitOptions.None);

            for(int i = 0; i < lines.Length; i++)
            {
                String line = lines[i];

                // Empty lines and lines starting with '#' are skipped as comments.
                if (line.Length != 0 && line[0] != '#')
                {
                    String[] words = line.Split(divider, StringSplitOptions.None);
                    // A line needs a point and a description; the remaining semicolon fields are
                    // ignored.
                    if (words.Length >= 2) // Bullitproof against a bad line.
                    {
                        int point = 0;
                        
                        // The first field is read as hex, so "0041" gives 65. A line whose first
                        // field is not hex is skipped.
                        if(int.TryParse(words[0], NumberStyles.HexNumber, null, out point))
                        {
                            // This means we are on the next page which 
                            // is represented in Unicodedata.txt
                            while (currentPage < pages.Count && point > pages[currentPage].EndRange)
                                ++currentPage;

                            // A point beyond the last page has no page, nor has any point after it.
                            if (currentPage == pages.Count)
                                break;

                            Codepoint cp = new Codepoint(point, words[1].Trim(), pages[currentPage]);
                            
                            // The Unicodedata.txt contains a row for each page
                            // A codepoint value of 0x0001 with a description 
                            // of "<control>". We check (and ignore) those rows.
                            if (cp.Description != ignoreString)
                                pages[currentPage].Points.Add(point, cp); 
                        }
                    }
                }
            }

        }
	}
}

using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters;

namespace Suitcase.AgentInterface
{
	/// <summary>
	/// Structure corresponding to Suitcase::GlyphRec.
	/// </summary>
	public class Glyph
	{
		protected ushort m_id;
		protected Codepoint m_codepoint;
		protected SuitcaseFont m_font;
		protected bool m_trueType;
		
		/// <summary>
		/// Id is a Cmap index when trueType is true and a charstrings index otherwise.
		/// </summary>
		public Glyph( ushort id, Codepoint codepoint, SuitcaseFont font, [MarshalAs( UnmanagedType.U1 )] bool trueType ) 
		{
			m_id = id;
			m_codepoint = codepoint;
			m_font = font;
			m_trueType = trueType;
		}

        public Glyph()
        {}

		
		/// <summary>
		/// Property for the glyph id.
		/// If TrueType flag is true then Id is Cmap index value (index 0 has special meaning).
		/// If TrueType flag is false the Id is the glyph index in the [charstrings] array.
		/// </summary>
		public virtual ushort Id
		{			
			get{ return m_id; }
		}
		
		/// <summary>
		/// Property for the Point object. 
		/// </summary>
		public virtual Codepoint Point
		{			
			get{ return m_codepoint; }
		}

		public virtual SuitcaseFont Font
		{
			get{ return m_font; }
		}

		public virtual bool TrueType
		{
			[return: MarshalAs( UnmanagedType.U1 )]
			get{ return m_trueType; }
		}

        /// <summary>
        /// The glyph is shown as its character; ConvertFromUtf32 throws for surrogate or
        /// out-of-range points, and a null Point throws.
        /// </summary>
        public override String ToString()
        {
            return Char.ConvertFromUtf32(Point.Point);
        }

	}

}

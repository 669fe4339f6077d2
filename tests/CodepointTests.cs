/*
 * Feeds mixed character-data lines into four code pages and checks where each valid point lands.
 */
using System.Collections.Generic;
using Xunit;

namespace Suitcase.AgentInterface.Tests
{
	public class CodepointTests
	{
		[Fact]
		public void ReadCodepointsPlacesPointsInTheirPagesAndSkipsTheRest()
		{
			List<Codepage> pages = new List<Codepage> { new Codepage(0x7F), new Codepage(0xFF), new Codepage(0x17F), new Codepage(0x24F) };
			string data = "# UnicodeData excerpt\r\n"
				+ "0000;<control>;Cc;0;BN\r\n"
				+ "0041;LATIN CAPITAL LETTER A;Lu;0;L\r\n"
				+ "not a code point line\r\n"
				+ "ZZZZ;NOT HEX;Lu\r\n"
				+ "\r\n"
				+ "0080;<control>;Cc;0;BN\r\n"
				+ "00E9; LATIN SMALL LETTER E WITH ACUTE ;Ll\r\n"
				+ "0180;LATIN SMALL LETTER B WITH STROKE;Ll\r\n"
				+ "0250;LATIN SMALL LETTER TURNED A;Ll\r\n";

			// 0x41 goes to the page ending at 0x7F and 0xE9 to the page ending at 0xFF; 0x180
			// passes the third page (0x17F) into the fourth, and 0x250 lies past every page;
			// comment, malformed, blank and control lines are dropped.
			Codepoint.ReadCodepoints(pages, data);

			Assert.Equal(new[] { 0x41 }, pages[0].Points.Keys);
			Assert.Equal(new[] { 0xE9 }, pages[1].Points.Keys);
			Assert.Empty(pages[2].Points);
			Assert.Equal(new[] { 0x180 }, pages[3].Points.Keys);
			// The description is stored without its surrounding spaces.
			Assert.Equal("LATIN SMALL LETTER E WITH ACUTE", pages[1].Points[0xE9].Description);
			Assert.Same(pages[3], pages[3].Points[0x180].Page);
			Assert.Equal("\u00E9", new Glyph(3, pages[1].Points[0xE9], null, true).ToString());
		}
	}
}

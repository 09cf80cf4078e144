using UnityEngine;

/// <summary>
/// Splits a string into display lines in two passes: the first counts the lines, the second fills
/// them.
/// </summary>
public class TextParser
{
	private string original;
	private string[] lines;
	private int numCharsPerLine = 20;
	
	public TextParser(string s, int lineLength)
	{
		numCharsPerLine = lineLength;
		original = s;
		if(Localize.Instance.GetCurrentLanguage() == Localize.SupportedLanguages.Japanese ||
			Localize.Instance.GetCurrentLanguage() == Localize.SupportedLanguages.Chinese
			)
		{
			// For CJK text, every space is a line break and no width limit applies.
			CJKParse(original); // CJK special case as they have no spaces in sentences.
		}
		else
		{
			StraightParseText(s);
		}
	}
	
	void CJKParse(string original) // USE SPACES IN SENTENCES TO FORCE CARRIAGE RETURNS
	{
		// First step is to count the number of lines after parsing
		
		int localLines = 0;
		
		string localString = original;
		
		// find the first n characters for a word
		while(localString.Length > 0)
		{
			int i = 0;
			for(; (i < localString.Length) && (localString[i] != ' ') ; i++)
			{
			}
			
			// For example, "ab cd" gives 2 lines. A doubled space yields an empty line, and an
			// empty string yields 0 lines.
			localLines++;
			
			if(i == localString.Length) break;
			
			localString = localString.Substring(i+1);
			
		}
		
		Debug.Log("CJK Parse into " + localLines + " total lines");
		
		lines = new string[localLines];
		
		localString = original;
		
		// find the first n characters for a word
		
		int currentLine = 0;
		while(localString.Length > 0)
		{
			int i = 0;
			for(; (i < localString.Length) && (localString[i] != ' ') ; i++)
			{
			}
			
			lines[currentLine] = localString.Substring(0, i);
			
			currentLine++;
			
			// The fill pass must step exactly like the counting pass, or lines is indexed past its
			// end.
			if(i == localString.Length) break;
			
			localString = localString.Substring(i+1);
			
		}
	}
	
	void StraightParseText(string original)
	{
		// First step is to count the number of lines after parsing
		
		string localString = original;
		
		int localLines = 1;
		
		// find the first n characters for a word
		
		while(localString.Length > numCharsPerLine)
		{
			int i = numCharsPerLine;
			// Searches back from index numCharsPerLine for a space, and the space itself is
			// dropped. With width 10, "hello world again" becomes "hello", "world", "again".
			for(; (i >= 0) && (localString[i] != ' ') ; i--)
			{
			}
			
			if(i >= 0)
			{
				if(i+1 < localString.Length) localString = localString.Substring(i+1);
				else localString = string.Empty;
				
				if(localString.Length > 0) localLines++;
			}
			else	// A character does not exist within max size range... proceed to split at first available space.
			{
				i = numCharsPerLine;
				for(; (i < localString.Length) && (localString[i] != ' ') ; i++)
				{
				}
				if(i+1 < localString.Length) localString = localString.Substring(i+1);
				else localString = string.Empty;
				
				if(localString.Length > 0) localLines++;
			}
		}
		
		lines = new string[localLines];
		
		int currentLine = 0;
		localString = original;
		// find the first n characters for a word
		
		while(localString.Length > numCharsPerLine)
		{
			int i = numCharsPerLine;
			for(; (i >= 0) && (localString[i] != ' ') ; i--)
			{
			}
			
			if(i >= 0)
			{
				lines[currentLine] = localString.Substring(0, i);
				currentLine++;
				
				if(i+1 < localString.Length) localString = localString.Substring(i+1);
				else localString = string.Empty;
			}
			else	// A character does not exist within max size range... proceed to split at first available space.
			{
				i = numCharsPerLine;
				for(; (i < localString.Length) && (localString[i] != ' ') ; i++)
				{
				}
				lines[currentLine] = localString.Substring(0, i);
				if(i+1 < localString.Length) localString = localString.Substring(i+1);
				else localString = string.Empty;
				
				// This branch advances only if text remains, while the backward-search branch
				// always advances. The counting pass mirrors both.
				if(localString.Length > 0) currentLine++;
			}
		}
		// The remainder, at most numCharsPerLine characters, becomes the last line.
		if(localString.Length > 0)
		{
			lines[currentLine] = localString;
		}
	}
	
	public int NumLines
	{
		get
		{
			if(lines != null) return lines.Length;
			return 1;
		}
	}
	
	public string GetLine(int index)
	{
		if(lines == null)
		{
			return original;
		}
		// An index past the end returns an empty line.
		if(index >= lines.Length) return string.Empty;
		return lines[index];
	}
}

using System;
using System.Collections.Generic;
using System.Text;

using UnityEngine;

/// <summary>
/// Handle representation of the parse. Pretty simple toString parser replacement.
/// </summary>
public class StringFormatter
{
    /// <summary>
    /// Shared by GetKey and FormatString, which both reset it. A parser must not call back into
    /// either on this instance.
    /// </summary>
    private StringBuilder sb = new StringBuilder(1024);
    /// <summary>
    /// A parser gets the whole token including both percent signs, e.g. "%name%". It returns the
    /// replacement, or null when it does not handle the key.
    /// </summary>
    public delegate string ParseString(ref string key);
    private List parseList = new List();

    private class StringOwner : List.Element
    {
        public ParseString parser;
    }

    private static StringFormatter s_formatter = null;

    /// <summary>
    /// The static member for the singleton double broken in statics.
    /// </summary>
    public static StringFormatter Instance
    {
        get
        {
            if (s_formatter == null)
            {
                s_formatter = new StringFormatter();
                // Registered first, so it sits at the bottom of the stack and every later parser
                // is tried before it.
                s_formatter.AddStringParser( new ParseString( s_formatter.selfParse ));
            }
            return s_formatter;
        }
    }

    private string selfParse( ref string key ){
        // Only "%%" is handled here; it becomes the localized percent symbol. Everything else
        // returns null.
        if (key == "%%") {
            Utils.Log("Looking for key in selfParse: " + key + " and converting to " 
                      + Localize.GetString("percentsymbol", null));
            return Localize.GetString("percentsymbol", null);
        }

        return null;
    }

    /// <summary>
    /// Add function that will handle the key replacement for a parser. These will be
    /// inserted like a stack such that the late comers will be at the height of the stack.
    /// </summary>
    public void AddStringParser(ParseString parser)
    {
        StringOwner owner = new StringOwner();
        owner.parser = parser;
        // The newest parser goes to the head and is tried first. The same parser can be added more
        // than once.
        parseList.InsertHead(owner);
    }

    /// <summary>
    /// Used to discribe how many key values can be found in the string. 
    /// </summary>
    public int GetNumKeyValues(ref string s) {
        // Each GetKey call rescans from the start, so counting costs grow with the square of the
        // number of keys.
        int count = 0;
        while (GetKey(count, ref s) != null) {
            ++count;
        }
        return count;
    }
    
    /// <summary>
    /// Retrieves the key found at the given character offset. By finding the key at different indexes, you can
    /// discover different keys that may be found.
    /// </summary>
    /// <param name="n">The offset to which key to find.</param>
    /// <param name="s">The string that is searched for keys.</param>
    /// <returns>The key that it found, or null if the key is not found.</returns>
    public string GetKey(int n, ref string s) {
        sb.Length = 0;
        sb.Append(s);
        for (int i = 0; i < sb.Length; i++) {
            if ((sb[i] == '%'))
            {
                int j = i + 1;
                for (; j < sb.Length && sb[j] != '%'; ++j);
                if (j < sb.Length && sb[j] == '%')
                {
                    // An empty key "%%" is skipped and never counted here.
                    if (j == i + 1) {
                        i = j; continue;
                    }
                    string substring = sb.ToString(i, j - i + 1);
                    if (parseList.ResetEnumeration()) {
                        while (parseList.NextEnumeration()) {
                            StringOwner o = parseList.GetCurrentEnumeration() as StringOwner;
                            if (o == null)
                            {
                                continue;
                            }
                            // Only keys some parser resolves count toward n; unresolved keys are
                            // passed over. The first parser returning non-null wins.
                            string replacement = o.parser(ref substring);
                            if (replacement != null) {
                                if (n == 0)
                                {
                                    return replacement;
                                }
                                --n;
                                break;
                            }
                        }
                    }
                    i = j;
                }
                else
                {
                    // A '%' with no closing partner ends the scan.
                    i = sb.Length;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// All string formatting happens in this method. Getting and setting string keys is an 
    /// overload to this method. By default, there is a built in parser that will handle
    /// string lookups. Adding a parser to the stack with AddParser will extend the keys
    /// that can be formatted. This way you can handle language formatting or any other string 
    /// formatting you need.
    /// </summary>
    /// <param name="s">The string with encoded symbols in it.</param>
    /// <returns>A string which may or may not be formatted correctly. The
    /// method will recognize missing keys and will add an error element if the
    /// parser cannot evaluate.</returns>
    public string FormatString(string s) {
        return FormatString(s, null);
    }

    /// <summary>
    /// All string formatting happens in this method. Getting and setting string keys is an 
    /// overload to this method. By default, there is a built in parser that will handle
    /// string lookups. Adding a parser to the stack with AddParser will extend the keys
    /// that can be formatted. This way you can handle language formatting or any other string 
    /// formatting you need.
    /// </summary>
    /// <param name="s">The string with encoded symbols in it.</param>
    /// <param name="customParser">The custom parser used to format the given string. The parser may be null.</param>
    /// <returns>A string which may or may not be formatted correctly. The
    /// method will recognize missing keys and will add an error element if the
    /// parser cannot evaluate.</returns>
    public string FormatString(string s, ParseString customParser)
    { 
        sb.Length = 0;
        sb.Append(s);
        
        for (int i = 0; i < sb.Length; i++) {
            if ((sb[i] == '%'))
            {
                int j = i + 1;
                for (; j < sb.Length && sb[j] != '%'; ++j) ;
                if (j < sb.Length && sb[j] == '%')
                {
                     string         substring = sb.ToString(i,j-i+1);
                     bool        foundSubstring = false;

                     // The custom parser is tried before the stack and takes precedence over it.
                     if (customParser != null) {
                        string replacement = customParser(ref substring);
                        if (replacement != null)
                        {
                            // Replaces every copy of the token in the buffer at once. i then lands
                            // on the last replaced character, so the replacement is not rescanned.
                            // Example: "%n%!" with "Bob" leaves i at 2, and the next step reads
                            // '!'.
                            sb.Replace(substring, replacement);
                            i += replacement.Length - 1;
                            foundSubstring = true;
                        }
                    }

                    if (!foundSubstring && parseList.ResetEnumeration()) {
                        while (parseList.NextEnumeration())
                        {
                            StringOwner o = parseList.GetCurrentEnumeration() as StringOwner;
                            if (o == null)
                            {
                                continue;
                            }
                            string replacement = o.parser(ref substring);
                            if (replacement != null)
                            {
                                sb.Replace(substring, replacement);
                                i += replacement.Length - 1;
                                foundSubstring = true;
                                break;
                            }
                        }
                    }
                    // An unresolved key stays in the output as written and is logged.
                    if ( !foundSubstring )
                        Utils.LogError("Encoded key was not found. Couldn't find " + substring );
                } else {
                    i = sb.Length;
                }
            }
        }
        return sb.ToString();
    }
};

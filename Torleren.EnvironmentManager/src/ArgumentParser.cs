using System;

namespace Torleren.EnvironmentManager
{
  /// <summary>
  /// Reads switches and their values from the command line.
  /// </summary>
  internal class ArgumentParser
  {
    private string _commandLine;

    /// <summary>
    /// Counts characters taken up by matched switches and values; UnusedArgsExist compares it with
    /// the line length.
    /// </summary>
    private int _charsUsed;

    public ArgumentParser()
    {
      string commandLine = Environment.CommandLine + " ";
      string separator = " ";
      if (commandLine.StartsWith("\""))
      {
        // A quoted executable path ends at the next quote; an unquoted one ends at the first
        // space, the one added above when no arguments follow it.
        separator = "\"";
      }

      int index = commandLine.IndexOf(separator, 1);
      if (index <= 0)
      {
        throw new Exception("Failed to determine executable location in command line: " + Environment.CommandLine);
      }

      // The leading space lets every switch be found as " " + name, the first one included.
      _commandLine = commandLine.Substring(index + 1).Trim().Insert(0, " "); //Ensure line begins with a space
      _charsUsed = 0;
    }

    public bool SwitchExists(string switchStr)
    {
      // This is a substring match and is case-sensitive on the command line side, so "/x" also
      // matches "/xyz" and the switch must be lower case.
      bool found = _commandLine.Contains(" " + switchStr.ToLower());
      if (found)
        _charsUsed += switchStr.Length + 1;

      return found;
    }

    public bool UnusedArgsExist()
    {
      return _charsUsed < _commandLine.Length;
    }

    /// <summary>
    /// Searches for the presence of a switch and returns its value information.
    /// </summary>
    /// <param name="switchStr">The string to search for. Must not include "/" or "-"</param>
    /// <param name="value">The value to return. Empty string if not found.</param>
    /// <returns>False if a quoted value is not closed, otherwise true - even if value is empty.</returns>
    public bool GetValue(string switchStr, ref string value)
    {
      bool rValue = false;
      bool bIncludesQuotes = false;

      // When the switch is missing, IndexOf gives -1, so startIndex equals switchStr.Length and
      // the test below fails; so does a switch that ends the line with no value after it.
      int startIndex = _commandLine.IndexOf(" " + switchStr.ToLower()) + switchStr.Length + 1;
      if (startIndex > switchStr.Length && startIndex < _commandLine.Length) //Found
      {
        //Check if arguments are directly after "switchStr", or are enclosed in quotes
        if (_commandLine[startIndex] == '\"')
        {
          //If there's enough room then continue test
          if (_commandLine.Length > (startIndex + 1))
          {
            int endIndex = _commandLine.IndexOf('\"', startIndex + 1);
            if (endIndex > startIndex) //Found
            {
              // The value excludes the quotes; for example for " /p\"a b\"" the value is "a b".
              value = _commandLine.Substring(startIndex + 1, endIndex - startIndex - 1);
              bIncludesQuotes = true;
              rValue = true;
            }
          }
        }
        else
        {
          //! Add spaces to test for empty string arguments!
          int endIndex = _commandLine.IndexOf(" ", startIndex + 1);
          if (endIndex > startIndex) //Found
          {
            value = _commandLine.Substring(startIndex, endIndex - startIndex);
            rValue = true;
          }
          else
          {
            // No space follows, so the value runs to the end of the line.
            value = _commandLine.Substring(startIndex);
            rValue = true;
          }
        }
      }
      else
      {
        // A missing switch still returns true with an empty value; false only means an opening
        // quote was never closed.
        rValue = true;
        value = "";
      }
      if (rValue && value.Length > 0)
      {
        // Adds the switch, the value and the leading space, plus 2 for the quotes, to match the
        // characters taken up on the line.
        _charsUsed += switchStr.Length + value.Length + 1;
        _charsUsed += bIncludesQuotes ? 2 : 0;
      }

      return rValue;
    }
  }//ArgumentParser
}

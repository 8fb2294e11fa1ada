/*
 * Parses a CSV file into rows of string fields without going through the data reader. LoadFile
 * reads line by line, skips empty lines and passes each line to ExtractLine. ExtractLine splits on
 * commas outside double quotes and removes one pair of outer quotes from each field. A missing
 * file yields null rather than an empty list.
 */
using System.Collections.Generic;
using System.IO;

namespace Ixledor.Common.DataProxies.Csv
{
  public static class CsvHelper
  {
    public static List<List<string>> LoadFile(string fileName)
    {
      if(!File.Exists(fileName))
        return null;

      var sr = new StreamReader(fileName);
      var lines = new List<List<string>>();
      while (true)
      {
        var line = sr.ReadLine();
        if (line != null && !string.IsNullOrEmpty(line))
        {
          var parsedLine = ExtractLine(line);
          if (parsedLine != null)
            lines.Add(parsedLine);
        }
        // Checking EndOfStream after each read stops the loop once the last line is handled; an
        // empty file gives an empty list.
        if(sr.EndOfStream)
          break;
      }

      sr.Close();

      return lines;
    }

    public static List<string> ExtractLine(string line)
    {
      var fields = new List<string>();
      var insideQuotes = false;
      var previousIndex = 0;

      for (var i = 0; i < line.Length; i++)
      {
        var c = line[i];
				
				bool finishLine = false;
				switch (c)
				{
					case '\"':
						// Every quote flips the state, so doubled inner quotes stay as they are:
						// "a""b" yields a""b.
						insideQuotes = !insideQuotes;
						break;
					case '\r':
					case '\n':
					case ',':
						if (!insideQuotes)
						{
							// A line break at index 0 ends parsing and returns no fields.
							if (i > 0 || c == ',')
							{
								var field = line.Substring(previousIndex, i - previousIndex);

								if (!string.IsNullOrEmpty(field) && field[0] == '\"' && field[field.Length - 1] == '\"')
									field = field.Substring(1, field.Length - 2);

								// Example: a,b, gives a and b here, and the end-of-line branch
								// then adds a final empty field.
								previousIndex = i + 1;

								fields.Add(field);
							}
							else
							{
								finishLine = true;
							}

							if (c != ',')
							  finishLine = true;
						}
						break;
				}

				// The last field is added with its outer quotes stripped, like the fields that end
				// in a delimiter.
				if (i == line.Length - 1)
        {
          var field = line.Substring(previousIndex, (i - previousIndex + 1));
          if (field.Length > 1 && field[0] == '\"' && field[field.Length - 1] == '\"')
            field = field.Substring(1, field.Length - 2);
          fields.Add(field);
          break;
        }

				if (finishLine)
				  break;
      }
      return fields;
    }
  }
}

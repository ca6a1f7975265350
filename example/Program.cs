// Does the host's part: lists the filter, then asks it of each segment in a file whether it matches.
using System;
using System.IO;
using Alvivex.Beebox.Extensibility;
using Alvivex.Beebox.Extensions.Samples.BadMarkupFilterPackage;

namespace BadMarkupFilterExample
{
    public class Program
    {
        public static int Main(string[] args)
        {
            // With no file argument, prints usage to standard error and exits with code 1 before
            // any filter is created.
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- <segments file>");
                return 1;
            }

            var filter = new BadMarkupTextFilter();
            // Prints the filter's metadata the way a host would list it, then its description.
            Console.WriteLine($"{filter.UITitle} ({filter.ExtensionID}) {filter.Version} by {filter.Author}, on by default: {filter.EnableByDefault}");
            Console.WriteLine(filter.Description);

            var lines = File.ReadAllLines(args[0]);
            for (var i = 0; i < lines.Length; i++)
            {
                // Splits at the first tab only, so any later tabs stay in the target; for example
                // "a\tb\tc" gives source "a" and target "b\tc".
                var parts = lines[i].Split('\t', 2);
                // A line with no tab gets a null target, not an empty one.
                var segment = new Segment { Source = parts[0], Target = parts.Length > 1 ? parts[1] : null };
                if (filter.IsMatch(segment, null))
                {
                    // Prints the 1-based line number and the raw line.
                    Console.WriteLine($"{i + 1}: {lines[i]}");
                }
            }

            // Returns 0 whether or not any line matched.
            return 0;
        }
    }
}

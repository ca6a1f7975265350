using System;
using System.Collections.Generic;
using System.Linq;
using Alvivex.Beebox.Extensibility;

namespace Alvivex.Beebox.Extensions.Samples.BadMarkupFilterPackage { 
    public class BadMarkupTextFilter : BeeboxTextFilter
    {
        public override string ExtensionID
        {
            get
            {
                return "wb-filter-badmarkup";
            }
        }

        public override bool EnableByDefault
        {
            get
            {
                return true;
            }
        }

        public override string Name
        {
            get
            {
                return "Bad Markup Filter";
            }
        }

        public override string UITitle
        {
            get
            {
                return "Bad Markup Filter";
            }
        }

        public override string Description
        {
            get
            {
                return "This filter lets you find translations with incorrect markup.";
            }
        }

        public override string Version
        {
            get
            {
                return "1.0";
            }
        }

        public override string Author
        {
            get
            {
                return "Alvivex";
            }
        }

        public override bool IsMatch(Segment segment, IExtensionConfiguration parameters)
        {
            var sourceContainsMarkup = segment.Source.Contains('\u0001');
            // A null target counts as having no markup, so it matches only when the source has
            // markup.
            var targetContainsMarkup = segment.Target?.Contains('\u0001') ?? false;

            if (!sourceContainsMarkup && !targetContainsMarkup)
            {
                return false;
            }

            // Markup on one side only is a mismatch without counting tags.
            if (sourceContainsMarkup != targetContainsMarkup)
            {
                return true;
            }

            // Example: source tags b and /b against target tag b alone leave b at 0 and /b at 1,
            // so the segment matches. Order of tags is ignored; only per-tag counts matter.
            var markups = new Dictionary<string, int>();
            this.AddMarkupToDictionary(segment.Source, markups, 1);
            this.AddMarkupToDictionary(segment.Target, markups, -1);

            return markups.Any(m => m.Value != 0);
        }

        public void AddMarkupToDictionary(string value, Dictionary<string, int> markups, int increment)
        {
            var currentIndex = -1;
            while (true)
            {
                // Searching resumes after the previous end marker, so tags are read left to right
                // without overlap.
                currentIndex = value.IndexOf('\u0001', currentIndex + 1);
                if (currentIndex < 0)
                {
                    return;
                }

                var endMarkupIndex = value.IndexOf('\u0002', currentIndex + 1);
                // A start marker with no later end marker stops the scan, and its text is not
                // counted.
                if (endMarkupIndex < 0)
                {
                    return;
                }

                var markup = value.Substring(currentIndex + 1, endMarkupIndex - currentIndex - 1);
                if (markups.ContainsKey(markup))
                {
                    // Repeated tags accumulate, so two source copies against one target copy leave
                    // a count of 1.
                    markups[markup] += increment;
                }
                else
                {
                    markups.Add(markup, increment);
                }

                currentIndex = endMarkupIndex;
            }
        }
    }
}

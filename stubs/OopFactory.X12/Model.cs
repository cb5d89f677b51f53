// Stand-in for OopFactory.X12's parsed model (package not served): an interchange (ISA) holds functional groups (GS), which hold transactions (ST) and their segments.
using System;
using System.Collections.Generic;

namespace OopFactory.X12.Parsing.Model
{
    /// <summary>The separators an interchange declares in its ISA segment.</summary>
    public class X12DelimiterSet
    {
        public char SegmentTerminator { get; }
        public char ElementSeparator { get; }
        public char SubElementSeparator { get; }

        public X12DelimiterSet(char segmentTerminator, char elementSeparator, char subElementSeparator)
        {
            SegmentTerminator = segmentTerminator;
            ElementSeparator = elementSeparator;
            SubElementSeparator = subElementSeparator;
        }
    }

    /// <summary>One segment: its id and its elements, numbered from 1 as in X12 (BEG03 is GetElement(3)).</summary>
    public class Segment
    {
        private readonly string[] _elements;

        public Segment(string segmentString, X12DelimiterSet delimiters)
        {
            Delimiters = delimiters;
            _elements = segmentString.Split(delimiters.ElementSeparator);
        }

        public X12DelimiterSet Delimiters { get; }

        public string SegmentId => _elements[0].Trim();

        /// <summary>The element's text (sub-elements still joined by the sub-element separator); "" when the segment is shorter.</summary>
        public string GetElement(int elementNumber)
        {
            return elementNumber > 0 && elementNumber < _elements.Length ? _elements[elementNumber] : "";
        }
    }

    /// <summary>A transaction set: the ST segment itself (ST01 is the set id, e.g. "850") and the segments up to its SE.</summary>
    public class Transaction : Segment
    {
        private readonly List<Segment> _segments = new List<Segment>();

        public Transaction(string segmentString, X12DelimiterSet delimiters) : base(segmentString, delimiters)
        {
        }

        /// <summary>Every segment between ST and SE, in file order (loops included as they come).</summary>
        public IEnumerable<Segment> Segments => _segments;

        internal void Add(Segment segment) => _segments.Add(segment);
    }

    /// <summary>A functional group: the GS segment and the transactions up to its GE.</summary>
    public class FunctionGroup : Segment
    {
        private readonly List<Transaction> _transactions = new List<Transaction>();

        public FunctionGroup(string segmentString, X12DelimiterSet delimiters) : base(segmentString, delimiters)
        {
        }

        public IEnumerable<Transaction> Transactions => _transactions;

        internal void Add(Transaction transaction) => _transactions.Add(transaction);
    }

    /// <summary>An interchange: the ISA segment and the functional groups up to its IEA.</summary>
    public class Interchange : Segment
    {
        private readonly List<FunctionGroup> _groups = new List<FunctionGroup>();

        public Interchange(string segmentString, X12DelimiterSet delimiters) : base(segmentString, delimiters)
        {
        }

        public IEnumerable<FunctionGroup> FunctionGroups => _groups;

        internal void Add(FunctionGroup group) => _groups.Add(group);
    }
}

// Stand-in for OopFactory.X12's parser (package not served): splits X12 text into interchanges with the separators each ISA declares.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using OopFactory.X12.Parsing.Model;

namespace OopFactory.X12.Parsing
{
    public class X12ParserException : FormatException
    {
        public X12ParserException(string message) : base(message)
        {
        }
    }

    public class X12Parser
    {
        /// <summary>ISA is fixed width: 106 characters including its terminator.</summary>
        private const int IsaLength = 106;

        /// <summary>Reads every interchange in the stream (one after another, each with its own separators).</summary>
        public List<Interchange> ParseMultiple(Stream stream, Encoding encoding)
        {
            string text;
            using (var reader = new StreamReader(stream, encoding, true))
            {
                text = reader.ReadToEnd();
            }
            return ParseMultiple(text);
        }

        public List<Interchange> ParseMultiple(string x12)
        {
            var result = new List<Interchange>();
            int pos = 0;
            while (true)
            {
                int isa = x12.IndexOf("ISA", pos, StringComparison.Ordinal);
                if (isa < 0)
                {
                    if (x12.Substring(pos).Trim('\uFEFF', ' ', '\r', '\n', '\t', '\0').Length > 0 && result.Count == 0)
                    {
                        throw new X12ParserException("No ISA segment found: not an X12 interchange.");
                    }
                    break;
                }
                if (x12.Length < isa + IsaLength)
                {
                    throw new X12ParserException($"ISA segment at {isa} is shorter than {IsaLength} characters.");
                }

                // Element separator follows "ISA"; ISA16 (the sub-element separator) is the last element and
                // the character after it ends every segment of this interchange.
                var delimiters = new X12DelimiterSet(x12[isa + IsaLength - 1], x12[isa + 3], x12[isa + IsaLength - 2]);
                pos = ParseInterchange(x12, isa, delimiters, result);
            }
            return result;
        }

        /// <summary>Parses one interchange starting at its ISA and returns the position after its IEA.</summary>
        private int ParseInterchange(string x12, int start, X12DelimiterSet delimiters, List<Interchange> result)
        {
            Interchange interchange = null;
            FunctionGroup group = null;
            Transaction transaction = null;
            int pos = start;

            while (pos < x12.Length)
            {
                int end = x12.IndexOf(delimiters.SegmentTerminator, pos);
                if (end < 0)
                {
                    end = x12.Length;
                }
                string segmentText = x12.Substring(pos, end - pos).Trim('\r', '\n');
                pos = end + 1;
                if (segmentText.Length == 0)
                {
                    continue;
                }

                var segment = new Segment(segmentText, delimiters);
                switch (segment.SegmentId)
                {
                    case "ISA":
                        if (interchange != null)
                        {
                            throw new X12ParserException("ISA inside an open interchange (missing IEA).");
                        }
                        interchange = new Interchange(segmentText, delimiters);
                        result.Add(interchange);
                        break;
                    case "GS":
                        if (group != null)
                        {
                            throw new X12ParserException("GS inside an open functional group (missing GE).");
                        }
                        group = new FunctionGroup(segmentText, delimiters);
                        interchange.Add(group);
                        break;
                    case "ST":
                        if (group == null || transaction != null)
                        {
                            throw new X12ParserException("ST outside a functional group or inside an open transaction.");
                        }
                        transaction = new Transaction(segmentText, delimiters);
                        group.Add(transaction);
                        break;
                    case "SE":
                        if (transaction == null)
                        {
                            throw new X12ParserException("SE without an ST.");
                        }
                        transaction = null;
                        break;
                    case "GE":
                        if (group == null || transaction != null)
                        {
                            throw new X12ParserException("GE without a GS, or before the SE of its last transaction.");
                        }
                        group = null;
                        break;
                    case "IEA":
                        if (group != null)
                        {
                            throw new X12ParserException("IEA before the GE of its last functional group.");
                        }
                        return pos;
                    default:
                        if (transaction == null)
                        {
                            throw new X12ParserException($"Segment {segment.SegmentId} outside a transaction.");
                        }
                        // Every segment that is not an envelope segment goes flat into its
                        // transaction in file order. OopFactory.X12 instead sorts a transaction's
                        // segments into loops and hierarchical loops by its transaction
                        // specifications, so Segments here also yields segments the library would
                        // place inside those loops.
                        transaction.Add(segment);
                        break;
                }
            }
            throw new X12ParserException("Interchange ends without IEA.");
        }
    }
}

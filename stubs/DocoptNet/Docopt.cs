// Stand-in for DocoptNet's Docopt (the package is not served here): parses the Usage and Options
// sections of a Docopt text and matches the command line against its patterns.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DocoptNet
{
    public class DocoptInputErrorException : Exception
    {
        public DocoptInputErrorException(string message) : base(message) { }
    }

    public class DocoptExitException : Exception
    {
        public DocoptExitException(string message) : base(message) { }
    }

    public class Docopt
    {
        private abstract class Node { public bool Repeated; }
        private class Leaf : Node { public string Name; public bool IsCommand, IsOption, TakesArg; }
        private class Group : Node { public bool Either, Optional; public List<Node> Children = new List<Node>(); }

        private class OptionSpec { public string Short, Long; public bool TakesArg; public string Default; public string Name { get { return Long ?? Short; } } }

        private class Parsed { public string Name; public string Value; }

        /// <summary>
        /// The optionsFirst argument is never read here, so options after a positional are still
        /// parsed as options. In DocoptNet, optionsFirst true makes every argument after the first
        /// positional a positional.
        /// </summary>
        public IDictionary<string, ValueObject> Apply(string doc, ICollection<string> argv, bool help = true, object version = null, bool optionsFirst = false, bool exit = false)
        {
            var usageMatch = Regex.Match(doc, @"usage:(.*?)(\r?\n[ \t]*\r?\n|$)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!usageMatch.Success) throw new DocoptLanguageErrorException("\"usage:\" (case-insensitive) not found.");
            var usage = "Usage:" + usageMatch.Groups[1].Value.TrimEnd();
            var specs = ParseOptions(doc);
            var patterns = usageMatch.Groups[1].Value.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(l => l.Trim()).Where(l => l.Length > 0)
                .Select(l => ParsePattern(Tokenize(l).Skip(1).ToList(), specs)).ToList();

            var positionals = new List<string>();
            var options = new List<Parsed>();
            string error = ParseArgv(argv.ToList(), specs, positionals, options);

            if (help && options.Any(o => o.Name == "--help" || o.Name == "-h")) return Exit(doc.Trim(), 0, exit);
            if (version != null && options.Any(o => o.Name == "--version")) return Exit(version.ToString(), 0, exit);
            if (error == null)
            {
                foreach (var pattern in patterns)
                {
                    List<KeyValuePair<Leaf, string>> found = null;
                    var used = new bool[options.Count];
                    if (Match(pattern, 0, used, null, positionals, options, (pos, u, assigned) =>
                        {
                            if (pos != positionals.Count || u.Any(x => !x)) return false;
                            found = assigned;
                            return true;
                        }))
                    {
                        return BuildResult(patterns, specs, found);
                    }
                }
            }
            return Exit(usage, 1, exit, error);
        }

        private static IDictionary<string, ValueObject> Exit(string text, int code, bool exit, string error = null)
        {
            if (!exit) throw code == 0 ? (Exception)new DocoptExitException(text) : new DocoptInputErrorException(error ?? text);
            if (error != null) Console.WriteLine(error);
            Console.WriteLine(text);
            Environment.Exit(code);
            return null;
        }

        private static List<OptionSpec> ParseOptions(string doc)
        {
            var specs = new List<OptionSpec>();
            // Options are taken from any line in the whole doc that starts with a dash, including
            // Usage lines that begin with one. DocoptNet reads option descriptions only from
            // sections headed "options:".
            foreach (Match m in Regex.Matches(doc, @"^[ \t]*(-\S+(?:[ ,]+-\S+)*)(.*)$", RegexOptions.Multiline))
            {
                var spec = new OptionSpec();
                foreach (var part in m.Groups[1].Value.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var name = part.Split('=')[0];
                    if (part.Contains("=")) spec.TakesArg = true;
                    if (name.StartsWith("--")) spec.Long = name; else spec.Short = name;
                }
                var def = Regex.Match(m.Groups[2].Value, @"\[default: (.*?)\]", RegexOptions.IgnoreCase);
                if (def.Success) spec.Default = def.Groups[1].Value;
                specs.Add(spec);
            }
            return specs;
        }

        private static List<string> Tokenize(string line)
        {
            return Regex.Replace(line, @"([\[\]\(\)\|]|\.\.\.)", " $1 ").Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        private static Node ParsePattern(List<string> tokens, List<OptionSpec> specs)
        {
            int index = 0;
            var node = ParseExpr(tokens, ref index, specs);
            if (index != tokens.Count) throw new DocoptLanguageErrorException("Unexpected " + tokens[index]);
            return node;
        }

        private static Node ParseExpr(List<string> tokens, ref int index, List<OptionSpec> specs)
        {
            var either = new Group { Either = true };
            either.Children.Add(ParseSeq(tokens, ref index, specs));
            while (index < tokens.Count && tokens[index] == "|")
            {
                index++;
                either.Children.Add(ParseSeq(tokens, ref index, specs));
            }
            return either.Children.Count == 1 ? either.Children[0] : either;
        }

        private static Node ParseSeq(List<string> tokens, ref int index, List<OptionSpec> specs)
        {
            var seq = new Group();
            while (index < tokens.Count && tokens[index] != "|" && tokens[index] != "]" && tokens[index] != ")")
            {
                var token = tokens[index++];
                Node atom;
                if (token == "(" || token == "[")
                {
                    atom = ParseExpr(tokens, ref index, specs);
                    var close = token == "(" ? ")" : "]";
                    if (index >= tokens.Count || tokens[index] != close) throw new DocoptLanguageErrorException("Unmatched '" + token + "'");
                    index++;
                    if (token == "[") atom = new Group { Optional = true, Children = { atom } };
                    else if (!(atom is Group)) atom = new Group { Children = { atom } };
                }
                else if (token.StartsWith("-") && token.Length > 1)
                {
                    var name = token.Split('=')[0];
                    var spec = specs.FirstOrDefault(s => s.Long == name || s.Short == name);
                    if (spec == null)
                    {
                        spec = name.StartsWith("--") ? new OptionSpec { Long = name } : new OptionSpec { Short = name };
                        specs.Add(spec);
                    }
                    spec.TakesArg |= token.Contains("=");
                    atom = new Leaf { Name = spec.Name, IsOption = true, TakesArg = spec.TakesArg };
                }
                else
                {
                    var isArgument = (token.StartsWith("<") && token.EndsWith(">")) || (token.Any(char.IsLetter) && token == token.ToUpperInvariant());
                    // The "[options]" shortcut gets no special handling, so the word "options"
                    // becomes a command leaf that argv must literally contain. DocoptNet expands
                    // it to every option listed in the Options section.
                    atom = new Leaf { Name = token, IsCommand = !isArgument };
                }
                if (index < tokens.Count && tokens[index] == "...")
                {
                    index++;
                    atom.Repeated = true;
                }
                seq.Children.Add(atom);
            }
            return seq;
        }

        private static string ParseArgv(List<string> argv, List<OptionSpec> specs, List<string> positionals, List<Parsed> options)
        {
            for (int i = 0; i < argv.Count; i++)
            {
                var arg = argv[i];
                if (arg == "--")
                {
                    positionals.AddRange(argv.Skip(i + 1));
                    break;
                }
                if (!arg.StartsWith("-") || arg == "-")
                {
                    positionals.Add(arg);
                    continue;
                }
                var name = arg.Split('=')[0];
                string value = arg.Contains("=") ? arg.Substring(name.Length + 1) : null;
                // Stacked short flags are not split. For example, "-ab" becomes -a with the value
                // "b", so a flag-only -a fails with "must not have an argument". DocoptNet reads
                // "-ab" as -a followed by -b.
                if (!name.StartsWith("--") && name.Length > 2 && value == null)
                {
                    value = name.Substring(2);
                    name = name.Substring(0, 2);
                }
                // Long options must match a spec exactly, so "--verb" is "not recognized" even
                // when "--verbose" is the only candidate. DocoptNet accepts an unambiguous prefix
                // of a long option.
                var spec = specs.FirstOrDefault(s => s.Long == name || s.Short == name);
                if (spec == null)
                {
                    if (name == "--help" || name == "-h" || name == "--version") options.Add(new Parsed { Name = name });
                    else return name + " is not recognized";
                    continue;
                }
                if (spec.TakesArg && value == null)
                {
                    if (i + 1 >= argv.Count) return name + " requires argument";
                    value = argv[++i];
                }
                else if (!spec.TakesArg && value != null)
                {
                    return name + " must not have an argument";
                }
                options.Add(new Parsed { Name = spec.Name, Value = value });
            }
            return null;
        }

        private delegate bool Continuation(int pos, bool[] used, List<KeyValuePair<Leaf, string>> assigned);

        private static bool Match(Node node, int pos, bool[] used, List<KeyValuePair<Leaf, string>> assigned,
            List<string> positionals, List<Parsed> options, Continuation next)
        {
            if (node.Repeated)
            {
                return MatchOnce(node, pos, used, assigned, positionals, options, (p, u, a) =>
                    next(p, u, a) || ((p > pos || u.Count(x => x) > used.Count(x => x)) && Match(node, p, u, a, positionals, options, next)));
            }
            return MatchOnce(node, pos, used, assigned, positionals, options, next);
        }

        private static List<KeyValuePair<Leaf, string>> With(List<KeyValuePair<Leaf, string>> assigned, Leaf leaf, string value)
        {
            var copy = assigned == null ? new List<KeyValuePair<Leaf, string>>() : new List<KeyValuePair<Leaf, string>>(assigned);
            copy.Add(new KeyValuePair<Leaf, string>(leaf, value));
            return copy;
        }

        private static bool MatchOnce(Node node, int pos, bool[] used, List<KeyValuePair<Leaf, string>> assigned,
            List<string> positionals, List<Parsed> options, Continuation next)
        {
            if (node is Leaf leaf)
            {
                if (leaf.IsOption)
                {
                    for (int i = 0; i < options.Count; i++)
                    {
                        if (used[i] || options[i].Name != leaf.Name) continue;
                        var u = (bool[])used.Clone();
                        u[i] = true;
                        if (next(pos, u, With(assigned, leaf, options[i].Value))) return true;
                    }
                    return false;
                }
                if (pos >= positionals.Count) return false;
                if (leaf.IsCommand && positionals[pos] != leaf.Name) return false;
                return next(pos + 1, used, With(assigned, leaf, positionals[pos]));
            }

            var group = (Group)node;
            if (group.Either)
            {
                return group.Children.Any(child => Match(child, pos, used, assigned, positionals, options, next));
            }
            if (group.Optional)
            {
                // Every element inside [ ] is optional on its own, as in Docopt.
                var inner = group.Children[0] is Group g && !g.Either && !g.Optional ? g.Children : group.Children;
                return MatchOptional(inner, 0, pos, used, assigned, positionals, options, next);
            }
            return MatchSeq(group.Children, 0, pos, used, assigned, positionals, options, next);
        }

        private static bool MatchOptional(List<Node> children, int index, int pos, bool[] used, List<KeyValuePair<Leaf, string>> assigned,
            List<string> positionals, List<Parsed> options, Continuation next)
        {
            if (index == children.Count) return next(pos, used, assigned);
            return Match(children[index], pos, used, assigned, positionals, options,
                       (p, u, a) => MatchOptional(children, index + 1, p, u, a, positionals, options, next))
                   || MatchOptional(children, index + 1, pos, used, assigned, positionals, options, next);
        }

        private static bool MatchSeq(List<Node> children, int index, int pos, bool[] used, List<KeyValuePair<Leaf, string>> assigned,
            List<string> positionals, List<Parsed> options, Continuation next)
        {
            if (index == children.Count) return next(pos, used, assigned);
            return Match(children[index], pos, used, assigned, positionals, options,
                (p, u, a) => MatchSeq(children, index + 1, p, u, a, positionals, options, next));
        }

        private static IEnumerable<Leaf> Leaves(Node node, bool repeated)
        {
            if (node is Leaf leaf)
            {
                if (repeated) leaf.Repeated = true;
                return new[] { leaf };
            }
            return ((Group)node).Children.SelectMany(c => Leaves(c, repeated || node.Repeated));
        }

        private static IDictionary<string, ValueObject> BuildResult(List<Node> patterns, List<OptionSpec> specs, List<KeyValuePair<Leaf, string>> found)
        {
            var values = new Dictionary<string, object>();
            foreach (var spec in specs)
            {
                values[spec.Name] = spec.TakesArg ? (object)spec.Default : false;
            }
            foreach (var leaf in patterns.SelectMany(p => Leaves(p, false)))
            {
                if (values.ContainsKey(leaf.Name)) continue;
                if (leaf.IsCommand || (leaf.IsOption && !leaf.TakesArg)) values[leaf.Name] = leaf.Repeated ? (object)0 : false;
                else values[leaf.Name] = leaf.Repeated ? new ArrayList() : null;
            }
            foreach (var pair in found ?? new List<KeyValuePair<Leaf, string>>())
            {
                var leaf = pair.Key;
                var current = values[leaf.Name];
                if (leaf.IsCommand || (leaf.IsOption && !leaf.TakesArg))
                    values[leaf.Name] = current is int count ? (object)(count + 1) : true;
                else if (current is ArrayList list) list.Add(pair.Value);
                else if (leaf.Repeated) values[leaf.Name] = new ArrayList { pair.Value };
                else values[leaf.Name] = pair.Value;
            }
            return values.ToDictionary(v => v.Key, v => v.Value == null ? null : new ValueObject(v.Value));
        }
    }

    public class DocoptLanguageErrorException : Exception
    {
        public DocoptLanguageErrorException(string message) : base(message) { }
    }
}

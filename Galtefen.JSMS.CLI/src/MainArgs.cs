/*
 * Parses command-line arguments against the docopt usage text in USAGE and exposes the result both
 * as the raw dictionary and as typed properties. The constructor does all the parsing once. Each
 * property then reads one key from that dictionary, so its key must match a name the usage text
 * declares.
 */
using System.Collections;
using System.Collections.Generic;
using DocoptNet;

namespace Galtefen.JSMS.CLI
{
    public class MainArgs
    {
        /// <summary>
        /// The Usage and Options sections define the accepted patterns, so changing them changes
        /// the keys the properties below must read.
        /// </summary>
        public const string USAGE = "Example usage for T4 Docopt.NET\r\n" +
            "\r\n" +
            "Usage:\r\n" +
            "  prog command ARG <myarg> [OPTIONALARG] [-o -s=<arg> --long=ARG --switch]\r\n" +
            "  prog files FILE...\r\n" +
            "\r\n" +
            "Options:\r\n" +
            " -o           Short switch.\r\n" +
            " -s=<arg>     Short option with arg.\r\n" +
            " --long=ARG   Long option with arg.\r\n" +
            " --switch     Long switch.\r\n" +
            "\r\n" +
            "Explanation:\r\n" +
            " This is an example usage file that needs to be customized.\r\n" +
            " Every time you change this file, run the Custom Tool command\r\n" +
            " on T4DocoptNet.tt to re-generate the MainArgs class\r\n" +
            " (defined in T4DocoptNet.cs).\r\n" +
            " You can then use the MainArgs classed as follows:\r\n" +
            "\r\n" +
            "    class Program\r\n" +
            "    {\r\n" +
            "\r\n" +
            "       static void DoStuff(string arg, bool flagO, string longValue)\r\n" +
            "       {\r\n" +
            "         // ...\r\n" +
            "       }\r\n" +
            "\r\n" +
            "        static void Main(string[] argv)\r\n" +
            "        {\r\n" +
            "            // Automatically exit(1) if invalid arguments\r\n" +
            "            var args = new MainArgs(argv, exit: true);\r\n" +
            "            if (args.CmdCommand)\r\n" +
            "            {\r\n" +
            "                Console.WriteLine(\"First command\");\r\n" +
            "                DoStuff(args.ArgArg, args.OptO, args.OptLong);\r\n" +
            "            }\r\n" +
            "        }\r\n" +
            "    }\r\n" +
            "\r\n";

        private readonly IDictionary<string, ValueObject> _args;

        /// <summary>
        /// help, version, optionsFirst and exit are passed straight to Docopt.Apply, and the
        /// returned dictionary is kept for the properties.
        /// </summary>
        public MainArgs(ICollection<string> argv, bool help = true, object version = null, bool optionsFirst = false, bool exit = false)
        {
            _args = new Docopt().Apply(USAGE, argv, help, version, optionsFirst, exit);
        }

        public IDictionary<string, ValueObject> Args
        {
            get { return _args; }
        }

        /// <summary>
        /// Commands and switches read IsTrue. Value arguments and options return null when their
        /// entry is null, and otherwise the entry's string form.
        /// </summary>
        public bool CmdCommand { get { return _args["command"].IsTrue; } }
        public string ArgArg { get { return _args["ARG"] == null ? null : _args["ARG"].ToString(); } }
        public string ArgMyarg { get { return _args["<myarg>"] == null ? null : _args["<myarg>"].ToString(); } }
        public string ArgOptionalarg { get { return _args["OPTIONALARG"] == null ? null : _args["OPTIONALARG"].ToString(); } }
        public bool OptO { get { return _args["-o"].IsTrue; } }
        public string OptS { get { return _args["-s"] == null ? null : _args["-s"].ToString(); } }
        public string OptLong { get { return _args["--long"] == null ? null : _args["--long"].ToString(); } }
        public bool OptSwitch { get { return _args["--switch"].IsTrue; } }
        public bool CmdFiles { get { return _args["files"].IsTrue; } }
        /// <summary>
        /// FILE... is repeatable, so its value is read as a list.
        /// </summary>
        public ArrayList ArgFile { get { return _args["FILE"].AsList; } }
    }
}

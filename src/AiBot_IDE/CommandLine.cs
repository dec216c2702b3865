/*
 * Wraps the process arguments as a chain of CommandLineArgument objects kept in one static list,
 * so lookups are static calls. Constructing an instance, directly or through Parse, replaces that
 * list. Get, Has and GetEnumerator read it and throw if no instance has been built yet.
 */
namespace AiBot_IDE
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class CommandLine
    {
        private static List<CommandLineArgument> _arguments;

        public CommandLine(string[] args)
        {
            _arguments = new List<CommandLineArgument>();
            for (int index = 0; index < args.Length; index++)
            {
                _arguments.Add(new CommandLineArgument(_arguments, index, args[index]));
            }
        }

        public static CommandLine Parse(string[] args)
        {
            return new CommandLine(args);
        }

        public static CommandLineArgument Get(string argumentName)
        {
            // Matching goes through the implicit string conversion, so it is exact and
            // case-sensitive. The first match wins, and the result is null when nothing matches.
            return _arguments.FirstOrDefault(p => (string)p == argumentName);
        }

        public static IEnumerable<CommandLineArgument> GetEnumerator()
        {
            foreach (CommandLineArgument argument in _arguments)
            {
                yield return argument;
            }
        }

        public static bool Has(string argumentName)
        {
            return _arguments.Count(p => (string)p == argumentName) > 0;
        }
    }
}

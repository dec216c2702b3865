/*
 * Each argument keeps its position and the shared argument list, so it can step to its neighbours.
 * It also converts implicitly to its raw text for comparisons.
 */
namespace AiBot_IDE
{
    using System.Collections.Generic;

    internal class CommandLineArgument
    {
        /// <summary>
        /// This is the same list CommandLine fills, so Next and Previous read neighbours from it by
        /// index.
        /// </summary>
        private readonly List<CommandLineArgument> _arguments;
        private readonly string _argumentText;
        private readonly int _index;

        internal CommandLineArgument(List<CommandLineArgument> args, int index, string argument)
        {
            this._arguments = args;
            this._index = index;
            this._argumentText = argument;
        }

        public CommandLineArgument Next
        {
            get
            {
                // The last argument has no successor. For example, with three arguments, index 2
                // is not below 2, so the result is null.
                return this._index < (this._arguments.Count - 1) ? this._arguments[this._index + 1] : null;
            }
        }

        public CommandLineArgument Previous
        {
            get
            {
                return this._index > 0 ? this._arguments[this._index - 1] : null;
            }
        }

        public CommandLineArgument Take()
        {
            return Next;
        }

        /// <summary>
        /// Collects up to count following arguments and stops early at the end. For args "-a x y",
        /// Take(5) on "-a" returns [x, y], and Take(0) returns an empty list.
        /// </summary>
        public IEnumerable<CommandLineArgument> Take(int count)
        {
            List<CommandLineArgument> result = new List<CommandLineArgument>();
            CommandLineArgument current = this;
            for (int i = 0; i < count; i++)
            {
                CommandLineArgument next = current.Next;
                if (next == null) break;
                result.Add(next);
                current = next;
            }
            return result;
        }

        public override string ToString()
        {
            return _argumentText;
        }

        /// <summary>
        /// A null argument converts to null instead of throwing, so Get(...) results can be
        /// compared or assigned directly.
        /// </summary>
        public static implicit operator string(CommandLineArgument argument)
        {
            return argument == null ? null : argument._argumentText;
        }
    }
}

// Part of the broker admin service stand-in: the query the Get cmdlets send (GetChbCommon). It
// matches the stored objects against the filter parameters and the -Filter expression, sorts and
// pages them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Management.Automation;
using System.Reflection;
using System.Text.RegularExpressions;

namespace Obrotro.Broker.Admin.Stub
{
    public sealed class QueryException : Exception
    {
        public QueryException(string message)
            : base(message)
        {
        }
    }

    public static class Query
    {
        private static readonly HashSet<string> NotFilters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Filter", "SortBy", "FilterScope", "Property", "MaxRecordCount", "Skip", "ReturnTotalRecordCount"
        };

        /// <summary>
        /// Whether an object passes every filter parameter and the filter expression; a filter
        /// parameter that is no property of the object names a related object ("MachineUid").
        /// </summary>
        public static bool Matches(object item, IDictionary<string, object> arguments, IDictionary<string, object> variables, Func<object, string, object, bool> related)
        {
            foreach (var argument in arguments.Where(a => !NotFilters.Contains(a.Key)))
            {
                var property = BrokerStore.Property(item.GetType(), argument.Key) ?? BrokerStore.Property(item.GetType(), argument.Key + "s");
                if (argument.Key.Equals("Metadata", StringComparison.OrdinalIgnoreCase) && property == null)
                {
                    property = BrokerStore.Property(item.GetType(), "MetadataMap");
                }

                bool match = property == null
                    ? related(item, argument.Key, argument.Value)
                    : Compare(property.GetValue(item), "-like", argument.Value);
                if (!match)
                {
                    return false;
                }
            }

            object filter;
            if (arguments.TryGetValue("Filter", out filter) && filter != null && !string.IsNullOrWhiteSpace(filter.ToString()))
            {
                var parser = new Parser(filter.ToString().Trim().TrimStart('{').TrimEnd('}'), variables ?? new Dictionary<string, object>());
                return parser.Evaluate(item);
            }

            return true;
        }

        /// <summary>
        /// Sorts by "Prop1,-Prop2" (a leading '-' sorts descending).
        /// </summary>
        public static IEnumerable<object> Sort(IEnumerable<object> items, Type type, string sortBy)
        {
            if (string.IsNullOrWhiteSpace(sortBy))
            {
                return items;
            }

            IOrderedEnumerable<object> sorted = null;
            foreach (var clause in sortBy.Split(','))
            {
                var name = clause.Trim().TrimStart('+', '-').Trim();
                var property = BrokerStore.Property(type, name);
                if (property == null)
                {
                    throw new QueryException("Cannot sort by unknown property '" + name + "'.");
                }

                Func<object, object> key = o => property.GetValue(o);
                bool descending = clause.Trim().StartsWith("-", StringComparison.Ordinal);
                sorted = sorted == null
                    ? (descending ? items.OrderByDescending(key, Comparer.Instance) : items.OrderBy(key, Comparer.Instance))
                    : (descending ? sorted.ThenByDescending(key, Comparer.Instance) : sorted.ThenBy(key, Comparer.Instance));
            }

            return sorted;
        }

        /// <summary>
        /// PowerShell's comparison of a property value with a filter value: a collection matches when
        /// any element does; strings compare without case (with case after a -c prefix, as -clike),
        /// -like takes wildcards, and a user compares by its name, SID or UPN.
        /// </summary>
        public static bool Compare(object left, string op, object right, bool caseSensitive = false)
        {
            op = op.ToLowerInvariant();
            var prefixed = Regex.Match(op, "^-(?<case>[ci])(?<op>eq|ne|gt|ge|lt|le|like|notlike|match|notmatch|contains|notcontains|in|notin)$");
            if (prefixed.Success)
            {
                caseSensitive = prefixed.Groups["case"].Value == "c";
                op = "-" + prefixed.Groups["op"].Value;
            }

            var comparer = caseSensitive ? Comparer.CaseSensitive : Comparer.Instance;

            if (left is IDictionary map)
            {
                // A dictionary is turned into "key=value" strings followed by its keys, e.g. {a=1}
                // gives "a=1" and "a", so a value can match either form. PowerShell's comparison
                // operators treat a dictionary as one value and do not enumerate it.
                left = map.Keys.Cast<object>().Select(k => (object)(k + "=" + map[k])).Concat(map.Keys.Cast<object>()).ToArray();
            }

            switch (op)
            {
                case "-contains":
                    return Items(left).Any(l => Compare(l, "-eq", right, caseSensitive));
                case "-notcontains":
                    return !Compare(left, "-contains", right, caseSensitive);
                case "-in":
                    return Items(right).Any(r => Compare(left, "-eq", r, caseSensitive));
                case "-notin":
                    return !Compare(left, "-in", right, caseSensitive);
                case "-ne":
                case "-notlike":
                case "-notmatch":
                    return !Compare(left, op.Replace("-ne", "-eq").Replace("-not", "-"), right, caseSensitive);
            }

            // With a collection on the left, this gives true when any element matches.
            // PowerShell's comparison operators instead return the matching elements when the left
            // side is a collection.
            if (!(left is string) && left is IEnumerable)
            {
                return Items(left).Any(l => Compare(l, op, right, caseSensitive));
            }

            // A list on the right of -eq, -like, -match or the ordering operators matches here
            // when any element does. PowerShell instead converts a right-hand list to the left
            // operand's type as one value and does not try each element.
            if (right is object[] || right is Array && !(right is string))
            {
                return Items(right).Any(r => Compare(left, op, r, caseSensitive));
            }

            if (left is Obrotro.Broker.Admin.SDK.User user)
            {
                // A user matches by its name, SID or UPN: a user given is compared by the first of these it holds.
                var key = right is Obrotro.Broker.Admin.SDK.User other ? other.Name ?? other.SID ?? other.UPN : right;
                return new[] { user.Name, user.SID, user.UPN }.Any(value => value != null && Compare(value, op, key, caseSensitive));
            }

            switch (op)
            {
                case "-like":
                    return right is string pattern && left != null && !(left is bool)
                        ? new WildcardPattern(pattern, caseSensitive ? WildcardOptions.None : WildcardOptions.IgnoreCase).IsMatch(Text(left))
                        : Compare(left, "-eq", right, caseSensitive);
                case "-match":
                    return left != null && Regex.IsMatch(Text(left), Text(right), caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
                case "-eq":
                    return comparer.Compare(left, Convert(right, left)) == 0;
                case "-gt":
                    return left != null && comparer.Compare(left, Convert(right, left)) > 0;
                case "-ge":
                    return left != null && comparer.Compare(left, Convert(right, left)) >= 0;
                case "-lt":
                    return left != null && comparer.Compare(left, Convert(right, left)) < 0;
                case "-le":
                    return left != null && comparer.Compare(left, Convert(right, left)) <= 0;
                default:
                    throw new QueryException("Unknown operator '" + op + "'.");
            }
        }

        private static IEnumerable<object> Items(object value)
        {
            return value is IEnumerable items && !(value is string) ? items.Cast<object>() : new[] { value };
        }

        private static string Text(object value)
        {
            return System.Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        // The filter value in the type of the property it is compared with.
        private static object Convert(object value, object like)
        {
            if (value == null || like == null || value.GetType() == like.GetType())
            {
                return value;
            }

            try
            {
                return BrokerStore.ConvertTo(value, like.GetType());
            }
            catch (Exception)
            {
                throw new QueryException("'" + value + "' cannot be compared with a value of type " + like.GetType().Name + ".");
            }
        }

        private sealed class Comparer : IComparer<object>
        {
            public static readonly Comparer Instance = new Comparer(StringComparison.OrdinalIgnoreCase);

            public static readonly Comparer CaseSensitive = new Comparer(StringComparison.Ordinal);

            private readonly StringComparison comparison;

            private Comparer(StringComparison comparison)
            {
                this.comparison = comparison;
            }

            public int Compare(object x, object y)
            {
                if (x == null || y == null)
                {
                    return (x == null ? 0 : 1) - (y == null ? 0 : 1);
                }

                if (x is string || y is string)
                {
                    return string.Compare(Text(x), Text(y), this.comparison);
                }

                return x is IComparable comparable && x.GetType() == y.GetType() ? comparable.CompareTo(y) : string.CompareOrdinal(Text(x), Text(y));
            }
        }

        /// <summary>
        /// The filter language: comparisons "Property -op value" joined by -and, -or, -not and
        /// parentheses; values are quoted strings, numbers, $true, $false, $null or $variables, and
        /// lists of them separated by commas.
        /// </summary>
        private sealed class Parser
        {
            private static readonly Regex Token = new Regex(@"\s*(?:(?<s>'(?:[^']|'')*')|(?<s>""[^""]*"")|(?<p>[()!,])|(?<o>-[A-Za-z]+)|(?<w>[^\s()!,]+))");

            private readonly List<string> tokens = new List<string>();
            private readonly IDictionary<string, object> variables;
            private int position;
            private object item;

            public Parser(string text, IDictionary<string, object> variables)
            {
                this.variables = new Dictionary<string, object>(variables, StringComparer.OrdinalIgnoreCase);
                int at = 0;
                while (at < text.Length)
                {
                    var match = Token.Match(text, at);
                    if (!match.Success || match.Index != at)
                    {
                        if (text.Substring(at).Trim().Length == 0)
                        {
                            break;
                        }

                        throw new QueryException("Cannot read the filter at '" + text.Substring(at) + "'.");
                    }

                    this.tokens.Add(match.Value.Trim());
                    at += match.Length;
                }
            }

            public bool Evaluate(object target)
            {
                this.item = target;
                this.position = 0;
                bool result = this.Or();
                if (this.position < this.tokens.Count)
                {
                    throw new QueryException("Unexpected '" + this.tokens[this.position] + "' in the filter.");
                }

                return result;
            }

            private string Peek
            {
                get { return this.position < this.tokens.Count ? this.tokens[this.position] : null; }
            }

            private string Next()
            {
                if (this.position >= this.tokens.Count)
                {
                    throw new QueryException("The filter ends too early.");
                }

                return this.tokens[this.position++];
            }

            private bool Or()
            {
                bool value = this.And();
                while (string.Equals(this.Peek, "-or", StringComparison.OrdinalIgnoreCase))
                {
                    this.Next();
                    value = this.And() | value;
                }

                return value;
            }

            private bool And()
            {
                bool value = this.Not();
                while (string.Equals(this.Peek, "-and", StringComparison.OrdinalIgnoreCase))
                {
                    this.Next();
                    value = this.Not() & value;
                }

                return value;
            }

            private bool Not()
            {
                if (this.Peek == "!" || string.Equals(this.Peek, "-not", StringComparison.OrdinalIgnoreCase))
                {
                    this.Next();
                    return !this.Not();
                }

                if (this.Peek == "(")
                {
                    this.Next();
                    bool value = this.Or();
                    if (this.Next() != ")")
                    {
                        throw new QueryException("A ')' is missing in the filter.");
                    }

                    return value;
                }

                object left = this.Operand();
                string op = this.Peek;
                if (op == null || !op.StartsWith("-", StringComparison.Ordinal) || op.Equals("-and", StringComparison.OrdinalIgnoreCase) || op.Equals("-or", StringComparison.OrdinalIgnoreCase))
                {
                    return left is bool flag ? flag : left != null;
                }

                this.Next();
                var values = new List<object> { this.Operand() };
                while (this.Peek == ",")
                {
                    this.Next();
                    values.Add(this.Operand());
                }

                return Compare(left, op, values.Count == 1 ? values[0] : values.ToArray());
            }

            private object Operand()
            {
                string token = this.Next();
                if (token.StartsWith("'", StringComparison.Ordinal))
                {
                    return token.Substring(1, token.Length - 2).Replace("''", "'");
                }

                if (token.StartsWith("\"", StringComparison.Ordinal))
                {
                    return token.Substring(1, token.Length - 2);
                }

                if (token.StartsWith("$", StringComparison.Ordinal))
                {
                    switch (token.ToLowerInvariant())
                    {
                        case "$true": return true;
                        case "$false": return false;
                        case "$null": return null;
                    }

                    object value;
                    if (!this.variables.TryGetValue(token, out value))
                    {
                        throw new QueryException("The filter variable " + token + " has no value.");
                    }

                    return value;
                }

                long number;
                if (long.TryParse(token, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                {
                    return number;
                }

                var property = BrokerStore.Property(this.item.GetType(), token);
                if (property == null)
                {
                    throw new QueryException("'" + token + "' is not a property of " + this.item.GetType().Name + ".");
                }

                return property.GetValue(this.item);
            }
        }
    }
}

// Stands in for SQL Server's SqlClient (System.Data.SqlClient), handing the work to SQLite through
// Mono.Data.Sqlite. This part reads the program's T-SQL: it splits a batch into statements,
// rewrites what SQLite rejects or reads differently (TOP n, N'...', + joining strings, Delete T
// where, Update Alias ... from T as Alias, unions of more than 500 terms, CREATE TABLE types,
// @@IDENTITY) and works out the T-SQL type of each selected expression.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace System.Data.SqlClient
{
    internal sealed class TSqlToken
    {
        public string Space = "";   // whitespace before the token
        public string Text;         // the token as written out
        public string Tail = "";    // text written out after the token
        public char Kind;           // 'w' word, 's' string, 'n' number, 'p' parameter, 'o' operator

        public string Name
        {
            get { return Text.Trim('[', ']', '"'); }
        }
    }

    /// <summary>A column of a SELECT list: its T-SQL type, if known, and whether it is a star.</summary>
    internal sealed class TSqlSelectItem
    {
        public SqlType Type;
        public bool Star;
        public bool Unnamed;   // an expression without alias: SQL Server leaves its name empty
    }

    internal static class TSql
    {
        public static List<TSqlToken> Lex(string sql)
        {
            var tokens = new List<TSqlToken>();
            var space = new StringBuilder();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                char d = i + 1 < n ? sql[i + 1] : '\0';
                if (char.IsWhiteSpace(c))
                {
                    space.Append(c);
                    i++;
                    continue;
                }
                if (c == '-' && d == '-' || c == '/' && d == '*')
                {
                    int end = c == '-' ? sql.IndexOf('\n', i) : sql.IndexOf("*/", i + 2);
                    i = end < 0 ? n : c == '-' ? end : end + 2;
                    space.Append(' ');
                    continue;
                }
                // N'...' is read as '...': SQLite strings are Unicode already.
                if ((c == 'N' || c == 'n') && d == '\'')
                {
                    i++;
                    c = '\'';
                }
                int start = i;
                char kind;
                if (c == '\'')
                {
                    kind = 's';
                    for (i++; i < n; i++)
                    {
                        if (sql[i] != '\'')
                            continue;
                        if (i + 1 < n && sql[i + 1] == '\'')
                            i++;
                        else
                            break;
                    }
                    i++;
                }
                else if (c == '[' || c == '"')
                {
                    kind = 'w';
                    // A doubled ]] inside a bracketed name, which T-SQL reads as one ], ends the
                    // name here at the first ].
                    int end = sql.IndexOf(c == '[' ? ']' : '"', i + 1);
                    i = end < 0 ? n : end + 1;
                }
                else if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    kind = 'w';
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '#' || sql[i] == '$'))
                        i++;
                }
                else if (c == '@')
                {
                    kind = 'p';
                    i++;
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#'))
                        i++;
                }
                else if (char.IsDigit(c) || c == '.' && char.IsDigit(d))
                {
                    kind = 'n';
                    while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.'))
                        i++;
                    if (i < n && (sql[i] == 'e' || sql[i] == 'E'))
                    {
                        i++;
                        if (i < n && (sql[i] == '+' || sql[i] == '-'))
                            i++;
                        while (i < n && char.IsDigit(sql[i]))
                            i++;
                    }
                }
                else
                {
                    kind = 'o';
                    i += "<>!|".IndexOf(c) >= 0 && "=<>|".IndexOf(d) >= 0 ? 2 : 1;
                }
                tokens.Add(new TSqlToken { Space = space.ToString(), Text = sql.Substring(start, Math.Min(i, n) - start), Kind = kind });
                space.Clear();
            }
            return tokens;
        }

        /// <summary>Splits a batch into its statements at the semicolons outside parentheses.</summary>
        public static List<List<TSqlToken>> Split(List<TSqlToken> tokens)
        {
            // Only a semicolon at depth 0 ends a statement here; T-SQL also accepts statements
            // written one after another with no semicolon between them, and those stay one
            // statement in this split.
            var statements = new List<List<TSqlToken>>();
            var statement = new List<TSqlToken>();
            int depth = 0;
            foreach (TSqlToken token in tokens)
            {
                if (token.Kind == 'o' && token.Text == "(")
                    depth++;
                else if (token.Kind == 'o' && token.Text == ")")
                    depth--;
                if (token.Kind == 'o' && token.Text == ";" && depth == 0)
                {
                    if (statement.Count > 0)
                        statements.Add(statement);
                    statement = new List<TSqlToken>();
                    continue;
                }
                statement.Add(token);
            }
            if (statement.Count > 0)
                statements.Add(statement);
            return statements;
        }

        public static string Join(List<TSqlToken> tokens, int from, int to)
        {
            var text = new StringBuilder();
            for (int i = from; i < to; i++)
                text.Append(tokens[i].Space).Append(tokens[i].Text).Append(tokens[i].Tail);
            return text.ToString();
        }

        /// <summary>
        /// Turns a T-SQL schema script into SQLite's: each CREATE TABLE keeps its T-SQL column
        /// types, (max) becomes (-1), text columns get the Turkish_CI_AS collation and an IDENTITY
        /// column becomes INTEGER PRIMARY KEY AUTOINCREMENT with its T-SQL type kept in a comment.
        /// </summary>
        public static string CreateScript(string script)
        {
            var sql = new StringBuilder();
            foreach (List<TSqlToken> statement in Split(Lex(script)))
            {
                bool table = statement.Count > 3 && statement[0].Text.Equals("CREATE", StringComparison.OrdinalIgnoreCase)
                    && statement[1].Text.Equals("TABLE", StringComparison.OrdinalIgnoreCase);
                sql.Append(table ? CreateTable(statement) : Join(statement, 0, statement.Count)).Append(";\n");
            }
            return sql.ToString();
        }

        static string CreateTable(List<TSqlToken> statement)
        {
            int open = statement.FindIndex(t => t.Text == "(");
            var definitions = new List<string>();
            var definition = new List<TSqlToken>();
            int depth = 0;
            for (int i = open + 1; i < statement.Count && depth >= 0; i++)
            {
                TSqlToken token = statement[i];
                depth += token.Text == "(" ? 1 : token.Text == ")" ? -1 : 0;
                if (depth < 0 || depth == 0 && token.Text == ",")
                {
                    definitions.Add(ColumnDefinition(definition));
                    definition = new List<TSqlToken>();
                }
                else
                {
                    definition.Add(token);
                }
            }
            return "CREATE TABLE [" + statement[open - 1].Name + "] (\n  " + string.Join(",\n  ", definitions) + "\n)";
        }

        static string ColumnDefinition(List<TSqlToken> d)
        {
            Func<int, string, bool> isWord = (i, word) => i < d.Count && d[i].Text.Equals(word, StringComparison.OrdinalIgnoreCase);
            var rest = new StringBuilder();
            if (isWord(0, "CONSTRAINT") || isWord(0, "PRIMARY") || isWord(0, "UNIQUE") || isWord(0, "CHECK") || isWord(0, "FOREIGN"))
                return Join(d, 0, d.Count).Trim();   // a table constraint
            string type = d[1].Text.ToLowerInvariant();
            int next = 2;
            if (next < d.Count && d[next].Text == "(")
            {
                int close = d.FindIndex(next, t => t.Text == ")");
                string size = Join(d, next + 1, close).Trim();
                type += "(" + (size.Equals("max", StringComparison.OrdinalIgnoreCase) ? "-1" : size.Replace(" ", "")) + ")";
                next = close + 1;
            }
            bool identity = false, notNull = false, key = false;
            for (int i = next; i < d.Count; i++)
            {
                if (isWord(i, "IDENTITY"))
                {
                    identity = true;
                    // The seed and increment of IDENTITY(seed, increment) are skipped, and an
                    // AUTOINCREMENT column numbers from 1 in steps of 1, so IDENTITY(100,5) gives
                    // rows 1, 2, 3 here rather than 100, 105, 110.
                    if (i + 1 < d.Count && d[i + 1].Text == "(")
                        i = d.FindIndex(i, t => t.Text == ")");
                }
                else if (isWord(i, "NOT") && isWord(i + 1, "NULL"))
                {
                    notNull = true;
                    i++;
                }
                else if (isWord(i, "CONSTRAINT"))
                {
                    i++;
                }
                else if (isWord(i, "PRIMARY") && isWord(i + 1, "KEY"))
                {
                    key = true;
                    i++;
                }
                else if (!isWord(i, "NULL") && !isWord(i, "CLUSTERED") && !isWord(i, "NONCLUSTERED"))
                    rest.Append(d[i].Space).Append(d[i].Text);
            }
            string name = "[" + d[0].Name + "] ";
            if (identity)
                return name + "INTEGER PRIMARY KEY AUTOINCREMENT /* " + type + " IDENTITY */";
            return name + type + (notNull ? " NOT NULL" : "") + (key ? " PRIMARY KEY" : "") + rest
                + (SqlType.Parse(type).IsText ? " COLLATE " + SqlSchema.Collation : "");
        }
    }

    /// <summary>One statement of a batch, read against the database schema and the parameters.</summary>
    internal sealed class TSqlStatement
    {
        static readonly HashSet<string> Reserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "IN", "ON", "AS", "CASE", "WHEN", "THEN", "ELSE", "END",
            "VALUES", "INTO", "SET", "EXISTS", "JOIN", "BY", "LIKE", "IS", "UNION", "ALL", "DISTINCT", "TOP", "HAVING"
        };
        static readonly HashSet<string> Clauses = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "LEFT", "RIGHT", "INNER", "OUTER", "FULL", "CROSS", "JOIN", "GROUP", "ORDER", "LIMIT"
        };
        static readonly HashSet<string> Arithmetic = new HashSet<string> { "+", "-", "*", "/", "%", "||" };
        static readonly HashSet<string> TextFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SUBSTRING", "RTRIM", "LTRIM", "UPPER", "LOWER", "REPLACE", "LEFT", "RIGHT", "REPLICATE"
        };
        static readonly HashSet<string> SameTypeFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "MAX", "MIN", "SUM", "AVG", "ABS", "ROUND", "FLOOR", "CEILING", "ISNULL", "COALESCE"
        };

        readonly List<TSqlToken> t;
        readonly int[] pair;   // the matching ( ) and CASE END
        readonly SqlSchema schema;
        readonly SqlParameterCollection parameters;
        readonly List<string> tables;
        List<TSqlSource> scope;   // the FROM clause of the SELECT whose list is being read

        public TSqlStatement(List<TSqlToken> tokens, SqlSchema schema, SqlParameterCollection parameters)
        {
            t = tokens;
            this.schema = schema;
            this.parameters = parameters;
            pair = new int[t.Count];
            var open = new Stack<int>();
            for (int i = 0; i < t.Count; i++)
            {
                pair[i] = -1;
                if (Is(i, "(") || Is(i, "CASE"))
                {
                    open.Push(i);
                }
                else if ((Is(i, ")") || Is(i, "END")) && open.Count > 0)
                {
                    pair[i] = open.Pop();
                    pair[pair[i]] = i;
                }
            }
            tables = t.Where(x => x.Kind == 'w' && schema.HasTable(x.Name)).Select(x => x.Name).Distinct().ToList();
        }

        bool Is(int i, string text)
        {
            return i >= 0 && i < t.Count && t[i].Kind != 's' && t[i].Text.Equals(text, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>BEGIN, COMMIT or ROLLBACK for Begin tran / Commit tran / Rollback tran.</summary>
        public string TransactionCommand
        {
            get
            {
                if (Is(0, "BEGIN") && (Is(1, "TRAN") || Is(1, "TRANSACTION")))
                    return "BEGIN";
                if (Is(0, "COMMIT") || Is(0, "ROLLBACK"))
                    return t[0].Text.ToUpperInvariant();
                return null;
            }
        }

        public bool ChangesSchema
        {
            get { return Is(0, "CREATE") || Is(0, "ALTER") || Is(0, "DROP"); }
        }

        public bool IsSelect
        {
            get { return Is(0, "SELECT"); }
        }

        public string Translate()
        {
            // @@IDENTITY, the last Id that the connection inserted.
            foreach (TSqlToken x in t)
                if (x.Kind == 'p' && x.Text.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase))
                    x.Text = "last_insert_rowid()";
            JoinStrings();
            MoveTop();
            if (Is(0, "DELETE") && t.Count > 1 && !Is(1, "FROM"))
                t[1].Space = " FROM ";
            UpdateFromAlias();
            SplitUnions();
            SwapRightJoins();
            return TSql.Join(t, 0, t.Count);
        }

        /// <summary>
        /// A + with a string on either side joins strings: it becomes ||, and the right operand
        /// gets the Turkish_CI_AS collation so the joined text compares like a text column.
        /// </summary>
        void JoinStrings()
        {
            for (int i = 1; i < t.Count - 1; i++)
            {
                if (t[i].Kind != 'o' || t[i].Text != "+")
                    continue;
                int start = OperandStart(i - 1), end = OperandEnd(i + 1);
                if (start < 0 || end < 0)
                    continue;
                // A + with text on one side and a number on the other joins strings here; SQL
                // Server applies type precedence instead and converts the text to the number's
                // type, so '1' + 2 gives 3 there.
                if (IsText(TypeOf(start, i)) || IsText(TypeOf(i + 1, end)))
                {
                    t[i].Text = "||";
                    t[end - 1].Tail += " COLLATE " + SqlSchema.Collation;
                }
            }
        }

        static bool IsText(SqlType type)
        {
            return type != null && type.IsText;
        }

        /// <summary>SELECT TOP n ... becomes SELECT ... LIMIT n at the end of that SELECT.</summary>
        void MoveTop()
        {
            for (int i = 0; i < t.Count; i++)
            {
                int top = Is(i + 1, "DISTINCT") || Is(i + 1, "ALL") ? i + 2 : i + 1;
                if (!Is(i, "SELECT") || !Is(top, "TOP"))
                    continue;
                int last = Is(top + 1, "(") ? pair[top + 1] : top + 1;
                string count = TSql.Join(t, top + 1, last + 1).Trim().Trim('(', ')');
                for (int k = top; k <= last; k++)
                    t[k].Text = t[k].Space = "";
                int end = last + 1;
                while (end < t.Count && !(Is(end, ")") && pair[end] < i))
                    end = (pair[end] > end ? pair[end] : end) + 1;
                if (end < t.Count)
                    t[end].Space = " LIMIT " + count + t[end].Space;
                else
                    t[t.Count - 1].Tail += " LIMIT " + count;
            }
        }

        /// <summary>Update A set ... from T as A [where ...] becomes Update T AS A set ... [where ...].</summary>
        void UpdateFromAlias()
        {
            if (!Is(0, "UPDATE") || !Is(2, "SET"))
                return;
            for (int i = 3; i < t.Count; i++)
            {
                if (pair[i] > i)
                {
                    i = pair[i];
                    continue;
                }
                if (!Is(i, "FROM"))
                    continue;
                int alias = Is(i + 2, "AS") ? i + 3 : i + 2;
                if (alias < t.Count && t[alias].Name.Equals(t[1].Name, StringComparison.OrdinalIgnoreCase) && (alias + 1 == t.Count || Is(alias + 1, "WHERE")))
                {
                    t[1].Text = t[i + 1].Text + " AS " + t[1].Text;
                    for (int k = i; k <= alias; k++)
                        t[k].Text = t[k].Space = "";
                }
                return;
            }
        }

        /// <summary>
        /// SQLite takes at most 500 terms in one compound SELECT; a longer UNION ALL chain is
        /// regrouped as SELECT * FROM (250 terms) UNION ALL SELECT * FROM (250 terms) ...
        /// </summary>
        void SplitUnions()
        {
            const int Most = 500, Chunk = 250;
            var unions = new Dictionary<int, List<int>>();   // by the ( around them, -1 for none
            var open = new Stack<int>();
            open.Push(-1);
            for (int i = 0; i < t.Count; i++)
            {
                if (Is(i, "("))
                    open.Push(i);
                else if (Is(i, ")") && open.Count > 1)
                    open.Pop();
                else if (Is(i, "UNION"))
                {
                    if (!unions.ContainsKey(open.Peek()))
                        unions[open.Peek()] = new List<int>();
                    unions[open.Peek()].Add(i);
                }
            }
            foreach (var group in unions)
            {
                List<int> u = group.Value;
                int end = group.Key < 0 ? t.Count : pair[group.Key];
                if (u.Count < Most || u.Any(x => !Is(x + 1, "ALL")) || Enumerable.Range(u[u.Count - 1], end - u[u.Count - 1]).Any(x => Is(x, "ORDER")))
                    continue;
                for (int k = 0; k <= u.Count; k += Chunk)
                {
                    int first = k == 0 ? group.Key + 1 : u[k - 1] + 2;
                    t[first].Space += "SELECT * FROM (";
                    if (k + Chunk <= u.Count)
                        t[u[k + Chunk - 1]].Space = ") " + t[u[k + Chunk - 1]].Space;
                    else if (end < t.Count)
                        t[end].Space = ")" + t[end].Space;
                    else
                        t[t.Count - 1].Tail += ")";
                }
            }
        }

        /// <summary>
        /// SELECT ... FROM A RIGHT JOIN B ON c becomes SELECT ... FROM B LEFT JOIN (A) ON c: the
        /// same rows, but SQLite then looks each row of B up in A instead of scanning all of B
        /// for every row of A (the report queries join a large union this way).
        /// </summary>
        void SwapRightJoins()
        {
            while (IsSelect)
            {
                int from = -1, right = -1, on = -1, depth = 0;
                for (int i = 1; i < t.Count && on < 0; i++)
                {
                    if (Is(i, "("))
                        depth++;
                    else if (Is(i, ")"))
                        depth--;
                    else if (depth > 0)
                        continue;
                    else if (from < 0 && Is(i, "*") && !Is(i - 1, "."))
                        return;   // SELECT * would list B's columns first
                    else if (from < 0 && Is(i, "FROM"))
                        from = i;
                    else if (from > 0 && right < 0 && Is(i, "RIGHT") && (Is(i + 1, "JOIN") || Is(i + 1, "OUTER") && Is(i + 2, "JOIN")))
                        right = i;
                    else if (right > 0 && Is(i, "ON"))
                        on = i;
                }
                if (on < 0)
                    return;
                int join = Is(right + 1, "OUTER") ? right + 2 : right + 1;
                var swapped = t.GetRange(0, from + 1);
                swapped.AddRange(t.GetRange(join + 1, on - join - 1));
                swapped.Add(new TSqlToken { Space = " ", Text = "LEFT", Kind = 'w' });
                swapped.Add(new TSqlToken { Space = " ", Text = "JOIN", Kind = 'w' });
                swapped.Add(new TSqlToken { Space = " ", Text = "(", Kind = 'o' });
                swapped.AddRange(t.GetRange(from + 1, right - from - 1));
                swapped.Add(new TSqlToken { Space = " ", Text = ")", Kind = 'o' });
                swapped.AddRange(t.GetRange(on, t.Count - on));
                t.Clear();
                t.AddRange(swapped);
            }
        }

        /// <summary>The first token of the operand that ends at token j.</summary>
        int OperandStart(int j)
        {
            if (Is(j, ")") || Is(j, "END"))
            {
                j = pair[j];
                if (Is(j, "(") && j > 0 && t[j - 1].Kind == 'w' && !Reserved.Contains(t[j - 1].Text))
                    j--;
                return j;
            }
            while (j >= 2 && Is(j - 1, ".") && t[j - 2].Kind == 'w')
                j -= 2;
            return j;
        }

        /// <summary>The token after the operand that starts at token j.</summary>
        int OperandEnd(int j)
        {
            if (j >= t.Count)
                return -1;
            if (Is(j, "(") || Is(j, "CASE"))
                return pair[j] < 0 ? -1 : pair[j] + 1;
            if (t[j].Kind == 'w' && Is(j + 1, "(") && !Reserved.Contains(t[j].Text))
                return pair[j + 1] < 0 ? -1 : pair[j + 1] + 1;
            while (Is(j + 1, ".") && j + 2 < t.Count && (t[j + 2].Kind == 'w' || Is(j + 2, "*")))
                j += 2;
            return j + 1;
        }

        /// <summary>The T-SQL type of the expression in tokens [a, b), or null when unknown.</summary>
        SqlType TypeOf(int a, int b)
        {
            var types = new List<SqlType>();
            for (int i = a; i < b; )
            {
                int end = OperandEnd(i);
                if (end < 0 || end > b)
                    return null;
                types.Add(OperandType(i, end));
                i = end;
                if (Is(i, "COLLATE"))
                    i += 2;
                if (i >= b)
                    break;
                if (t[i].Kind != 'o' || !Arithmetic.Contains(t[i].Text))
                    return null;
                i++;
            }
            if (types.Count == 1)
                return types[0];
            if (types.Any(IsText))
                return types.Any(x => x != null && x.Max) ? SqlType.NVarCharMax : SqlType.NVarChar;
            return Highest(types);
        }

        /// <summary>The type of highest precedence, as SQL Server types arithmetic and CASE.</summary>
        static SqlType Highest(IEnumerable<SqlType> types)
        {
            string[] order = { "datetime", "float", "real", "decimal", "numeric", "money", "bigint", "int", "smallint", "tinyint", "bit", "nvarchar", "varchar" };
            return types.Where(x => x != null).OrderBy(x => Array.IndexOf(order, x.Name) < 0 ? order.Length : Array.IndexOf(order, x.Name)).FirstOrDefault();
        }

        SqlType OperandType(int a, int b)
        {
            TSqlToken x = t[a];
            if (b - a == 1)
            {
                if (x.Kind == 's')
                    return SqlType.NVarChar;
                if (x.Kind == 'p')
                    return parameters == null ? null : SqlType.Of(parameters.ValueOf(x.Text));
                if (x.Kind == 'n')
                {
                    long number;
                    // A literal such as 2.50 is typed decimal with no scale here, so SqlType.Read
                    // returns its values without rounding them to a scale; SQL Server types that
                    // literal as numeric(3,2).
                    if (x.Text.IndexOfAny(new[] { '.', 'e', 'E' }) >= 0)
                        return x.Text.IndexOfAny(new[] { 'e', 'E' }) >= 0 ? SqlType.Float : SqlType.Decimal;
                    // A whole number above int's range is typed bigint here; SQL Server types such
                    // a literal as numeric, for example 3000000000 as numeric(10,0).
                    return long.TryParse(x.Text, NumberStyles.None, CultureInfo.InvariantCulture, out number) && number <= int.MaxValue ? SqlType.Int : SqlType.BigInt;
                }
                return x.Kind == 'w' && !Is(a, "NULL") ? ColumnType(null, x.Name) : null;
            }
            if (x.Kind == 'w' && Is(a + 1, "."))
                return ColumnType(t[b - 3].Name, t[b - 1].Name);
            if (Is(a, "("))
                return Is(a + 1, "SELECT") ? FirstItemType(a + 1) : TypeOf(a + 1, b - 1);
            if (Is(a, "CASE"))
            {
                // The THEN and ELSE branches' type of highest precedence.
                var branches = new List<SqlType>();
                for (int i = a + 1; i < b - 1; i = pair[i] > i ? pair[i] + 1 : i + 1)
                {
                    if (!Is(i, "THEN") && !Is(i, "ELSE"))
                        continue;
                    int end = i + 1;
                    while (end < b - 1 && !Is(end, "WHEN") && !Is(end, "ELSE"))
                        end = pair[end] > end ? pair[end] + 1 : end + 1;
                    branches.Add(TypeOf(i + 1, end));
                }
                return Highest(branches);
            }
            if (x.Kind == 'w' && Is(a + 1, "("))
                return FunctionType(x.Text, a + 2, b - 1);
            return null;
        }

        SqlType FunctionType(string name, int a, int b)
        {
            if (Is(a, "DISTINCT"))
                a++;
            int comma = a;
            while (comma < b && !Is(comma, ","))
                comma = pair[comma] > comma ? pair[comma] + 1 : comma + 1;
            SqlType first = comma > a ? TypeOf(a, comma) : null;
            string function = name.ToUpperInvariant();
            if (function == "COUNT")
                return SqlType.Int;
            if (function == "COUNT_BIG")
                return SqlType.BigInt;
            // LEN and DATALENGTH give bigint for (n)varchar(max), int otherwise.
            if (function == "LEN" || function == "DATALENGTH")
                return first != null && first.Max ? SqlType.BigInt : SqlType.Int;
            if (TextFunctions.Contains(function))
                return first != null && first.Max ? SqlType.NVarCharMax : SqlType.NVarChar;
            // Each of these takes its first argument's type here; SQL Server types SUM of a
            // tinyint or smallint as int, and COALESCE by the highest precedence among all its
            // arguments, so COALESCE of an int column and 1.5 is numeric there.
            if (SameTypeFunctions.Contains(function))
                return first;
            if (function == "GETDATE")
                return SqlType.DateTime;
            // CAST, CONVERT and every function not named above give no type here, although SQL
            // Server types each such call.
            return null;
        }

        /// <summary>
        /// A column's type: from the tables of the SELECT being read (scope), by alias when
        /// qualified, else from any table the statement names, else from any table at all.
        /// </summary>
        SqlType ColumnType(string qualifier, string name)
        {
            SqlColumn column = null;
            foreach (TSqlSource source in scope ?? new List<TSqlSource>())
                if (qualifier == null || qualifier.Equals(source.Alias, StringComparison.OrdinalIgnoreCase))
                    column = column ?? schema.Column(source.Table, name);
            column = column ?? schema.Column(qualifier, name);
            foreach (string table in tables)
                column = column ?? schema.Column(table, name);
            column = column ?? schema.AnyColumn(name);
            return column == null ? null : column.Type;
        }

        SqlType FirstItemType(int select)
        {
            List<TSqlSelectItem> items = SelectItems(select);
            return items.Count > 0 ? items[0].Type : null;
        }

        /// <summary>The columns of the statement's SELECT list, read before Translate.</summary>
        public List<TSqlSelectItem> SelectItems()
        {
            return IsSelect ? SelectItems(0) : null;
        }

        List<TSqlSelectItem> SelectItems(int select)
        {
            List<TSqlSource> outer = scope;
            scope = Sources(select);
            int i = Is(select + 1, "DISTINCT") || Is(select + 1, "ALL") ? select + 2 : select + 1;
            if (Is(i, "TOP"))
                i = Is(i + 1, "(") ? pair[i + 1] + 1 : i + 2;
            var items = new List<TSqlSelectItem>();
            for (int start = i; ; i++)
            {
                bool end = i >= t.Count || Is(i, ")") || Is(i, "FROM") || Is(i, "WHERE") || Is(i, "GROUP") || Is(i, "ORDER")
                    || Is(i, "UNION") || Is(i, "HAVING") || Is(i, "INTO");
                if (end || Is(i, ","))
                {
                    items.AddRange(Items(start, i));
                    if (end)
                        break;
                    start = i + 1;
                }
                else if (pair[i] > i)
                {
                    i = pair[i];
                }
            }
            scope = outer;
            return items;
        }

        /// <summary>
        /// The columns of one SELECT item: T.* and * give the columns of their tables, or one star
        /// of unknown width for a derived table.
        /// </summary>
        IEnumerable<TSqlSelectItem> Items(int a, int b)
        {
            if (Is(b - 1, "*"))
            {
                string qualifier = b - a == 3 ? t[a].Name : null;
                var sources = scope.Where(x => qualifier == null || qualifier.Equals(x.Alias, StringComparison.OrdinalIgnoreCase)).ToList();
                if (sources.Count == 0 || sources.Any(x => schema.Columns(x.Table) == null))
                    return new[] { new TSqlSelectItem { Star = true } };
                return sources.SelectMany(x => schema.Columns(x.Table)).Select(c => new TSqlSelectItem { Type = c.Type });
            }
            var item = new TSqlSelectItem();
            // Only an alias written after AS is read; T-SQL also accepts expr alias and alias =
            // expr, and either form here leaves the item marked unnamed and its type null, since
            // TypeOf meets a token that is no arithmetic operator.
            if (b - a >= 3 && Is(b - 2, "AS"))
                b -= 2;
            else
                item.Unnamed = !(b - a == 1 && t[a].Kind == 'w' || b - a == 3 && Is(a + 1, "."));
            item.Type = TypeOf(a, b);
            return new[] { item };
        }

        /// <summary>The tables and derived tables of a SELECT's FROM clause, with their aliases.</summary>
        List<TSqlSource> Sources(int select)
        {
            var sources = new List<TSqlSource>();
            int i = select + 1;
            while (i < t.Count && !Is(i, "FROM") && !Is(i, ")"))
                i = pair[i] > i ? pair[i] + 1 : i + 1;
            for (i++; Is(i - 1, "FROM") || Is(i - 1, ",") || Is(i - 1, "JOIN"); i++)
            {
                string table = null;
                if (Is(i, "(") && pair[i] > i)
                {
                    i = pair[i] + 1;
                }
                else if (i < t.Count && t[i].Kind == 'w')
                {
                    for (table = t[i++].Name; Is(i, ".") && i + 1 < t.Count; i += 2)
                        table = t[i + 1].Name;   // dbo.Table
                }
                else
                {
                    break;
                }
                if (Is(i, "AS"))
                    i++;
                bool alias = i < t.Count && t[i].Kind == 'w' && !Reserved.Contains(t[i].Text) && !Clauses.Contains(t[i].Text);
                sources.Add(new TSqlSource { Alias = alias ? t[i++].Name : table, Table = table });
                // past LEFT OUTER JOIN, ON ... to the next source
                while (i < t.Count && !Is(i, ",") && !Is(i, "JOIN") && !Is(i, ")") && !Is(i, "WHERE") && !Is(i, "GROUP") && !Is(i, "ORDER") && !Is(i, "UNION") && !Is(i, "HAVING"))
                    i = pair[i] > i ? pair[i] + 1 : i + 1;
            }
            return sources;
        }
    }

    /// <summary>A table or derived table (Table null) of a FROM clause.</summary>
    internal sealed class TSqlSource
    {
        public string Alias;
        public string Table;
    }
}

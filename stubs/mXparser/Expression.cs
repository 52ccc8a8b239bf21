// Stand-in for org.mariuszgromada.math.mxparser.Expression (package MathParser.org-mXparser, not served
// here): parses and evaluates the syntax the reciprocity and bellows formulas use: numbers with a decimal
// point and E notation, + - * / and ^ (tighter than the others, right to left), unary minus, parentheses,
// the comparison > (1 or 0), if(condition, then, else) and round(x, digits). What doesn't parse gives NaN.
using System;
using System.Globalization;

namespace org.mariuszgromada.math.mxparser
{
    /// <summary>
    /// Evaluates by recursive descent over one shared position. calculate resets the position;
    /// Comparison then calls Sum, Product, Unary, Power and Primary in turn, each consuming its own
    /// operators, and whitespace is skipped before each token. A value counts only when the whole
    /// text is used up. Leftover text, an unknown name, a missing bracket or comma, or an
    /// unparsable number gives NaN, as do division by zero and an if whose condition is NaN.
    /// </summary>
    public class Expression
    {
        readonly string text;
        int pos;

        public Expression(string expressionString)
        {
            text = expressionString ?? "";
        }

        public double calculate()
        {
            try
            {
                pos = 0;
                var value = Comparison();
                Skip();
                return pos == text.Length ? value : double.NaN;
            }
            catch (Exception e) when (e is FormatException || e is OverflowException)
            {
                return double.NaN;
            }
        }

        // comparison := sum ('>' sum)*
        double Comparison()
        {
            var left = Sum();
            while (Accept('>'))
                left = left > Sum() ? 1 : 0;
            return left;
        }

        // sum := product (('+' | '-') product)*
        double Sum()
        {
            var left = Product();
            while (true)
            {
                if (Accept('+'))
                    left += Product();
                else if (Accept('-'))
                    left -= Product();
                else
                    return left;
            }
        }

        // product := unary (('*' | '/') unary)*
        double Product()
        {
            var left = Unary();
            while (true)
            {
                if (Accept('*'))
                    left *= Unary();
                else if (Accept('/'))
                {
                    var right = Unary();
                    left = right == 0 ? double.NaN : left / right;
                }
                else
                    return left;
            }
        }

        // unary := ('-' | '+') unary | power
        double Unary()
        {
            if (Accept('-'))
                return -Unary();
            if (Accept('+'))
                return Unary();
            return Power();
        }

        // power := primary ('^' unary)?
        double Power()
        {
            var left = Primary();
            return Accept('^') ? Math.Pow(left, Unary()) : left;
        }

        // primary := number | '(' comparison ')' | if(c, a, b) | round(x, n)
        double Primary()
        {
            Skip();
            if (Accept('('))
            {
                var value = Comparison();
                Expect(')');
                return value;
            }
            if (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.'))
                return Number();

            int start = pos;
            while (pos < text.Length && char.IsLetter(text[pos]))
                pos++;
            var name = text.Substring(start, pos - start);
            if (name == "if")
            {
                Expect('(');
                var condition = Comparison();
                Expect(',');
                var then = Comparison();
                Expect(',');
                var otherwise = Comparison();
                Expect(')');
                return double.IsNaN(condition) ? double.NaN : condition != 0 ? then : otherwise;
            }
            if (name == "round")
            {
                Expect('(');
                var value = Comparison();
                Expect(',');
                var digits = Comparison();
                Expect(')');
                return Round(value, digits);
            }
            throw new FormatException("Unknown token at " + start);
        }

        static double Round(double value, double digits)
        {
            if (double.IsNaN(value) || double.IsInfinity(value) || double.IsNaN(digits))
                return value;
            var scale = Math.Pow(10, Math.Truncate(digits));
            return Math.Round(value * scale, MidpointRounding.AwayFromZero) / scale;
        }

        double Number()
        {
            int start = pos;
            while (pos < text.Length && (char.IsDigit(text[pos]) || text[pos] == '.'))
                pos++;
            if (pos < text.Length && (text[pos] == 'e' || text[pos] == 'E'))
            {
                int mark = pos++;
                if (pos < text.Length && (text[pos] == '+' || text[pos] == '-'))
                    pos++;
                if (pos < text.Length && char.IsDigit(text[pos]))
                    while (pos < text.Length && char.IsDigit(text[pos]))
                        pos++;
                else
                    pos = mark;
            }
            return double.Parse(text.Substring(start, pos - start), NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent, CultureInfo.InvariantCulture);
        }

        void Skip()
        {
            while (pos < text.Length && char.IsWhiteSpace(text[pos]))
                pos++;
        }

        bool Accept(char c)
        {
            Skip();
            if (pos < text.Length && text[pos] == c)
            {
                pos++;
                return true;
            }
            return false;
        }

        void Expect(char c)
        {
            if (!Accept(c))
                throw new FormatException("Expected '" + c + "' at " + pos);
        }
    }
}

/*
 * ToReversePolish converts the text to reverse Polish tokens with an operator stack, writing unary
 * minus as '~'; Evaluate then runs those tokens on a value stack. Calucate chains the two, with no
 * state kept between calls.
 */
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Works out an arithmetic formula from the config tables, such as "(10+#Level*2)/3" once its
/// names are replaced by numbers: the text is turned into reverse Polish order and evaluated.
/// Numbers, + - * /, unary minus and parentheses are understood.
/// </summary>
public static class NBolan
{
    public static double Calucate(string expression)
    {
        return Evaluate(ToReversePolish(expression));
    }

    static int Priority(char op)
    {
        // '~' binds tightest at 3, * and / at 2, + and - at 1; 0 marks any other character, which
        // ToReversePolish rejects and Evaluate treats as a number.
        return (op == '*' || op == '/') ? 2 : (op == '+' || op == '-') ? 1 : (op == '~') ? 3 : 0;
    }

    static List<string> ToReversePolish(string expression)
    {
        List<string> output = new List<string>();
        Stack<char> ops = new Stack<char>();
        // True at the start, after '(' and after an operator, the places where a '-' is a sign
        // rather than a subtraction.
        bool expectOperand = true;
        int i = 0;
        while (i < expression.Length)
        {
            char c = expression[i];
            if (char.IsWhiteSpace(c))
            {
                i++;
            }
            else if (char.IsDigit(c) || c == '.')
            {
                int start = i;
                while (i < expression.Length && (char.IsDigit(expression[i]) || expression[i] == '.'))
                    i++;
                output.Add(expression.Substring(start, i - start));
                expectOperand = false;
            }
            else if (c == '(')
            {
                ops.Push(c);
                i++;
                expectOperand = true;
            }
            else if (c == ')')
            {
                while (ops.Count > 0 && ops.Peek() != '(')
                    output.Add(ops.Pop().ToString());
                // An unmatched ')' is skipped without error.
                if (ops.Count > 0)
                    ops.Pop();
                i++;
                expectOperand = false;
            }
            else
            {
                // A minus where a number is expected negates what follows.
                char op = (c == '-' && expectOperand) ? '~' : c;
                if (Priority(op) == 0)
                    throw new System.FormatException("NBolan: unexpected '" + c + "' in " + expression);
                // Popping operators of equal or higher priority makes binary operators
                // left-associative: 8-3-2 becomes 8 3 - 2 -, which is 3. '~' pops nothing, so --5
                // stacks two negations and gives 5.
                while (op != '~' && ops.Count > 0 && Priority(ops.Peek()) >= Priority(op))
                    output.Add(ops.Pop().ToString());
                ops.Push(op);
                i++;
                expectOperand = true;
            }
        }
        while (ops.Count > 0)
            output.Add(ops.Pop().ToString());
        return output;
    }

    static double Evaluate(List<string> rpn)
    {
        Stack<double> values = new Stack<double>();
        foreach (string token in rpn)
        {
            if (token == "~")
            {
                values.Push(-values.Pop());
                continue;
            }
            if (token.Length == 1 && Priority(token[0]) > 0)
            {
                // b is popped first because it is the right operand: 10 2 / gives 10/2 = 5.
                double b = values.Pop();
                double a = values.Pop();
                switch (token[0])
                {
                    case '+': values.Push(a + b); break;
                    case '-': values.Push(a - b); break;
                    case '*': values.Push(a * b); break;
                    default: values.Push(a / b); break;
                }
                continue;
            }
            // Invariant culture makes '.' the decimal point; a token such as "1.2.3" throws.
            values.Push(double.Parse(token, CultureInfo.InvariantCulture));
        }
        // An empty or blank expression yields 0.
        return values.Count > 0 ? values.Pop() : 0;
    }
}

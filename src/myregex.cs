/*
 * Pulls every unsigned number out of a string as Decimal values, with a flag that is false, with a
 * single 0 value, when none is found.
 */
using System;
using System.Text.RegularExpressions;

namespace Tiger_Control_Panel
{
    class myregex
    {

        public Tuple<Decimal[],bool> parse_numbers(string mydata)
        {

             // A "-" sign is not matched, and "1.2.3" yields 1.2 and 0.3, since ".3" is a match of
             // its own.
             Regex r = new Regex(@"\d*\.?\d+");

            // Match the regular expression pattern against a text string.
            MatchCollection m= r.Matches(mydata);
           

            if (m.Count > 0)
            {
                Decimal[] data = new Decimal[m.Count];
                int i = 0;
                foreach (Match v in m)
                {
                    data[i] = Convert.ToDecimal(v.Value, System.Globalization.CultureInfo.InvariantCulture);
                    i++;
                }

                return Tuple.Create(data, true);
            }
            else
            {
                Decimal[] data = new Decimal[] { 0.0m };
                return Tuple.Create(data, false);
            }
        }
    }
}

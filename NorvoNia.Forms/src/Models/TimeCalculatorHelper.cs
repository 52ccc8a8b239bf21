/*
 * Formats calculator history entries and applies the four arithmetic operators to plain numbers.
 * An entry holds either a time, shown as hh:mm:ss after its operator, or a numeric value,
 * optionally shown as a percentage.
 */
using NorvoNia.Calculator;
using System;
using System.Linq;

namespace NorvoNia.Models
{
    public class CalcTimeHistoryEntry
    {
        public CalcTime Time { get; set; }
        public string Operator { get; set; }
        public double Value { get; set; }
        public bool IsTime { get; set; }

        public string Reserved { get; set; }


        /// <summary>
        /// Operator "+" with 01:05:09 gives "+ 01:05:09", and with Reserved "x" gives "+ (x)
        /// 01:05:09". Time must be set when IsTime is true, and Operator must be non-null when it
        /// is false.
        /// </summary>
        public string TimeDesc
        {
            get
            {
                if (IsTime) 
                {
                    if (!String.IsNullOrEmpty(Reserved))
                        return $"{Operator} ({Reserved}) {Time.Hours:00}:{Time.Minutes:00}:{Time.Seconds:00}";
                    
                    return $"{Operator} {Time.Hours:00}:{Time.Minutes:00}:{Time.Seconds:00}";

                }
               
                // A "%" inside Operator is moved after the value: "*%" with 10 gives "* 10%".
                if(Operator.Contains("%")) 
                    return $"{Operator.Replace("%", "") } {Value}%";
                
                else 
                    return $"{Operator} {Value}";
                
            }
        }

        public CalcTimeHistoryEntry()
        {
            IsTime = true;
        }
      

    }

    public static class TimeCalculatorHelper
    {
        public static double Calculate(double value1, double value2, string myoperator)
        {
            double result = 0d;
            // Any operator other than these four returns 0. Division uses double arithmetic, so
            // dividing by 0 gives infinity or NaN.
            switch (myoperator)
            {

                case "÷":

                    result = value1 / value2;
                    break;

                case "*":

                    result = value1 * value2;
                    break;

                case "+":

                    result = value1 + value2;
                    break;
                case "-":

                    result = value1 - value2;
                    break;

            }

            return result;
        }
    }

}

/*
 * A logger that writes only errors. Debug and Info produce no output, while Error prints one
 * console line that holds the tag and the exception.
 */
using System;
using System.Collections.Generic;

namespace NorvoNia.Services
{
    public class LoggerMock
    {
        public void Debug(string tag, string message)
        {
        }

        /// <summary>
        /// Info the specified tag, message and full.
        /// </summary>
        /// <param name="tag">Tag.</param>
        /// <param name="message">Message.</param>
        /// <param name="full">If set to <c>true</c> full.</param>
        public void Info(string tag, string message, bool full = false)
        {
            var properties = new Dictionary<string, string>();
            properties.Add("Message", message);
        }

        /// <summary>
        /// Error the specified tag and exception.
        /// </summary>
        /// <param name="tag">Tag.</param>
        /// <param name="exception">Exception.</param>
        public void Error(string tag, Exception exception)
        {
            // A null exception is replaced so the line still prints: the tag followed by the text
            // of an exception whose message is "empty".
            if (exception == null)
                exception = new Exception("empty");
        
            Console.WriteLine($"--ERROR-- {tag} {exception}");
            var properties = new Dictionary<string, string>();
            properties.Add("Message", tag);
        }
    }
}

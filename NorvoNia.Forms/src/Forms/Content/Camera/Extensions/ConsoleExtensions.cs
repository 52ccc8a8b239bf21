/*
 * Console helpers that take the text colour as the extended value.
 */
using System;

namespace NorvoNia.Forms.Content.Camera.Extensions
{
    public static class ConsoleExtensions
    {
        public static void WriteLine(this ConsoleColor Color, string Text)
        {
            // The colour is not reset, so later console output keeps it.
            Console.ForegroundColor = Color;
            Console.WriteLine(Text);
        }

        public static void WriteLineForDebug(this ConsoleColor Color, string Text)
        {
        }
    }
}
